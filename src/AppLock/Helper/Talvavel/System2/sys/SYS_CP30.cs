/*
 * Adapts the TalvavelSystemDLL base to a device whose system calls live in SystemMobile.dll.
 * Serial number, device configuration, keypad lock, button assignment and soft reset all go
 * through P/Invoke. Each info getter calls GetSystemInfo again, which fills a fixed-layout native
 * struct and converts its byte arrays into a SystemInfo2, so nothing is cached between calls.
 * Several overrides do not reach the device: one returns a fixed -1, one returns a fixed OK, and
 * two throw the not-supported message.
 */
using System;
using System.Runtime.InteropServices;
using AppLock.Helper.Talvavel.System;
using Helper;

namespace AppLock.Helper.Talvavel.System2.sys
{
    /// <summary>
    /// CP30 獨有 SystemMobile.dll
    /// </summary>
    public class SYS_CP30 : TalvavelSystemDLL
    {
        #region Constructor
        public SYS_CP30()
        { }
        #endregion

        #region public override
        public override String GetSerialNum()
        {
            // The serial number is the SerialNum byte field decoded through
            // ASCIIEncodingHelper.UnicodeString, read from the native DLL on each call.
            SystemInfo2 info = GetSystemInfo();
            return info.SerialNum;
        }

        public override String GetDeviceID()
        {
            SystemInfo2 info = GetSystemInfo();
            // The device ID reported here is the DevCFG field of the native system info.
            return info.DevCFG;
        }

        public override EKeypadID GetKeypadID()
        {
            // The keypad type is looked up from both the base class's product ID and the
            // DevCFG-based device ID, so either value changes the result.
            EKeypadID keyID = DeviceIDHelper.GetKeypadID(GetProductID(), GetDeviceID());
            return keyID;
        }

        public override int SetLockedButton(ButtonTypeEnum2 buttonType, bool locked)
        {
            // Delegates entirely to the base class's SetLockedButtonImpl_old and adds no lock
            // logic of its own.
            return SetLockedButtonImpl_old(buttonType, locked);
        }

        public override int GetLockedButton(ButtonTypeEnum2 buttonType, ref bool locked)
        {
            // Returns -1 on every call and leaves locked unchanged, so callers cannot read the
            // lock state through this class.
            return -1;
        }

        /// <summary>
        /// 工作列不可用
        /// </summary>
        public override int SetTaskBarAlwaysHide(Boolean enable)
        {
            // Reports OK without calling any native function, so the taskbar state is not changed.
            return (int)EResult.OK;
        }

        /// <summary>
        /// 重置
        /// </summary>
        public override void SystemSoftReset()
        {
            // Any exception from the native call, such as a missing DLL or entry point, is
            // swallowed, so the caller gets no signal when the reset did not run.
            try
            {
                SystemMobileHelper.SystemSoftReset();
            }
            catch
            {
            }
        }

        /// <summary>
        /// 停止G-Sensor自動旋轉
        /// </summary>
        public override void StopGSensorRotate()
        {
            // Throws the shared not-supported message instead of acting, so callers must catch it.
            throw new Exception(BackLightController.ErrorMsg.ERR_FUNC_NOT_SUPPORT);
        }

        public override void ResetGSensorRotate()
        {
            throw new Exception(BackLightController.ErrorMsg.ERR_FUNC_NOT_SUPPORT);
        }

        /// <summary>
        /// 取得WiFI訊號強度
        /// </summary>
        /// <returns></returns>
        public override int GetWiFiRSSI()
        {
            return CoreDllHelper.GetWiFiStatus_WM6();
        }
        #endregion

        #region Methods Impl Implement
        /// <summary>
        /// 取得系統資訊
        /// </summary>
        /// <returns></returns>
        protected override TalvavelSystemDLL.SystemInfo2 GetSystemInfo()
        {
            // Returns null when the native read or decoding throws.
            return SystemMobileHelper.GetSystemInfo();
        }

        protected override int SetKeypadLock(int buttonID, bool locked)
        {
            // The native call takes the lock flag as an int: 1 for locked, 0 for unlocked.
            int _locked = locked ? 1 : 0;
            return SystemMobileHelper.SetKeypadLock(buttonID, _locked);
        }

