/*
 * Picks and holds one device-specific implementation of a common system API for handheld
 * terminals, chosen by the product ID that PlatformInfoHelper reports. GetSystemDLL builds the
 * matching subclass once and stores it in a static field. It then records the product ID on it and
 * invokes its system-info, WiFi and power queries. Subclasses supply the native calls for serial
 * number, buttons, taskbar, reset and rotation. This base class offers shared pieces they can
 * reuse: a button-lock mapping that calls back into their SetKeypadLock and SetButtonAssignment, a
 * registry-based WiFi strength reading, and the coredll.dll wrappers in CoreDllHelper for hotkeys
 * and battery level.
 */
using System;

using System.Text;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Microsoft.Win32;

using AppLock.Helper.Talvavel.System;
using Helper.Platform;
using AppLock.Helper.Talvavel.System2.sys;
using ETalvavelProductID = Helper.Platform.ETalvavelProductID;



namespace AppLock.Helper.Talvavel.System2
{
    public abstract class TalvavelSystemDLL
    {
        /// <summary>
        /// Carrier for the six device identity strings a subclass decodes from its native
        /// system-info buffer; it does no conversion or checking of its own.
        /// </summary>
        protected class SystemInfo2
        {
            private String serial_num;
            public String SerialNum
            {
                get { return serial_num; }
                set { serial_num = value; }
            }


            private string dev_cfg;
            public String DevCFG
            {
                get { return dev_cfg; }
                set { dev_cfg = value; }
            }
            private string manu_date;
            public String ManuDate
            {
                get { return manu_date; }
                set { manu_date = value; }
            }


            private String os_ver;
            public String OsVer
            {
                get { return os_ver; }
                set { os_ver = value; }
            }
            private String dev_desc;
            public String DevDesc
            {
                get { return dev_desc; }
                set { dev_desc = value; }
            }

            private String manufactory;
            public String Manufactory
            {
                get { return manufactory; }
                set { manufactory = value; }
            }
        }


        /// <summary>
        /// Shared instance returned by GetSystemDLL. It stays null while the detected product has
        /// no case in the switch, so every call then repeats the detection and returns null.
        /// </summary>
        private static TalvavelSystemDLL _SystemDLL = null;
        /// <summary>
        /// Set by GetSystemDLL through SetProductID; an instance made directly with a subclass
        /// constructor keeps the enum's default value here.
        /// </summary>
        private ETalvavelProductID currentProductID;

