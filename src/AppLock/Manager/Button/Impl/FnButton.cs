/*
 * Treats the Fn key as a lockable button: LoadFromSetting fills its icon, localized label and
 * locked state from the stored settings, and UpdateToSetting writes back the locked state alone.
 */
using AppLock.Helper.Talvavel.System2;
using AppLock.Manager.Setting;
using Helper.Setting;
using Manager.Setting;

namespace AppLock.Manager.Button.Impl
{
    public class FnButton : AbstractButton
    {
        public FnButton() { ButtonType = ButtonTypeEnum2.Fn; }
        public override void UpdateToSetting()
        {
            // Only the locked flag is saved; the icon and text come back through LoadFromSetting.
            AbstractSettingXml<ButtonLockSettingXml>.GetInstance().LockedFn = this.Locked;
            return;
        }

        public override void LoadFromSetting()
        {//使用於AppLock剛啟動時,使用者在設定檔做的修改可以Apply上去
            this.Icon = global::AppLock.Properties.Resources.fn;
            this.Text = AppLockLanguageXml.GetInstance().KeyLockForm_KeyFn;
            this.Locked = ButtonLockSettingXml.GetInstance().LockedFn;
            return;
        }
    }
}
