/*
 * Exposes one device model's system functions by calling SystemCE.dll through a private nested
 * class, plus a WiFi status call into AppLockDll.dll. Serial number and device ID each come from a
 * fresh native read of a fixed 320-byte record, with selected byte fields turned into ASCII
 * strings. A button is locked by assigning it key code 997 and unlocked with 998, and the lock
 * state is read back by comparing the current assignment to 997. Wrappers around the button, WiFi
 * and reset calls catch exceptions and return -1, 0 or nothing. G-sensor rotation throws, and
 * taskbar hiding returns 0 without acting.
 */
using System;
using System.Text;
using AppLock.Helper.Talvavel.System;
using AppLock.Helper.Talvavel.System2;

namespace AppLock.Helper.Talvavel.System2.sys
{
    public class SYS_CP60CE : TalvavelSystemDLL
    {
        public SYS_CP60CE()
        { }

        /// <summary>
        /// Does a new native read every call through GetSystemInfo; nothing is cached, and the
        /// serial number is one field of that read.
        /// </summary>
        public override string GetSerialNum()
        {
            SystemInfo2 sysInfo = GetSystemInfo();
            return sysInfo.SerialNum;
        }
        /// <summary>
        /// The device ID here is the DevCFG field of the native record; GetKeypadID feeds it to
        /// DeviceIDHelper.
        /// </summary>
        public override string GetDeviceID()
        {
            SystemInfo2 sysInfo = GetSystemInfo();
            return sysInfo.DevCFG;
        }
        public override EKeypadID GetKeypadID()
        {
            // The keypad choice depends on both the product ID and the DevCFG string, so it costs
            // a native system-info read each time.
            EKeypadID keypadID = DeviceIDHelper.GetKeypadID(this.GetProductID(), this.GetDeviceID());
            return keypadID;
        }

        /// <summary>
        /// Writes 997 to lock or 998 to unlock into the chosen button's assignment and returns the
        /// native status directly from the matching case. For example, unlocking VolumeDown calls
        /// SetButtonAssignment(19, 998, "").
        /// </summary>
        public override int SetLockedButton(ButtonTypeEnum2 buttonType, bool locked)
        {
            int keyCode = locked ? (int)EKeyCode.LockButton : (int)EKeyCode.UnLockButton;
            switch (buttonType)
            {
                case ButtonTypeEnum2.Alpha:
                    return this.SetButtonAssignment((int)EButtonID.Alpha, keyCode, "");
                case ButtonTypeEnum2.Application:
                    return this.SetButtonAssignment((int)EButtonID.Application, keyCode, "");
                case ButtonTypeEnum2.End:
                    return this.SetButtonAssignment((int)EButtonID.End, keyCode, "");
                case ButtonTypeEnum2.Fn:
                    return this.SetButtonAssignment((int)EButtonID.Fn, keyCode, "");
                case ButtonTypeEnum2.Scan:
                    return this.SetButtonAssignment((int)EButtonID.Scan, keyCode, "");
                case ButtonTypeEnum2.LeftScan:
                    return this.SetButtonAssignment((int)EButtonID.LeftScan, keyCode, "");
                case ButtonTypeEnum2.RightScan:
                    return this.SetButtonAssignment((int)EButtonID.RightScan, keyCode, "");
                case ButtonTypeEnum2.Send:
                    return this.SetButtonAssignment((int)EButtonID.Send, keyCode, "");
                case ButtonTypeEnum2.VolumeDown:
                    return this.SetButtonAssignment((int)EButtonID.VolumeDown, keyCode, "");
                case ButtonTypeEnum2.VolumeUp:
                    return this.SetButtonAssignment((int)EButtonID.VolumeUp, keyCode, "");
                case ButtonTypeEnum2.OK:
                    return this.SetButtonAssignment((int)EButtonID.OK, keyCode, "");
            }

            // Reached only for a ButtonTypeEnum2 value with no case above: nothing is sent to the
            // native layer and 0 is returned.
            return 0;
        }

