using System;
using System.Windows.Forms;

namespace MiviVio
{
    static class Program
    {
        /// <summary>
        /// The main entry point: runs the main window, DeviceListForm. Closing it ends the process.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new DeviceListForm());
        }
    }
}
