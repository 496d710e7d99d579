/*
 * Sizes and places Windows Forms windows and controls on mobile screens through coredll calls, and
 * picks toolbar image lists by screen type. InitVGADialog is the entry point for a dialog: it
 * shifts the form's controls, then runs window sizing, text box recoloring and toolbar icon
 * selection in that order. The sizing, work-area, tab and recolor methods return at once unless
 * PlatformInfoHelper reports WM. They derive every position and height from the primary screen
 * height, with extra offsets when that height is 400. SetWindowSizeForMobile and ExitForMobile
 * also change the system-wide work area through SystemParametersInfo.
 */
using System;
using Helper.Platform;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Drawing;

namespace Helper.GUI
{
    public class MobileUIHelper
    {
        /// <summary>
        /// P/Invoke entry points in coredll.dll used by the sizing, work-area and tab style
        /// methods.
        /// </summary>
        private class NativeMethods
        {
            [DllImport("coredll.Dll", EntryPoint = "SetWindowPos", CharSet = CharSet.Auto)]
            public static extern bool SetWindowPos(
                IntPtr hWnd,
                int hWndInsertAfter,
                int x,
                int y,
                int cx,
                int cy,
                uint uFlags);

            [DllImport("coredll.Dll", EntryPoint = "GetWindow")]
            internal static extern IntPtr GetWindow(
                    IntPtr hWnd,
                    int uCmd
                );

            [DllImport("coredll.dll", EntryPoint = "GetWindowLong")]
            public static extern uint GetWindowLong(IntPtr hWnd, int nIndex);

            [DllImport("coredll.dll", EntryPoint = "SetWindowLong")]
            public static extern int SetWindowLong(IntPtr hWnd, int nIndex,
                    ulong dwNewLong);

            [DllImport("coredll.dll", EntryPoint = "SipShowIM")]
            public static extern bool SipShowIM(int dwFlag);

            [DllImport("coredll.dll", EntryPoint = "SystemParametersInfo")]
            public static extern int SystemParametersInfo(int uiAction, int uiParam, ref Rectangle pvParam, int fWinIni);
        }


        const int SPI_SETWORKAREA = 47;
        const int SPI_GETWORKAREA = 48;
        /// <summary>
        /// Index -16 makes GetWindowLong and SetWindowLong address the window style.
        /// </summary>
        private const int GWL_STYLE = (-16);

        private const int GWL_EXSTYLE = (-20);

        private const int GW_CHILD = 5;

        private const ulong TAB_WINDOW_STYLE = 16384UL;

        private const int HWND_TOP = 0;

        private const int SWP_NOSIZE = 0x00000001;

        private const int SWP_NOMOVE = 0x00000002;

        private const int SWP_SHOWWINDOW = 0x00000040;

        private const int SWP_HIDEWINDOW = 0x00000080;


        /// <summary>
        /// Layout choices for SetWindowSizeForMobile; MAXIMIZED and any unlisted value give a
        /// window covering the full screen from the top-left corner.
        /// </summary>
        public enum WINDOW_SITE
        {
            /// <summary>
            /// MAXIMIZED window
            /// </summary>
            MAXIMIZED = 0,
            /// <summary>
            /// ONLY_SHOW_TITLE 只显示Title
            /// </summary>
            ONLY_SHOW_TITLE = 1,
            /// <summary>
            /// ONLY_SHOW_START 只显示Start
            /// </summary>
            ONLY_SHOW_START = 2,

            /// <summary>
            /// SHOW_ALL 显示全部
            /// </summary>
            SHOW_ALL = 4
        }

        public MobileUIHelper()
        {
        }