        /// <summary>
        /// Reads the button's current key code and sets locked true only for 997. Every other
        /// outcome gives false, including 998, any ordinary key, an unmapped button type, or a
        /// failed native call that leaves keyCode at 0.
        /// </summary>
        public override int GetLockedButton(ButtonTypeEnum2 buttonType, ref bool locked)
        {
            int keyCode = 0;
            // Space for any text the native call returns about the assignment; a capacity of 255
            // bounds what it can write, and the text is not used afterwards.
            StringBuilder buffer = new StringBuilder(255);
            switch (buttonType)
            {
                case ButtonTypeEnum2.Alpha:
                    this.GetButtonAssignment((int)EButtonID.Alpha, ref keyCode, buffer);
                    break;
                case ButtonTypeEnum2.Application:
                    this.GetButtonAssignment((int)EButtonID.Application, ref keyCode, buffer);
                    break;
                case ButtonTypeEnum2.End:
                    this.GetButtonAssignment((int)EButtonID.End, ref keyCode, buffer);
                    break;
                case ButtonTypeEnum2.Fn:
                    this.GetButtonAssignment((int)EButtonID.Fn, ref keyCode, buffer);
                    break;
                case ButtonTypeEnum2.Scan:
                    this.GetButtonAssignment((int)EButtonID.Scan, ref keyCode, buffer);
                    break;
                case ButtonTypeEnum2.LeftScan:
                    this.GetButtonAssignment((int)EButtonID.LeftScan, ref keyCode, buffer);
                    break;
                case ButtonTypeEnum2.RightScan:
                    this.GetButtonAssignment((int)EButtonID.RightScan, ref keyCode, buffer);
                    break;
                case ButtonTypeEnum2.Send:
                    this.GetButtonAssignment((int)EButtonID.Send, ref keyCode, buffer);
                    break;
                case ButtonTypeEnum2.VolumeDown:
                    this.GetButtonAssignment((int)EButtonID.VolumeDown, ref keyCode, buffer);
                    break;
                case ButtonTypeEnum2.VolumeUp:
                    this.GetButtonAssignment((int)EButtonID.VolumeUp, ref keyCode, buffer);
                    break;
                case ButtonTypeEnum2.OK:
                    this.GetButtonAssignment((int)EButtonID.OK, ref keyCode, buffer);
                    break;
            }

            // Only the lock code 997 means locked; the unlock code and any other value are treated
            // alike.
            if (keyCode == (int)EKeyCode.LockButton)
                locked = true;
            else
                locked = false;
            // The native status is discarded, so this returns 0 whether or not the read worked.
            return 0;
        }

        /// <summary>
        /// Returns 0 and ignores enable; no native call is made.
        /// </summary>
        public override int SetTaskBarAlwaysHide(bool enable)
        {
            return 0;
        }

        /// <summary>
        /// Callers must be ready for a plain System.Exception here and in ResetGSensorRotate.
        /// </summary>
        public override void StopGSensorRotate()
        {
            throw new Exception("CP60ie Not Support!");
        }
        public override void ResetGSensorRotate()
        {
            throw new Exception("CP60ie Not Support!");
        }

        /// <summary>
        /// Any exception from the AppLockDll call, such as a missing DLL, gives 0, so 0 can mean
        /// either a real reading or a failed call.
        /// </summary>
        public override int GetWiFiRSSI()
        {
            try
            {
                int value = AppLockDll.GetWiFiStatus_CE6();
                return value;
            }
            catch { }
            return 0;
        }

        #region Dll Call
        /// <summary>
        /// Public nested holder for the AppLockDll.dll import used by GetWiFiRSSI.
        /// </summary>
        public class AppLockDll
        {
            [global::System.Runtime.InteropServices.DllImport("AppLockDll.dll")]
            public static extern int GetWiFiStatus_CE6();
        }

        /// <summary>
        /// P/Invoke declarations for SystemCE.dll and the conversion of its raw record into
        /// SystemInfo2.
        /// </summary>
        private class SystemDLL
        {
            [global::System.Runtime.InteropServices.DllImport("SystemCE.dll")]
            public static extern void SystemSoftReset();
            [global::System.Runtime.InteropServices.DllImport("SystemCE.dll")]
            public static extern void GetHALUUID(ref HalUuid uuid);
            [global::System.Runtime.InteropServices.DllImport("SystemCE.dll")]
            public static extern int GetSysInfo(ref SysInfo sysInfo);
            [global::System.Runtime.InteropServices.DllImport("SystemCE.dll")]
            public static extern int GetKeypadLock(int buttonID, ref int locked);
            [global::System.Runtime.InteropServices.DllImport("SystemCE.dll")]
            public static extern int SetKeypadLock(int buttonID, int locked);
            /// <summary>
            /// SetLastError = true on the two button-assignment imports keeps the native error code
            /// readable through Marshal.GetLastWin32Error; the other imports do not keep it.
            /// </summary>
            [global::System.Runtime.InteropServices.DllImport("SystemCE.dll", SetLastError = true)]
            public static extern int SetButtonAssignment(int buttonID, int keyCode, string buffer);
            [global::System.Runtime.InteropServices.DllImport("SystemCE.dll", SetLastError = true)]
            public static extern int GetButtonAssignment(int buttonID, ref int keyCode, StringBuilder buffer);

            /// <summary>
            /// Returns null if the native call or any string conversion throws; otherwise a
            /// SystemInfo2 built from six fields of the record.
            /// </summary>
            public static SystemInfo2 GetSystemInfo()
            {
                try
                {
                    SysInfo info = new SysInfo();
                    // The native status code is not checked; the fields are converted as the call
                    // leaves them.
                    GetSysInfo(ref info);
                    SystemInfo2 sysInfo = new SystemInfo2();
                    // Copies SerialNum, DevCFG, ManuDate, OsVer, DevDesc and Manufactory; the
                    // hardware, OEM, licenser, packager and checksum fields stay only in the raw
                    // struct.
                    sysInfo.SerialNum = global::Helper.ASCIIEncodingHelper.ASCIIString(info.SerialNum);
                    sysInfo.DevCFG = global::Helper.ASCIIEncodingHelper.ASCIIString(info.DevCFG);
                    sysInfo.ManuDate = global::Helper.ASCIIEncodingHelper.ASCIIString(info.ManuDate);
                    sysInfo.OsVer = global::Helper.ASCIIEncodingHelper.ASCIIString(info.OsVer);
                    sysInfo.DevDesc = global::Helper.ASCIIEncodingHelper.ASCIIString(info.DevDesc);
                    sysInfo.Manufactory = global::Helper.ASCIIEncodingHelper.ASCIIString(info.Manufactory);
                    return sysInfo;
                }
                catch
                {
                    return null;
                }
            }

