using System;
using System.Windows.Forms;
using FileScanner;

namespace DuplicateFinder
{
    internal static class Program
    {
        /// <summary>
        /// Opens the settings kept in the user's application-data folder, then runs the main window.
        /// </summary>
        [STAThread]
        private static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            AppState.xSettings.Open("Settings", false);
            Application.Run(AppForms.frmMain);
        }
    }
}