        protected override int SetButtonAssignment(int buttonID, int keyCode, String buffer)
        {
            // The string buffer is turned into bytes by the base class's String2ByteArray before
            // the native call.
            return SystemMobileHelper.SetButtonAssignment(buttonID, keyCode, String2ByteArray(buffer));
        }
        #endregion

        #region Class DllImport
        /// <summary>
        /// SystemMobile.dll 引入類
        /// </summary>
        private class SystemMobileHelper
        {
            [DllImport("SystemMobile.dll")]
            public static extern void SystemSoftReset();

            [DllImport("SystemMobile.dll")]
            public static extern void GetHALUUID(ref HalUuid uuid);

            [DllImport("SystemMobile.dll")]
            public static extern int GetSysInfo(ref SysInfo sysInfo);

            [DllImport("SystemMobile.dll")]
            public static extern int GetKeypadLock(int buttonID, ref int locked);

            [DllImport("SystemMobile.dll")]
            public static extern int SetKeypadLock(int buttonID, int locked);

            [DllImport("SystemMobile.dll")]
            public static extern int SetButtonAssignment(int buttonID, int keyCode, byte[] buffer);

            /// <summary>
            /// 取得系統資訊
            /// </summary>
            /// <returns></returns>
            public static TalvavelSystemDLL.SystemInfo2 GetSystemInfo()
            {
                try
                {
                    SysInfo sysInfo = new SysInfo();
                    GetSysInfo(ref sysInfo);
                    TalvavelSystemDLL.SystemInfo2 info = new TalvavelSystemDLL.SystemInfo2();
                    // Only six of the struct's thirteen fields are copied out; the reserved blocks
                    // are there only to keep the native offsets.
                    info.SerialNum = ASCIIEncodingHelper.UnicodeString(sysInfo.SerialNum);
                    info.DevCFG = ASCIIEncodingHelper.UnicodeString(sysInfo.DevCFG);
                    info.ManuDate = ASCIIEncodingHelper.UnicodeString(sysInfo.ManuDate);
                    // OsVer is decoded with ASCIIString while the other five fields use
                    // UnicodeString, so each helper must match how the native side stores that
                    // field.
                    info.OsVer = ASCIIEncodingHelper.ASCIIString(sysInfo.OsVer);
                    info.DevDesc = ASCIIEncodingHelper.UnicodeString(sysInfo.DevDesc);
                    info.Manufactory = ASCIIEncodingHelper.UnicodeString(sysInfo.Manufactory);
                    return info;
                }
                catch
                {
                    return null;
                }
            }

            /// <summary>
            /// 結構 系統資訊
            /// </summary>
            [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
            public struct SysInfo
            {
                /// <summary>
                /// Field order and sizes must match the native structure exactly. Sequential layout
                /// gives 5×32 + 64 + 32 + 6×64 = 640 bytes, and moving or resizing any array, even
                /// a reserved one, shifts every later offset.
                /// </summary>
                [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
                public byte[] DevDesc;
                [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
                public byte[] DevCFG;
                [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
                public byte[] SerialNum;
                [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
                public byte[] Reserved1;
                [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
                public byte[] Reserved2;
                [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
                public byte[] Manufactory;
                [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
                public byte[] ManuDate;
                [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
                public byte[] OsVer;
                [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
                public byte[] Reserved3;
                [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
                public byte[] Reserved4;
                [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
                public byte[] Reserved5;
                [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
                public byte[] Reserved6;
                [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
                public byte[] Reserved7;
            }

            /// <summary>
            /// 結構 HAL UUID
            /// </summary>
            [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
            public struct HalUuid
            {
                /// <summary>
                /// Laid out like a GUID, 4 + 2 + 2 + 8 = 16 bytes; order and sizes must stay as
                /// they are for the ref call to GetHALUUID.
                /// </summary>
                public uint Data1;
                public ushort Data2;
                public ushort Data3;
                [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
                public byte[] Data4;
            }
        }

        /// <summary>
        /// Values are explicit integers, not a running sequence, so adding members must not
        /// renumber existing ones.
        /// </summary>
        private enum KeypadButtonID : int
        {
            Button1 = 1,
            Button2 = 2,
            Button3 = 3,
            Button7 = 7,
            Button8 = 8,
            Button18 = 18,
            Button19 = 19,
        }

        private enum SpecialButtonID : int
        {
            Special1 = 997,
            Special2 = 998,
        }
        #endregion
    }
}
