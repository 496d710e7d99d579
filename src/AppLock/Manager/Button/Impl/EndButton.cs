/*
 * Links the End key's lock entry to the shared ButtonLockSettingXml instance: LoadFromSetting sets
 * icon, label and Locked from it, and UpdateToSetting writes Locked back to its LockedEnd value.
 */
namespace AppLock.Manager.Button.Impl
{
    public class EndButton : AbstractButton
    {

        public EndButton()
            : base()
        {
            ButtonType = AppLock.Helper.Talvavel.System2.ButtonTypeEnum2.End;
        }

        public override void UpdateToSetting()
        {
            global::Manager.Setting.ButtonLockSettingXml.GetInstance().LockedEnd = this.Locked;
        }

        public override void LoadFromSetting()
        {
            Icon = global::AppLock.Properties.Resources.phone_end;
            Text = Setting.AppLockLanguageXml.GetInstance().KeyLockForm_KeyEnd;
            this.Locked = global::Manager.Setting.ButtonLockSettingXml.GetInstance().LockedEnd;
        }
    }
}
