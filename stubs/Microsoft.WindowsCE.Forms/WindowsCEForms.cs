// Stand-in for the Compact Framework assembly Microsoft.WindowsCE.Forms (the device's soft input
// panel, screen orientation and message window). Only the members the program uses; it keeps the
// values it is given and does not change the desktop.
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Microsoft.WindowsCE.Forms
{
    public class InputPanel : Component
    {
        private bool enabled;

        public InputPanel() { }

        public InputPanel(IContainer container) { container.Add(this); }

        public event EventHandler EnabledChanged;

        public bool Enabled
        {
            get { return enabled; }
            set
            {
                if (enabled == value) return;
                enabled = value;
                if (EnabledChanged != null) EnabledChanged(this, EventArgs.Empty);
            }
        }
    }

    public static class SystemSettings
    {
        public static ScreenOrientation ScreenOrientation
        {
            get { return ScreenOrientation.Angle0; }
        }
    }

    public class MessageWindow
    {
        public static void SendMessage(ref Message m)
        {
            Console.Error.WriteLine("MessageWindow.SendMessage(0x{0:X}, 0x{1:X}, 0x{2:X})", m.Msg, m.WParam.ToInt64(), m.LParam.ToInt64());
        }
    }
}