        /// <summary>
        /// Returns the cached instance, creating it only on the first call that finds a supported
        /// product ID.
        /// </summary>
        public static TalvavelSystemDLL GetSystemDLL()
        {
            if (_SystemDLL == null)
            {
                ETalvavelProductID id = PlatformInfoHelper.GetTalvavelProductID();
                switch (id)
                {
                    case ETalvavelProductID.CPT9300CE:
                        _SystemDLL = new AppLock.Helper.Talvavel.System2.sys.SYS_CE9300();
                        break;
                    case ETalvavelProductID.CPT9400CE:
                        _SystemDLL = new AppLock.Helper.Talvavel.System2.sys.SYS_CE9400();
                        break;
                    case ETalvavelProductID.CPT9600CE:
                        _SystemDLL = new AppLock.Helper.Talvavel.System2.sys.SYS_CE9600();
                        break;

                    case ETalvavelProductID.CP30:
                        _SystemDLL = new AppLock.Helper.Talvavel.System2.sys.SYS_CP30();
                        break;
                    case ETalvavelProductID.HummingBird:
                        _SystemDLL = new AppLock.Helper.Talvavel.System2.sys.SYS_HummingBird();
                        break;
                    case ETalvavelProductID.CP50:
                        _SystemDLL = new AppLock.Helper.Talvavel.System2.sys.SYS_CP50();
                        break;

                    case ETalvavelProductID.CP60WM:
                        _SystemDLL = new AppLock.Helper.Talvavel.System2.sys.SYS_CP60();
                        break;
                    case ETalvavelProductID.CP60CE:
                        _SystemDLL = new AppLock.Helper.Talvavel.System2.sys.SYS_CP60CE();
                        break;
                    case ETalvavelProductID.CP55:
                        _SystemDLL = new AppLock.Helper.Talvavel.System2.sys.SYS_CP55();
                        break;
                    case ETalvavelProductID.CP55WM:
                        _SystemDLL = new AppLock.Helper.Talvavel.System2.sys.SYS_CP55WM();
                        break;

                    case ETalvavelProductID.Taurus:
                        _SystemDLL = new AppLock.Helper.Talvavel.System2.sys.SYS_Taurus();
                        break;
                    case ETalvavelProductID.TaurusWM:
                        _SystemDLL = new AppLock.Helper.Talvavel.System2.sys.SYS_TaurusWM();
                        break;
                }
                if (_SystemDLL != null)
                {
                    // Stored before the queries below run; a subclass's GetKeypadID passes
                    // GetProductID to DeviceIDHelper, so it relies on this value.
                    _SystemDLL.SetProductID(id);

                    // The results of these three calls are discarded. If one of them throws, the
                    // exception leaves GetSystemDLL with the field already set, so later calls
                    // return the instance without running them again.
                    _SystemDLL.GetSystemInfo();
                    _SystemDLL.GetWiFiRSSI();
                    _SystemDLL.GetPowerStatus();
                }
            }
            return _SystemDLL;
        }
        public ETalvavelProductID GetProductID()
        {
            return this.currentProductID;
        }
        private void SetProductID(ETalvavelProductID id)
        {
            this.currentProductID = id;
        }
        /// <summary>
        /// Key codes handed to UnregisterFunc1 as the hotkey argument; VK_OK and VK_TVOLUMEUP carry
        /// the same value 0x75.
        /// </summary>
        protected enum UFKeynum
        {
            VK_TVOLUMEUP = 0x75,
            VK_TVOLUMEDOWN = 0x76,
            VK_TTALK = 0x72,
            VK_TEND = 0x73,
            VK_OK = 0x75,
        }
        /// <summary>
        /// Battery charge as a percentage clamped to 0..100, or 0 when the native query fails; see
        /// CoreDllHelper.GetPowerStatus.
        /// </summary>
        public int GetPowerStatus()
        {
            return CoreDllHelper.GetPowerStatus();
        }

        public abstract String GetSerialNum();
        public abstract string GetDeviceID();
        public abstract EKeypadID GetKeypadID();
        public abstract int SetLockedButton(ButtonTypeEnum2 buttonType, bool locked);
        public abstract int GetLockedButton(ButtonTypeEnum2 buttonType, ref bool locked);
        public abstract int SetTaskBarAlwaysHide(bool enable);
        public abstract void SystemSoftReset();
        public abstract void StopGSensorRotate();
        public abstract void ResetGSensorRotate();
        public abstract int GetWiFiRSSI();

        protected abstract SystemInfo2 GetSystemInfo();
        protected abstract int SetKeypadLock(int buttonID, bool locked);
        protected abstract int SetButtonAssignment(int buttonID, int keyCode, String buffer);

