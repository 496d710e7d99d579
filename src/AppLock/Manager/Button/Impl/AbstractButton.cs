/*
 * Models lockable hardware buttons: each button carries a type, icon, caption and locked flag, and
 * each subclass ties that state to one entry in the lock settings and the language strings. Locked
 * moves between three places. LoadFromSetting and UpdateToSetting copy it from and to the settings
 * object, while LoadFromDevice and UpdateToDevice copy it from and to the system DLL, keyed by
 * ButtonType. Each subclass constructor fixes ButtonType, so the device calls address the right
 * button.
 */
using System.Text;
using System.Drawing;

using AppLock.Helper.Talvavel.System2;
using AppLock.Manager.Setting;

using Manager.Button;
using Manager.Setting;

namespace AppLock.Manager.Button.Impl
{
    public abstract class AbstractButton : IButton
    {
        #region property

        private ButtonTypeEnum2 buttonType;
        private Image icon;

        private string text;
        private bool locked;


        #endregion

        #region IButton 成员

        public ButtonTypeEnum2 ButtonType
        {
            get { return this.buttonType; }
            set { this.buttonType = value; }
        }

        public Image Icon
        {
            get { return this.icon; }
            set { this.icon = value; }
        }

        public string Text
        {
            get { return this.text; }
            set { this.text = value; }
        }

        public bool Locked
        {
            get { return this.locked; }
            set { this.locked = value; }
        }

        #endregion

        #region method
        /// <summary>
        /// Subclasses write only Locked back to their setting entry; the icon and text are not
        /// stored.
        /// </summary>
        public  abstract void UpdateToSetting();

        public  abstract void LoadFromSetting();

        /// <summary>
        /// Returns true and takes the device's lock state when GetLockedButton reports a
        /// non-negative result; on a negative result Locked keeps its previous value and false is
        /// returned.
        /// </summary>
        public bool LoadFromDevice()
        {
            int ret = 0;
            bool lockkey = false;
            ret = TalvavelSystemDLL.GetSystemDLL().GetLockedButton(this.ButtonType, ref lockkey);
            if (ret >= 0)
            {
                this.Locked =lockkey;
                return true;
            }
            return false;
        }

        /// <summary>
        /// The result of SetLockedButton is not checked, so a failed write goes unnoticed by the
        /// caller.
        /// </summary>
        public void UpdateToDevice()
        {
            TalvavelSystemDLL.GetSystemDLL().SetLockedButton(this.ButtonType, this.Locked);
        }

        /// <summary>
        /// Produces for example [buttonType:Send,text:Send,locked:True] for a locked send button
        /// whose caption is Send.
        /// </summary>
        public override string ToString()
        {
            StringBuilder output = new StringBuilder();
            output.Append("[");
            output.Append("buttonType:").Append(this.ButtonType);
            output.Append(",text:").Append(this.Text);
            output.Append(",locked:").Append(this.Locked);
            output.Append("]");
            return output.ToString();

        }
        #endregion
    }

    public class SendButton : AbstractButton
    {
        /// <summary>
        /// construct
        /// </summary>
        public SendButton()
        {
            this.ButtonType = ButtonTypeEnum2.Send;
        }

        /// <summary>
        /// 写回配置文件
        /// </summary>
        public override void UpdateToSetting()
        {
            ButtonLockSettingXml.GetInstance().LockedSend = this.Locked;
        }

        /// <summary>
        /// 从配置文件获取
        /// </summary>
        public override void LoadFromSetting()
        {
            this.Icon = global::AppLock.Properties.Resources.phone_send;
            this.Text = AppLockLanguageXml.GetInstance().KeyLockForm_KeySend;
            this.Locked = ButtonLockSettingXml.GetInstance().LockedSend;
        }
    }

    public class CameraButton : AbstractButton
    {
        public CameraButton()
        {
            this.ButtonType = ButtonTypeEnum2.Camera;
        }

        public override void UpdateToSetting()
        {
            ButtonLockSettingXml.GetInstance().LockedCamera = this.Locked;
        }

        /// <summary>
        /// The icon comes from the embedded resources, the caption from the language file and the
        /// lock state from the settings, so Text and Locked hold these values only after this has
        /// run.
        /// </summary>
        public override void LoadFromSetting()
        {

            this.Icon = global::AppLock.Properties.Resources.camera;
            this.Text = AppLockLanguageXml.GetInstance().KeyLockForm_KeyCamera;
            this.Locked = ButtonLockSettingXml.GetInstance().LockedCamera;
        }
    }



}
