/*
 * Starts the application: it registers the COM library, runs MainForm until it closes, then kills
 * the P2P service process.
 */
using System;
using System.Windows.Forms;

namespace MediaPlayer
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            PlayerHelper.RegComDll();
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainForm());
            // This line runs only after Application.Run returns, once the main form has closed.
            PlayerHelper.CloseP2PServer();
        }
    }
}
