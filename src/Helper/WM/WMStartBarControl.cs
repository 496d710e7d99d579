/*
 * Controls a separate start-bar helper program through a registered window message. Each public
 * method finds the helper's window by its title with FindWindow. Lock, UnLock and
 * StartBarContral_Exit send StartBarMessage with wParam 1, 2 and 3, and do nothing when the window
 * is absent. StartBarContral_Run starts the helper executable from this assembly's directory, but
 * only when no such window exists and the file is present.
 */
using System;
using System.Runtime.InteropServices;


namespace Helper.WM
{
    public class WMStartBarControl
    {

        public WMStartBarControl()
        {

        }
        /// <summary>
        /// RegisterWindowMessage returns the same id to every process registering the same string,
        /// which is how the helper recognises this message; it is set once, when the type is first
        /// used.
        /// </summary>
        static uint StartBarMessage = PInvoke.RegisterWindowMessage(global::Helper.Info.StringTable.Get(16340));

        public static void Lock()
        {
            IntPtr pHandle = GetCEGUI_Window_Handle();
            if (pHandle == IntPtr.Zero)
            {
                return;
            }
            PInvoke.SendMessage(pHandle, StartBarMessage, 1, 0);
        }
        public static void UnLock()
        {
            IntPtr pHandle = GetCEGUI_Window_Handle();
            if (pHandle == IntPtr.Zero)
            {
                return;
            }
            PInvoke.SendMessage(pHandle, StartBarMessage, 2, 0);
        }


        private static IntPtr GetCEGUI_Window_Handle()
        {
            IntPtr hWnd;
            // A null class name matches windows of any class, so only the title decides.
            hWnd = PInvoke.FindWindow(null, global::Helper.Info.StringTable.Get(16266));
            return hWnd;
        }

        public static void StartBarContral_Run()
        {
            IntPtr pHandle = GetCEGUI_Window_Handle();
            // An existing window means the helper is already running, so no second copy is
            // started.
            if (pHandle != IntPtr.Zero)
            {
                return;
            }
            String path = GetAppPath() + global::Helper.Info.StringTable.Get(16299);
            System.IO.FileInfo file = new System.IO.FileInfo(path);
            if (!file.Exists)
            {
                return;
            }
            PInvoke.ProcessInformation info = new PInvoke.ProcessInformation();
            // Only the application path is given, with a null command line and zero for
            // attributes, flags, environment, directory and startup info; the call writes the new
            // process and thread handles into info.
            PInvoke.CreateProcess(path, null, 0, 0, 0, 0, 0, 0, 0, info);
            // The helper runs on by itself; the handles CreateProcess gave back are not needed.
            PInvoke.CloseHandle(info.m_hThread);
            PInvoke.CloseHandle(info.m_hProcess);
        }

        public static void StartBarContral_Exit()
        {
            IntPtr pHandle = GetCEGUI_Window_Handle();
            if (pHandle == IntPtr.Zero)
            {
                return;
            }
            PInvoke.SendMessage(pHandle, StartBarMessage, 3, 0);
        }


        private static String GetAppPath()
        {
            // Location is a plain file path, so its directory can be joined with
            // a file name.
            return System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);
        }

        /// <summary>
        /// ProcessInformation is a class with sequential layout, so it is passed to CreateProcess
        /// by reference and its four fields line up in order with the native structure.
        /// </summary>
        private class PInvoke
        {
            //此处为呼叫FindWindow的地方
            [DllImport("coredll.dll", SetLastError = true)]
            public static extern IntPtr FindWindow(string lpClassName, string lpWindowName);


            //送讯息
            [DllImport("coredll.dll")]
            public static extern int SendMessage(IntPtr hWnd, UInt32 msg, int wParam, int lParam);

            [DllImport("coredll.dll", SetLastError = true)]
            public static extern UInt32 RegisterWindowMessage(string lpString);

            //开应用程式
            [DllImport("coredll.Dll", SetLastError = true)]
            public static extern IntPtr CreateProcess(String lpApplicationName, String lpCommandLine
                , int lpProcessAttributes, int lpThreadAttributes, int bInheritHandles, int dwCreationFlags
                , int lpEnvironment, int lpCurrentDirectory, int lpStartupInfo, ProcessInformation lpProcessInformation);

            [DllImport("coredll.dll")]
            public static extern bool CloseHandle(IntPtr hObject);

            //设置窗口位置
            [DllImport("coredll.Dll", SetLastError = true)]
            public static extern bool SetWindowPos(IntPtr hWnd, int hWndInsertAfter,
                int x, int y, int cx, int cy, UInt32 uFlags);

            [StructLayout(LayoutKind.Sequential)]
            public class ProcessInformation
            {
                public IntPtr m_hProcess;
                public IntPtr m_hThread;
                public IntPtr m_ProcessID;
                public IntPtr m_ThreadID;
            }
        }
    }
}
