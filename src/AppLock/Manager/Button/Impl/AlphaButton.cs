/*
 * Ties the Alpha key into the button framework. The constructor fixes its type, LoadFromSetting
 * fills the icon, localized text and lock state, and UpdateToSetting writes the lock state back.
 */
using AppLock.Helper.Talvavel.System2;
using Helper.Setting;
using Manager.Setting;
using AppLock.Manager.Setting;
using Helper;
using Helper.Info;

namespace AppLock.Manager.Button.Impl
{
    public class AlphaButton : AbstractButton
    {
        public AlphaButton()
        {
            this.ButtonType = ButtonTypeEnum2.Alpha;
        }
        public override void UpdateToSetting()
        {
            AbstractSettingXml<ButtonLockSettingXml>.GetInstance().LockedAlpha = this.Locked;
        }
        public override void LoadFromSetting()
        {
            this.Icon = global::AppLock.Properties.Resources.alpha;
            this.Text = AppLockLanguageXml.GetInstance().KeyLockForm_KeyAlpha;
            // Reads the same LockedAlpha field that UpdateToSetting writes, so the two round-trip.
            this.Locked = AbstractSettingXml<ButtonLockSettingXml>.GetInstance().LockedAlpha;
        }

    }
}
