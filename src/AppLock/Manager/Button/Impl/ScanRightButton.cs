/*
 * Does the same job as the Scan button for the right scan key. It uses the scan_right icon, the
 * KeyRightScan caption and the LockedRightScan field, so loading and storing touch only that one
 * flag of the shared button-lock settings.
 */
using AppLock.Manager.Setting;

namespace AppLock.Manager.Button.Impl
{
    public class ScanRightButton : AbstractButton
    {
        public ScanRightButton()
        {
            ButtonType = Helper.Talvavel.System2.ButtonTypeEnum2.RightScan;
        }

        public override void UpdateToSetting()
        {
            global::Helper.Setting.AbstractSettingXml<global::Manager.Setting.ButtonLockSettingXml>.GetInstance().LockedRightScan = Locked;
        }

        public override void LoadFromSetting()
        {
            Icon = global::AppLock.Properties.Resources.scan_right;
            Text = AppLockLanguageXml.GetInstance().KeyLockForm_KeyRightScan;
            Locked = global::Helper.Setting.AbstractSettingXml<global::Manager.Setting.ButtonLockSettingXml>.GetInstance().LockedRightScan;
        }
    }
}
