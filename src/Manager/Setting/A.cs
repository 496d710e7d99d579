using System;
using System.Drawing;
using System.Windows.Forms;

using System.Xml.Serialization;
using System.Collections.Generic;
using System.Runtime.CompilerServices;


using Manager.Setting;

using Helper.Talvavel;

using Helper.Platform;
using Helper.Files;

namespace Manager.Setting
{
    /// <summary>
    /// Holds one lock flag per hardware key. The defaults come from the embedded resource text, and
    /// the file name and directory come from shared constants.
    /// </summary>
    public class ButtonLockSetting : Helper.Setting.AbstractSetting<ButtonLockSetting>
    {

        public ButtonLockSetting()
        { }
        public override String GetDefaultName()
        {
            return Setting.AppLockSetting.APPLOCK_BUTTON_SETTING_FILENAME;
        }
        /// <summary>
        /// The resource text is the data used when no stored settings exist yet.
        /// </summary>
        public override String GetDefaultData()
        {
            return global::AppLock.Properties.Resources.ButtonLockSetting;
        }
        public override String GetDefaultPath()
        {
            return DefineKey.DefaultAppSettingsDirectory;
        }

        bool locked_left_scan;
        public bool LockedLeftScan { set { locked_left_scan = value; } get { return locked_left_scan; } }

        bool locked_right_scan;
        public bool LockedRightScan { set { locked_right_scan = value; } get { return locked_right_scan; } }

        bool locked_volume_up;
        public bool LockedVolumeUp { set { locked_volume_up = value; } get { return locked_volume_up; } }

        bool locked_volume_down;
        public bool LockedVolumeDown { set { locked_volume_down = value; } get { return locked_volume_down; } }

        bool locked_scan;
        public bool LockedScan { set { locked_scan = value; } get { return locked_scan; } }

        bool locked_camera;
        public bool LockedCamera { set { locked_camera = value; } get { return locked_camera; } }

        bool locked_application;
        public bool LockedApplication { set { locked_application = value; } get { return locked_application; } }

        bool locked_send;
        public bool LockedSend { set { locked_send = value; } get { return locked_send; } }

        bool locked_end;
        public bool LockedEnd { set { locked_end = value; } get { return locked_end; } }

        bool locked_fn;
        public bool LockedFn { set { locked_fn = value; } get { return locked_fn; } }

        bool locked_alpha;
        public bool LockedAlpha { set { locked_alpha = value; } get { return locked_alpha; } }

        bool locked_ok;
        public bool LockedOK { set { locked_ok = value; } get { return locked_ok; } }
    }

}

namespace Helper.GUI
{
    public class VGAUIHelper
    {
        public VGAUIHelper()
        { }
        /// <summary>
        /// Only the layout of the form is changed. root_form only acts as a guard: when it is null,
        /// nothing happens.
        /// </summary>
        public static void UpdateDlgItemForVGA(Form root_form, Form form)
        {
            if (root_form == null)
                return;

            ETalvavelProductID product_id = PlatformInfoHelper.GetTalvavelProductID();

            // These product IDs keep their layout unchanged and leave the method before the VGA
            // check.
            if (product_id == ETalvavelProductID.CP30)
                return;
            else if (product_id == ETalvavelProductID.CP50)
                return;
            else if (product_id == ETalvavelProductID.CP60WM)
                return;
            else if (product_id == ETalvavelProductID.CP60CE)
                return;
            else if (product_id == ETalvavelProductID.Taurus)
                return;
            else if (product_id == ETalvavelProductID.TaurusWM)
                return;
            else if (product_id == ETalvavelProductID.HummingBird)
                return;
            else if (product_id == ETalvavelProductID.CP55WM)
                return;

            if (PlatformInfoHelper.GetVGAType() == EVGA_Type.VGA)
            {
                // Only VGA screens get here. The form is pinned to the top-left corner at a fixed
                // 480x640.
                form.Size = new System.Drawing.Size(480, 640);
                form.Location = new System.Drawing.Point(0, 0);
                // Scale factor for every position and size. A control at (10,20) sized 100x30
                // moves to (20,40) and becomes 200x60.
                int new_size = 2;
                // 여기서 윈폼들 처리
                UpdateDlgItemForVGA(form.Controls, new_size);
                form.Refresh();
            }
        }

