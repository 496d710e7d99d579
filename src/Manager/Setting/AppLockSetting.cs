using System;

namespace Manager.Setting
{
    /// <summary>
    /// 設定檔名稱 of the legacy INI settings that Ini2Xml converts.
    /// </summary>
    public class AppLockSetting
    {
        public const string APPLOCK_BUTTON_SETTING_FILENAME = "button_lock.ini";
    }
}
