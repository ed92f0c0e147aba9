/*
 * Checks that the windows open with texts in the thread's culture, English or French. Picture
 * settings and resize stay disabled, and the preset list is empty when there is no profil.xml.
 */
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Redim_Picture.Tests
{
    public class StartTests : FormTest
    {
        [Theory]
        [InlineData("en-US", "Open a picture", "Double-click a preset to apply its size.", "Cancel")]
        [InlineData("fr-FR", "Ouvrir une image", "Double-cliquez sur un favori pour appliquer sa taille.", "Annuler")]
        public void Start_ShowsTheTextsOfTheCulture_WithPictureSettingsAndResizeDisabled(string culture, string open, string hint, string cancel)
        {
            // Only CurrentCulture is set, yet the texts change with it; FormTest restores it after
            // the test.
            Thread.CurrentThread.CurrentCulture = new CultureInfo(culture);

            MainWindow window = ShowMainWindow();
            AjoutFavoris form = new AjoutFavoris();
            form.Show();

            Assert.Equal(open, Find<Button>(window, "buttonOpenPicture").Text);
            Assert.Equal(hint, Find<Label>(window, "labelAjouterFavoris").Text);
            Assert.False(Find<GroupBox>(window, "PictureProperty").Enabled);
            Assert.False(Find<Button>(window, "buttonRedimensionner").Enabled);
            Assert.Empty(Find<ListBox>(window, "listBoxFavoris").Items);
            Assert.Equal(cancel, Find<Button>(form, "buttonAnnuler").Text);
        }
    }
}
