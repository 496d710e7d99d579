/*
 * Wraps another IButton and forwards every property and method to it unchanged, so reading or
 * writing through a ButtonInfo changes the wrapped button's own state.
 */
using System;
using System.Drawing;
namespace Manager.Button
{
    public class ButtonInfo : IButton
    {
        private IButton _Button;
        #region Constructor
        /// <summary>
        /// The argument is not checked; with null, construction succeeds but every member then
        /// throws NullReferenceException.
        /// </summary>
        public ButtonInfo(IButton button)
        {
            this._Button = button;
        }
        #endregion
        #region 取得IButton的ButtonInfo - Static Functions
        /// <summary>
        /// If T is a value type, the button is boxed when it is stored, so later changes made
        /// through the wrapper do not reach the caller's original copy.
        /// </summary>
        public static ButtonInfo NewButtonInfo<T>(T button) where T : IButton
        {
            return new ButtonInfo(button);
        }
        #endregion
        #region 方法 - Functions
        public Image Icon
        {
            get
            {
                return _Button.Icon;
            }
            set
            {
                _Button.Icon = value;
            }
        }
        public string Text
        {
            get
            {
                return _Button.Text;
            }
            set
            {
                _Button.Text = value;
            }
        }
        public Boolean Locked
        {
            get
            {
                return _Button.Locked;
            }
            set
            {
                _Button.Locked = value;
            }
        }
        public void LoadFromSetting()
        {
            _Button.LoadFromSetting();
        }
        public Boolean LoadFromDevice()
        {
            return _Button.LoadFromDevice();
        }
        public void UpdateToSetting()
        {
            _Button.UpdateToSetting();
        }
        public void UpdateToDevice()
        {
            _Button.UpdateToDevice();
        }
        #endregion
    }
}
