/*
 * Ties the Application key's lock state to the shared button-lock settings: LoadFromSetting reads
 * the icon, the label and Locked, and UpdateToSetting writes Locked back.
 */
using AppLock.Manager.Setting;
using Manager.Setting;
using Helper.Setting;

namespace AppLock.Manager.Button.Impl
{
    public class ApplicationButton : AbstractButton
    {
        public ApplicationButton()
        {
            this.ButtonType = Helper.Talvavel.System2.ButtonTypeEnum2.Application;
        }

        public override void UpdateToSetting()
        {
            // This sets the in-memory settings object only; KeyLockUtil writes it to file later
            // with Save.
            AbstractSettingXml<ButtonLockSettingXml>.GetInstance().LockedApplication = this.Locked;
        }

        public override void LoadFromSetting()
        {
            this.Icon = global::AppLock.Properties.Resources.application;
            this.Text = AppLockLanguageXml.GetInstance().KeyLockForm_KeyApplication;
            this.Locked = AbstractSettingXml<ButtonLockSettingXml>.GetInstance().LockedApplication;
        }
    }
}
