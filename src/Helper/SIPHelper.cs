using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Helper
{
    /// <summary>
    /// Wraps shell calls that show or hide the soft keyboard (SIP) and its taskbar icon.
    /// </summary>
    public static class SIPHelper
    {
        /// <summary>
        /// Defines.
        /// </summary>
        public const byte SIP_UP = 0;
        // SIP is up.

        public const byte SIP_DOWN = 1;
        // SIP is down.

        public const byte SIP_FORCEDOWN = 3;
        // Ignore SIP settings and force it down.

        // Used for SHFullScreen.
        private const uint SHFS_SHOWTASKBAR = 0x0001;
        private const uint SHFS_SHOWSIPBUTTON = 0x0004;
        private const uint SHFS_SHOWSTARTICON = 0x0010;
        private const uint SHFS_HIDETASKBAR = 0x0002;
        private const uint SHFS_HIDESIPBUTTON = 0x0008;
        private const uint SHFS_HIDESTARTICON = 0x0020;

        [DllImport("coredll.dll")]
        private static extern IntPtr FindWindow(String ClassName, String WindowName);

        [DllImport("coredll.dll")]
        private static extern IntPtr GetWindow(IntPtr hWnd, uint uCmd);

        [DllImport("coredll.dll")]
        private static extern bool ShowWindow(IntPtr hWnd, int Flags);

        [DllImport("coredll.dll")]
        private static extern IntPtr GetForegroundWindow();

        [DllImport("aygshell.dll")]
        private static extern int SHSipPreference(IntPtr hWnd, int st);

        [DllImport("aygshell.dll")]
        private static extern bool SHFullScreen(IntPtr hwnd, uint dwState);

        public static void EnableSIPIcon(bool flag)
        {
            int bFlag = 0;
            if (flag) bFlag = 1;
            else bFlag = 0;

            // 顯示或隱藏軟體鍵盤圖示
            IntPtr taskHwnd = FindWindow("HHTaskBar", "HHTaskBar");

            // Handle null if system is frozen, shell crashed, or ACTIVESYNC.
            if (taskHwnd != IntPtr.Zero)
            {
                // Command 5 picks a child window of the taskbar, which is taken to be the SIP icon
                // window that gets shown or hidden.
                IntPtr hWnd = GetWindow(taskHwnd, 5);

                // Handle null if system is frozen, shell crashed, or ACTIVESYNC.
                if (hWnd != IntPtr.Zero)
                {
                    // ShowWindow's flag is 1 to show and 0 to hide, which is why the bool is
                    // turned into 0/1 above.
                    ShowWindow(hWnd, bFlag);
                }
            }
        }

        public static void EnableSIP(bool flag)
        {
            if (flag) ShowSIPKeyboard();
            else HideSIPKeyboard();
        }

        public static IntPtr FindForegroundWindow()
        {
            IntPtr foreHwnd = IntPtr.Zero;

            // 取得Header of foreground window.
            foreHwnd = GetForegroundWindow();

            return foreHwnd;
        }


        public static void ShowSIPKeyboard()
        {
            IntPtr foreHwnd = IntPtr.Zero;

            // 取得Header of foreground window.
            foreHwnd = GetForegroundWindow();
            // If there is no foreground window, there is nothing to set the preference on and the
            // call is skipped.
            if (foreHwnd != IntPtr.Zero)
            {
                SHSipPreference(foreHwnd, SIP_UP);
            }
        }
        public static void HideSIPKeyboard()
        {
            IntPtr foreHwnd = IntPtr.Zero;

            // 取得Header of foreground window.
            foreHwnd = GetForegroundWindow();

            // 隱藏軟體鍵盤
            if (foreHwnd != IntPtr.Zero)
            {
                // Force-down hides the SIP even where the SIP settings would keep it up.
                SHSipPreference(foreHwnd, SIP_FORCEDOWN);
            }
        }

        /// <summary>
        /// 將Form上設定軟體鍵盤的按鈕移到畫面之外(按鈕焦點會自動跳到ok按鈕上)
        /// </summary>
        public static void DisableSIPButton(Form form)
        {
            if (form == null)
                return;

            // Only the SIP button is hidden; the taskbar and start icon stay as they are.
            SHFullScreen(form.Handle, SHFS_HIDESIPBUTTON);
        }
    }
}
