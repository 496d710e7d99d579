using System;
using System.Runtime.InteropServices;

namespace Helper.WinCE
{
    public class MessageHelp
    {
        public class WinApi
        {
            #region 訊息碼
            public const int WM_LBUTTONDOWN = 0x0201;
            public const int WM_LBUTTONUP = 0x0202;

            public const int WM_COPYDATA = 0x004A;

            /// <summary>
            /// Custom messages should start at WM_APP or above so they do not clash with system
            /// message codes.
            /// </summary>
            public const int WM_APP = 0x8000;            // 最小訊息碼，小於這個數字都會與其它用途衝突

            public const int WM_ENABLE = 0x000A;
            public const int WM_COMMAND = 0x0111;             //Designates a command message. The low-order word of the wParam parameter contains a menu item, control, or accelerator identifier.
            public const int WM_WININICHANGE = 0x001A;        //An application sends this message to all top-level windows after making a change to the registry.
            #endregion

            #region 功能碼
            /// <summary>
            /// Bit flags that can be combined with OR, for example SHOWTIME | AUTOHIDE is 9.
            /// </summary>
            public const int MENUOPT_SHOWTIME = 1;
            public const int MENUOPT_SHOWDATE = 2;
            public const int MENUOPT_SHOWBANNER = 4;
            public const int MENUOPT_AUTOHIDE = 8;
            #endregion
            [DllImport("coredll.dll")]
            public static extern bool PostMessage(IntPtr hWnd, int Msg, int wParam, int lParam);

            [DllImport("coredll.dll")]
            public static extern int SendMessage(IntPtr hWnd, int wMsg, int wParam, int lParam);

        }
    }
}