        /// <summary>
        /// Shared button-lock mapping that subclasses can forward SetLockedButton to. Keypad
        /// buttons go to the subclass's SetKeypadLock with a fixed ID per type (Alpha 2, Fn 4, Scan
        /// 32, LeftScan 128, RightScan 256), and the camera button is remapped through
        /// SetButtonAssignment. End, Send, volume and OK are locked by unregistering their hotkey.
        /// The result is the native return value for the keypad and camera cases, 1 or 0 for the
        /// hotkey cases, and 0 for unlisted types.
        /// </summary>
        protected int SetLockedButtonImpl_old(ButtonTypeEnum2 buttonType, bool locked)
        {
            switch (buttonType)
            {
                case ButtonTypeEnum2.Alpha:
                    return SetKeypadLock(2, locked);
                case ButtonTypeEnum2.Camera:
                    // Button 20 gets key code 0x3E7 when locking and 0x2D when unlocking, with no
                    // string buffer.
                    int keycode = 0x2D;
                    if (locked) keycode = 0x3E7;
                    return SetButtonAssignment(20, keycode, null);
                case ButtonTypeEnum2.End:
                    // Hotkey buttons only act when locking; unlocking returns 0 and does nothing,
                    // so a hotkey unregistered here is not registered again by this method.
                    if (locked) return CoreDllHelper.UnregisterFunc1(UFKeynum.VK_TEND);
                    else return 0;
                case ButtonTypeEnum2.Fn:
                    return SetKeypadLock(4, locked);
                case ButtonTypeEnum2.Scan:
                    return SetKeypadLock(32, locked);
                case ButtonTypeEnum2.LeftScan:
                    return SetKeypadLock(128, locked);
                case ButtonTypeEnum2.RightScan:
                    return SetKeypadLock(256, locked);
                case ButtonTypeEnum2.Send:
                    if (locked) return CoreDllHelper.UnregisterFunc1(UFKeynum.VK_TTALK);
                    else return 0;
                case ButtonTypeEnum2.VolumeDown:
                    if (locked) return CoreDllHelper.UnregisterFunc1(UFKeynum.VK_TVOLUMEDOWN);
                    else return 0;
                case ButtonTypeEnum2.VolumeUp:
                    if (locked) return CoreDllHelper.UnregisterFunc1(UFKeynum.VK_TVOLUMEUP);
                    else return 0;
                case ButtonTypeEnum2.OK:
                    // OK reuses the VK_TVOLUMEUP code but with the Windows-key modifier, so it
                    // unregisters a different hotkey combination from the VolumeUp case.
                    if (locked) return CoreDllHelper.UnregisterFunc1WithWin(UFKeynum.VK_TVOLUMEUP);
                    else return 0;
                default: return 0;
            }
        }

        /// <summary>
        /// Encodes with Encoding.Default, the system's ANSI code page, and appends no terminator;
        /// null and empty input both give null rather than an empty array.
        /// </summary>
        protected byte[] String2ByteArray(String value)
        {
            if (value == null) return null;
            if (value.Length == 0) return null;
            byte[] array = Encoding.Default.GetBytes(value);
            return array;
        }

        /// <summary>
        /// Reads WIFI_Strength from HKLM\System\State\Hardware and turns it into a 0..100 value.
        /// Any failure to open the key or convert the value yields 0. A missing value also gives 0,
        /// because Convert.ToInt32 of null returns 0.
        /// </summary>
        protected int GetWiFiStatus_CE55()
        {
            RegistryKey keyStat = Registry.LocalMachine;

            try
            {
                // keyStat is replaced by the subkey here, so the Close in the finally below closes
                // that subkey and not the LocalMachine root.
                keyStat = keyStat.OpenSubKey("System\\State\\Hardware");
                if (keyStat == null)
                {
                    return 0;
                }
            }
            catch
            {
                return 0;
            }
            int WIFI_Strength = 0;
            try
            {
                // A value that cannot be converted to an int throws and is caught below, returning
                // 0 after the finally has closed the key.
                WIFI_Strength = Convert.ToInt32(keyStat.GetValue("WIFI_Strength"));
            }
            catch
            {
                return 0;
            }
            finally
            {
                keyStat.Close();
            }

            // Negative readings are mapped piecewise, each band with its own offset: -85 gives
            // 101-85 = 16, -75 gives 111-75 = 36, -70 gives 127-70 = 57, -60 gives 137-60 = 77,
            // -50 gives 147-50 = 97, and -40 gives 107, which the cap below cuts to 100. Zero and
            // positive readings skip this block and are used as they are.
            if (WIFI_Strength < 0)
            {
                if (WIFI_Strength < -81)
                {
                    WIFI_Strength = 101 + WIFI_Strength;
                }
                else if (WIFI_Strength < -71)
                {
                    WIFI_Strength = 111 + WIFI_Strength;
                }
                else if (WIFI_Strength < -67)
                {
                    WIFI_Strength = 127 + WIFI_Strength;
                }
                else if (WIFI_Strength < -57)
                {
                    WIFI_Strength = 137 + WIFI_Strength;
                }
                else
                {
                    WIFI_Strength = 147 + WIFI_Strength;
                }
            }

            // Only the top is capped; a positive raw reading above 100 and a mapped value above
            // 100 both become 100.
            if (WIFI_Strength > 100) WIFI_Strength = 100;

            return WIFI_Strength;
        }

