/*
 * Implements the device system layer for one device family by calling exports of a native library
 * through platform invoke. Public overrides translate generic button types into this family's
 * native button IDs. They store a button's lock state as its assigned key value (997 locked, 998
 * unlocked), so GetLockedButton reads back what SetLockedButton wrote. Device identity comes from
 * one native info structure, converted into the shared SystemInfo2 type, which supplies the serial
 * number, the device ID and from it the keypad layout. Native failures are mostly caught and
 * turned into -1, null or a silent return instead of exceptions.
 */
using AppLock.Helper.Talvavel.System;
using Helper;
using System;
using System.Text;
using System.Runtime.InteropServices;

namespace AppLock.Helper.Talvavel.System2.sys
{
    /*------------------------------------------------------------------------------*/
    /*                             for Talvavel Device                             */
    /*                  Humming machine series(RK95 RK87, RK28)                     */
    /*                      Platform: Humming V.1.0 (WM6)                           */
    /*------------------------------------------------------------------------------*/
    public class SYS_HummingBird : TalvavelSystemDLL
    {
        /// <summary>
        /// Native button IDs understood by the library's button assignment calls; the numbers are
        /// passed unchanged as iButton_ID.
        /// </summary>
        private enum EButton : int
        {
            LEFT_SCAN = 1,
            RIGHT_SCAN = 2,
            SEND = 7,
            END = 8,

            VOL_UP = 18,
            VOL_DOWN = 19,
            CAMERA_APP = 20,

            ALPHA = 24,
            FUNCTION = 25,
        }

        /// <summary>
        /// Key values written into a button assignment to mark it locked or unlocked; only Lock is
        /// tested when reading back, so any other stored value counts as unlocked.
        /// </summary>
        private enum ELockState : int
        {
            Lock = 997,
            UnLock = 998,
        }


        public SYS_HummingBird()
            : base()
        {
        }

        public override string GetSerialNum()
        {
            TalvavelSystemDLL.SystemInfo2 info = GetSystemInfo();
            return info.SerialNum;
        }

        /// <summary>
        /// The device ID is the device configuration string from the native info, which
        /// DeviceIDHelper reads at its seventh character to choose the keypad layout.
        /// </summary>
        public override string GetDeviceID()
        {
            TalvavelSystemDLL.SystemInfo2 info = GetSystemInfo();
            return info.DevCFG;
        }

        public override EKeypadID GetKeypadID()
        {
            EKeypadID keypadID = DeviceIDHelper.GetKeypadID(this.GetProductID(), GetDeviceID());
            return keypadID;
        }

        public override int SetLockedButton(ButtonTypeEnum2 buttonType, bool locked)
        {
            // The lock flag is encoded as the key value of the button's assignment, with an empty
            // buffer, which is the value GetLockedButton later compares against 997.
            int state = locked ? (int)ELockState.Lock : (int)ELockState.UnLock;
            switch (buttonType)
            {
                case ButtonTypeEnum2.Alpha:
                    return SetButtonAssignment((int)EButton.ALPHA, state, "");
                // Application and Camera both map to the same native button, so locking either one
                // also changes the other's reported state.
                case ButtonTypeEnum2.Application:
                    return SetButtonAssignment((int)EButton.CAMERA_APP, state, "");
                case ButtonTypeEnum2.Camera:
                    return SetButtonAssignment((int)EButton.CAMERA_APP, state, "");
                case ButtonTypeEnum2.End:
                    return SetButtonAssignment((int)EButton.END, state, "");
                case ButtonTypeEnum2.Fn:
                    return SetButtonAssignment((int)EButton.FUNCTION, state, "");
                case ButtonTypeEnum2.LeftScan:
                    return SetButtonAssignment((int)EButton.LEFT_SCAN, state, "");
                case ButtonTypeEnum2.RightScan:
                    return SetButtonAssignment((int)EButton.RIGHT_SCAN, state, "");
                case ButtonTypeEnum2.Send:
                    return SetButtonAssignment((int)EButton.SEND, state, "");
                case ButtonTypeEnum2.VolumeDown:
                    return SetButtonAssignment((int)EButton.VOL_DOWN, state, "");
                case ButtonTypeEnum2.VolumeUp:
                    return SetButtonAssignment((int)EButton.VOL_UP, state, "");
            }

            // Button types with no native mapping are left untouched and reported as 0.
            return 0;
        }

