/*
 * Implements the TalvavelSystemDLL operations for one Windows Mobile device family by forwarding
 * them to SystemMobile.dll through the P/Invoke declarations in the nested NativeMethods class.
 * Serial number, device configuration string and keypad ID all start from GetSystemInfo.
 * GetSystemInfo fills a fixed-layout native struct and converts selected byte arrays to strings on
 * every call, with nothing cached. Physical buttons are locked or unlocked by reassigning their
 * key code to one of two marker codes. Their state is read back by comparing the current
 * assignment with the lock code. The button-assignment, system-info and reset calls are wrapped so
 * that an exception becomes -1, null or a silent return instead of reaching the caller.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using AppLock.Helper.Talvavel.System;
using AppLock.Helper.Talvavel.System2;

namespace AppLock.Helper.Talvavel.System2.sys
{
    /// <summary>
    /// 系統資訊助手。
    /// </summary>
    public class SYS_TaurusWM : TalvavelSystemDLL
    {
        /// <summary>
        /// Marker key codes written into a button's assignment. SetLockedButton writes 997 to lock
        /// and 998 to unlock, and GetLockedButton reports locked only when it reads back 997.
        /// </summary>
        private enum EKeyCode : int
        {
            LockButton = 997,
            UnLockButton = 998
        }
        /// <summary>
        /// Native button IDs passed as the first argument of the button assignment calls. The scan
        /// buttons map to F keys: Scan to F3, LeftScan to F1 and RightScan to F2.
        /// </summary>
        private enum EButtonID : int
        {
            F1 = 1,
            F2 = 2,
            F3 = 3,

            RedPhone_Send = 7,
            RedPhone_End = 8,

            Volume_Up = 18,
            Volume_Down = 19,
            APP = 20,

            ALPHA = 24,
            FN = 25,

            OK = 108
        }

        public override string GetSerialNum()
        {
            // Each call re-reads the whole struct from the native library. If GetSystemInfo
            // returns null because the read threw, the field access below throws
            // NullReferenceException.
            SystemInfo2 sInfo = GetSystemInfo();
            return sInfo.SerialNum;
        }

        public override string GetDeviceID()
        {
            // Returns the DevCFG field of the native system info as the device ID, with the same
            // fresh read and null behavior as GetSerialNum.
            SystemInfo2 sInfo = GetSystemInfo();
            return sInfo.DevCFG;
        }

        public override EKeypadID GetKeypadID()
        {
            // The keypad ID is derived from two values, the product ID and the DevCFG string from
            // GetDeviceID, so it also depends on a successful system info read.
            EKeypadID result = DeviceIDHelper.GetKeypadID(GetProductID(), GetDeviceID());
            return result;
        }

        #region WM。鎖實體按鍵。

        /// <summary>
        /// (公開方法)，直接設定按鍵狀態。
        /// </summary>
        /// <param name="buttonType"></param>
        /// <param name="locked"></param>
        /// <returns></returns>
        public override int SetLockedButton(ButtonTypeEnum2 buttonType, bool locked)
        {
            // The lock state is carried entirely by the key code: true selects 997 and false
            // selects 998. The same code is then assigned to whichever button matches below.
            int keyCode = locked ? (int)EKeyCode.LockButton : (int)EKeyCode.UnLockButton;

            // Each supported button type is mapped to its native button ID, and the result of the
            // wrapper is returned directly: the native result, or -1 if the call threw. The string
            // argument is always empty.
            switch (buttonType)
            {
                case ButtonTypeEnum2.Alpha:
                    return this.SetButtonAssignment((int)EButtonID.ALPHA, keyCode, "");
                case ButtonTypeEnum2.Application:
                    return this.SetButtonAssignment((int)EButtonID.APP, keyCode, "");
                case ButtonTypeEnum2.End:
                    return this.SetButtonAssignment((int)EButtonID.RedPhone_End, keyCode, "");
                case ButtonTypeEnum2.Fn:
                    return this.SetButtonAssignment((int)EButtonID.FN, keyCode, "");
                case ButtonTypeEnum2.Scan:
                    return this.SetButtonAssignment((int)EButtonID.F3, keyCode, "");
                case ButtonTypeEnum2.LeftScan:
                    return this.SetButtonAssignment((int)EButtonID.F1, keyCode, "");
                case ButtonTypeEnum2.RightScan:
                    return this.SetButtonAssignment((int)EButtonID.F2, keyCode, "");
                case ButtonTypeEnum2.Send:
                    return this.SetButtonAssignment((int)EButtonID.RedPhone_Send, keyCode, "");
                case ButtonTypeEnum2.VolumeDown:
                    return this.SetButtonAssignment((int)EButtonID.Volume_Down, keyCode, "");
                case ButtonTypeEnum2.VolumeUp:
                    return this.SetButtonAssignment((int)EButtonID.Volume_Up, keyCode, "");
                case ButtonTypeEnum2.OK:
                    return this.SetButtonAssignment((int)EButtonID.OK, keyCode, "");
            }
            // A button type with no case here is not touched and reports 0.
            return 0;
        }


        /// <summary>
        /// (公開方法)，直接取得按鍵狀態。
        /// </summary>
        /// <param name="buttonType"></param>
        /// <param name="locked"></param>
        /// <returns></returns>
        public override int GetLockedButton(ButtonTypeEnum2 buttonType, ref bool locked)
        {
            // Starts at 0, so the switch below reports unlocked if the read leaves it unwritten or
            // the button type has no case.
            int keyCode = 0;
            // The capacity of 255 sizes the buffer the native side may write a string into. Its
            // contents are not used after the call.
            StringBuilder buffer = new StringBuilder(255);

            // The return value of each read is discarded. Only keyCode decides the result, so a
            // wrapped read that returns -1 leaves the decision to whatever keyCode holds.
            switch (buttonType)
            {
                case ButtonTypeEnum2.Alpha:
                    this.GetButtonAssignment((int)EButtonID.ALPHA, ref keyCode, buffer);
                    break;
                case ButtonTypeEnum2.Application:

                    this.GetButtonAssignment((int)EButtonID.APP, ref keyCode, buffer);
                    break;
                case ButtonTypeEnum2.End:

                    this.GetButtonAssignment((int)EButtonID.RedPhone_End, ref keyCode, buffer);
                    break;
                case ButtonTypeEnum2.Fn:

                    this.GetButtonAssignment((int)EButtonID.FN, ref keyCode, buffer);
                    break;
                case ButtonTypeEnum2.Scan:

                    this.GetButtonAssignment((int)EButtonID.F3, ref keyCode, buffer);
                    break;
                case ButtonTypeEnum2.LeftScan:

                    this.GetButtonAssignment((int)EButtonID.F1, ref keyCode, buffer);
                    break;
                case ButtonTypeEnum2.RightScan:

                    this.GetButtonAssignment((int)EButtonID.F2, ref keyCode, buffer);
                    break;
                case ButtonTypeEnum2.Send:

                    NativeMethods.GetButtonAssignment((int)EButtonID.RedPhone_Send, ref keyCode, buffer);
                    break;
                case ButtonTypeEnum2.VolumeDown:

                    this.GetButtonAssignment((int)EButtonID.Volume_Down, ref keyCode, buffer);
                    break;
                case ButtonTypeEnum2.VolumeUp:

                    this.GetButtonAssignment((int)EButtonID.Volume_Up, ref keyCode, buffer);
                    break;
                case ButtonTypeEnum2.OK:

                    this.GetButtonAssignment((int)EButtonID.OK, ref keyCode, buffer);
                    break;
            }
            // Only 997 counts as locked; 998, 0 and any other code all set locked to false. For
            // example, a button still carrying its normal key code reads as unlocked.
            switch (keyCode)
            {
                case (int)EKeyCode.LockButton: //997
                    locked = true;
                    break;
                case (int)EKeyCode.UnLockButton:
                default:
                    locked = false;
                    break;

            }

            // Always 0, whether or not the read succeeded, so callers learn the state only through
            // locked.
            return 0;
        }
        #endregion

        /// <summary>
        /// WM。是否隱藏工作列。
        /// </summary>
        /// <param name="enable"></param>
        /// <returns></returns>
        public override int SetTaskBarAlwaysHide(bool enable)
        {
            return 0;
        }

        /// <summary>
        /// 停止G-Sensor旋轉螢幕。
        /// </summary>
        public override void StopGSensorRotate()
        {
            throw new Exception("NotImplemented");
        }

        /// <summary>
        /// 重設G-Sensor旋轉螢幕。
        /// </summary>
        public override void ResetGSensorRotate()
        {
            throw new Exception("NotImplemented");
        }

        /// <summary>
        /// 取得Wifi的連線品質指標。-128 ~ +127。
        /// </summary>
        /// <returns></returns>
        public override int GetWiFiRSSI()
        {
            return CoreDllHelper.GetWiFiStatus_WM6();
        }

        /// <summary>
        /// 讀取系統資訊。
        /// </summary>
        /// <returns></returns>
        protected override SystemInfo2 GetSystemInfo()
        {
            // Delegates to NativeMethods.GetSystemInfo_WM, which returns null when the native read
            // throws.
            return NativeMethods.GetSystemInfo_WM();
        }

        /// <summary>
        /// 設定按鍵鎖定。
        /// </summary>
        /// <param name="buttonID"></param>
        /// <param name="locked"></param>
        /// <returns></returns>
        protected override int SetKeypadLock(int buttonID, bool locked)
        {
            // Converts the flag to the 1 or 0 integer the native SetKeypadLock takes. Any
            // exception from that call is not caught here.
            int lockValue = locked ? 1 : 0;

            return NativeMethods.SetKeypadLock(buttonID, lockValue);
        }

        /// <summary>
        /// 設定按鍵狀態。
        /// </summary>
        /// <param name="buttonID"></param>
        /// <param name="keyCode"></param>
        /// <param name="buffer"></param>
        /// <returns></returns>
        protected override int SetButtonAssignment(int buttonID, int keyCode, string buffer)
        {
            // Any exception from the native call is swallowed and reported as -1, for example when
            // SystemMobile.dll or its entry point cannot be loaded.
            try
            {
                int result = NativeMethods.SetButtonAssignment(buttonID, keyCode, buffer);
                return result;
            }
            catch
            {

            }
            return -1;

        }

        /// <summary>
        /// 讀取按鍵狀態。
        /// </summary>
        /// <param name="buttonID"></param>
        /// <param name="keyCode"></param>
        /// <param name="buffer"></param>
        /// <returns></returns>
        protected int GetButtonAssignment(int buttonID, ref int keyCode, StringBuilder buffer)
        {
            try
            {
                // Follows the same pattern as SetButtonAssignment: the native result is passed
                // through, and any exception becomes -1.
                return NativeMethods.GetButtonAssignment(buttonID, ref keyCode, buffer);
            }
            catch { }
            return -1;
        }

        /// <summary>
        /// 重開機。
        /// </summary>
        public override void SystemSoftReset()
        {
            // Exceptions from the native reset are swallowed, so the method returns normally
            // whether or not the reset was issued.
            try
            {
                NativeMethods.SystemSoftReset();
            }
            catch { }
        }


        /// <summary>
        /// Holds the P/Invoke declarations for SystemMobile.dll and the conversion of its system
        /// info struct into SystemInfo2.
        /// </summary>
        static class NativeMethods
        {
            #region Win32 immports.
            [DllImport("SystemMobile.dll")]
            public static extern void SystemSoftReset();

            /// <summary>
            /// Mirrors a 16-byte GUID laid out as 4 + 2 + 2 + 8 bytes in this order, with Data4
            /// marshaled inline as exactly 8 bytes.
            /// </summary>
            [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
            public struct CL_GUID
            {
                public uint Data1;
                public ushort Data2;
                public ushort Data3;
                [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
                public byte[] Data4;
            }

            /// <summary>
            /// The native side writes into this struct by offset, so field order and every
            /// SizeConst must match it. The arrays are inline: six of 16 bytes and seven of 32
            /// bytes, 96 + 224 = 320 bytes in total.
            /// </summary>
            [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
            public struct CL_SYS_INFO
            {
                [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
                public byte[] DevDesc;
                [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
                public byte[] DevCFG;
                [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
                public byte[] SerialNum;
                [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
                public byte[] AssetNum;
                [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
                public byte[] ModelName;
                [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
                public byte[] Manufactory;
                [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
                public byte[] ManuDate;
                [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
                public byte[] OsVer;
                [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
                public byte[] ProcType;
                [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
                public byte[] ProcSpeed;
                [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
                public byte[] MemSize;
                [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
                public byte[] Bluetooth;
                [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
                public byte[] FlashSize;
            }

            /// <summary>
            /// Takes the struct by ref so the native function fills the caller's CL_GUID in place.
            /// </summary>
            [DllImport("SystemMobile.dll")]
            public static extern void GetHALUUID(ref CL_GUID ptHalUUID);

            /// <summary>
            /// 讀取系統資訊。
            /// </summary>
            /// <param name="result"></param>
            /// <returns></returns>
            [DllImport("SystemMobile.dll")]
            public static extern int GetSysInfo(ref CL_SYS_INFO result);

            /// <summary>
            /// 讀取按鍵是否鎖定。
            /// </summary>
            /// <param name="buttonID"></param>
            /// <param name="locked"></param>
            /// <returns></returns>
            [DllImport("SystemMobile.dll")]
            public static extern int GetKeypadLock(int buttonID, ref int locked);

            /// <summary>
            /// 設定按鍵鎖定。
            /// </summary>
            /// <param name="buttonID"></param>
            /// <param name="locked"></param>
            /// <returns></returns>
            [DllImport("SystemMobile.dll")]
            public static extern int SetKeypadLock(int buttonID, int locked);

            /// <summary>
            /// 設定按鍵狀態。
            /// </summary>
            /// <param name="ButtonID"></param>
            /// <param name="KeyCode"></param>
            /// <param name="buffer"></param>
            /// <returns></returns>
            [DllImport("SystemMobile.dll", SetLastError = true)]
            public static extern int SetButtonAssignment(int ButtonID, int KeyCode, string buffer);

            /// <summary>
            /// 讀取按鍵狀態。
            /// </summary>
            /// <param name="ButtonID"></param>
            /// <param name="KeyCode"></param>
            /// <param name="buffer"></param>
            /// <returns></returns>
            [DllImport("SystemMobile.dll", SetLastError = true)]
            public static extern int GetButtonAssignment(int ButtonID, ref int KeyCode, StringBuilder buffer);
            #endregion

            #region 導入到CS。

            /// <summary>
            /// Builds a SystemInfo2 from one native read and returns null if any step throws.
            /// </summary>
            public static SystemInfo2 GetSystemInfo_WM()
            {
                try
                {
                    CL_SYS_INFO csInfo;

                    csInfo = new CL_SYS_INFO();
                    // The int result of GetSysInfo is not checked. The conversion below runs on
                    // whatever the struct holds after the call.
                    NativeMethods.GetSysInfo(ref csInfo);


                    // Only six of the thirteen native fields are copied: SerialNum, DevCFG,
                    // ManuDate, OsVer, DevDesc and Manufactory. The rest are read but dropped.
                    SystemInfo2 si2 = new SystemInfo2();
                    // Each fixed-size byte array is turned into a string by
                    // ASCIIEncodingHelper.ASCIIString.
                    si2.SerialNum = global::Helper.ASCIIEncodingHelper.ASCIIString(csInfo.SerialNum);
                    si2.DevCFG = global::Helper.ASCIIEncodingHelper.ASCIIString(csInfo.DevCFG);

                    si2.ManuDate = global::Helper.ASCIIEncodingHelper.ASCIIString(csInfo.ManuDate);
                    si2.OsVer = global::Helper.ASCIIEncodingHelper.ASCIIString(csInfo.OsVer);
                    si2.DevDesc = global::Helper.ASCIIEncodingHelper.ASCIIString(csInfo.DevDesc);
                    si2.Manufactory = global::Helper.ASCIIEncodingHelper.ASCIIString(csInfo.Manufactory);

                    return si2;
                }
                catch
                {

                }
                // Reached only when something above threw, so callers get null rather than an
                // exception.
                return null;
            }
            #endregion
        }
    }
}