        /// <summary>
        /// Static wrappers around coredll.dll and AppLockDll.dll that turn native results into
        /// plain ints: 1 or 0 for the hotkey calls, a clamped percentage for the battery and 0 on
        /// failure for WiFi.
        /// </summary>
        protected class CoreDllHelper
        {
            /// <summary>
            /// Unregisters the hotkey with no modifier; returns 1 if the native call reports
            /// success and 0 otherwise.
            /// </summary>
            public static int UnregisterFunc1(UFKeynum key)
            {
                int FuncModifier = 0;
                bool success = NativeMethods.UnregisterFunc1(FuncModifier, (int)key);
                if (!success) return 0;
                return 1;
            }
            /// <summary>
            /// Modifier flag passed to UnregisterFunc1 for the Windows-key variant.
            /// </summary>
            private const int MOD_WIN = 8;
            public static int UnregisterFunc1WithWin(UFKeynum key)
            {
                int FuncModifier = MOD_WIN;
                bool success = NativeMethods.UnregisterFunc1(FuncModifier, (int)key);
                if (!success) return 0;
                return 1;
            }

            /// <summary>
            /// Fills a SYSTEM_POWER_STATUS_EX2 with fUpdate true and reads only BatteryLifePercent.
            /// It takes that value only when the call returns 1; any other return leaves power at
            /// 0.
            /// </summary>
            public static int GetPowerStatus()
            {
                int power = 0;
                SYSTEM_POWER_STATUS_EX2 status = new SYSTEM_POWER_STATUS_EX2();
                uint ret = NativeMethods.GetSystemPowerStatusEx(status, true);
                if (ret == 1) power = status.BatteryLifePercent;
                // BatteryLifePercent is a byte with range 0..255, so a value such as 255 is
                // reported as 100.
                if (power > 100)
                    power = 100;
                if (power < 0)
                    power = 0;
                return power;
            }
            /// <summary>
            /// Any exception from the native call, including a missing DLL or entry point, is
            /// swallowed and reported as 0.
            /// </summary>
            public static int GetWiFiStatus_WM6()
            {
                try
                {
                    return AppLockDll.GetWiFiStatus_WM6();
                }
                catch
                {
                    return 0;
                }
            }

            /// <summary>
            /// Declared as a class so it is passed to GetSystemPowerStatusEx by reference. With
            /// sequential layout, the field order and sizes here must stay in line with the native
            /// structure, or the fields read back will be shifted.
            /// </summary>
            [StructLayout(LayoutKind.Sequential)]
            private class SYSTEM_POWER_STATUS_EX2
            {
                public byte ACLineStatus;
                public byte BatteryFlag;
                public byte BatteryLifePercent;
                public byte Reserved1;
                public uint BatteryLifeTime;
                public uint BatteryFullLifeTime;
                public byte Reserved2;
                public byte BackupBatteryFlag;
                public byte BackupBatteryLifePercent;
                public byte Reserved3;
                public uint BackupBatteryLifeTime;
                public uint BackupBatteryFullLifeTime;
            }

            class NativeMethods
            {
                [DllImport("coredll.dll")]
                [return: MarshalAs(UnmanagedType.Bool)]
                public static extern bool UnregisterFunc1(int FuncModifier, int iHotKey);

                [DllImport("coredll.dll")]
                public static extern uint GetSystemPowerStatusEx(SYSTEM_POWER_STATUS_EX2 pSystemPowerStatus, bool fUpdate);
            }

            /// <summary>
            /// Entry point in the application's own native library for the WM6 WiFi reading.
            /// </summary>
            private class AppLockDll
            {
                [DllImport("AppLockDll.dll")]
                public static extern int GetWiFiStatus_WM6();
            }
        }
    }
}
