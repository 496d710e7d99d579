using System;
using Microsoft.Win32;
using Helper;
using Helper.Info;

namespace Helper
{
    public class SystemHelper
    {
        #region 构造函数
        public SystemHelper()
        {
        }
        #endregion

        private static SystemHelper helper = new SystemHelper();
        public static SystemHelper getInstance()
        {
            return helper;
        }

        /// <summary>
        /// 是否默认自动连接
        /// </summary>
        public bool AutoUSBConnection
        {
            set
            {
                // Any failure, such as a missing key giving a null reference, is swallowed and the
                // setting stays unchanged.
                try
                {
                    RegistryKey hklm = Registry.CurrentUser;
                    hklm = hklm.OpenSubKey("Software");
                    hklm = hklm.OpenSubKey("Microsoft");
                    // Only the last key is opened writable, since SetValue is called on it alone.
                    hklm = hklm.OpenSubKey("ActiveSync", true);
                    // Writes "1" or "0" as a DWORD; the registry converts the string to the
                    // numeric value.
                    hklm.SetValue("UsbAutoConnect", (value == true) ? "1" : "0", RegistryValueKind.DWord);
                }
                catch
                {
                }
            }

            get
            {
                try
                {
                    RegistryKey hklm = Registry.CurrentUser;
                    hklm = hklm.OpenSubKey("Software");
                    hklm = hklm.OpenSubKey("Microsoft");
                    hklm = hklm.OpenSubKey("ActiveSync");
                    string value = Convert.ToString(hklm.GetValue("UsbAutoConnect"));
                    // Only an explicit "0" means off; a missing value converts to an empty string
                    // and reads as on.
                    if (value == "0")
                    {
                        return false;
                    }
                    return true;
                }
                catch
                {
                    // When the key cannot be read the setting reads as off, unlike a missing
                    // value, which reads as on.
                    return false;
                }
            }
        }

        /// <summary>
        /// 是否需要在系统启动时本程序
        /// </summary>
        public bool StartAppLockOnStartup
        {
            set
            {
                RegistryKey rootRegistry = Registry.LocalMachine;
                try
                {
                    rootRegistry = rootRegistry.OpenSubKey("Software", false);
                    rootRegistry = rootRegistry.OpenSubKey("Microsoft", false);
                    rootRegistry = rootRegistry.OpenSubKey("Windows", false);
                    rootRegistry = rootRegistry.OpenSubKey("CurrentVersion", false);
                    // Run is opened writable; the parent keys are only walked through read-only.
                    rootRegistry = rootRegistry.OpenSubKey("Run", true);
                    if (value)
                    {
                        #region 加入系统启动
                        string Add = AppInfoHelper.AppPath + "\\" + AppInfoHelper.AppName + ".exe";
                        rootRegistry.SetValue("AppLock", Add, RegistryValueKind.String);
                        #endregion
                    }
                    else
                    {
                        #region 从系统启动注册表中删除本程序
                        // Disabling leaves the "AppLock" entry with an empty string; the getter
                        // then reads false because the name is not found in it.
                        rootRegistry.SetValue("AppLock", "", RegistryValueKind.String);
                        #endregion
                    }
                }
                catch
                { 
                }
                finally
                {
                    // Failures while flushing or closing are ignored as well, so the setter never
                    // throws.
                    try
                    {
                        rootRegistry.Flush();
                        rootRegistry.Flush();
                        rootRegistry.Close();
                    }
                    catch { }
                }
            }

            get
            {
                try
                {
                    // Opened read-only; a missing Run key throws, which is caught and reads as
                    // false.
                    RegistryKey subRegistry = Registry.LocalMachine.OpenSubKey("Software\\Microsoft\\Windows\\CurrentVersion\\Run");
                    string[] nameValue = subRegistry.GetValueNames();
                    foreach (string key in nameValue)
                    {
                        if (key == "AppLock")
                        {
                            object value = subRegistry.GetValue(key);
                            if (value != null)
                            {
                                // Requires the name after the first character, as with
                                // "\Path\AppLock.exe"; a value starting with the name would read
                                // as false.
                                if (value.ToString().IndexOf(AppInfoHelper.AppName) > 0)
                                    return true;
                            }
                        }
                    }
                    return false;
                }
                catch
                {
                    return false;
                }
            }
        }
    }
}
