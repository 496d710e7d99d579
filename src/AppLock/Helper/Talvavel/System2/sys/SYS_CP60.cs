/*
 * Wraps the native SystemMobile.dll for one device model behind the TalvavelSystemDLL interface.
 * Identity queries each do a fresh native read of a fixed-layout system record and convert its
 * byte fields to strings. Button locking works by reassigning a hardware button to a special key
 * code and reading that assignment back; EButtonID turns the shared ButtonTypeEnum2 values into
 * native button numbers. Most native calls sit behind wrappers that swallow exceptions and report
 * -1 or nothing. G-sensor rotation throws, taskbar hiding only returns 0, and WiFi RSSI goes
 * through CoreDllHelper.
 */
using System;
using System.Text;
using AppLock.Helper.Talvavel.System;
using AppLock.Helper.Talvavel.System2;

namespace AppLock.Helper.Talvavel.System2.sys
{
    public class SYS_CP60 : TalvavelSystemDLL
    {
        public SYS_CP60()
        { }

        /// <summary>
        /// Each call does a new native read through GetSystemInfo and caches nothing, so two calls
        /// can return different values if the native layer changes.
        /// </summary>
        public override string GetSerialNum()
        {
            SystemInfo2 sysInfo = GetSystemInfo();
            return sysInfo.SerialNum;
        }
        /// <summary>
        /// The device ID is the DevCFG field of the native record, not the serial number;
        /// GetKeypadID builds on this string.
        /// </summary>
        public override string GetDeviceID()
        {
            SystemInfo2 sysInfo = GetSystemInfo();
            return sysInfo.DevCFG;
        }
        public override EKeypadID GetKeypadID()
        {
            // Combines the product ID with the DevCFG-based device ID and lets DeviceIDHelper
            // choose the keypad; this triggers a fresh native system-info read through
            // GetDeviceID.
            EKeypadID keypadID = DeviceIDHelper.GetKeypadID(this.GetProductID(), this.GetDeviceID());
            return keypadID;
        }

        /// <summary>
        /// Maps the button type to its native number and writes the lock or unlock key code to it.
        /// For example, locking Scan calls SetButtonAssignment(3, 997, ""). The result is the
        /// native return value, or -1 if the P/Invoke threw.
        /// </summary>
        public override int SetLockedButton(ButtonTypeEnum2 buttonType, bool locked)
        {
            // Passing true writes 997 and false writes 998. GetLockedButton reports locked only
            // for 997.
            int keyCode = locked ? (int)EKeyCode.LockButton : (int)EKeyCode.UnLockButton;
            // Stays 0 for any ButtonTypeEnum2 value without a case below, so an unmapped button
            // reports 0 without any native call being made.
            int rev = 0;
            switch (buttonType)
            {
                case ButtonTypeEnum2.Alpha:
                    rev = this.SetButtonAssignment((int)EButtonID.Alpha, keyCode, "");
                    break;
                case ButtonTypeEnum2.Application:
                    rev = this.SetButtonAssignment((int)EButtonID.Application, keyCode, "");
                    break;
                case ButtonTypeEnum2.End:
                    rev = this.SetButtonAssignment((int)EButtonID.End, keyCode, "");
                    break;
                case ButtonTypeEnum2.Fn:
                    rev = this.SetButtonAssignment((int)EButtonID.Fn, keyCode, "");
                    break;
                case ButtonTypeEnum2.Scan:
                    rev = this.SetButtonAssignment((int)EButtonID.Scan, keyCode, "");
                    break;
                case ButtonTypeEnum2.LeftScan:
                    rev = this.SetButtonAssignment((int)EButtonID.LeftScan, keyCode, "");
                    break;
                case ButtonTypeEnum2.RightScan:
                    rev = this.SetButtonAssignment((int)EButtonID.RightScan, keyCode, "");
                    break;
                case ButtonTypeEnum2.Send:
                    rev = this.SetButtonAssignment((int)EButtonID.Send, keyCode, "");
                    break;
                case ButtonTypeEnum2.VolumeDown:
                    rev = this.SetButtonAssignment((int)EButtonID.VolumeDown, keyCode, "");
                    break;
                case ButtonTypeEnum2.VolumeUp:
                    rev = this.SetButtonAssignment((int)EButtonID.VolumeUp, keyCode, "");
                    break;
                case ButtonTypeEnum2.OK:
                    rev = this.SetButtonAssignment((int)EButtonID.OK, keyCode, "");
                    break;
            }

            return rev;
        }

        /// <summary>
        /// Reads the key code currently assigned to the button and reports locked only when it is
        /// 997. Any other code gives false: 998, an ordinary key assignment, or the initial 0 left
        /// in place when the button type is unmapped or the native call throws.
        /// </summary>
        public override int GetLockedButton(ButtonTypeEnum2 buttonType, ref bool locked)
        {
            int keyCode = 0;
            // Receives any text the native call writes for the assignment; a capacity of 255
            // bounds what the native side can write, and the text is never read here.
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

            // Only the lock code counts as locked; the unlock code 998 and every other value read
            // back are treated the same.
            if (keyCode == (int)EKeyCode.LockButton)
                locked = true;
            else
                locked = false;
            // The status from GetButtonAssignment is not used, so this returns 0 even when the
            // native read failed; the failure shows up only as locked = false.
            return 0;
        }

