/*
 * Binds the volume-down key to its stored lock flag: LoadFromSetting fills the icon, localized
 * label and Locked from the settings singleton, and UpdateToSetting writes Locked back to the same
 * property.
 */
using AppLock.Manager.Setting;
using Helper.Setting;
using Manager.Setting;
namespace AppLock.Manager.Button.Impl
{
    public class VolumeDownButton : AbstractButton
    {
        public VolumeDownButton()
            : base()
        {
            this.ButtonType = AppLock.Helper.Talvavel.System2.ButtonTypeEnum2.VolumeDown;
        }

        public override void UpdateToSetting()
        {
            // Only updates the in-memory setting object; nothing here saves it.
            AbstractSettingXml<ButtonLockSettingXml>.GetInstance().LockedVolumeDown = this.Locked;
        }

        public override void LoadFromSetting()
        {
            this.Icon = AppLock.Properties.Resources.volume_down;
            this.Text = AppLockLanguageXml.GetInstance().KeyLockForm_KeyVolumeDown;
            this.Locked = AbstractSettingXml<ButtonLockSettingXml>.GetInstance().LockedVolumeDown;
        }
    }
}
