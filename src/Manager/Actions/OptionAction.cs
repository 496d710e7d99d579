using System;
using System.Drawing;
using System.Windows.Forms;
using Helper;
using Helper.GUI;
using Helper.Setting;
using Helper.WinCE;
using Manager.Forms;
using Manager.Setting;

namespace Manager.Actions
{
    /// <summary>
    /// The program's options: reads and writes the values of AppLockOptionXml (check boxes get
    /// CheckState) and applies them to the device and to the main form.
    /// </summary>
    public class OptionAction
    {
        #region 單例 - Singleton
        private static OptionAction m_OptionAction = new OptionAction();

        private OptionAction()
        {
        }

        public static OptionAction getInstance()
        {
            return m_OptionAction;
        }

        /// <summary>
        /// Taken anew on each use, so values imported or reset in the settings object are seen here.
        /// </summary>
        private AppLockOptionXml Options
        {
            get { return AbstractSettingXml<AppLockOptionXml>.GetInstance(); }
        }
        #endregion

        #region 屬性 - Properties
        public CheckState ShowTaskbar
        {
            get { return CheckStateConvert.ToCheckState(Options.ShowTaskbar); }
            set { Options.ShowTaskbar = CheckStateConvert.ToBool(value); }
        }

        public CheckState EnableTaskbar
        {
            get { return CheckStateConvert.ToCheckState(Options.EnableTaskbar); }
            set { Options.EnableTaskbar = CheckStateConvert.ToBool(value); }
        }

        /// <summary>
        /// Setting it also sets the device's USB auto-connection.
        /// </summary>
        public CheckState EnableAutoUSBConnection
        {
            get { return CheckStateConvert.ToCheckState(Options.EnableAutoUsbConnection); }
            set
            {
                Options.EnableAutoUsbConnection = CheckStateConvert.ToBool(value);
                do_EnableAutoUSBConnection(value);
            }
        }

        /// <summary>
        /// Setting it also writes or clears the registry Run value.
        /// </summary>
        public CheckState StartAppLockOnStartup
        {
            get { return CheckStateConvert.ToCheckState(Options.StartAppLockOnStartup); }
            set
            {
                Options.StartAppLockOnStartup = CheckStateConvert.ToBool(value);
                Check_StartAppLockOnStartup();
            }
        }

        public CheckState ShowPWD
        {
            get { return CheckStateConvert.ToCheckState(Options.ShowPWD); }
            set { Options.ShowPWD = CheckStateConvert.ToBool(value); }
        }

        public bool LoginOnExit
        {
            get { return Options.LoginOnExit; }
            set { Options.LoginOnExit = value; }
        }

        public string LoginPWD
        {
            get { return Options.LoginPWD; }
            set { Options.LoginPWD = value; }
        }

        public string ProgramsDirectory
        {
            get { return Options.ProgramsPath; }
            set { Options.ProgramsPath = value; }
        }

        public bool EnableBackgroundImage
        {
            get { return Options.EnableBackgroundImage; }
            set { Options.EnableBackgroundImage = value; }
        }

        public string BackgroundImagePath
        {
            get { return Options.BackgroundImagePath; }
            set { Options.BackgroundImagePath = value; }
        }

        public bool EnableLogoImage
        {
            get { return Options.EnableLogoImage; }
            set { Options.EnableLogoImage = value; }
        }

        public string LogoImagePath
        {
            get { return Options.LogoImagePath; }
            set { Options.LogoImagePath = value; }
        }

        public int LogoImageHeight
        {
            get { return Options.LogoImageHeight; }
            set { Options.LogoImageHeight = value; }
        }

        public bool EnableVerticalPanel
        {
            get { return Options.EnableVerticalPanel; }
            set { Options.EnableVerticalPanel = value; }
        }

        public bool SortViewItems
        {
            get { return Options.SortViewItems; }
            set { Options.SortViewItems = value; }
        }

        public bool EnableControlPanel
        {
            get { return Options.EnableControlPanel; }
            set { Options.EnableControlPanel = value; }
        }

        public bool ShowBatteryIndicator
        {
            get { return Options.ShowBatteryIndicator; }
            set { Options.ShowBatteryIndicator = value; }
        }

        public bool EnableBatteryStatusUpdateInterval
        {
            get { return Options.EnableBatteryStatusUpdateInterval; }
            set { Options.EnableBatteryStatusUpdateInterval = value; }
        }

        public int BatteryStatusUpdateInterval
        {
            get { return Options.BatteryStatusUpdateInterval; }
            set { Options.BatteryStatusUpdateInterval = value; }
        }

        public bool EnableLowBatteryAlert
        {
            get { return Options.EnableLowBatteryAlert; }
            set { Options.EnableLowBatteryAlert = value; }
        }

        public int LowBatteryAlertAtPercent
        {
            get { return Options.LowBatteryAlertAtPercent; }
            set { Options.LowBatteryAlertAtPercent = value; }
        }

        public bool ShowWiFiIndicator
        {
            get { return Options.ShowWiFiIndicator; }
            set { Options.ShowWiFiIndicator = value; }
        }

        public bool EnableWiFiStatusUpdateInterval
        {
            get { return Options.EnableWiFiStatusUpdateInterval; }
            set { Options.EnableWiFiStatusUpdateInterval = value; }
        }

        public int WiFiStatusUpdateInterval
        {
            get { return Options.WiFiStatusUpdateInterval; }
            set { Options.WiFiStatusUpdateInterval = value; }
        }