        /// <summary>
        /// Ignores enable and returns 0 without touching the taskbar.
        /// </summary>
        public override int SetTaskBarAlwaysHide(bool enable)
        {
            return 0;
        }

        /// <summary>
        /// Raises a plain System.Exception, so callers on this device must catch it;
        /// ResetGSensorRotate below does the same.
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
        /// Delegates to CoreDllHelper with no try/catch here, so any exception from that helper
        /// reaches the caller.
        /// </summary>
        public override int GetWiFiRSSI()
        {
            int value = CoreDllHelper.GetWiFiStatus_WM6();
            return value;
        }

        /// <summary>
        /// Returns null when the native read or the byte-to-string conversion throws, because
        /// SystemDLL.GetSystemInfo catches everything and returns null.
        /// </summary>
        protected override SystemInfo2 GetSystemInfo()
        {
            return SystemDLL.GetSystemInfo();
        }  

        /// <summary>
        /// Converts the flag to the native 1/0 form. There is no try/catch, so a missing DLL or
        /// entry point throws to the caller instead of producing -1.
        /// </summary>
        protected override int SetKeypadLock(int buttonID, bool locked)
        {
            int lockValue = locked ? 1 : 0;
            return SystemDLL.SetKeypadLock(buttonID, lockValue);
        }

        /// <summary>
        /// Any exception from the P/Invoke, such as a missing DLL or entry point, becomes -1;
        /// otherwise the native return value passes through unchanged.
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
        /// Not an override; the two GetLockedButton paths in this class use it. The native side
        /// writes the assigned key code through keyCode and may fill buffer. Exceptions become -1
        /// and leave keyCode as the caller set it.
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
        /// Exceptions are swallowed, so if the native reset cannot be reached this returns normally
        /// and the caller cannot tell the reset did not happen.
        /// </summary>
        public override void SystemSoftReset()
        {
            try
            {
                SystemDLL.SystemSoftReset();
            }
            catch { }
        }

        #region Dll Call
        /// <summary>
        /// Holds the P/Invoke declarations for SystemMobile.dll and the conversion from the raw
        /// native record into SystemInfo2.
        /// </summary>
        private class SystemDLL
        {
            [global::System.Runtime.InteropServices.DllImport("SystemMobile.dll")]
            public static extern void SystemSoftReset();
            [global::System.Runtime.InteropServices.DllImport("SystemMobile.dll")]
            public static extern void GetHALUUID(ref HalUuid uuid);
            [global::System.Runtime.InteropServices.DllImport("SystemMobile.dll")]
            public static extern int GetSysInfo(ref SysInfo sysInfo);
            [global::System.Runtime.InteropServices.DllImport("SystemMobile.dll")]
            public static extern int GetKeypadLock(int buttonID, ref int locked);
            [global::System.Runtime.InteropServices.DllImport("SystemMobile.dll")]
            public static extern int SetKeypadLock(int buttonID, int locked);
            /// <summary>
            /// SetLastError = true on the two button calls lets Marshal.GetLastWin32Error read the
            /// native error after them; the other imports do not preserve it.
            /// </summary>
            [global::System.Runtime.InteropServices.DllImport("SystemMobile.dll", SetLastError = true)]
            public static extern int SetButtonAssignment(int buttonID, int keyCode, string buffer);
            [global::System.Runtime.InteropServices.DllImport("SystemMobile.dll", SetLastError = true)]
            public static extern int GetButtonAssignment(int buttonID, ref int keyCode, StringBuilder buffer);

            /// <summary>
            /// Fills a SysInfo struct natively and turns selected fields into strings with
            /// ASCIIEncodingHelper. Any exception in either step makes the result null rather than
            /// a partly filled object.
            /// </summary>
            public static SystemInfo2 GetSystemInfo()
            {
                try
                {
                    SysInfo info = new SysInfo();
                    // The native status is not checked. Fields the call leaves unset stay
                    // null and go to ASCIIString as they are.
                    GetSysInfo(ref info);
                    // Only six of the thirteen native fields are copied: SerialNum, DevCFG,
                    // ManuDate, OsVer, DevDesc and Manufactory. HardVer, HardType, BaseOEM,
                    // Licenser, Packager and both checksums are dropped.
                    SystemInfo2 sysInfo = new SystemInfo2();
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
                    // Null is the sole failure signal; GetSerialNum and GetDeviceID read a field
                    // straight off whatever comes back.
                    return null;
                }
            }

            /// <summary>
            /// Sequential layout of 4 + 2 + 2 + 8 = 16 bytes, matching a GUID-shaped native record;
            /// Data4 must stay exactly 8 bytes for the native side to fill it correctly.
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
            /// Sequential layout of fixed-size byte arrays: five 16-byte fields, then 32, 16 and
            /// six more 32-byte fields, for 80 + 32 + 16 + 192 = 320 bytes. Field order and
            /// SizeConst must match the native struct exactly, or every later field shifts.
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
        /// Native button numbers passed to the button-assignment calls. Declaration order does not
        /// matter, only the values; Scan is 3 although it is listed before LeftScan = 1.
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
        /// Key codes written as a button's assignment to mark it locked or unlocked;
        /// GetLockedButton compares the value read back against LockButton.
        /// </summary>
        enum EKeyCode
        {
            LockButton = 997,
            UnLockButton = 998
        }
    }
}