        /// <summary>
        /// Scales each listed control type by newSize and recurses into containers. Locations are
        /// relative to the parent, so each level is multiplied exactly once.
        /// </summary>
        public static void UpdateDlgItemForVGA(Control.ControlCollection collection, int newSize)
        {
            int x, y, width, height;

            foreach (Control control in collection)
            {
                // Children are scaled before their container. Each control is visited only once,
                // because the recursion only goes into its own Controls.
                if (control is TabControl || control is TabPage || control is Panel)
                {
                    UpdateDlgItemForVGA(control.Controls, newSize);
                }

                if (control is ListView || control is TabControl ||
                    control is Label || control is PictureBox ||
                    control is CheckBox || control is ComboBox ||
                    control is TextBox || control is Button ||
                    control is TabControl || control is TabPage ||
                    control is Panel || control is UserControl)
                {
                    Point p = control.Location;
                    x = p.X;
                    y = control.Location.Y;
                    Size s = control.Size;
                    width = s.Width;
                    height = control.Size.Height;

                    x *= newSize;
                    y *= newSize;
                    width *= newSize;
                    height *= newSize;

                    control.Location = new Point(x, y);
                    control.Size = new Size(width, height);
                    // Picture boxes keep their font. Every other scaled control gets the same
                    // fixed 20-point font. If creating the font fails, the control keeps its
                    // current font.
                    if (!(control is PictureBox))
                    {
                        try
                        {
                            control.Font = new Font(global::Manager.DefineKey.FONT_GULIM, 20, FontStyle.Regular);
                        }
                        catch { }
                    }
                }
            }
        }
    }
}

namespace AppLock.Manager.Button.Impl
{
    /// <summary>
    /// Binds the End key to its lock flag, LockedEnd, in the shared button settings instance.
    /// </summary>
    public class EndButton : AbstractButton
    {

        public EndButton()
            : base()
        {
            ButtonType = AppLock.Helper.Talvavel.System2.ButtonTypeEnum2.End;
        }

        /// <summary>
        /// Writes the current lock state back to the settings instance. Nothing is saved to disk
        /// here.
        /// </summary>
        public override void UpdateToSetting()
        {
            global::Manager.Setting.ButtonLockSettingXml.GetInstance().LockedEnd = this.Locked;
        }

        /// <summary>
        /// Sets the icon and the translated caption, then the lock state from the stored setting.
        /// </summary>
        public override void LoadFromSetting()
        {
            Icon = global::AppLock.Properties.Resources.phone_end;
            Text = Setting.AppLockLanguageXml.GetInstance().KeyLockForm_KeyEnd;
            this.Locked = global::Manager.Setting.ButtonLockSettingXml.GetInstance().LockedEnd;
        }
    }
}

namespace Helper.GUI
{
    public class KeyObj
    {
        public bool ctrl;
        public bool alt;
        public int code;

        public KeyObj()
        {
            this.code = 0;
            this.ctrl = false;
            this.alt = false;
        }
        public KeyObj(int code, bool ctrl, bool alt)
        {
            this.code = code;
            this.ctrl = ctrl;
            this.alt = alt;
        }

    }

    public class KeyHelper
    {
        public KeyHelper()
        { }

        /// <summary>
        /// A null event counts as dirty. Cancel, Alt and key value 236 also count.
        /// </summary>
        public static Boolean IsDirtyKey(KeyEventArgs e)
        {
            if (e == null)
                return true;

            if (e.KeyCode == Keys.Cancel)
                return true;
            else if (e.KeyCode == Keys.Menu)
                return true;
            else if (e.KeyValue == 236)
                return true;

            return false;
        }

        /// <summary>
        /// Returns true only when the key value matches and the modifiers match the ctrl and alt
        /// flags exactly.
        /// </summary>
        public static bool CheckedKey(KeyObj ko, KeyEventArgs e)
        {
            if (ko == null)
                return false;

            if (e == null)
                return false;

            if (ko.code == e.KeyValue)
            {
                // Modifiers are compared with ==, so any extra modifier makes the match fail.
                if (ko.ctrl && ko.alt)
                {

                    if (e.Modifiers == (Keys.Control | Keys.Alt))
                        return true;
                }
                else if (ko.ctrl && !ko.alt)
                {
                    if (e.Modifiers == Keys.Control)
                        return true;
                }
                else if (!ko.ctrl && ko.alt)
                {
                    if (e.Modifiers == Keys.Alt)
                        return true;
                }
                else if (!ko.ctrl && !ko.alt)
                {
                    return true;
                }
            }

            return false;
        }
    }

}