        //用以强制，设定Windows控件大小等 方便 mobile and VGA screen size
        public static void InitVGADialog(Form form, ToolBar toolbar,
            CheckState isShowTaskbar, ImageList imageList16, ImageList imageList32)
        {
            // On CE the form is maximized and every control moves down 5 pixels; on any other
            // platform every control moves up 20 pixels. The three calls after this run on every
            // platform, but the first two do nothing unless the platform is WM.
            if (PlatformInfoHelper.GetPlatformID() == EPlatformID.CE)
            {
                if (form != null)
                {
                    form.WindowState = FormWindowState.Maximized;
                }
                foreach (Control c in form.Controls)
                {
                    Point old_p = c.Location;
                    c.Location = new Point(old_p.X, old_p.Y + 5);
                }
            }
            else
            {
                if (form != null)
                {
                    foreach (Control c in form.Controls)
                    {
                        Point old_p = c.Location;
                        c.Location = new Point(old_p.X, old_p.Y - 20);
                    }
                }
            }

            _setWindowSizeForMobile(form, isShowTaskbar);
            UpdateBackColorForMobile(form);
            SetToolbarIconSize(toolbar, imageList16, imageList32);
        }
        public static void SetWindowSizeForMobile(Form form, WINDOW_SITE ws)
        {
            SetWindowSizeForMobile(form, ws, false);
        }
        /// <summary>
        /// Resizes the form for the chosen layout and sets the work area to begin at top with the
        /// full screen height, while the window itself gets the reduced height hSize. reset matters
        /// only on 400-pixel-high screens, where it suppresses the extra top and height adjustment.
        /// </summary>
        public static void SetWindowSizeForMobile(Form form, WINDOW_SITE ws, bool reset)
        {
            if (PlatformInfoHelper.GetPlatformID() != EPlatformID.WM)
            {
                return;
            }


            //Window size
            int left = 0;
            int top = 0;
            int wSize;
            int hSize;

            wSize = Screen.PrimaryScreen.Bounds.Width;
            hSize = Screen.PrimaryScreen.Bounds.Height;
            int old_hSize = hSize;
            // panel is one eighteenth of the screen height, rounded down by integer division: 17
            // for 320, 22 for 400.
            int panel = hSize / 18;

            switch (ws)
            {
                // Example at height 320: top 17, hSize 303; at 400: top 22 - 5 = 17, hSize 378 +
                // 10 = 388.
                case WINDOW_SITE.ONLY_SHOW_TITLE:
                    {
                        top = panel;
                        hSize -= panel;
                        if (Screen.PrimaryScreen.Bounds.Height == 400)
                        {
                            top -= 5;
                            hSize += 10;
                        }
                        break;
                    }
                case WINDOW_SITE.ONLY_SHOW_START:
                    {
                        top = 0;
                        // Example at 320: 320 - 53 + 17 + 5 = 289; at 400 without reset: 400 - 66
                        // + 22 + 5 + 6 = 367.
                        hSize = hSize - hSize / 6 + panel + 5;
                        if (Screen.PrimaryScreen.Bounds.Height == 400)
                        {
                            if (!reset)
                            {
                                hSize += 6;
                            }
                        }
                        break;
                    }
                case WINDOW_SITE.SHOW_ALL:
                    {
                        top = panel;
                        // Example at 320: top 17, hSize 320 - 53 + 5 = 272; at 400 without reset:
                        // top 18, hSize 339 + 10 = 349.
                        hSize = hSize - hSize / 6 + 5;
                        if (Screen.PrimaryScreen.Bounds.Height == 400)
                        {
                            if (!reset)
                            {
                                top -= 4;
                                hSize += 10;
                            }
                        }
                        break;
                    }
                case WINDOW_SITE.MAXIMIZED:
                default:
                    {
                        break;
                    }
            }

            // The work area uses old_hSize, the unreduced screen height, so only its top edge
            // depends on the layout.
            Rectangle newr = new Rectangle(left, top, wSize, old_hSize);
            NativeMethods.SystemParametersInfo(SPI_SETWORKAREA, 0, ref newr, 1);

            //Set Size
            form.WindowState = FormWindowState.Normal;
            // HWND_TOP with SWP_SHOWWINDOW places the form above other windows and shows it at the
            // computed rectangle; the width is the full screen width in every layout.
            NativeMethods.SetWindowPos(form.Handle, HWND_TOP, left, top, wSize, hSize, SWP_SHOWWINDOW);

        }
        /// <summary>
        /// Sizes the form at startup without touching the work area: a Checked taskbar state gives
        /// the title layout, while Unchecked or Indeterminate gives full screen.
        /// </summary>
        private static void _setWindowSizeForMobile(Form form, CheckState isShowTaskbar)
        {
            if (PlatformInfoHelper.GetPlatformID() != EPlatformID.WM)
            {
                return;
            }

            WINDOW_SITE ws;
            if (isShowTaskbar == CheckState.Checked)
            {
                ws = WINDOW_SITE.ONLY_SHOW_TITLE;
            }
            else
            {
                ws = WINDOW_SITE.MAXIMIZED;
            }


            //Window size
            int left = 0;
            int top = 0;
            int wSize;
            int hSize;

            wSize = Screen.PrimaryScreen.Bounds.Width;
            hSize = Screen.PrimaryScreen.Bounds.Height;

            switch (ws)
            {
                case WINDOW_SITE.ONLY_SHOW_TITLE:
                case WINDOW_SITE.ONLY_SHOW_START:
                case WINDOW_SITE.SHOW_ALL:
                    {
                        {
                            // Example at 320: top 17, hSize 320 - 53 + 10 = 277; at 400: top 17,
                            // hSize 344 + 12 = 356.
                            top = hSize / 18;
                            hSize = hSize - hSize / 6 + 10;
                            if (Screen.PrimaryScreen.Bounds.Height == 400)
                            {
                                top -= 5;
                                hSize += 12;
                            }
                        }
                        break;
                    }
                case WINDOW_SITE.MAXIMIZED:
                default:
                    {
                        break;
                    }
            }

            //Set Size
            form.WindowState = FormWindowState.Normal;
            NativeMethods.SetWindowPos(form.Handle, HWND_TOP, left, top, wSize, hSize, SWP_SHOWWINDOW);
        }
        /// <summary>
        /// Sets the work area to start at one eighteenth of the screen height, minus 4 on 400-pixel
        /// screens (18 there, 17 at 320), and to span the full height; no window is moved.
        /// </summary>
        public static void ExitForMobile()
        {
            if (PlatformInfoHelper.GetPlatformID() != EPlatformID.WM)
            {
                return;
            }

            int wSize;
            int hSize;

            wSize = Screen.PrimaryScreen.Bounds.Width;
            hSize = Screen.PrimaryScreen.Bounds.Height;
            int old_hSize = hSize;


            int left = 0;
            int top = hSize / 18;
            if (Screen.PrimaryScreen.Bounds.Height == 400)
            {
                top -= 4;
            }
            Rectangle newr = new Rectangle(left, top, wSize, old_hSize);
            NativeMethods.SystemParametersInfo(
                SPI_SETWORKAREA,
                0,
                ref newr,
                1);

        }
        /// <summary>
        /// Applies a fixed style to the tab control's first child window, then sets the control's
        /// height from the screen height and the taskbar setting.
        /// </summary>
        public static void SetTabControlForMobile(TabControl control, CheckState isShowTaskbar)
        {
            if (PlatformInfoHelper.GetPlatformID() != EPlatformID.WM)
            {
                return;
            }
            IntPtr hWnd = NativeMethods.GetWindow(control.Handle, GW_CHILD);


            NativeMethods.GetWindowLong(hWnd, GWL_STYLE);

            // The whole style word is replaced with TAB_WINDOW_STYLE; no existing style bits are
            // kept.
            NativeMethods.SetWindowLong(hWnd, GWL_STYLE,
                           TAB_WINDOW_STYLE);

            int hSize = Screen.PrimaryScreen.Bounds.Height;
            if (isShowTaskbar == CheckState.Checked)
            {
                // Example at 320: 320 - 53 + 5 = 272; at 400: 339 + 14 = 353.
                control.Height = hSize - hSize / 6 + 5;
                if (Screen.PrimaryScreen.Bounds.Height == 400)
                {
                    control.Height += 14;
                }
            }
            else
            {
                // Example at 320: 320 - 32 = 288; at 400: 360 + 8 = 368.
                control.Height = hSize - hSize / 10;
                if (Screen.PrimaryScreen.Bounds.Height == 400)
                {
                    control.Height += 8;
                }
            }

        }
        public static void UpdateBackColorForMobile(Form form)
        {
            UpdateBackColorForMobile(form, form.Controls);
        }
        /// <summary>
        /// Walks the collection, recursing into TabControl and TabPage children, and gives each
        /// TextBox the form's background color; text boxes inside other containers, such as panels,
        /// are not reached.
        /// </summary>
        public static void UpdateBackColorForMobile(Form form, Control.ControlCollection collection)
        {
            if (PlatformInfoHelper.GetPlatformID() != EPlatformID.WM)
            {
                return;
            }
            foreach (Control item in collection)
            {
                if (item is TabControl || item is TabPage)
                {
                    UpdateBackColorForMobile(form, item.Controls);
                }
                if (item is TextBox)
                {
                    item.BackColor = form.BackColor;
                }
            }
        }

        /// <summary>
        /// Picks the toolbar image list by screen type: VGA gets imageList32, QVGA and UnKnow get
        /// imageList16, and any other type leaves the toolbar unchanged. Nothing happens if the
        /// toolbar or either list is null, and unlike the other methods this one does not check the
        /// platform.
        /// </summary>
        public static void SetToolbarIconSize(ToolBar toolbar, ImageList imageList16, ImageList imageList32)
        {
            if (toolbar == null)
            {
                return;
            }
            if (imageList16 == null)
            {
                return;
            }
            if (imageList32 == null)
            {
                return;
            }
            switch (PlatformInfoHelper.GetVGAType())
            {
                case EVGA_Type.VGA:
                    toolbar.ImageList = imageList32;
                    break;
                case EVGA_Type.QVGA:
                case EVGA_Type.UnKnow:
                    toolbar.ImageList = imageList16;
                    break;
                default:
                    break;
            }
        }
    }
}
