/*
 * Starts a program on Windows CE through the coredll CreateProcess call and hands back the new
 * process handle. All security, environment, directory and startup arguments are passed as zero.
 */
using System;
namespace Helper.WinCE
{
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    using System.Threading;

    public class ProcessHelp
    {
 
        
        public static IntPtr createApplication(String application_name,String cmdline)
        {

            Process.ProcessInformation processinformaion = new Process.ProcessInformation();
            // A null, empty or whitespace-only command line is passed to CreateProcess as null
            // rather than as the string itself.
            if (cmdline == null || cmdline.Trim().Length <= 0)
            {
                Process.CreateProcess(application_name, null, 0, 0, 0, 0, 0, 0, 0, processinformaion);
            }
            else
            {
                Process.CreateProcess(application_name, cmdline, 0, 0, 0, 0, 0, 0, 0, processinformaion);
            }
            System.Threading.Thread.Sleep(100);
            if (Manager.Program._MainForm.InvokeRequired)
                Manager.Program._MainForm.SendToBack();

            return processinformaion.hProcess;
        }
        private class Process
        {
            [DllImport("coredll.Dll", SetLastError = true)]
            public extern static IntPtr CreateProcess(String lpApplicationname,
             String lpCmdLine,
             Int32 lpProcessAttributes,
             Int32 lpThreadAttributes,
             Int32 bInheritHandles,
             Int32 dwCreationFlags,
             Int32 lpEnvironment,
             Int32 lpCurrentdir,
             Int32 lpStartupinfo,
             ProcessInformation lpProcessInformation);

            /// <summary>
            /// Native wait on a process handle with a timeout in milliseconds.
            /// </summary>
            [DllImport("coredll.dll", SetLastError = true)]
            public static extern int WaitForSingleObject(IntPtr hProcess, Int32 dwTimeout);

            /// <summary>
            /// Sequential layout lets the native call fill the four handle and id fields in
            /// declaration order; createApplication reads only hProcess.
            /// </summary>
            [StructLayout(LayoutKind.Sequential)]
            public class ProcessInformation
            {
                public IntPtr hProcess;
                public IntPtr hThread;
                public IntPtr dwProcessId;
                public IntPtr dwThreadId;
            }
        }
    }
}
