/*
 * Implements the platform system interface for one device family by forwarding calls to native
 * functions in SystemMobile.dll through the nested NativeApi class. Device identity values are not
 * cached: each call reads the native system-info structure again and turns its fixed-length byte
 * fields into strings. Button locking translates the shared ButtonTypeEnum2 into this device's
 * native button numbers and writes one of two special key codes through the button-assignment API.
 * Reading a lock back compares the stored key code with the ButtonInvisible value. Most native
 * calls are wrapped so that failures become -1 or null, while the G-sensor methods throw instead.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using Helper;
using AppLock.Helper.Talvavel.System;
using AppLock.Helper.Talvavel.System2;
namespace AppLock.Helper.Talvavel.System2.sys
{
    public class SYS_CP55WM : TalvavelSystemDLL
    {
        #region 建構子 - Constructors
        public SYS_CP55WM()
        {
        }
        #endregion
        #region 公共功能 - Public Functions
        #region 實作抽象方法 - Overrides
        public override String GetSerialNum()
        {
            // Each call does a full native system-info read, so calling GetSerialNum and
            // GetDeviceID together reads the device twice.
            TalvavelSystemDLL.SystemInfo2 _sysInfo = GetSystemInfo();
            return _sysInfo.SerialNum;
        }
        public override String GetDeviceID()
        {
            TalvavelSystemDLL.SystemInfo2 _sysInfo = GetSystemInfo();
            return _sysInfo.DevCFG;
        }
        public override EKeypadID GetKeypadID()
        {
            // The keypad ID is derived from the product ID together with the DevCFG string, so
            // this also triggers a native system-info read through GetDeviceID.
            EKeypadID keypadID = DeviceIDHelper.GetKeypadID(GetProductID(), GetDeviceID());
            return keypadID;
        }
        public override int SetLockedButton(ButtonTypeEnum2 buttonType, bool locked)
        {
            // Locking goes through SetButtonAssignment, not SetKeypadLock. Locking writes
            // ButtonInvisible (997) and unlocking writes SysKeyCode (998), and GetLockedButton
            // reports a button as locked only when its code is 997.
            int keyCode = (locked == true) ? (int)ButtonLockValueEnum.ButtonInvisible : (int)ButtonLockValueEnum.SysKeyCode;
            // Button types with no case below make no native call at all, and rtn stays 0.
            int rtn = 0;
            switch (buttonType)
            {
                case ButtonTypeEnum2.Alpha:
                    // Each case passes an empty assignment string; only the key code carries the
                    // lock state.
                    rtn = SetButtonAssignment((int)ButtonIDEnum.Alpha, keyCode, "");
                    break;
                case ButtonTypeEnum2.Application:
                    rtn = SetButtonAssignment((int)ButtonIDEnum.Application, keyCode, "");
                    break;
                case ButtonTypeEnum2.End:
                    rtn = SetButtonAssignment((int)ButtonIDEnum.End, keyCode, "");
                    break;
                case ButtonTypeEnum2.Fn:
                    rtn = SetButtonAssignment((int)ButtonIDEnum.Fn, keyCode, "");
                    break;
                case ButtonTypeEnum2.Scan:
                    rtn = SetButtonAssignment((int)ButtonIDEnum.Scan, keyCode, "");
                    break;
                case ButtonTypeEnum2.LeftScan:
                    rtn = SetButtonAssignment((int)ButtonIDEnum.LeftScan, keyCode, "");
                    break;
                case ButtonTypeEnum2.RightScan:
                    rtn = SetButtonAssignment((int)ButtonIDEnum.RightScan, keyCode, "");
                    break;
                case ButtonTypeEnum2.Send:
                    rtn = SetButtonAssignment((int)ButtonIDEnum.Send, keyCode, "");
                    break;
                case ButtonTypeEnum2.VolumeDown:
                    rtn = SetButtonAssignment((int)ButtonIDEnum.VolumeDown, keyCode, "");
                    break;
                case ButtonTypeEnum2.VolumeUp:
                    rtn = SetButtonAssignment((int)ButtonIDEnum.VolumeUp, keyCode, "");
                    break;
                case ButtonTypeEnum2.OK:
                    rtn = SetButtonAssignment((int)ButtonIDEnum.OK, keyCode, "");
                    break;
            }
            return rtn;
        }
        public override int GetLockedButton(ButtonTypeEnum2 buttonType, ref bool locked)
        {
            int invisible = (int)ButtonLockValueEnum.ButtonInvisible;
            // keyCode starts at 0, so a button type with no case below leaves it at 0 and the
            // button reads as unlocked.
            int keyCode = 0;
            // Gives the native call room for up to 255 characters of assignment text.
            StringBuilder buffer = new StringBuilder(255);
            switch (buttonType)
            {
                case ButtonTypeEnum2.Alpha:
                    GetButtonAssignment((int)ButtonIDEnum.Alpha, ref keyCode, buffer);
                    break;
                case ButtonTypeEnum2.Application:
                    GetButtonAssignment((int)ButtonIDEnum.Application, ref keyCode, buffer);
                    break;
                case ButtonTypeEnum2.End:
                    GetButtonAssignment((int)ButtonIDEnum.End, ref keyCode, buffer);
                    break;
                case ButtonTypeEnum2.Fn:
                    GetButtonAssignment((int)ButtonIDEnum.Fn, ref keyCode, buffer);
                    break;
                case ButtonTypeEnum2.Scan:
                    GetButtonAssignment((int)ButtonIDEnum.Scan, ref keyCode, buffer);
                    break;
                case ButtonTypeEnum2.LeftScan:
                    GetButtonAssignment((int)ButtonIDEnum.LeftScan, ref keyCode, buffer);
                    break;
                case ButtonTypeEnum2.RightScan:
                    GetButtonAssignment((int)ButtonIDEnum.RightScan, ref keyCode, buffer);
                    break;
                case ButtonTypeEnum2.Send:
                    GetButtonAssignment((int)ButtonIDEnum.Send, ref keyCode, buffer);
                    break;
                case ButtonTypeEnum2.VolumeDown:
                    GetButtonAssignment((int)ButtonIDEnum.VolumeDown, ref keyCode, buffer);
                    break;
                case ButtonTypeEnum2.VolumeUp:
                    GetButtonAssignment((int)ButtonIDEnum.VolumeUp, ref keyCode, buffer);
                    break;
                case ButtonTypeEnum2.OK:
                    GetButtonAssignment((int)ButtonIDEnum.OK, ref keyCode, buffer);
                    break;
            }
            // Only an exact match counts as locked. For example, 997 gives true, while 998 or any
            // other code gives false.
            if (keyCode == invisible)
            {
                locked = true;
            }
            else
            {
                locked = false;
            }
            return 0;
        }
        public override int SetTaskBarAlwaysHide(bool enable)
        {
            return 0;
        }
        public override void StopGSensorRotate()
        {
            // Throws a plain Exception carrying the localized not-supported message, so callers
            // must catch it on this device.
            throw new Exception(AppLock.Manager.Setting.AppLockLanguageXml.GetInstance().ExceptionMessage_NotSupportYetOnCurrentPlatform);
        }
        public override void ResetGSensorRotate()
        {
            throw new Exception(AppLock.Manager.Setting.AppLockLanguageXml.GetInstance().ExceptionMessage_NotSupportYetOnCurrentPlatform); ;
        }
        public override int GetWiFiRSSI()
        {
            return GetWiFiStatus_CE55();
        }
        #endregion
        #endregion
        #region 保護內部實作區 - Protected Internal Functions
        /// <summary>
        /// Returns null when the native read throws, because NativeApi.GetSystemInfo catches the
        /// exception itself.
        /// </summary>
        protected override TalvavelSystemDLL.SystemInfo2 GetSystemInfo()
        {
            return NativeApi.GetSystemInfo();
        }
        protected override int SetKeypadLock(int buttonID, bool locked)
        {
            // The native function takes an int flag, so true becomes 1 and false becomes 0.
            int lockValue = 0;
            if (locked == true)
            {
                lockValue = 1;
            }
            return NativeApi.SetKeypadLock(buttonID, lockValue);
        }
        protected override int SetButtonAssignment(int buttonID, int keyCode, String buffer)
        {
            // Any exception from the native call is swallowed and reported as -1. An example is a
            // DllNotFoundException or EntryPointNotFoundException when SystemMobile.dll or the
            // entry point cannot be found.
            try
            {
                return NativeApi.SetButtonAssignment(buttonID, keyCode, buffer);
            }
            catch
            {
            }
            return -1;
        }
        /// <summary>
        /// This helper is not an override. It follows the same convention as SetButtonAssignment,
        /// returning the native result or -1 when the call throws.
        /// </summary>
        protected int GetButtonAssignment(int buttonID, ref int keyCode, StringBuilder buffer)
        {
            try
            {
                return NativeApi.GetButtonAssignment(buttonID, ref keyCode, buffer);
            }
            catch
            {
            }
            return -1;
        }
        public override void SystemSoftReset()
        {
            try
            {
                // Exceptions are swallowed, so callers get no signal when the reset cannot be
                // requested.
                NativeApi.SystemSoftReset();
            }
            catch
            {
            }
        }
        #endregion
        /// <summary>
        /// 提供 Native Interface。
        /// </summary>
        class NativeApi
        {
            #region Explicit Method
            /// <summary>
            /// Each import binds to SystemMobile.dll by name. P/Invoke resolves the library and
            /// entry point at the first call, so a missing DLL surfaces as an exception only at
            /// that call.
            /// </summary>
            [DllImport("SystemMobile.dll")]
            public static extern void SystemSoftReset();
            [DllImport("SystemMobile.dll")]
            public static extern void GetHALUUID(ref HalUuid uuid);
            [DllImport("SystemMobile.dll")]
            public static extern int GetSysInfo(ref SystemInfo sysInfo);
            [DllImport("SystemMobile.dll")]
            public static extern int GetKeypadLock(int buttonID, ref int locked);
            [DllImport("SystemMobile.dll")]
            public static extern int SetKeypadLock(int buttonID, int locked);
            /// <summary>
            /// SetLastError = true lets a caller read Marshal.GetLastWin32Error after this call or
            /// after GetButtonAssignment.
            /// </summary>
            [DllImport("SystemMobile.dll", SetLastError = true)]
            public static extern int SetButtonAssignment(int buttonID, int keyCode, string buffer);
            /// <summary>
            /// The StringBuilder is marshaled as a writable buffer, and the caller's capacity sets
            /// how many characters native code may write into it.
            /// </summary>
            [DllImport("SystemMobile.dll", SetLastError = true)]
            public static extern int GetButtonAssignment(int buttonID, ref int keyCode, StringBuilder buffer);
            #endregion
            #region Methods
            /// <summary>
            /// Copies six of the thirteen native fields into SystemInfo2. LCMID, SubLCMID, MfgLoc,
            /// PCBModel, HardwareModel, BootloaderVer and UpdaterVer are read but not carried over.
            /// </summary>
            public static TalvavelSystemDLL.SystemInfo2 GetSystemInfo()
            {
                try
                {
                    // The byte-array fields start out null; when the structure comes back by ref,
                    // the marshaler creates arrays of each field's SizeConst length.
                    SystemInfo sysInfo = new SystemInfo();
                    GetSysInfo(ref sysInfo);
                    TalvavelSystemDLL.SystemInfo2 info = new TalvavelSystemDLL.SystemInfo2();
                    // Each fixed-length byte field is converted to a string by
                    // ASCIIEncodingHelper.ASCIIString.
                    info.SerialNum = ASCIIEncodingHelper.ASCIIString(sysInfo.SerialNum);
                    info.DevCFG = ASCIIEncodingHelper.ASCIIString(sysInfo.DevCFG);
                    info.ManuDate = ASCIIEncodingHelper.ASCIIString(sysInfo.ManuDate);
                    info.OsVer = ASCIIEncodingHelper.ASCIIString(sysInfo.OsVer);
                    info.DevDesc = ASCIIEncodingHelper.ASCIIString(sysInfo.DevDesc);
                    info.Manufactory = ASCIIEncodingHelper.ASCIIString(sysInfo.Manufactory);
                    return info;
                }
                catch
                {
                    // Any exception, including one from the native call or from the conversions,
                    // yields null instead of a partly filled object.
                    return null;
                }
            }
            #endregion
            #region Struct
            /// <summary>
            /// The field sizes 4 + 2 + 2 + 8 bytes give a 16-byte identifier with the same field
            /// layout as a GUID.
            /// </summary>
            [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
            public struct HalUuid
            {
                public UInt32 Data1;
                public UInt16 Data2;
                public UInt16 Data3;
                [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
                public byte[] Data4;
            };
            /// <summary>
            /// The sequential layout must match the native structure byte for byte: 5×16 + 16 +
            /// 6×32 + 32 = 320 bytes. Resizing or reordering any field shifts every field after it.
            /// All fields are byte arrays, so CharSet has no effect on them.
            /// </summary>
            [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
            public struct SystemInfo
            {
                [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
                public byte[] DevDesc;
                [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
                public byte[] DevCFG;
                [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
                public byte[] SerialNum;
                [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
                public byte[] LCMID;
                [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
                public byte[] SubLCMID;
                [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
                public byte[] Manufactory;
                [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
                public byte[] ManuDate;
                [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
                public byte[] OsVer;
                [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
                public byte[] MfgLoc;
                [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
                public byte[] PCBModel;
                [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
                public byte[] HardwareModel;
                [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
                public byte[] BootloaderVer;
                [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
                public byte[] UpdaterVer;
            }
            #endregion
        }
        #region 列舉 - Enums
        /// <summary>
        /// These are the native button numbers passed as ints to the assignment calls. The switch
        /// statements above are the only mapping from ButtonTypeEnum2 to these values.
        /// </summary>
        private enum ButtonIDEnum
        {
            LeftScan = 1,
            RightScan = 2,
            Scan = 3,
            Send = 7,
            End = 8,           
            VolumeUp = 18,
            VolumeDown = 19,
            Application = 20,
            Alpha = 24,
            Fn = 25,
            OK = 108
        };
        /// <summary>
        /// These are the two special key codes written in place of a real key code to mark a button
        /// as locked or unlocked.
        /// </summary>
        private enum ButtonLockValueEnum
        {
            ButtonInvisible = 997,
            SysKeyCode = 998
        };
        #endregion
    }
}