namespace Helper.Files
{
    public class MultiLanguageFile
    {
        #region Public Constant
        public const String DEFAULT_COUNTRY = "Default";
        #endregion
        #region Private Constant
        private const String IniFile_Section_Config = "Config";
        private const String IniFile_Key_Default_Country = "Default Country";
        #endregion
        #region Private Member Variable
        private IniFile ini_file;
        #endregion
        #region Constructor
        public MultiLanguageFile(String path_name, String file_name)
        {
            ini_file = new IniFile(path_name, file_name);
        }

        public MultiLanguageFile(String file_name)
        {
            ini_file = new IniFile(file_name);
        }

        public MultiLanguageFile(IniFile ini_file)
        {
            this.ini_file = ini_file;
        }
        #endregion
        #region Multi Language Country Change event
        public event MultiLanguageCountryChange MultiLanguageCountryChangeEvent;
        #endregion
        #region Public Method

        /// <summary>
        /// Every INI section except Config is treated as a country name.
        /// </summary>
        public List<String> getCountrys()
        {
            List<String> sections = ini_file.Sections();
            bool result = sections.Remove(IniFile_Section_Config);

            return sections;
        }

        public List<string> getMessageKeys(string country)
        {
            List<string> message_key = ini_file.Keys(country);

            return message_key;
        }

        private String country = null;
        /// <summary>
        /// The getter reads Config/Default Country once and caches it. When the entry is missing,
        /// it falls back to DEFAULT_COUNTRY.
        /// </summary>
        public String Country
        {
            get
            {
                if (this.country == null)
                    this.country = ini_file.GetValue(IniFile_Section_Config, IniFile_Key_Default_Country, DEFAULT_COUNTRY);

                return this.country;
            }
            // Null and empty values are rejected before anything is written. The event is raised
            // only after the value is written to the INI file.
            set
            {
                if (value == null)
                    throw new ArgumentNullException();
                if (value.Length == 0)
                    throw new ArgumentException("Country must not be empty.");

                // 기본언어 설정값 쓰기
                ini_file.SetValue(IniFile_Section_Config, IniFile_Key_Default_Country, value);
                this.country = value;

                if (MultiLanguageCountryChangeEvent != null)
                    MultiLanguageCountryChangeEvent(this, value);
            }
        }

        /// <summary>
        /// Looks the key up in the section for the current country. A null or empty result returns
        /// the key itself, so a missing translation shows its key instead of blank text.
        /// </summary>
        public String getMessage(String key, String default_value, String[] message_argument)
        {
            String value = ini_file.GetValue(this.Country, key, default_value); ;
            if (value == null)
                return key;

            if (value.Length == 0)
                return key;

            return replaceMessageArgument(value, message_argument);
        }

        public String getMessage(String key, String default_value)
        {
            return this.getMessage(key, default_value, null);
        }

        public Boolean Exist()
        {
            return ini_file.Exist();
        }

        public void Save()
        {
            ini_file.Save();
        }

        public void Export(String file_path)
        {
            ini_file.Export(file_path);
        }

        public void Import(String file_path)
        {
            ini_file.Import(file_path);
        }
        #endregion
        #region Private Method
        /// <summary>
        /// Fills placeholders left to right, one per loop pass, and always replaces the first
        /// remaining one. With arguments ["x","y"], "A ? B ?" becomes "A x B y", taking ? to be the
        /// placeholder.
        /// </summary>
        private String replaceMessageArgument(String value, String[] message_argument)
        {
            if (value == null)
                return value;
            if (value.Length == 0)
                return value;
            if (message_argument == null)
                return value;
            if (message_argument.Length == 0)
                return value;

            // The loop stops when no placeholder remains or when the arguments run out. Extra
            // placeholders stay in the text, and extra arguments are ignored.
            for (int i = 0; ; i++)
            {
                int index = value.IndexOf(global::Manager.DefineKey.CHARACTER_REPLACE_STRING);
                if (index < 0)
                    break;

                if (i >= message_argument.Length)
                    break;

                // Skipping index + 1 removes exactly one character, so the placeholder is taken to
                // be a single character.
                value = value.Substring(0, index) + message_argument[i] + value.Substring(index + 1);
            }

            return value;
        }
        #endregion
    }
}
