/*
 * Turns on visual styles and runs the update window as the main form.
 */
using System;
using System.Windows.Forms;

namespace FirmwareUpdate
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new UpdateFrm());
        }
    }
}
