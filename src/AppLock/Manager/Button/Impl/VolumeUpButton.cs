/*
 * Ties the volume-up key to its stored lock flag. The constructor fixes the button type,
 * LoadFromSetting fills the icon, the localized label and Locked from the ButtonLockSettingXml
 * singleton, and UpdateToSetting writes Locked back to that same singleton.
 */
using AppLock.Helper.Talvavel.System2;
using AppLock.Manager.Setting;
using Helper.Setting;
using Manager.Setting;
using AppLock.Manager.Button;
namespace AppLock.Manager.Button.Impl
{
    public class VolumeUpButton : AbstractButton
    {
        public VolumeUpButton()
        {
            this.ButtonType = ButtonTypeEnum2.VolumeUp;
        }
        #region Methods
        public override void UpdateToSetting()
        {
            AbstractSettingXml<ButtonLockSettingXml>.GetInstance().LockedVolumeUp = Locked;
        }
        public override void LoadFromSetting()
        {
            Icon = global::AppLock.Properties.Resources.volume_up;
            Text = AppLockLanguageXml.GetInstance().KeyLockForm_KeyVolumeUp;
            Locked = AbstractSettingXml<ButtonLockSettingXml>.GetInstance().LockedVolumeUp;
        }
        #endregion
     
    }
}
