/*
 * Binds the abstract device layer to the 9300CE_SYS.dll native library for one terminal model.
 * Identity queries call GetSysInfo afresh each time and decode its fixed byte arrays into
 * SystemInfo2. GetSerialNum and GetDeviceID each take one field from that, and GetKeypadID
 * combines the device ID with the product ID set by the base factory. Button locking goes through
 * the base class's shared mapping, which calls back into the SetKeypadLock and SetButtonAssignment
 * overrides here, and the WiFi reading comes from AppLockDll.dll.
 */
using System;
using System.Runtime.InteropServices;
using AppLock.Helper.Talvavel.System;

namespace AppLock.Helper.Talvavel.System2.sys
{
    public class SYS_CE9300 : TalvavelSystemDLL
    {

        private class NativeMethods
        {
            [DllImport("9300CE_SYS.dll")]
            public static extern void SystemSoftReset();

            [DllImport("9300CE_SYS.dll")]
            public static extern void GetHALUUID(ref UUID Uuid);
            [DllImport("9300CE_SYS.dll")]
            public static extern int SetTaskBarAlwaysHide(int enable);
            [DllImport("9300CE_SYS.dll")]
            public static extern int SetTaskBarAutoHide(int enable);
            [DllImport("9300CE_SYS.dll")]
            public static extern int GetSysInfo(ref SystemInfoBuffer info);

            [DllImport("9300CE_SYS.dll")]
            public static extern int GetKeypadLock(int buttonID, ref int locked);
            [DllImport("9300CE_SYS.dll")]
            public static extern int SetKeypadLock(int buttonID, int locked);

            [DllImport("9300CE_SYS.dll")]
            public static extern int SetButtonAssignment(int buttonID, int keyCode, string buffer);

            /// <summary>
            /// Fills a zeroed buffer from GetSysInfo and decodes each byte array as ASCII.
            /// GetSysInfo's return code is ignored, and any exception, such as a missing DLL, makes
            /// the whole result null.
            /// </summary>
            public static SystemInfo2 GetSystemInfo2()
            {
                try
                {
                    SystemInfoBuffer buffer = default(SystemInfoBuffer);
                    GetSysInfo(ref buffer);
                    SystemInfo2 info = new SystemInfo2();
                    info.SerialNum = global::Helper.ASCIIEncodingHelper.ASCIIString(buffer.SerialNum);
                    info.DevCFG = global::Helper.ASCIIEncodingHelper.ASCIIString(buffer.DevCFG);
                    info.ManuDate = global::Helper.ASCIIEncodingHelper.ASCIIString(buffer.ManuDate);
                    info.OsVer = global::Helper.ASCIIEncodingHelper.ASCIIString(buffer.OsVer);
                    info.DevDesc = global::Helper.ASCIIEncodingHelper.ASCIIString(buffer.DevDesc);
                    info.Manufactory = global::Helper.ASCIIEncodingHelper.ASCIIString(buffer.Manufactory);
                    return info;
                }
                catch
                {
                    return null;
                }
            }


            /// <summary>
            /// Field order and SizeConst values fix the native layout: three 16-byte fields, then
            /// three 20-byte fields, 108 bytes in all, which must match what GetSysInfo writes.
            /// </summary>
            [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
            public struct SystemInfoBuffer
            {
                [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
                public byte[] SerialNum;
                [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
                public byte[] DevCFG;
                [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
                public byte[] ManuDate;
                [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
                public byte[] OsVer;
                [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
                public byte[] DevDesc;
                [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
                public byte[] Manufactory;
            }

            /// <summary>
            /// Layout of the identifier GetHALUUID fills: a 4-byte field, two 2-byte fields and an
            /// 8-byte array, 16 bytes in all.
            /// </summary>
            [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
            public struct UUID
            {
                public UInt32 data1;
                public UInt16 data2;
                public UInt16 data3;
                [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
                public byte[] data4;
            };
        }

        public SYS_CE9300()
        {
        }

        #region implements
        public override String GetSerialNum()
        {
            // Every call runs the native GetSysInfo again; nothing is cached between calls.
            SystemInfo2 info = this.GetSystemInfo();
            return info.SerialNum;
        }
        public override string GetDeviceID()
        {
            SystemInfo2 info = this.GetSystemInfo();
            // The device ID is the DevCFG field of the system info, not a separate native query.
            return info.DevCFG;
        }

        public override EKeypadID GetKeypadID()
        {
            // Depends on the product ID stored by GetSystemDLL; an instance built directly with
            // the constructor passes the enum's default instead.
            EKeypadID keypadid = DeviceIDHelper.GetKeypadID(this.GetProductID(), this.GetDeviceID());
            return keypadid;
        }
        public override int SetLockedButton(ButtonTypeEnum2 buttonType, bool locked)
        {
            return this.SetLockedButtonImpl_old(buttonType, locked);
        }
        public override int GetLockedButton(ButtonTypeEnum2 buttonType, ref bool locked)
        {
            // Reading the lock state is not supported on this model: it returns -1 and leaves
            // locked unchanged.
            return -1;
        }
        public override int SetTaskBarAlwaysHide(bool enable)
        {
            // The native call takes an int flag, so true becomes 1 and false 0; its return value
            // is passed back as is.
            int _enable = (enable ? 1 : 0);
            int ret = NativeMethods.SetTaskBarAlwaysHide(_enable);
            return ret;
        }

        public override void SystemSoftReset()
        {
            NativeMethods.SystemSoftReset();
        }

        public override void StopGSensorRotate()
        {
            // Rotation control is not available on this model; both rotation methods always throw.
            throw new global::System.Exception("not impliment!");
        }

        public override void ResetGSensorRotate()
        {
            throw new global::System.Exception("not impliment!");
        }

        public override int GetWiFiRSSI()
        {
            try
            {
                // A missing DLL or entry point, or any other exception, is reported as a reading
                // of 0.
                return SYS_CE9300.AppLockDll.GetWiFiStatus_9300CE();
            }
            catch
            {
                return 0;
            }
        }
        #endregion

        #region internal methods


        protected override SystemInfo2 GetSystemInfo()
        {
            return NativeMethods.GetSystemInfo2();
        }


        protected override int SetKeypadLock(int buttonID, bool locked)
        {
            // Converts the flag to 1 or 0 for the native call; in the code shown, buttonID comes
            // from the fixed IDs chosen in SetLockedButtonImpl_old.
            int _locked = (locked ? 1 : 0);
            return NativeMethods.SetKeypadLock(buttonID, _locked);
        }


        protected override int SetButtonAssignment(int buttonID, int keyCode, string buffer)
        {
            return NativeMethods.SetButtonAssignment(buttonID, keyCode, buffer);
        }
        #endregion

        /// <summary>
        /// Declares the model-specific WiFi entry point in the application's native library.
        /// </summary>
        public class AppLockDll
        {
            [DllImport("AppLockDll.dll")]
            public static extern Int32 GetWiFiStatus_9300CE();
        }
    }
}
