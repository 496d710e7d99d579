/*
 * Binds the Scan button to its stored lock flag. The constructor fixes the button type.
 * LoadFromSetting fills the icon, the localized caption and Locked from LockedScan in the shared
 * button-lock settings instance, and UpdateToSetting writes Locked back to that same field.
 */
using AppLock.Manager.Setting;

namespace AppLock.Manager.Button.Impl
{
    public class ScanButton : AbstractButton
    {
        public ScanButton()
        {
            ButtonType = Helper.Talvavel.System2.ButtonTypeEnum2.Scan;
        }

        public override void UpdateToSetting()
        {
            // Only the in-memory settings instance changes here; nothing in this class saves it.
            global::Helper.Setting.AbstractSettingXml<global::Manager.Setting.ButtonLockSettingXml>.GetInstance().LockedScan = Locked;
        }

        public override void LoadFromSetting()
        {
            Icon = global::AppLock.Properties.Resources.scan;
            Text = AppLockLanguageXml.GetInstance().KeyLockForm_KeyScan;
            Locked = global::Helper.Setting.AbstractSettingXml<global::Manager.Setting.ButtonLockSettingXml>.GetInstance().LockedScan;
        }
    }
}
