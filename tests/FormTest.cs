using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Redim_Picture.Tests
{
    // Runs each test in its own temporary working directory, where the forms keep ./profil.xml,
    // and drives the forms and the modal windows they open as a person would.
    public abstract class FormTest : IDisposable
    {
        protected readonly string Folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        protected readonly string Pictures;
        private readonly string startDirectory = Environment.CurrentDirectory;
        private readonly CultureInfo startCulture = Thread.CurrentThread.CurrentCulture;
        private readonly CultureInfo startUICulture = Thread.CurrentThread.CurrentUICulture;

        protected FormTest()
        {
            Directory.CreateDirectory(Folder);
            Environment.CurrentDirectory = Folder;
            // Mono's file dialogs open on the working or the desktop folder, since the program's c:\
            // is not found. The pictures stay out of both: the dialogs make thumbnails of the
            // pictures that they list, and may hang on them as they close.
            Environment.SetEnvironmentVariable("XDG_DESKTOP_DIR", Folder);
            Pictures = Directory.CreateDirectory(Path.Combine(Folder, "pictures")).FullName;
        }

        public void Dispose()
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            {
                form.Close();
            }
            Environment.CurrentDirectory = startDirectory;
            Thread.CurrentThread.CurrentCulture = startCulture;
            Thread.CurrentThread.CurrentUICulture = startUICulture;
            Directory.Delete(Folder, true);
        }

        protected static T Find<T>(Control form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true).Single();
        }

        protected static MainWindow ShowMainWindow()
        {
            MainWindow window = new MainWindow();
            window.Show();
            return window;
        }

        // Writes a red picture, 800x600 unless told, in the given format and returns its full path.
        protected string WritePicture(string fileName, ImageFormat format, int width = 800, int height = 600)
        {
            string path = Path.Combine(Pictures, fileName);
            using (Bitmap picture = new Bitmap(width, height))
            {
                using (Graphics graphics = Graphics.FromImage(picture))
                {
                    graphics.Clear(Color.Red);
                }
                picture.Save(path, format);
            }
            return path;
        }

        // Clicks the button and hands the modal window that the click opens to answer, from a timer
        // that ticks inside that window's loop; with no answer, no window is expected. A watchdog
        // closes, as a failure, any other window, and the answered one if answer fails.
        protected static void ClickAndAnswer(Button button, Action<Form> answer)
        {
            int expected = Application.OpenForms.Count + (answer == null ? 0 : 1);
            Form dialog = null;
            Exception failure = null;
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
            System.Windows.Forms.Timer watchdog = new System.Windows.Forms.Timer { Interval = 500 };
            timer.Tick += delegate
            {
                if (answer == null || Application.OpenForms.Count < expected)
                {
                    return;
                }
                timer.Stop();
                dialog = Application.OpenForms[expected - 1];
                try
                {
                    answer(dialog);
                }
                catch (Exception e)
                {
                    failure = e;
                }
            };
            watchdog.Tick += delegate
            {
                if (Application.OpenForms.Count > expected)
                {
                    Form other = Application.OpenForms[expected];
                    failure = new Exception("unexpected window: " + other.Text);
                    other.Close();
                }
                else if (failure != null && dialog != null)
                {
                    dialog.Close();
                }
            };
            timer.Start();
            watchdog.Start();
            button.PerformClick();
            timer.Stop();
            watchdog.Stop();
            if (failure != null)
            {
                throw new Exception("clicking " + button.Name, failure);
            }
            Assert.True(answer == null || dialog != null, button.Name + " opened no window");
        }

        // Types a full path in the file dialog's name box and clicks its Open or Save button.
        protected static void AnswerFileDialog(Form dialog, string path)
        {
            Control[] all = dialog.Controls.Cast<Control>().ToArray();
            all.OfType<ComboBox>().Single(box => box.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
            all.OfType<Button>().Single(button => button.Text == "Open" || button.Text == "Save").PerformClick();
        }

        protected static void OpenPicture(MainWindow window, string path)
        {
            ClickAndAnswer(Find<Button>(window, "buttonOpenPicture"), dialog => AnswerFileDialog(dialog, path));
        }

        // The message box's title and its text, which only its private field holds; closes it.
        protected static string[] ReadMessageBox(Form box)
        {
            string text = (string)box.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(box);
            box.Close();
            return new[] { box.Text, text };
        }
    }
}
