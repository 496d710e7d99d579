/*
 * Helpers for Windows CE forms. Two of them take a window message and report which control raised
 * it: they read the NMHDR header behind lParam and match its sender handle against one or more
 * controls. A third converts the screen position of the last message into a control's client
 * coordinates. The nested WinApi class declares the native window functions, structures and
 * constants these helpers and callers use.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Helper.WinCE
{
    public class FormHelper
    {
        public FormHelper()
            : base()
        {
        }

        /// <summary>
        /// Returns ctrl only when msg is WM_NOTIFY, the notification code is 1000 and the sender
        /// handle equals ctrl.Handle; every other case yields null.
        /// </summary>
        public static Control ClickEventFormControl(uint msg, IntPtr lParam, Control ctrl)
        {
            if (msg != FormHelper.WinApi.WM_NOTIFY)
            {
                return null;
            }

            // The WM_NOTIFY test above must come first, because only then does lParam point to an
            // NMHDR that can be marshalled.
            var nmhdr = (FormHelper.WinApi.NMHDR)Marshal.PtrToStructure(lParam, typeof(FormHelper.WinApi.NMHDR));

            if (nmhdr.code != 1000)
            {
                return null;
            }

            if (nmhdr.hwndFrom == ctrl.Handle)
            {
                return ctrl;
            }

            return null;
        }

        /// <summary>
        /// Applies the same tests as the single-control overload and returns the first array
        /// element whose Handle matches. An empty array gives null.
        /// </summary>
        public static Control ClickEventFormControl(uint msg, IntPtr lParam, Control[] ctrls)
        {
            if (msg != FormHelper.WinApi.WM_NOTIFY)
            {
                return null;
            }

            var nmhdr = (FormHelper.WinApi.NMHDR)Marshal.PtrToStructure(lParam, typeof(FormHelper.WinApi.NMHDR));

            if (nmhdr.code != 1000)
            {
                return null;
            }

            foreach (var item in ctrls)
            {
                if (nmhdr.hwndFrom == item.Handle)
                {
                    return item;
                }
            }

            return null;
        }


        /// <summary>
        /// GetMessagePos packs the screen position of the last retrieved message with x in the low
        /// 16 bits and y in the high 16. For example, 0x00640032 gives x = 0x32 = 50 and y = 0x64 =
        /// 100. These are then mapped into ctrl's client coordinates.
        /// </summary>
        public static Point MousePosition(Control ctrl)
        {
            int i = Convert.ToInt32(WinApi.GetMessagePos());
            int x = i & 0xFFFF;
            int y = i >> 16;
            return ctrl.PointToClient(new Point(x, y));
        }

        /// <summary>
        /// P/Invoke declarations from coredll.dll and aygshell.dll, plus the style bits, message
        /// identifiers and flags passed to them.
        /// </summary>
        public class WinApi
        {
            [DllImport("coredll.dll", EntryPoint = "GetWindowLong")]
            public extern static uint GetWindowLong(IntPtr hWnd, int nIndex);
            [DllImport("coredll.dll", EntryPoint = "SetWindowLong")]
            public extern static int SetWindowLong(IntPtr hWnd, int nIndex, uint dwNewLong);
            [DllImport("coredll.dll", EntryPoint = "CallWindowProc")]
            public static extern IntPtr CallWindowProc(IntPtr lpPrevWndFunc, IntPtr hWnd, uint Msg, IntPtr wParam, IntPtr lParam);
            [DllImport("coredll.dll", EntryPoint = "GetMessagePos")]
            public static extern uint GetMessagePos();
            [DllImport("aygshell.dll", EntryPoint = "SHDoneButton")]
            public extern static bool SHDoneButton(IntPtr hWnd, Int32 dwState);

            [DllImport("coredll.dll")]
            public static extern bool GetWindowRect(int hWnd, out RECT lpRect);
            /// <summary>
            /// Field order must match the native rectangle layout, because GetWindowRect fills the
            /// fields in sequence.
            /// </summary>
            public struct RECT
            {
                public int left;
                public int top;
                public int right;
                public int bottom;

            }

            [DllImport("coredll.dll", CharSet = CharSet.Auto)]
            public static extern bool SetWindowPos(IntPtr hWnd, int hWndInsertAfter, int X, int Y, int cx, int cy, uint Flags);

            /// <summary>
            /// Marshal.PtrToStructure copies fields in declaration order, so this order must mirror
            /// the native notification header.
            /// </summary>
            public struct NMHDR
            {
                public IntPtr hwndFrom;
                public int idFrom;
                public int code;
            }

            /// <summary>
            /// State values passed as dwState to SHDoneButton.
            /// </summary>
            public static readonly int SHDB_SHOW = 1;
            public static readonly int SHDB_HIDE = 2;
            public static readonly int SHDB_SHOWCANCEL = 4;

            /// <summary>
            /// Indices for GetWindowLong and SetWindowLong that select the window procedure or the
            /// style word.
            /// </summary>
            public const int GWL_WNDPROC = -4;
            public const int GWL_STYLE = -16;
            public const uint WS_CAPTION = 0x00C00000;  // WS_BORDER | WS_DLGFRAME 
            public const uint WS_BORDER = 0x00800000;
            public const uint WS_POPUP = 0x80000000;
            public const int WM_NCACTIVATE = 0x0086;
            public const int WM_QUERYNEWPALETTE = 0x030F;
            public const int WM_MOVE = 0x0003;
            public const int WM_SIZE = 0x0005;
            public const int WM_ACTIVATE = 0x0006;
            public const int WM_SETFOCUS = 0x0007;
            public const int WM_KILLFOCUS = 0x0008;
            public const int WM_GETICON = 0x007F;
            public const int WM_NOTIFY = 0x004E;
            public const int WM_WINDOWPOSCHANGED = 0x0047;
            public const int WM_PAINT = 0x000F;
            public const int WM_ERASEBKGND = 0x0014;
            public const int WM_CAPTURECHANGED = 0x0215;
            public const int WM_LBUTTONDOWN = 0x0201;
            public const int WM_MOUSEMOVE = 0x0200;
            public const int WM_SETCURSOR = 0x0020;
            public const uint WS_TABSTOP = 0x00010000;
            public const uint TCS_TOOLTIPS = 0x00004000;
            public const uint WS_NONAVDONEBUTTON = 0x00020000;
            public const int SWP_HIDEWINDOW = 0x0080;
            public const int SWP_SHOWWINDOW = 0x0040;
            public const int GW_CHILD = 5;

            [DllImport("coredll.Dll")]
            internal extern static IntPtr GetWindow(IntPtr hWnd, Int32 uCmd);

            [DllImport("coredll.dll ")]
            public extern static IntPtr ModifyStyle(
    UInt32 dwRemove,        // style bits to remove
    UInt32 dwAdd,           // style bits to add
    UInt32 nFlags);         // flags

        }
    }
}