        public override int GetLockedButton(ButtonTypeEnum2 buttonType, ref bool locked)
        {
            // Starts at 0 so that an unmapped button type, or a native call that fails or throws,
            // leaves a value other than 997 and the button reads as unlocked.
            int keyCode = 0;
            // Receives the assignment's text from the native call; its contents are not used here,
            // only the key value.
            StringBuilder buffer = new StringBuilder(255);
            switch (buttonType)
            {
                case ButtonTypeEnum2.Alpha:
                    GetButtonAssignment((int)EButton.ALPHA, ref keyCode, buffer);
                    break;
                case ButtonTypeEnum2.Application:
                    GetButtonAssignment((int)EButton.CAMERA_APP, ref keyCode, buffer);
                    break;
                case ButtonTypeEnum2.Camera:
                    GetButtonAssignment((int)EButton.CAMERA_APP, ref keyCode, buffer);
                    break;
                case ButtonTypeEnum2.End:
                    GetButtonAssignment((int)EButton.END, ref keyCode, buffer);
                    break;
                case ButtonTypeEnum2.Fn:
                    GetButtonAssignment((int)EButton.FUNCTION, ref keyCode, buffer);
                    break;
                case ButtonTypeEnum2.LeftScan:
                    GetButtonAssignment((int)EButton.LEFT_SCAN, ref keyCode, buffer);
                    break;
                case ButtonTypeEnum2.RightScan:
                    GetButtonAssignment((int)EButton.RIGHT_SCAN, ref keyCode, buffer);
                    break;
                case ButtonTypeEnum2.Send:
                    GetButtonAssignment((int)EButton.SEND, ref keyCode, buffer);
                    break;
                case ButtonTypeEnum2.VolumeDown:
                    GetButtonAssignment((int)EButton.VOL_DOWN, ref keyCode, buffer);
                    break;
                case ButtonTypeEnum2.VolumeUp:
                    GetButtonAssignment((int)EButton.VOL_UP, ref keyCode, buffer);
                    break;
                default:
                    break;
            }

            if (keyCode == (int)ELockState.Lock)
            {
                locked = true;
            }
            else
            {
                locked = false;
            }

            // The native call's return code is discarded; the result is always 0 and the answer is
            // only in locked.
            return 0;
        }

        public override int SetTaskBarAlwaysHide(bool enable)
        {
            return 0;
        }

        public override void SystemSoftReset()
        {
            // Exceptions from the native call, for example when the library cannot be loaded, are
            // swallowed so the reset request returns normally.
            try
            {
                CD_HUMMING.SystemSoftReset();
            }
            catch
            {
            }
        }

        public override void StopGSensorRotate()
        {
            throw new Exception("未實做");
        }

        public override void ResetGSensorRotate()
        {
            throw new Exception("未實做");
        }

        public override int GetWiFiRSSI()
        {
            return CoreDllHelper.GetWiFiStatus_WM6();
        }


        #region private method

        /// <summary>
        /// Used by GetSerialNum and GetDeviceID; each of them makes a fresh native call rather than
        /// caching the result.
        /// </summary>
        protected override TalvavelSystemDLL.SystemInfo2 GetSystemInfo()
        {
            return CD_HUMMING.GetSysInfo();
        }

        protected override int SetKeypadLock(int buttonID, bool locked)
        {
            // The native lock API takes 1 for locked and 0 for unlocked, distinct from the 997/998
            // key values used by SetLockedButton.
            int lockValue = locked ? 1 : 0;
            return CD_HUMMING.SetKeypadLock(buttonID, lockValue);
        }

        protected override int SetButtonAssignment(int buttonID, int keyCode, string buffer)
        {
            try
            {
                // String2ByteArray turns the text into the byte buffer the native signature
                // expects.
                int send_value = CD_HUMMING.SetButtonAssignment(
                    buttonID,
                    keyCode,
                    String2ByteArray(buffer));

                return send_value;
            }
            catch
            {
            }

            // Returned when the native call throws; a native result code is returned as is.
            return -1;
        }

        /// <summary>
        /// Reader paired with SetButtonAssignment; keyCode receives the stored key value and buffer
        /// the stored text.
        /// </summary>
        protected int GetButtonAssignment(int buttonID, ref int keyCode, StringBuilder buffer)
        {
            try
            {
                return CD_HUMMING.GetButtonAssignment(
                    buttonID,
                    ref keyCode,
                    buffer);
            }
            catch
            {
            }

            return -1;
        }