        public bool EnableLowWiFiSignalAlert
        {
            get { return Options.EnableLowWiFiSignalAlert; }
            set { Options.EnableLowWiFiSignalAlert = value; }
        }

        public int LowWiFiSignalAlertAtPercent
        {
            get { return Options.LowWiFiSignalAlertAtPercent; }
            set { Options.LowWiFiSignalAlertAtPercent = value; }
        }

        public string LangFile
        {
            get { return Options.LangFile; }
            set { Options.LangFile = value; }
        }

        public string ActivationKey
        {
            get { return Options.ActivationKey; }
            set { Options.ActivationKey = value; }
        }

        /// <summary>
        /// Paths of the control-panel tools asked for by the INI application list
        /// (ApplicationCEActionImp). The options file holds no entry for them, so they are empty.
        /// </summary>
        public string KeyboardManager
        {
            get { return String.Empty; }
        }

        public string KeypadTester
        {
            get { return String.Empty; }
        }

        public string TerminalInfo
        {
            get { return String.Empty; }
        }
        #endregion

        #region 方法 - Methods
        /// <summary>
        /// Writes the options file.
        /// </summary>
        public bool Save()
        {
            return Options.Save(false);
        }

        /// <summary>
        /// True only when the password equals the stored one; a name, when given, must equal the
        /// stored login name too.
        /// </summary>
        public bool login(string name, string pwd)
        {
            if (name != null && name != Options.LoginName)
                return false;

            string storedPWD = (Options.LoginPWD == null) ? "" : Options.LoginPWD;
            return storedPWD == pwd;
        }

        public void do_ShowTaskbar(CheckState state)
        {
            if (state == CheckState.Checked)
                TaskBar.getInstance().show(Program._MainForm);
            else
                TaskBar.getInstance().hide(Program._MainForm);
        }

        public void do_EnableTaskbar(CheckState state)
        {
            if (state == CheckState.Checked)
                TaskBar.getInstance().enable();
            else
                TaskBar.getInstance().disable();
        }

        /// <summary>
        /// The same registry value that doExit restores.
        /// </summary>
        public void do_EnableAutoUSBConnection(CheckState state)
        {
            SystemHelper.getInstance().AutoUSBConnection = CheckStateConvert.ToBool(state);
        }

        /// <summary>
        /// Brings the registry Run value in line with the option.
        /// </summary>
        public void Check_StartAppLockOnStartup()
        {
            bool start = Options.StartAppLockOnStartup;
            if (SystemHelper.getInstance().StartAppLockOnStartup != start)
            {
                SystemHelper.getInstance().StartAppLockOnStartup = start;
            }
        }

        /// <summary>
        /// Sets the list views' background picture; with the option off or no loadable file the
        /// list views are left as they are (so their handles are not made before the form's).
        /// </summary>
        public void do_BackgroundImage(MainForm form)
        {
            IntPtr hbitmap = IntPtr.Zero;
            if (EnableBackgroundImage)
            {
                Bitmap image = ListViewHelper.GetBackgroundImage(BackgroundImagePath);
                if (image != null)
                    hbitmap = image.GetHbitmap();
            }

            ListViewHelper.SetBackgroundImageByAppPath(form.m_listViewPrograms, hbitmap);
            ListViewHelper.SetBackgroundImageByAppPath(form.m_listViewControl, hbitmap);
            ListViewHelper.SetBackgroundImageByAppPath(form.m_listViewAutoStart, hbitmap);
        }

        /// <summary>
        /// Shows the logo picture above the lists at the chosen height, or hides the logo panel.
        /// </summary>
        public void do_LogoImage(MainForm form)
        {
            Bitmap image = null;
            if (EnableLogoImage)
                image = ListViewHelper.GetBackgroundImage(LogoImagePath);

            form.m_pictureBoxLogoImage.Image = image;
            if (image != null)
                form.m_panelLogo.Height = LogoImageHeight;
            form.m_panelLogo.Visible = (image != null);
        }

        /// <summary>
        /// With the option on (and the control panel enabled), Programs takes the upper half and
        /// Control Panel the lower half of the view; otherwise each fills the view.
        /// </summary>
        public void do_EnableVerticalPanel(MainForm form)
        {
            if (EnableVerticalPanel && EnableControlPanel)
            {
                int height = form.m_panelViewMain.ClientSize.Height;
                form.m_listViewPrograms.Dock = DockStyle.Top;
                form.m_listViewPrograms.Height = height / 2;
                form.m_listViewControl.Dock = DockStyle.Bottom;
                form.m_listViewControl.Height = height - height / 2;
            }
            else
            {
                form.m_listViewPrograms.Dock = DockStyle.Fill;
                form.m_listViewControl.Dock = DockStyle.Fill;
            }
        }

        public void do_EnableStartIcon(MainForm form, CheckState state)
        {
            if (state == CheckState.Checked)
                TaskBar.getInstance().enableStartIcon(form);
            else
                TaskBar.getInstance().disableStartIcon(form);
        }

        /// <summary>
        /// Editing menu items and tool buttons on after login, off when locked; the Control Panel
        /// view only when logged in or allowed by the options.
        /// </summary>
        public void Check_MenuItem(MainForm form, bool logined)
        {
            form.LoginButtonEnabled = logined;
            form.EnableControlPanel(logined || EnableControlPanel);
        }
        #endregion
    }
}
