/*
 * Manages an external P2P service process. It registers a COM library at startup, suspends or
 * resumes the threads of the service through a native OperationThread export, and kills the
 * service on exit. Each operation finds the process by name, acts only on the first match, and
 * does nothing if no such process is running.
 */
using System.IO;

namespace MediaPlayer
{
    public class PlayerHelper
    {
        /// <summary>
        /// These operation codes are passed as OperationType to the native OperationThread call.
        /// </summary>
        private const int OperationSuspend = 0;
        private const int OperationResume = 1;

        /// <summary>
        /// 挂起或唤醒指定线程
        /// </summary>
        [System.Runtime.InteropServices.DllImport("NetFlowControlBase.dll", EntryPoint = "OperationThread")]
        private static extern void OperationThread(int threadID, int OperationType);


        /// <summary>
        /// 注册COM组件
        /// </summary>
        public static void RegComDll()
        {
            string dllPath = @"Lib\Xbdyy.dll";

            // The relative path resolves against the current working directory, and registration
            // is silently skipped if the file is absent.
            if (File.Exists(dllPath))
            {
                System.Diagnostics.ProcessStartInfo processStartInfo = new System.Diagnostics.ProcessStartInfo("regsvr32.exe");
                // /s stops regsvr32 from showing its result dialog. WaitForExit blocks the caller
                // until registration finishes.
                processStartInfo.Arguments = "/s " + dllPath;
                processStartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden;
                System.Diagnostics.Process.Start(processStartInfo).WaitForExit();
            }
        }
        /// <summary>
        /// 强行关闭P2PTP
        /// </summary>
        public static void CloseP2PServer()
        {
            System.Diagnostics.Process[] p2pServers = System.Diagnostics.Process.GetProcessesByName("BaiduP2PService");
            // Only the first process with this name is killed; any further instances keep running.
            if (p2pServers.Length > 0) p2pServers[0].Kill();
        }
        /// <summary>
        /// 挂起P2PTP
        /// </summary>
        public static void SuspendP2PServer()
        {
            System.Diagnostics.Process[] p2pServers = System.Diagnostics.Process.GetProcessesByName("BaiduP2PService");
            if (p2pServers.Length > 0)
            {
                // Each thread is handled by its own native call, so threads started after this
                // loop stay unaffected.
                foreach (System.Diagnostics.ProcessThread thread in p2pServers[0].Threads)
                {
                    OperationThread(thread.Id, OperationSuspend);
                }
            }
        }
        /// <summary>
        /// 唤醒P2PTP
        /// </summary>
        public static void ResumeP2PServer()
        {
            System.Diagnostics.Process[] p2pServers = System.Diagnostics.Process.GetProcessesByName("BaiduP2PService");
            if (p2pServers.Length > 0)
            {
                foreach (System.Diagnostics.ProcessThread thread in p2pServers[0].Threads)
                {
                    OperationThread(thread.Id, OperationResume);
                }
            }
        }
    }
}
