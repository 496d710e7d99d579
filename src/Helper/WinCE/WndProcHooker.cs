namespace Helper.WinCE {
    using System;
    using System.Windows.Forms;

    /// <summary>
    /// Passes one window message of a control to a callback before the control handles it.
    /// </summary>
    public class WndProcHooker {
        /// <summary>
        /// Sets handled to true to keep the message from the control; the return value is then
        /// the message's result.
        /// </summary>
        public delegate int WndProcCallback(IntPtr hwnd, uint msg, uint wParam, int lParam, ref bool handled);

        /// <summary>
        /// The hook follows the control's window, also when the handle is created later or again.
        /// </summary>
        public static void HookWndProc(Control ctl, WndProcCallback callback, uint msg) {
            HookedWindow window = new HookedWindow(callback, msg);
            if (ctl.IsHandleCreated) {
                window.AssignHandle(ctl.Handle);
            }
            ctl.HandleCreated += delegate(object sender, EventArgs e) { window.AssignHandle(ctl.Handle); };
            ctl.HandleDestroyed += delegate(object sender, EventArgs e) { window.ReleaseHandle(); };
        }

        private class HookedWindow : NativeWindow {
            private WndProcCallback callback;
            private uint msg;

            public HookedWindow(WndProcCallback callback, uint msg) {
                this.callback = callback;
                this.msg = msg;
            }

            protected override void WndProc(ref Message m) {
                if ((uint)m.Msg == this.msg) {
                    bool handled = false;
                    int result = this.callback(m.HWnd, (uint)m.Msg, (uint)m.WParam.ToInt64(), (int)m.LParam.ToInt64(), ref handled);
                    if (handled) {
                        m.Result = new IntPtr(result);
                        return;
                    }
                }
                base.WndProc(ref m);
            }
        }
    }
}
