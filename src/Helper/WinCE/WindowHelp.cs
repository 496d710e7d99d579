/*
 * Wraps window calls from coredll.Dll, plus two gx.dll functions imported by ordinal, behind small
 * static helpers. FindWindow and Exist look up a top-level window by class name or title. Active
 * restores a handle's window and brings it to the foreground. EnableSENDandEndButton switches
 * input through the gx.dll pair. The nested WinApi class holds the P/Invoke declarations and the
 * constants the helpers pass to them.
 */
namespace Helper.WinCE {
    using System;
    using System.Runtime.InteropServices;

    public class WindowHelp{
        public WindowHelp()	{
		}

        /// <summary>
        /// Passes both strings straight to the native call, where a null argument matches any value
        /// for that criterion; IntPtr.Zero comes back when no window matches.
        /// </summary>
        public static IntPtr FindWindow(string lpClassName, string lpWindowTitle) {
            return WinApi.FindWindow(lpClassName, lpWindowTitle);
        }

        /// <summary>
        /// Shows the window in its normal state before foregrounding it, so a minimized or hidden
        /// window is restored and not only focused; the handle is passed as given, so it should
        /// come from a successful FindWindow.
        /// </summary>
        public static void Active(IntPtr hwnd) {
            WinApi.ShowWindow(hwnd, WinApi.SW_SHOWNORMAL);
            WinApi.SetForegroundWindow(hwnd);
        }

        /// <summary>
        /// Searches by title alone because the class name is null, so true means some top-level
        /// window with exactly this title exists at the time of the call.
        /// </summary>
        public static bool Exist(string form_title) {
            IntPtr hwnd = WinApi.FindWindow(null, form_title);
            if (hwnd == IntPtr.Zero)
                return false;
            return true;
        }

        /// <summary>
        /// 打開關閉Send 與 End 按鈕
        /// </summary>
        public static void EnableSENDandEndButton(bool enable) {
            // true calls GXOpenInput and false calls GXCloseInput; the short each returns is
            // discarded.
            if (enable) {
                WinApi.GXOpenInput();
            }
            else {
                WinApi.GXCloseInput();
            }
        }

        public static void Set(){
        }
        /// <summary>
        /// Declarations for coredll.Dll window calls, plus constants for show states, list-view
        /// messages and a privilege number.
        /// </summary>
        public class WinApi {
            public const int SW_HIDE          = 0;
            public const int SW_SHOWNORMAL    = 1;
            public const int SW_SHOW          = 5;
            public const int SW_SHOWNA        = 8;

            public const int LVM_FIRST = 0x1000;      // List messages
            public const int LVM_GETHEADER = LVM_FIRST + 31;
            public const int LVM_SETICONSPACING = LVM_FIRST + 53;
            public const int LVS_EX_HEADERDRAGDROP = 0x0010;

            public const int SE_SHUTDOWN_PRIVILEGE = 19;

            [DllImport("coredll.Dll")]
            public static extern IntPtr FindWindow(
                string lpClassName,   // pointer to class name
                string lpWindowTitle  // pointer to window name
                );

            [DllImport("coredll.Dll")]
            public static extern void SetForegroundWindow(
                IntPtr hWnd  // handle to window
                );

            [DllImport("coredll.Dll")]
            public static extern bool EnableWindow(
                IntPtr hWnd,  // handle to window
                bool bEnable  // enable flag
                );

            [DllImport("coredll.Dll")]
            public static extern bool ShowWindow(
                IntPtr hWnd,    // handle to window
                int nCmdShow    // show state
                );

            [DllImport("coredll.Dll")]
            public static extern int SendMessage(
                IntPtr hWnd,  // handle to window
                int wMsg,     // message
                int wParam,   // first message parameter
                int lParam    // second message parameter
                );

            [DllImport("coredll.Dll")]
            public static extern bool SetWindowPos(
                IntPtr hWnd,             // handle to window
                int hWndInsertAfter,     // placement-order handle
                int X,                   // horizontal position
                int Y,                   // vertical position
                int cx,                  // width
                int cy,                  // height
                uint uFlags              // window-positioning flags
                );

            /// <summary>
            /// Both gx.dll functions are bound by export ordinal rather than by name, so the entry
            /// points depend on that library's export numbering.
            /// </summary>
            [DllImport("gx.dll", EntryPoint="#3")]
            public static extern short GXOpenInput();
            [DllImport("gx.dll", EntryPoint="#9")]
            public static extern short GXCloseInput();
            
        }
    }
}