        #endregion

        /// <summary>
        /// Holds the native entry points plus the structures they fill; all imports name the same
        /// library, so a missing library makes each of them throw when called.
        /// </summary>
        private class CD_HUMMING
        {
            #region api

            [DllImport("SystemMobile.dll")]
            public extern static void SystemSoftReset();

            [DllImport("SystemMobile.dll")]
            public extern static void GetHALUUID(ref HALUUID HALUUID);


            /// <summary>
            /// The raw overload fills SysInfo by reference; the parameterless GetSysInfo below
            /// wraps it into SystemInfo2.
            /// </summary>
            [DllImport("SystemMobile.dll")]
            public extern static int GetSysInfo(ref SysInfo sysInfo);

            [DllImport("SystemMobile.dll")]
            public extern static int GetKeypadLock(int oButtonID, ref int ocLock);

            [DllImport("SystemMobile.dll")]
            public extern static int SetKeypadLock(int oButtonID, int ocLock);

            [DllImport("SystemMobile.dll")]
            public extern static int SetButtonAssignment(int iButton_ID, int cKeyValue, byte[] tBuf);

            /// <summary>
            /// SetLastError lets a caller read the native error code after a failure through
            /// Marshal.GetLastWin32Error.
            /// </summary>
            [DllImport("SystemMobile.dll", SetLastError = true)]
            public extern static int GetButtonAssignment(int iButton_ID, ref int pKeyValue, StringBuilder tBuf);
            #endregion

            public static TalvavelSystemDLL.SystemInfo2 GetSysInfo()
            {
                try
                {
                    SysInfo sysInfo = new SysInfo();
                    // The native return code is not checked; only an exception, here or in the
                    // conversions below, leads to the null result.
                    GetSysInfo(ref sysInfo);
                    TalvavelSystemDLL.SystemInfo2 info = new TalvavelSystemDLL.SystemInfo2();

                    info.SerialNum = global::Helper.ASCIIEncodingHelper.UnicodeString(sysInfo.cSerialNum);        /* Device Serial number */

                    info.DevCFG = global::Helper.ASCIIEncodingHelper.UnicodeString(sysInfo.cDevCFG);				/* Device Configuration Number. */

                    info.ManuDate = global::Helper.ASCIIEncodingHelper.UnicodeString(sysInfo.cMfgDate);            /* Device manufactory date */

                    // OsVer is the only field decoded with the ASCII helper; the others use the
                    // Unicode helper.
                    info.OsVer = global::Helper.ASCIIEncodingHelper.ASCIIString(sysInfo.cOSVer);					/* OS version. */

                    info.DevDesc = global::Helper.ASCIIEncodingHelper.UnicodeString(sysInfo.cHardVer);				/* Device Discription. */

                    info.Manufactory = global::Helper.ASCIIEncodingHelper.UnicodeString(sysInfo.cDevDesc);			/* Device manufactory. */

                    return info;
                }
                catch
                {
                    // Any exception during the call or the byte conversions yields null instead of
                    // partial data.
                    return null;
                }
            }

            /// <summary>
            /// Field order and each SizeConst must match the native structure byte for byte, since
            /// sequential layout places each fixed array directly after the previous one;
            /// reordering or resizing a field shifts every later field.
            /// </summary>
            [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
            public struct SysInfo
            {
                [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
                public byte[] cHardVer;
                [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
                public byte[] cDevCFG;
                [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
                public byte[] cSerialNum;
                [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
                public byte[] cFirmwareVer;
                [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
                public byte[] cBootVer;
                [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
                public byte[] cDevDesc;
                [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
                public byte[] cMfgDate;
                [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
                public byte[] cOSVer;
                [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
                public byte[] cHALVer;
                [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
                public byte[] cDBVer1;
                [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
                public byte[] cDBVer2;
                [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
                public byte[] cMFGName;
                [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
                public byte[] cCustMFGName;
            }

            /// <summary>
            /// Same 4, 2, 2 and 8 byte shape as a GUID, 16 bytes in all.
            /// </summary>
            [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
            public struct HALUUID
            {
                public UInt32 Data1;
                public UInt16 Data2;
                public UInt16 Data3;
                [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
                public byte[] Data4;
            }
        }
    }
}
