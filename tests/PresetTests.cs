/*
 * Checks the size presets: adding one through the AjoutFavoris window, refusing bad input,
 * deleting one, and applying one by double-click. Presets are seeded by writing ./profil.xml with
 * ProfilDS into the test's own folder. Results are checked through the ListBox's shown texts, both
 * in the open window and in a newly shown one that reads the file again.
 */
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;
using Xunit;

namespace Redim_Picture.Tests
{
    public class PresetTests : FormTest
    {
        // Writes ./profil.xml with the presets named, the first 200 wide, the next 400, and so on,
        // all 100 high.
        private static void WritePresets(params string[] names)
        {
            ProfilDS presets = new ProfilDS();
            foreach (string name in names)
            {
                ProfilDS.ProfilRow row = presets.Profil.NewProfilRow();
                row.Nom_profil = name;
                // Rows.Count is read before Add, so the widths run 200, 400, 600.
                row.Largeur = 200 * (presets.Profil.Rows.Count + 1);
                row.Hauteur = 100;
                presets.Profil.Rows.Add(row);
            }
            // The relative path resolves in the per-test folder that FormTest makes the working
            // directory.
            presets.WriteXml("./profil.xml");
        }

        private static string[] Names(MainWindow window)
        {
            ListBox list = Find<ListBox>(window, "listBoxFavoris");
            // GetItemText returns the shown text, whatever object each item is.
            return list.Items.Cast<object>().Select(list.GetItemText).ToArray();
        }

        [Fact]
        public void AddPreset_WritesItToProfilXml_AndTheListsShowIt()
        {
            WritePresets("Small");
            MainWindow window = ShowMainWindow();
            OpenPicture(window, WritePicture("photo.png", ImageFormat.Png));

            ClickAndAnswer(Find<Button>(window, "buttonAdd"), dialog =>
            {
                // The add window opens with the open picture's 800x600 filled in.
                Assert.Equal("800", Find<TextBox>(dialog, "textBoxLargeur").Text);
                Assert.Equal("600", Find<TextBox>(dialog, "textBoxHauteur").Text);
                Find<TextBox>(dialog, "textBoxNomFavoris").Text = "Web";
                Find<TextBox>(dialog, "textBoxLargeur").Text = "1024";
                Find<TextBox>(dialog, "textBoxHauteur").Text = "768";
                Find<Button>(dialog, "buttonAjouterFavoris").PerformClick();
            });

            Assert.Equal(new[] { "Small", "Web" }, Names(window));
            // A new window loads the list from the file, so this shows the preset was written and
            // is not only held in memory.
            Assert.Equal(new[] { "Small", "Web" }, Names(ShowMainWindow()));
            ProfilDS saved = new ProfilDS();
            saved.ReadXml("./profil.xml");
            // The new preset is expected after the seeded one, as the last row.
            Assert.Equal(1024, saved.Profil.Rows.Cast<ProfilDS.ProfilRow>().Last().Largeur);
            Assert.Equal(768, saved.Profil.Rows.Cast<ProfilDS.ProfilRow>().Last().Hauteur);
        }

        [Theory]
        [InlineData("", "1024", "768", "enterName")]
        [InlineData("Web", "1024", "76.8", "enterNumber")]
        public void AddPreset_WithoutNameOrWholeNumbers_WarnsAndWritesNothing(string name, string width, string height, string warning)
        {
            // The window is shown on its own, with no profil.xml seeded, so any file found
            // afterwards could only come from this click.
            AjoutFavoris form = new AjoutFavoris();
            form.Show();
            Find<TextBox>(form, "textBoxNomFavoris").Text = name;
            Find<TextBox>(form, "textBoxLargeur").Text = width;
            Find<TextBox>(form, "textBoxHauteur").Text = height;
            string[] box = null;

            ClickAndAnswer(Find<Button>(form, "buttonAjouterFavoris"), dialog => box = ReadMessageBox(dialog));

            // The expected title and text are read from the form's resources, so the check holds
            // in any culture.
            ResourceManager texts = new ResourceManager("Redim_Picture.AjoutFavoris", typeof(AjoutFavoris).Assembly);
            Assert.Equal(new[] { texts.GetString("MainTitle"), texts.GetString(warning) }, box);
            Assert.False(File.Exists("./profil.xml"));
        }

        [Fact]
        public void DeletePreset_RemovesTheSelectedOneFromTheListAndProfilXml()
        {
            WritePresets("A", "B", "C");
            MainWindow window = ShowMainWindow();
            // Index 1 selects B, the middle preset.
            Find<ListBox>(window, "listBoxFavoris").SelectedIndex = 1;

            // A null answer means no window is expected; the watchdog fails the click if one
            // opens.
            ClickAndAnswer(Find<Button>(window, "buttonDel"), null);

            Assert.Equal(new[] { "A", "C" }, Names(window));
            Assert.Equal(new[] { "A", "C" }, Names(ShowMainWindow()));
        }

        [Fact]
        public void DeletePreset_WithNoneSelected_Warns()
        {
            MainWindow window = ShowMainWindow();
            string[] box = null;

            ClickAndAnswer(Find<Button>(window, "buttonDel"), dialog => box = ReadMessageBox(dialog));

            ResourceManager texts = new ResourceManager("Redim_Picture.MainWindow", typeof(MainWindow).Assembly);
            Assert.Equal(new[] { texts.GetString("SuppressionImpossible"), texts.GetString("ChoixFavoris") }, box);
        }

        [Theory]
        [InlineData(true, 300)]
        [InlineData(false, 100)]
        public void DoubleClickOnPreset_SetsTheSizeThroughTheProportionRule(bool keepProportions, int height)
        {
            // Preset B is 400 wide and 100 high.
            WritePresets("A", "B");
            MainWindow window = ShowMainWindow();
            OpenPicture(window, WritePicture("photo.png", ImageFormat.Png));
            Find<CheckBox>(window, "checkBoxProportions").Checked = keepProportions;
            ListBox presets = Find<ListBox>(window, "listBoxFavoris");
            presets.SelectedIndex = 1;

            // ListBox has no public way to raise a double-click, so the protected
            // OnMouseDoubleClick is invoked by reflection.
            typeof(Control).GetMethod("OnMouseDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(presets, new object[] { new MouseEventArgs(MouseButtons.Left, 2, 5, 5, 0) });

            Assert.Equal(400, Find<NumericUpDown>(window, "numericUpDownLargeur").Value);
            // With proportions kept, width 400 drives the height: 400 × 600 / 800 = 300. Without
            // them, the preset's own 100 is kept.
            Assert.Equal(height, Find<NumericUpDown>(window, "numericUpDownHauteur").Value);
        }
    }
}
