using AppLock.Manager.Setting;

namespace AppLock.Manager.Button.Impl
{
    public class ScanLeftButton : AbstractButton
    {
        public ScanLeftButton()
        {
            ButtonType = Helper.Talvavel.System2.ButtonTypeEnum2.LeftScan;
        }

        /// <summary>
        /// Writes the left-scan lock to the shared in-memory setting; nothing is saved here.
        /// </summary>
        public override void UpdateToSetting()
        {
            global::Helper.Setting.AbstractSettingXml<global::Manager.Setting.ButtonLockSettingXml>.GetInstance().LockedLeftScan = Locked;
        }

        /// <summary>
        /// Reads the left-scan lock from the same setting instance that UpdateToSetting writes.
        /// </summary>
        public override void LoadFromSetting()
        {
            Icon = global::AppLock.Properties.Resources.scan_left;
            Text = AppLockLanguageXml.GetInstance().KeyLockForm_KeyLeftScan;
            Locked = global::Helper.Setting.AbstractSettingXml<global::Manager.Setting.ButtonLockSettingXml>.GetInstance().LockedLeftScan;
        }
    }
}
