/*
 * Hides or shows the Windows CE taskbar and resizes the desktop work area to match, then fits a
 * given form to that area without making it topmost. A single shared instance looks up the taskbar
 * window by class name when it is first created. The disable method looks the window up again,
 * while show, hide and enable use the stored handle. Start icon visibility is switched per form
 * through SHFullScreen. The height to reserve for the taskbar is chosen from the shell's
 * StuckRects registry value.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Drawing;

namespace Helper.WinCE
{
    /// <summary>
    /// 针对taskbar的处理
    /// 包括：
    /// 屏蔽任务条
    /// </summary>
    public class TaskBar
    {
        private const string TASKBAR_CLASS = "HHTaskBar";
        /// <summary>
        /// Pixels taken from the work area height in show when the OnTop branch is chosen.
        /// </summary>
        private const int OFFSET = 25;//图标偏移
        private static TaskBar bar;
        private IntPtr taskbar;
        /// <summary>
        /// Pixels taken from the work area height in show in the AutoHide case and in the final
        /// fallback case.
        /// </summary>
        private const int SPACE = 2;

        private TaskBar()
        {
            taskbar = WinApi.FindWindow(TASKBAR_CLASS, null);
        }

        /// <summary>
        /// 获取实例
        /// </summary>
        /// <returns></returns>
        public static TaskBar getInstance()
        {
            if (bar == null)
            {
                bar = new TaskBar();
            }
            return bar;
        }

        /// <summary>
        /// 现实taskbar
        /// </summary>
        public  Rectangle show(Form form)
        {

            //1 打开taskbar
            WinApi.ShowWindow(taskbar, WinApi.SW_SHOW);
            //2 修改宽度（参考）
            Rectangle desk = Screen.PrimaryScreen.Bounds;
            desk.Width = desk.Width;
            // Picks the reserved height from the registry. On a 320-pixel screen, a StuckRects
            // value other than "0" makes AutoHide true and gives 318. A missing Shell key makes
            // OnTop true and gives 295. A value of "0" falls to the last branch and gives 318.
            if (AutoHide)
            {
                desk.Height = desk.Height - SPACE;
            }
            else if (OnTop)
            {
                desk.Height = desk.Height - OFFSET;
            }
            else
            {
                desk.Height = desk.Height - SPACE;
            }
            // SPI_SETWORKAREA with SPIF_UPDATEINIFILE makes the new work area persist, not only
            // the current session.
            WinApi.SystemParametersInfo(WinApi.SPI_SETWORKAREA, 0, ref desk, WinApi.SPIF_UPDATEINIFILE);

            // resetTopForm locates the form by its caption, so this relies on the form's Text
            // identifying its window.
            resetTopForm(form, desk);
            return desk;
        }

        /// <summary>
        /// 隐藏taskbar
        /// </summary>
        public Rectangle hide(Form form)
        {

            //1 关闭taskbar
            WinApi.ShowWindow(taskbar, WinApi.SW_HIDE);
            //2 修改宽度
            Rectangle desk = Screen.PrimaryScreen.Bounds;
            // With the taskbar hidden, the work area becomes the whole screen, again persisted
            // with SPIF_UPDATEINIFILE.
            WinApi.SystemParametersInfo(WinApi.SPI_SETWORKAREA, 0, ref desk, WinApi.SPIF_UPDATEINIFILE);
            resetTopForm(form, desk);
            return desk;
        }
        /// <summary>
        /// Places the window at the top-left corner with the work area's width and height. It also
        /// removes the window from the topmost band and leaves activation unchanged.
        /// </summary>
        private void resetTopForm(Form frm, Rectangle desk)
        {
            IntPtr hwnd = WinApi.FindWindow(null, frm.Text);
            WinApi.SetWindowPos(hwnd, WinApi.HWND_NOTOPMOST, 0, 0,
                desk.Width, desk.Height,
                WinApi.SWP_NOACTIVATE);
        }


        public bool enable()
        {
            return WinApi.EnableWindow(taskbar, true);
        }


        /// <summary>
        /// Looks the taskbar window up again before disabling it, so the handle is current even if
        /// the window changed since construction; enable reuses the stored handle.
        /// </summary>
        public bool disable()
        {
            taskbar = WinApi.FindWindow(TASKBAR_CLASS, null);
            return WinApi.EnableWindow(taskbar, false);
        }

        /// <summary>
        /// 显示开始菜单
        /// </summary>
        /// <param name="form">触发的form</param>
        public void enableStartIcon(Form form)
        {
            // Finds the form's window by that window class and its caption, then asks SHFullScreen
            // to show the Start icon for it.
            IntPtr hwnd = WinApi.FindWindow("Afx:00400000:0", form.Text);
            WinApi.SHFullScreen(hwnd, WinApi.SHFS_SHOWSTARTICON);
        }


        /// <summary>
        /// 隐藏开始菜单
        /// </summary>
        /// <param name="form"></param>
        public void disableStartIcon(Form form)
        {
            IntPtr hwnd = WinApi.FindWindow("Afx:00400000:0", form.Text);
            WinApi.SHFullScreen(hwnd, WinApi.SHFS_HIDESTARTICON);
        }

        /// <summary>
        /// True only when the Shell key opens and the string form of StuckRects differs from "0". A
        /// missing key or any exception gives false.
        /// </summary>
        public bool AutoHide
        {
            get
            {
                try
                {
                    Microsoft.Win32.RegistryKey myKey = Microsoft.Win32.Registry.LocalMachine;
                    myKey = myKey.OpenSubKey(@"SOFTWARE\Microsoft\Shell\");
                    if (myKey !=null)
                    {
                        string value = Convert.ToString(myKey.GetValue("StuckRects"));
                        if (value == "0")
                        {
                            return false;
                        }
                        return true;
                    }

                    return false;
                }
                catch
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Reads the same value as AutoHide but defaults the other way. It is false only when the
        /// key opens and StuckRects reads "0", and true when the key is missing or reading throws.
        /// </summary>
        public bool OnTop
        {
            get
            {
                try
                {
                    Microsoft.Win32.RegistryKey myKey = Microsoft.Win32.Registry.LocalMachine;
                    myKey = myKey.OpenSubKey(@"SOFTWARE\Microsoft\Shell\");
                    if (myKey != null)
                    {
                        string value = Convert.ToString(myKey.GetValue("StuckRects"));
                        if (value == "0")
                        {
                            return false;
                        }
                    }

                    return true;
                }
                catch
                {
                    return true;
                }
            }
        }

        public class WinApi
        {
            // Constant variables
            public const Int32 HWND_TOP = 0;
            public const Int32 HWND_TOPMOST = -1;
            public const Int32 HWND_NOTOPMOST = -2;
            public const Int32 HWND_BOTTOM = 1;
            public const Int32 SWP_NOSIZE = 0x0001;
            public const Int32 SWP_NOMOVE = 0x0002;
            public const Int32 SWP_NOZORDER = 0x0004;
            public const Int32 SWP_NOACTIVATE = 0x0010;
            public const Int32 SWP_FRAMECHANGED = 0x0020;
            public const Int32 SWP_SHOWWINDOW = 0x0040;
            public const Int32 SWP_HIDEWINDOW = 0x0080;
            public const Int32 SWP_NOOWNERZORDER = 0x0200;

            // SystemParametersInfo constants
            public const Int32 SPI_SETWORKAREA = 47;
            public const Int32 SPI_GETWORKAREA = 48;
            public const Int32 SPIF_UPDATEINIFILE = 0x0001;
            public const Int32 SPIF_SENDCHANGE = 0x0002;

            // SHFullScreen constants
            public const uint SHFS_SHOWTASKBAR = 0x0001;
            public const uint SHFS_SHOWSIPBUTTON = 0x0004;
            public const uint SHFS_SHOWSTARTICON = 0x0010;
            public const uint SHFS_HIDETASKBAR = 0x0002;
            public const uint SHFS_HIDESTARTICON = 0x0020;

            //ShowWindow constants
            public const Int32 SW_HIDE = 0;
            public const Int32 SW_SHOWNORMAL = 1;
            public const Int32 SW_SHOW = 5;
            public const Int32 SW_SHOWNA = 8;
            [DllImport("coredll.dll")]
            public static extern bool SetWindowPos(
                IntPtr hWnd,            // Handle to the window
                Int32 hWndInsertAfter,  // Placement-order handle
                Int32 X,                // Horizontal position
                Int32 Y,                // Vertical position
                Int32 w,                // Width
                Int32 h,                // Height
                uint uFlags);           // Window placement flags

            [DllImport("coredll.dll")]
            public extern static Int32 SystemParametersInfo(
                Int32 uAction,           // SPI_xxx flag
                Int32 uParam,            // SPI_xxx parameter
                ref Rectangle lpvParam,  // Buffer to return/put info
                Int32 fuWinIni);         // WM_SETTINGCHANGE setting

            [DllImport("aygshell.dll")]
            public extern static bool SHFullScreen(IntPtr hwndRequester, uint dwState);

            [DllImport("coredll.Dll")]
            public extern static IntPtr FindWindow(String lpClassName, String lpWindowTitle);

            [DllImport("coredll.Dll")]
            public extern static bool ShowWindow(IntPtr hWnd, Int32 nCmdShow);

            [DllImport("coredll.Dll")]
            public extern static bool EnableWindow(IntPtr hWnd, bool bEnable);
        }
    }
}
