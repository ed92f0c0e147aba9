/*
 * Starts the application: enables visual styles, turns off compatible text rendering, and runs
 * MainWindow as the main form on an STA thread.
 */
using System;
using System.Windows.Forms;



namespace Redim_Picture
{
    static class Program
    {
        /// <summary>
        /// Point d'entrée principal de l'application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainWindow());

        }
    }
}
