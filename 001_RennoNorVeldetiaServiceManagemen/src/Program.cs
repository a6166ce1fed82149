using System;
using System.Windows.Forms;

namespace RennoNor.Veldetia.ServiceManagementTool
{
    internal static class Program
    {
        /// <summary>
        /// The tool's start: the main window, which hides to the tray.
        /// </summary>
        [STAThread]
        private static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainForm());
        }
    }
}
