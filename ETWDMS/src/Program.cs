using System;
using System.Windows.Forms;
using ETWDMS.View.Forms;

namespace ETWDMS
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
            Application.Run(new FrmMain());
            // ETWDevice's connection watcher is a foreground thread, so the process is ended here
            // even while a wrench is still connected.
            Environment.Exit(0);
        }
    }
}