            /// <summary>
            /// 16 bytes in sequence (4 + 2 + 2 + 8), shaped like a GUID; Data4's SizeConst must
            /// stay 8 to match the native layout.
            /// </summary>
            [global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Sequential,
                CharSet = global::System.Runtime.InteropServices.CharSet.Auto)]
            public struct HalUuid
            {
                public uint Data1;
                public ushort Data2;
                public ushort Data3;
                [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.ByValArray,
                    SizeConst = 8)]
                public byte[] Data4;
            }

            /// <summary>
            /// Byte-for-byte image of the native record: 80 bytes of 16-byte fields, 32 for
            /// Manufactory, 16 for ManuDate, then 192 for six 32-byte fields, 320 in all.
            /// Reordering a field or changing a SizeConst shifts every field after it.
            /// </summary>
            [global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Sequential,
                CharSet = global::System.Runtime.InteropServices.CharSet.Auto)]
            public struct SysInfo
            {
                [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.ByValArray,
                    SizeConst = 16)]
                public byte[] DevDesc;
                [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.ByValArray,
                    SizeConst = 16)]
                public byte[] DevCFG;
                [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.ByValArray,
                    SizeConst = 16)]
                public byte[] SerialNum;
                [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.ByValArray,
                    SizeConst = 16)]
                public byte[] HardVer;
                [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.ByValArray,
                    SizeConst = 16)]
                public byte[] HardType;
                [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.ByValArray,
                    SizeConst = 32)]
                public byte[] Manufactory;
                [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.ByValArray,
                    SizeConst = 16)]
                public byte[] ManuDate;
                [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.ByValArray,
                    SizeConst = 32)]
                public byte[] OsVer;
                [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.ByValArray,
                    SizeConst = 32)]
                public byte[] BaseOEM;
                [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.ByValArray,
                    SizeConst = 32)]
                public byte[] Licenser;
                [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.ByValArray,
                    SizeConst = 32)]
                public byte[] Packager;
                [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.ByValArray,
                    SizeConst = 32)]
                public byte[] OSCheckSum;
                [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.ByValArray,
                    SizeConst = 32)]
                public byte[] RootCheckSum;
            }
        }
        #endregion
        /// <summary>
        /// Native button numbers used by both button paths; only the values matter, not the order
        /// listed.
        /// </summary>
        enum EButtonID
        {
            Scan = 3,
            LeftScan = 1,
            RightScan = 2,
            Alpha = 24,
            End = 8,
            Fn = 25,
            Application = 20,
            VolumeDown = 19,
            VolumeUp = 18,
            Send = 7,
            OK = 108,
        }
        /// <summary>
        /// 997 marks a button locked and 998 unlocked when written as its key assignment.
        /// </summary>
        enum EKeyCode
        {
            LockButton = 997,
            UnLockButton = 998
        }

        /// <summary>
        /// A fresh native read per call; null on any failure inside SystemDLL.GetSystemInfo.
        /// </summary>
        protected override SystemInfo2 GetSystemInfo()
        {
            return SystemDLL.GetSystemInfo();
        }

        /// <summary>
        /// Converts the flag to 1 or 0 for the native call; exceptions are not caught here, unlike
        /// the button-assignment wrappers.
        /// </summary>
        protected override int SetKeypadLock(int buttonID, bool locked)
        {
            int lockValue = locked ? 1 : 0;
            return SystemDLL.SetKeypadLock(buttonID, lockValue);
        }

        /// <summary>
        /// Turns any exception from the P/Invoke into -1; otherwise passes the native return value
        /// through.
        /// </summary>
        protected override int SetButtonAssignment(int buttonID, int keyCode, string buffer)
        {
            try
            {
                int ret = SystemDLL.SetButtonAssignment(buttonID, keyCode, buffer);
                return ret;
            }
            catch { }
            return -1;
        }
        /// <summary>
        /// The native side writes the assigned key code through keyCode and may fill buffer. An
        /// exception gives -1 and leaves keyCode unchanged, which GetLockedButton then reads as
        /// unlocked.
        /// </summary>
        protected int GetButtonAssignment(int buttonID, ref int keyCode, StringBuilder buffer)
        {
            try
            {
                return SystemDLL.GetButtonAssignment(buttonID, ref keyCode, buffer);
            }
            catch { }
            return -1;
        }

        /// <summary>
        /// Exceptions are swallowed, so a reset that could not reach the native layer returns
        /// normally, with no sign of failure.
        /// </summary>
        public override void SystemSoftReset()
        {
            try
            {
                SystemDLL.SystemSoftReset();
            }
            catch { }
        }
    }
}
