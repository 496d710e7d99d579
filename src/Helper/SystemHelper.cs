/*
 * Reads and writes two settings in the registry through a shared static instance.
 * AutoUSBConnection maps the UsbAutoConnect value under the current user's ActiveSync key to a
 * bool. StartAppLockOnStartup writes or blanks an AppLock entry under the machine's Run key and
 * checks that entry for the program name. Every accessor swallows exceptions, so a failed write
 * does nothing visible and a failed read returns false.
 */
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

        /// <summary>
        /// Created once when the class is first used; getInstance returns this same object every
        /// time.
        /// </summary>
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
                try
                {
                    // The key is opened writable, since SetValue is called on it.
                    RegistryKey key = Registry.CurrentUser.OpenSubKey("Software\\Microsoft\\ActiveSync", true);
                    // True is written as 1 and false as 0, both with DWord kind; if the key does
                    // not exist, key is null and the resulting exception is swallowed, so nothing
                    // is written.
                    key.SetValue("UsbAutoConnect", (value == true) ? "1" : "0", RegistryValueKind.DWord);
                    key.Close();
                }
                catch
                {
                }
            }

            get
            {
                try
                {
                    RegistryKey key = Registry.CurrentUser.OpenSubKey("Software\\Microsoft\\ActiveSync");
                    // A missing value gives null, which Convert.ToString turns into an empty
                    // string, so only an explicit 0 reads as false; a missing key throws and ends
                    // in the catch, which returns false.
                    string value = Convert.ToString(key.GetValue("UsbAutoConnect"));
                    key.Close();
                    if (value == "0")
                    {
                        return false;
                    }
                    return true;
                }
                catch
                {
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
                // Starts as the LocalMachine root, so the finally block has a key to close even
                // when opening Run throws.
                RegistryKey rootRegistry = Registry.LocalMachine;
                try
                {
                    // Run is opened writable in one step, so no parent key is left open.
                    rootRegistry = rootRegistry.OpenSubKey("Software\\Microsoft\\Windows\\CurrentVersion\\Run", true);
                    if (value)
                    {
                        #region 加入系统启动
                        // The full executable path stored here is the text in which the getter
                        // later searches for AppName.
                        string path = AppInfoHelper.AppPath + "\\" + AppInfoHelper.AppName + ".exe";
                        rootRegistry.SetValue("AppLock", path, RegistryValueKind.String);
                        #endregion
                    }
                    else
                    {
                        #region 从系统启动注册表中删除本程序
                        // Disabling blanks the value instead of deleting it; the getter then finds
                        // an empty string, where IndexOf gives -1, and reports false.
                        rootRegistry.SetValue("AppLock", "", RegistryValueKind.String);
                        #endregion
                    }
                }
                catch
                { 
                }
                finally
                {
                    // Wrapped in its own try, so a null key left by a failed open cannot throw out
                    // of the setter.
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
                    RegistryKey subRegistry = Registry.LocalMachine.OpenSubKey("Software\\Microsoft\\Windows\\CurrentVersion\\Run");
                    string[] nameValue = subRegistry.GetValueNames();
                    foreach (string key in nameValue)
                    {
                        // Exact, case-sensitive comparison with the value name the setter writes.
                        if (key == "AppLock")
                        {
                            object value = subRegistry.GetValue(key);
                            if (value != null)
                            {
                                // AppName must appear after the first character: a match at index
                                // 0 counts as absent, just like -1 for no match.
                                if (value.ToString().IndexOf(AppInfoHelper.AppName) > 0)
                                {
                                    // The key is closed on both return paths; an exception skips
                                    // these closes and returns false.
                                    subRegistry.Close();
                                    return true;
                                }
                            }
                        }
                    }
                    subRegistry.Close();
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
