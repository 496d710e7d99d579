/*
 * Uses the same pattern as the Application button for the OK key: the icon, localized label and
 * Locked come from the shared settings singletons, and UpdateToSetting stores Locked in LockedOK.
 */
using AppLock.Manager.Setting;
using Manager.Setting;
using Helper.Setting;

namespace AppLock.Manager.Button.Impl
{
    public class OKButton:AbstractButton
    {
        public OKButton()
        {
            this.ButtonType = Helper.Talvavel.System2.ButtonTypeEnum2.OK;
        }

        public override void UpdateToSetting()
        {
            AbstractSettingXml<ButtonLockSettingXml>.GetInstance().LockedOK = this.Locked;
        }

        public override void LoadFromSetting()
        {
            this.Icon = global::AppLock.Properties.Resources.ok;
            this.Text = AppLockLanguageXml.GetInstance().KeyLockForm_KeyOK;
            // Reads LockedOK, the same field that UpdateToSetting writes.
            this.Locked = AbstractSettingXml<ButtonLockSettingXml>.GetInstance().LockedOK;
        }

    }
}
