/*
 * Checks MainWindow's handling of one picture: what opening it fills in, how width and height
 * follow each other, and what the resize writes. Each test shows a fresh window and opens a red
 * picture, 800x600 unless told, through the file dialog with OpenPicture. It then sets or reads
 * controls found by name. The resize tests save through the same dialog and check the written
 * file's format, size and pixels.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace Redim_Picture.Tests
{
    public class PictureTests : FormTest
    {
        /// <summary>
        /// Both an upper-case .JPG and a lower-case .jpeg name are expected to give the combo entry
        /// "JPG" and the name without its extension.
        /// </summary>
        [Theory]
        [InlineData("PHOTO.JPG", "PHOTO")]
        [InlineData("photo.jpeg", "photo")]
        public void OpenPicture_FillsNameFormatAndSizeAndEnablesSettings(string fileName, string name)
        {
            MainWindow window = ShowMainWindow();
            OpenPicture(window, WritePicture(fileName, ImageFormat.Jpeg));

            Assert.Equal(name, Find<TextBox>(window, "textBoxNamePicture").Text);
            Assert.Equal("JPG", Find<ComboBox>(window, "ComboBoxFormat").SelectedItem);
            Assert.Equal(800, Find<NumericUpDown>(window, "numericUpDownLargeur").Value);
            Assert.Equal(600, Find<NumericUpDown>(window, "numericUpDownHauteur").Value);
            Assert.True(Find<GroupBox>(window, "PictureProperty").Enabled);
            Assert.True(Find<Button>(window, "buttonRedimensionner").Enabled);
            Assert.NotNull(Find<PictureBox>(window, "PictureBox").Image);
        }

        [Fact]
        public void KeptProportions_WidthDrivesHeight_AndSwapMakesHeightDriveWidth()
        {
            MainWindow window = ShowMainWindow();
            OpenPicture(window, WritePicture("photo.png", ImageFormat.Png));
            NumericUpDown width = Find<NumericUpDown>(window, "numericUpDownLargeur");
            NumericUpDown height = Find<NumericUpDown>(window, "numericUpDownHauteur");

            // At the 800x600 ratio, 601 wide gives 601 × 600 / 800 = 450.75; the test expects 450,
            // with the fraction dropped rather than rounded to 451.
            width.Value = 601;
            Assert.Equal(450, height.Value);
            // While proportions are kept, only the driving size can be edited.
            Assert.False(height.Enabled);

            // After the swap, height drives: 300 × 800 / 600 = 400.
            Find<Button>(window, "buttonSwitch").PerformClick();
            Assert.False(width.Enabled);
            height.Value = 300;
            Assert.Equal(400, width.Value);
            // 400/600 is stored as 0.666...67: height 400 must still give width 600.
            OpenPicture(window, WritePicture("wide.png", ImageFormat.Png, 600, 400));
            Assert.Equal(600, width.Value);

            // The first swap still held after the new picture was opened, so this second swap
            // gives the width back control.
            Find<Button>(window, "buttonSwitch").PerformClick();
            Assert.True(width.Enabled);
            Assert.False(height.Enabled);
        }

        [Fact]
        public void UntickedProportions_FreeBothSizesAndDisableSwap()
        {
            MainWindow window = ShowMainWindow();
            OpenPicture(window, WritePicture("photo.png", ImageFormat.Png));
            // Unticking happens before the sizes are set, so neither value is recomputed from the
            // other.
            Find<CheckBox>(window, "checkBoxProportions").Checked = false;

            Find<NumericUpDown>(window, "numericUpDownLargeur").Value = 100;
            Find<NumericUpDown>(window, "numericUpDownHauteur").Value = 50;

            Assert.Equal(100, Find<NumericUpDown>(window, "numericUpDownLargeur").Value);
            Assert.Equal(50, Find<NumericUpDown>(window, "numericUpDownHauteur").Value);
            // Swapping only means something while one size drives the other.
            Assert.False(Find<Button>(window, "buttonSwitch").Enabled);
        }

        // Sets a 400x400 size with proportions unticked, ticks them again or not, then resizes and
        // saves in the combo's format.
        private Bitmap ResizeToSquare(bool keepProportions, string format, string fileName)
        {
            MainWindow window = ShowMainWindow();
            OpenPicture(window, WritePicture("photo.png", ImageFormat.Png));
            CheckBox proportions = Find<CheckBox>(window, "checkBoxProportions");
            // Proportions are unticked first, so that setting the height to 400 is not overwritten
            // from the width.
            proportions.Checked = false;
            Find<NumericUpDown>(window, "numericUpDownLargeur").Value = 400;
            Find<NumericUpDown>(window, "numericUpDownHauteur").Value = 400;
            // Ticking them again must leave both values at 400, since the saved file is checked as
            // 400x400 in both cases.
            proportions.Checked = keepProportions;
            Find<ComboBox>(window, "ComboBoxFormat").SelectedItem = format;

            string path = Path.Combine(Pictures, fileName);
            ClickAndAnswer(Find<Button>(window, "buttonRedimensionner"), dialog => AnswerFileDialog(dialog, path));
            // The file's bytes are loaded into memory, so the Bitmap holds no handle on the file
            // while FormTest deletes the folder.
            return new Bitmap(new MemoryStream(File.ReadAllBytes(path)));
        }

        [Fact]
        public void Resize_WithKeptProportions_LetterboxesAndCentresThePicture()
        {
            using (Bitmap saved = ResizeToSquare(true, "PNG", "out.png"))
            {
                Assert.Equal(ImageFormat.Png, saved.RawFormat);
                Assert.Equal(new Size(400, 400), saved.Size);
                // 800x600 fitted into 400x400 with its ratio kept is 400x300, centred with black
                // bands 50 high. So y = 20 and y = 380 fall in the bands and y = 200 in the
                // picture.
                Assert.Equal(Color.Black.ToArgb(), saved.GetPixel(200, 20).ToArgb());
                Assert.Equal(Color.Red.ToArgb(), saved.GetPixel(200, 200).ToArgb());
                Assert.Equal(Color.Black.ToArgb(), saved.GetPixel(200, 380).ToArgb());
            }
        }

        [Fact]
        public void Resize_WithoutProportions_StretchesThePicture()
        {
            using (Bitmap saved = ResizeToSquare(false, "BMP", "out.bmp"))
            {
                Assert.Equal(ImageFormat.Bmp, saved.RawFormat);
                Assert.Equal(new Size(400, 400), saved.Size);
                // Stretched, the picture reaches the top and bottom rows, so no band is left.
                Assert.Equal(Color.Red.ToArgb(), saved.GetPixel(200, 5).ToArgb());
                Assert.Equal(Color.Red.ToArgb(), saved.GetPixel(200, 395).ToArgb());
            }
        }
    }
}
