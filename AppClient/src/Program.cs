using System;
using System.Windows.Forms;

namespace AppClient
{
    static class Program
    {
        /// <summary>
        /// Starts the tuning client with its main window.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new FrmMain());
        }
    }
}
