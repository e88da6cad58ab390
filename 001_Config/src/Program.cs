/*
 * Starts the application: visual styles are set before any window exists, then one Multi form,
 * kept in iUI, runs.
 */
namespace Config
{
    using System;
    using System.Windows.Forms;

    internal static class Program
    {
        public static Multi iUI;
        [STAThread]
        private static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            iUI = new Multi();
            Application.Run(iUI);
        }
    }
}
