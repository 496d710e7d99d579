/*
 * Identifies the running device in three ways: the screen class from the primary screen size, the
 * OS family from GetVersionEx, and the product model from registry values and a
 * SystemParametersInfo string. GetTalvavelProductID first needs GetPlatformID, which is derived
 * from GetPlatformExID, so one call walks the whole chain down to the native version query. Each
 * of the three results is kept in a static field, but only once it is something other than UnKnow,
 * so failed detection is retried on every call. Product detection tries the HARDWARE registry name
 * first. It then falls back to a WM-only system string or, on CE, the DeviceIdentifier registry
 * value.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Helper.Platform
{
    public class PlatformInfoHelper
    {
        #region Class DllImport
        /// <summary>
        /// Dll引入類
        /// </summary>
        class CoreDllHelper
        {
            public const int MAX_PATH = 260;
            [DllImport("coredll.dll")]
            public static extern bool GetVersionEx(ref OSVERSIONINFO osVersionInfo);
            [DllImport("coredll.dll")]
            public static extern int SystemParametersInfo(
                int uiAction
                , int uiParam
                , StringBuilder pvParam
                , int fWinIni);
            
            /// <summary>
            /// 結構 操作系統版本
            /// </summary>
            [StructLayout(LayoutKind.Sequential)]
            public struct OSVERSIONINFO
            {
                /// <summary>
                /// Must hold the struct's marshaled size before GetVersionEx is called;
                /// _GetPlatformExID sets it.
                /// </summary>
                public int dwOSVersionInfoSize;
                public int dwMajorVersion;
                public int dwMinorVersion;
                public int dwBuildNumber;
                public int dwPlatformId;

                /// <summary>
                /// An inline buffer of 128 characters, so the marshaled size of the struct includes
                /// it.
                /// </summary>
                [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
                public string szCSDVersion;
            }
        }
        #endregion

        #region Private Member Variable
        /// <summary>
        /// Starts at the enum default. The lazy check in GetTalvavelProductID assumes that default
        /// is UnKnow.
        /// </summary>
        private static ETalvavelProductID _TalvavelProductID;
        #endregion

        #region Public Function
        /// <summary>
        /// 取得螢幕型態
        /// </summary>
        /// <returns></returns>
        public static EVGA_Type GetVGAType()
        {
            int width, height;
            width = Screen.PrimaryScreen.Bounds.Width;
            height = Screen.PrimaryScreen.Bounds.Height;
            // Each resolution is tested in both orientations, so 240×320 and 320×240 both give
            // QVGA, as do 240×400 and 400×240. Any other size, for example 480×800, falls through
            // to UnKnow.
            if (width == 240 && height == 320 ||
                height == 240 && width == 320 ||
                width == 240 && height == 400 ||
                height == 240 && width == 400)
                return EVGA_Type.QVGA;
            else if (width == 480 && height == 640 ||
                height == 480 && width == 640)
                return EVGA_Type.VGA;
            return EVGA_Type.UnKnow;
        }

        private static EPlatformID _PlatformIDTemp = EPlatformID.UnKnow;
        /// <summary>
        /// 取得平台類別後的傳回值
        /// </summary>
        /// <returns></returns>
        public static EPlatformID GetPlatformID()
        {
            // UnKnow doubles as "not yet computed", so an unknown result is never cached and the
            // OS is queried again on the next call.
            if (_PlatformIDTemp == EPlatformID.UnKnow)
            {
                _PlatformIDTemp = _GetPlatformID();
            }
            return _PlatformIDTemp;
        }

        private static EPlatformExID _PlatformExIDTemp = EPlatformExID.UnKnow;
        /// <summary>
        /// 取得平台更詳細類別後的傳回值
        /// </summary>
        /// <returns></returns>
        public static EPlatformExID GetPlatformExID()
        {
            // Same rule as the platform cache: only a recognized version is kept.
            if (_PlatformExIDTemp == EPlatformExID.UnKnow)
            {
                _PlatformExIDTemp = _GetPlatformExID();
            }
            return _PlatformExIDTemp;
        }

        /// <summary>
        /// 取得產品代碼ID
        /// </summary>
        /// <returns></returns>
        public static ETalvavelProductID GetTalvavelProductID()
        {
            // Only a recognized product is cached; an UnKnow result repeats the whole version,
            // registry and system-string chain next time.
            if (_TalvavelProductID == ETalvavelProductID.UnKnow)
            {
                _TalvavelProductID = _GetTalvavelProductID();
            }
            return _TalvavelProductID;
        }

        /// <summary>
        /// 取得產品型號字串
        /// </summary>
        /// <returns></returns>
        public static string GetTalvavelProductName()
        {
            ETalvavelProductID productId = GetTalvavelProductID();
            // The name is the enum member's identifier, for example CP30 or TaurusWM, or UnKnow
            // when detection failed.
            return productId.ToString();
        }
        #endregion

        #region Method Get Data function
        /// <summary>
        /// 取得平台是哪一種模式
        /// </summary>
        /// <returns></returns>
        private static EPlatformID _GetPlatformID()
        {
            // Derived from the detailed version so both caches agree; for example, WM_6_5 maps to
            // WM and CE_6_0 maps to CE.
            EPlatformExID platformEx = GetPlatformExID();
            switch (platformEx)
            {
                case EPlatformExID.CE_5_0:
                case EPlatformExID.CE_6_0:
                case EPlatformExID.CE_7_0:
                    return EPlatformID.CE;
                case EPlatformExID.WM_6_1:
                case EPlatformExID.WM_6_5:
                    return EPlatformID.WM;
                default:
                    return EPlatformID.UnKnow;
            }
        }

        /// <summary>
        /// 取得平台細項型態
        /// </summary>
        /// <returns></returns>
        private static EPlatformExID _GetPlatformExID()
        {
            CoreDllHelper.OSVERSIONINFO outVersion = new CoreDllHelper.OSVERSIONINFO();
            // GetVersionEx uses this size field to recognize the struct, so it is filled before
            // the call.
            outVersion.dwOSVersionInfoSize = Marshal.SizeOf(typeof(CoreDllHelper.OSVERSIONINFO));
            CoreDllHelper.GetVersionEx(ref outVersion);
            int majorVersion = outVersion.dwMajorVersion;
            int minorVersion = outVersion.dwMinorVersion;

            // Versions map as follows: 5.0 is CE_5_0, 5.1 is WM_6_1, 5.2 is WM_6_5, 6.0 is CE_6_0
            // and 7.0 is CE_7_0. Any other pair, such as 5.3 or 6.1, ends at UnKnow; for example
            // major 5, minor 2 returns WM_6_5.
            if (majorVersion == 5)
            {
                if (minorVersion == 0)
                {
                    return EPlatformExID.CE_5_0;
                }
                else if (minorVersion == 1)
                {
                    return EPlatformExID.WM_6_1;
                }
                else if (minorVersion == 2)
                {
                    return EPlatformExID.WM_6_5;
                }
            }
            else if (majorVersion == 6)
            {
                if (minorVersion == 0)
                {
                    return EPlatformExID.CE_6_0;
                }
            }
            else if (majorVersion == 7)
            {
                if (minorVersion == 0)
                {
                    return EPlatformExID.CE_7_0;
                }
            }
            return EPlatformExID.UnKnow;
        }

        /// <summary>
        /// 取得產品型號
        /// </summary>
        /// <returns></returns>
        private static ETalvavelProductID _GetTalvavelProductID()
        {
            EPlatformID platformId = GetPlatformID();
            // Without a known platform no product is reported, even when the registry holds a
            // recognized name.
            if (platformId == EPlatformID.UnKnow)
            {
                return ETalvavelProductID.UnKnow;
            }

            // Never null here, because _GetHARDWARE falls back to "UnKnown" when the value is
            // absent, empty or unreadable.
            string hardwarename = _GetHARDWARE();
            if (hardwarename != null)
            {
                if (hardwarename.Length > 0)
                {
                    // These three HARDWARE names are checked before the WM key and the CE
                    // identifier below; the platform then picks TaurusWM or Taurus.
                    if (hardwarename == "CP585865"
                        || hardwarename == "CP636566"
                        || hardwarename == "CP656566")
                    {
                        if (platformId == EPlatformID.WM)
                        {
                            return ETalvavelProductID.TaurusWM;
                        }
                        else
                        {
                            return ETalvavelProductID.Taurus;
                        }
                    }
                }
            }

            string hardwarekey = null;
            if (platformId == EPlatformID.WM)
            {
                // On WM the product comes from the SystemParametersInfo string, trimmed; an empty
                // result stops detection with UnKnow.
                hardwarekey = _GetHARDWAREKEY();
                if (hardwarekey == null || hardwarekey.Length == 0)
                {
                    return ETalvavelProductID.UnKnow;
                }

                hardwarekey = hardwarekey.Trim();
                // Keys are compared case-sensitively, except CP673G, which is upper-cased first so
                // that cp673g also gives HummingBird. Several keys share a product; for example
                // CP6029 and CPT6400 both give CP60WM.
                if (hardwarekey.Equals("CP3099")) return ETalvavelProductID.CP30;
                else if (hardwarekey.Equals("CP5020")) return ETalvavelProductID.CP50;
                else if (hardwarekey.Equals("CP6002")) return ETalvavelProductID.CP60WM;
                else if (hardwarekey.Equals("CP6029")) return ETalvavelProductID.CP60WM;
                else if (hardwarekey.Equals("CP6067")) return ETalvavelProductID.CP60WM;
                else if (hardwarekey.Equals("CPT6400")) return ETalvavelProductID.CP60WM;
                else if (hardwarekey.Equals("CP6730") || hardwarekey.Equals("CP6732") || hardwarekey.ToUpper().Equals("CP673G")) return ETalvavelProductID.HummingBird;
                else if (hardwarekey.Equals("CP5530") || hardwarekey.Equals("CP5531")) return ETalvavelProductID.CP55WM;
                else if (hardwarekey.Equals("CP585865")) return ETalvavelProductID.TaurusWM;
            }
            else if (platformId == EPlatformID.CE)
            {
                // On CE the HARDWARE registry name is tried first: CP5530 gives CP55, and CP6002
                // or CPT9402 give CP60CE.
                if (hardwarename.Equals("CP5530"))
                {
                    return ETalvavelProductID.CP55;
                }
                else if (hardwarename.Equals("CP6002") || hardwarename.Equals("CPT9402"))
                {
                    return ETalvavelProductID.CP60CE;
                }
                else
                {
                    // Falls back to the DeviceIdentifier registry value, which is "UnKnown" when
                    // missing, so Equals is never called on null. The -0000 and -0800 variants of
                    // each identifier map to the same product.
                    hardwarekey = _GetDEVIDENTIFIER();
                    if (hardwarekey.Equals("9405-0000") || hardwarekey.Equals("9405-0800"))
                    {
                        return ETalvavelProductID.CPT9400CE;
                    }
                    else if (hardwarekey.Equals("9305-0000") || hardwarekey.Equals("9305-0800"))
                    {
                        return ETalvavelProductID.CPT9300CE;
                    }
                    else if (hardwarekey.Equals("9605-0000") || hardwarekey.Equals("9605-0800"))
                    {
                        return ETalvavelProductID.CPT9600CE;
                    }
                    else if (hardwarekey.Equals("CP6002") || hardwarekey.Equals("CPT9402"))
                    {
                        return ETalvavelProductID.CP60CE;
                    }
                }
            }
            // Reached when a WM key, or a CE name and identifier, match none of the entries above.
            return ETalvavelProductID.UnKnow;
        }

        /// <summary>
        /// 取得裝置識別碼
        /// </summary>
        /// <returns></returns>
        private static string _GetDEVIDENTIFIER()
        {
            // This default is returned when the key or value is missing or empty, or when reading
            // throws.
            string strVal = "UnKnown";

            Microsoft.Win32.RegistryKey regKey = Microsoft.Win32.Registry.LocalMachine;

            try
            {
                // For an absent subkey OpenSubKey gives null, so the following GetValue throws and
                // the catch leaves the default in place.
                regKey = regKey.OpenSubKey(@"System\Runtime\Diagnostics");
                string strTemp = Convert.ToString(regKey.GetValue(@"DeviceIdentifier"));
                if (strTemp != null)
                {
                    if (strTemp.Length > 0)
                    {
                        strVal = strTemp;
                    }
                }
            }
            catch
            {
            }

            // Placed after the catch so it runs whether reading succeeded or not; a missing subkey
            // leaves regKey null and skips the close.
            if (regKey != null)
                regKey.Close();

            return strVal;
        }

        /// <summary>
        /// 取得機型
        /// </summary>
        /// <returns></returns>
        private static string _GetHARDWARE()
        {
            // Same registry path and fallback as _GetDEVIDENTIFIER, reading HARDWARE instead;
            // _GetTalvavelProductID relies on this non-null default.
            string strVal = "UnKnown";

            Microsoft.Win32.RegistryKey regKey = Microsoft.Win32.Registry.LocalMachine;

            try
            {
                regKey = regKey.OpenSubKey(@"System\Runtime\Diagnostics");
                string strTemp = Convert.ToString(regKey.GetValue(@"HARDWARE"));
                if (strTemp != null)
                {
                    if (strTemp.Length > 0)
                    {
                        strVal = strTemp;
                    }
                }
            }
            catch
            {
            }
            if (regKey != null)
                regKey.Close();

            return strVal;
        }

        /// <summary>
        /// 取得機型
        /// </summary>
        /// <returns></returns>
        private static string _GetHARDWAREKEY()
        {
            // Space for 200 characters, matching the uiParam passed below; the result is whatever
            // text the call leaves in the buffer, possibly empty.
            StringBuilder buffer = new StringBuilder(200);
            CoreDllHelper.SystemParametersInfo(CoreDllHelper.MAX_PATH, 200, buffer, 0);
            if (buffer == null)
            {
                return null;
            }
            return buffer.ToString();
        }
        #endregion
    }
}
