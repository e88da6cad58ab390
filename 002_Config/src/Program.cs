/*
 * Starts the Windows Forms application with visual styles enabled, keeping the main window in the
 * static iUI field while it runs.
 */
namespace Config
{
    using System;
    using System.Windows.Forms;

    internal static class Program
    {
        public static Window_LED_Programer iUI;
        [STAThread]
        private static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            iUI = new Window_LED_Programer();
            Application.Run(iUI);
        }
    }
}
