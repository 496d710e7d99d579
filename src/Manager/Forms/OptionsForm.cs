/*
 * A settings dialog for the application: the constructor builds the controls, loads each current
 * setting from Program._OptionAction and Program._LanguageAaction into them, and then applies
 * localized captions. CheckedChanged handlers keep dependent controls enabled only while every
 * checkbox above them in the same chain is checked. The OK toolbar button copies every control
 * back into Program._OptionAction, applies the background, logo and panel layout to
 * Program._MainForm, calls Save, and records DialogResult.OK, which the ShowDialog override
 * returns. A language picked in the combo box takes effect on this form and on the main form at
 * once, before OK is pressed.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using Microsoft.WindowsCE.Forms;
using Microsoft.Win32;
using System.Runtime.CompilerServices;
using Helper.GUI;
using AppLock.Manager.Setting;
using Helper.Files;
using Helper.Platform;

namespace Manager.Forms
{
    /// <summary>
    /// 系統設定 Form
    /// </summary>
    public class OptionsForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Builds the form, then fills it. InitializeComponent has to run first because every later
        /// step reads or writes its controls. The configuration is loaded before the localized
        /// captions are applied.
        /// </summary>
        public OptionsForm()
        {
            InitializeComponent();
            MobileUIHelper.InitVGADialog(this, TB_Menu, Program._OptionAction.ShowTaskbar, IL_TaskBarIcon, IL_TabImage);       // Initial VGA Mode

            // change toolbar's icon base on Desktop or CE device
            UpdateToolbarIcon();

            // init config
            initConfig();

            // Replaces the designer's English captions with strings from the current language
            // file.
            init_language();
            
            // Init InputPanel for CE device
            if (PlatformInfoHelper.GetPlatformID() == EPlatformID.CE)
                m_oInputPanel = new InputPanel();
            else
            {
                // Off CE no InputPanel is created, so both input-panel buttons are hidden. Hiding
                // TB_MS_INPUTPANEL is what keeps case 3 of TB_Menu_ButtonClick, which dereferences
                // m_oInputPanel, from being reached there.
                TB_MS_INPUTPANEL.Visible = false;
                TB_DESKPOP_INPUtPANEL.Visible = false;
            }
        }

        /// <summary>
        /// Choices shared by the battery and WiFi update-interval combo boxes. Combo item i holds
        /// element i, so loading searches this array for the stored value and saving reads
        /// array[SelectedIndex]; reordering it changes both directions together.
        /// </summary>
        private static int[] _cModifyInterfaceInterval = { 1, 3, 5, 15, 30, 60 };
        /// <summary>
        /// Starts as Cancel and becomes OK only in the OK branch of TB_Menu_ButtonClick, so any
        /// other way of closing reports Cancel.
        /// </summary>
        private DialogResult m_oSaveDialogResult = DialogResult.Cancel;

        
        /// <summary>
        /// Change DialogResult
        /// </summary>
        /// <returns></returns>
        new public DialogResult ShowDialog()
        {
            // The base result is discarded; callers get the value recorded by the toolbar handler
            // instead.
            base.ShowDialog();
            return m_oSaveDialogResult;
        }

        #region FUNCTION

        /// <summary>
        /// 依不同的機器切換不同的Toolbar icon。 For VGA and QVGA
        /// </summary>
        private void UpdateToolbarIcon()
        {
            // Replaces the designer-loaded icons with resource images. The order matters because
            // TB_OK uses ImageIndex 0, TB_Cancel uses 1 and TB_MS_INPUTPANEL uses 2.
            IL_TaskBarIcon.Images.Clear();
            IL_TaskBarIcon.Images.Add(AppLock.Properties.Resources.yes16);
            IL_TaskBarIcon.Images.Add(AppLock.Properties.Resources.no16);
            IL_TaskBarIcon.Images.Add(AppLock.Properties.Resources.SIP_16);

            IL_TabImage.Images.Clear();
            IL_TabImage.Images.Add(AppLock.Properties.Resources.password);
            IL_TabImage.Images.Add(AppLock.Properties.Resources.display);
            IL_TabImage.Images.Add(AppLock.Properties.Resources.indicator);
        }

        /// <summary>
        /// 初始化系統設定選項組態。
        /// </summary>
        private void initConfig()
        {
            // init General Check Box
            chkShowTaskbar.CheckState = Program._OptionAction.ShowTaskbar;
            // The taskbar, show-password and USB options are CheckState values, and the save
            // handler writes them back as CheckState. The other options are read and written as
            // bool Checked.
            chkEnableTaskbar.CheckState = Program._OptionAction.EnableTaskbar;
            CB_ShowPWD.CheckState = Program._OptionAction.ShowPWD;
            txtPWD.Text = Program._OptionAction.LoginPWD;
            TB_Programs.Text = Program._OptionAction.ProgramsDirectory;

            // init Language 語系ComboBox
            CB_Language.Items.Clear();
            // A fixed "Default" entry always comes first and points to Language\Default.xml under
            // the default settings directory. The loop below skips any discovered file whose name
            // is "Default", compared without regard to case, so it is not listed twice.
            ComboBoxItem oLangItem = new ComboBoxItem();            // 預設語言
            oLangItem.Text = "Default";
            oLangItem.Value = Path.Combine(DefineKey.DefaultAppSettingsDirectory, "Language\\Default.xml");
            CB_Language.Items.Add(oLangItem);
            List<LanguageFileInfo> oLanguageInfoList = Program._LanguageAaction.GetLanguageFileInfo();
            // Sorts the discovered languages by name with string.CompareTo, so, for example,
            // "French" and "English" are listed as English, French after the Default entry.
            oLanguageInfoList.Sort(delegate(LanguageFileInfo oInfo1, LanguageFileInfo oInfo2)
            {
                return oInfo1.name.CompareTo(oInfo2.name);
            });
            foreach (LanguageFileInfo oInfo in oLanguageInfoList)
            {
                if (string.Compare(oInfo.name, "Default", StringComparison.OrdinalIgnoreCase) == 0)
                    continue;

                oLangItem = new ComboBoxItem();
                oLangItem.Text = oInfo.name;
                oLangItem.Value = oInfo.xmlPath;
                CB_Language.Items.Add(oLangItem);
            }
            // Selects the current language by its display text, so
            // Program._LanguageAaction.Language has to match an item's Text for that item to be
            // selected.
            CB_Language.Text = Program._LanguageAaction.Language;
            CB_Language.SelectedIndexChanged += CB_Language_SelectedIndexChanged;
            // With only the Default entry there is nothing to switch to, so the combo box is
            // disabled.
            if (CB_Language.Items.Count == 1)       // 少於兩個，就是只有 default 語系
                CB_Language.Enabled = false;
            else
                CB_Language.Enabled = true;

            chkAutoConnectUSB.CheckState = Program._OptionAction.EnableAutoUSBConnection;
            chkStartAppLockOnStartup.CheckState = Program._OptionAction.StartAppLockOnStartup;
            chkLogoutIfClosedOnDesktop.Checked = Program._OptionAction.LoginOnExit;

            // Display tab
            TB_BgImgFile.Text = Program._OptionAction.BackgroundImagePath;              // Background picture
            chkUseBackgroundImage.Checked = Program._OptionAction.EnableBackgroundImage;
            // Assigning Checked raises CheckedChanged only when the value actually changes.
            // Calling the handler directly makes sure the path box and browse button follow the
            // loaded value in every case.
            chkUseBackgroundImage_CheckStateChanged(null, null);
            TB_LogoImgFile.Text = Program._OptionAction.LogoImagePath;                  // logo picture
            chkUserLogo.Checked = Program._OptionAction.EnableLogoImage;
            // The designer limits NumLogoHeight to 5–270 with a default of 20. The
            // NumericUpDown.Value setter throws for a stored height outside that range.
            NumLogoHeight.Value = Program._OptionAction.LogoImageHeight;
            chkUserLogo_CheckStateChanged(null, null);
            chkEnableVerticalPanel.Checked = Program._OptionAction.EnableVerticalPanel;  // Use two panel for programs and control panel
            chkSortViewItems.Checked = Program._OptionAction.SortViewItems;         // Sort ViewItem
            chkEnableControlPanel.Checked = Program._OptionAction.EnableControlPanel;
            // Mirrors chkEnableControlPanel_CheckedChanged, which only runs when the checked state
            // changes. Without this line, a stored false would leave the vertical-panel checkbox
            // enabled.
            if (!chkEnableControlPanel.Checked)
                chkEnableVerticalPanel.Enabled = false;
            chkSortViewItems.Visible = true;

            // Indicator tab
            chkBatteryUpdateInterval.Enabled = false;
            CB_MS_ModifyInterfaceInterval.Enabled = false;
            chkLowBatteryAlert.Enabled = false;
            CB_BatteryAlert.Enabled = false;

            chkBatteryShow.Checked = Program._OptionAction.ShowBatteryIndicator;
            chkBatteryUpdateInterval.Checked = Program._OptionAction.EnableBatteryStatusUpdateInterval;
            chkLowBatteryAlert.Checked = Program._OptionAction.EnableLowBatteryAlert;

            // The WiFi controls follow the same start-disabled, then cascade-through-handlers
            // sequence as the battery controls above.
            chkWiFiUpdateInterval.Enabled = false;
            CB_MS_WiFiModifyInterfaceInterval.Enabled = false;
            chkLowWiFiSignalAlert.Enabled = false;
            cbLowWiFiSignalAlertAtPercent.Enabled = false;

            chkWiFi.Checked = Program._OptionAction.ShowWiFiIndicator;
            chkWiFiUpdateInterval.Checked = Program._OptionAction.EnableWiFiStatusUpdateInterval;
            chkLowWiFiSignalAlert.Checked = Program._OptionAction.EnableLowWiFiSignalAlert;

            // ComboBox
            int nCB_SelectedIndex = 3;      // default 15              
            int nCB_WiFiSelectedIndex = 3;      // default 15             
            // Fills both interval combo boxes with the same values and records the index of each
            // stored interval. A stored value that is not in the array leaves the default index 3,
            // which holds 15.
            for (int i = 0; i < _cModifyInterfaceInterval.Length; i++)
            {
                CB_MS_ModifyInterfaceInterval.Items.Add(_cModifyInterfaceInterval[i]);
                CB_MS_WiFiModifyInterfaceInterval.Items.Add(_cModifyInterfaceInterval[i]);
                if (Program._OptionAction.BatteryStatusUpdateInterval == _cModifyInterfaceInterval[i])
                    nCB_SelectedIndex = i;

                if (Program._OptionAction.WiFiStatusUpdateInterval == _cModifyInterfaceInterval[i])
                    nCB_WiFiSelectedIndex = i;
            }
            // Indices are assigned only after the items exist, because setting SelectedIndex on an
            // empty combo box is out of range.
            CB_MS_ModifyInterfaceInterval.SelectedIndex = nCB_SelectedIndex;
            CB_MS_WiFiModifyInterfaceInterval.SelectedIndex = nCB_WiFiSelectedIndex;

            nCB_SelectedIndex = 5;      // default 50%
            nCB_WiFiSelectedIndex = 5;      // default 50%
            // ComboBox
            for (int i = 10; i < 100; i += 10)
            {
                // Adds 10, 20 … 90, nine items in all. The stored percent maps to index value/10 −
                // 1, so 30 gives index 2; the save handler inverts this with index*10 + 10. A
                // stored percent that is not one of these nine values keeps the default index 5.
                CB_BatteryAlert.Items.Add(i);
                cbLowWiFiSignalAlertAtPercent.Items.Add(i);
                if (Program._OptionAction.LowBatteryAlertAtPercent == i)
                    nCB_SelectedIndex = (i / 10) - 1;

                if (Program._OptionAction.LowWiFiSignalAlertAtPercent == i)
                    nCB_WiFiSelectedIndex = (i / 10) - 1;
            }
            CB_BatteryAlert.SelectedIndex = nCB_SelectedIndex;
            cbLowWiFiSignalAlertAtPercent.SelectedIndex = nCB_WiFiSelectedIndex;
        }

        /// <summary>
        /// Reads every caption again from the language singleton. It is called from the constructor
        /// and after each language change. Label captions get a trailing ":" appended here.
        /// Controls that are not listed, such as chkLogoutIfClosedOnDesktop and the "..." buttons,
        /// keep their designer text.
        /// </summary>
        public void init_language()
        {
            this.Text = AppLockLanguageXml.GetInstance().OptionsForm_Options;
            TP_General.Text = AppLockLanguageXml.GetInstance().OptionsForm_General;
            Lab_Language.Text = AppLockLanguageXml.GetInstance().OptionsForm_Language + ":";
            chkShowTaskbar.Text = AppLockLanguageXml.GetInstance().OptionsForm_ShowTaskbar;
            chkEnableTaskbar.Text = AppLockLanguageXml.GetInstance().OptionsForm_EnableTaskbar;

            // tab---Security
            TP_Security.Text = AppLockLanguageXml.GetInstance().OptionsForm_Security;
            Lab_Password.Text = AppLockLanguageXml.GetInstance().OptionsForm_Password + ":";
            CB_ShowPWD.Text = AppLockLanguageXml.GetInstance().OptionsForm_ShowPassword;
            Lab_Programs.Text = AppLockLanguageXml.GetInstance().OptionsForm_ProgramsPath + ":";
            BTN_Reset.Text = AppLockLanguageXml.GetInstance().OptionsForm_Reset;
            chkAutoConnectUSB.Text = AppLockLanguageXml.GetInstance().OptionsForm_AutoUSBConnection;
            chkStartAppLockOnStartup.Text = AppLockLanguageXml.GetInstance().OptionsForm_StartAppLockOnStartup;


            // tab --- 顯示
            TP_Display.Text = AppLockLanguageXml.GetInstance().OptionsForm_Display;
            chkUseBackgroundImage.Text = AppLockLanguageXml.GetInstance().OptionsForm_BackgroundImage;
            chkUserLogo.Text = AppLockLanguageXml.GetInstance().OptionsForm_LogoImage;
            Lab_MS_PanelHeight.Text = AppLockLanguageXml.GetInstance().OptionsForm_ImageHeight + ":";
            Lab_EnableVerticalPanel.Text = AppLockLanguageXml.GetInstance().OptionsForm_ShowProgramsAndControlPanelInOneScreen;
            chkEnableControlPanel.Text = AppLockLanguageXml.GetInstance().OptionsForm_EnableControlPanel;
            chkSortViewItems.Text = AppLockLanguageXml.GetInstance().OptionsForm_SortViewItems;

            // tab Indicator
            TP_Indicator.Text = AppLockLanguageXml.GetInstance().OptionsForm_Indicator;
            chkBatteryShow.Text = AppLockLanguageXml.GetInstance().OptionsForm_BatteryShowIndicator;
            chkBatteryUpdateInterval.Text = AppLockLanguageXml.GetInstance().OptionsForm_BatteryUpdateInterval + ":";
            chkLowBatteryAlert.Text = AppLockLanguageXml.GetInstance().OptionsForm_BatteryAlertLevel + ":";
            chkWiFi.Text = AppLockLanguageXml.GetInstance().OptionsForm_WiFiShowIndicator;
            chkWiFiUpdateInterval.Text = AppLockLanguageXml.GetInstance().OptionsForm_WiFiUpdateInterval + ":";
            chkLowWiFiSignalAlert.Text = AppLockLanguageXml.GetInstance().OptionsForm_WiFiAlertLevel + ":";
           

        }

        private System.ComponentModel.IContainer components;       // container for controls.
        /// <summary>
        /// Created only on CE devices and toggled by the fourth toolbar button.
        /// </summary>
        private InputPanel m_oInputPanel;

        /// <summary>
        /// The button order is OK, Cancel, separator, input panel. TB_Menu_ButtonClick switches on
        /// these positions.
        /// </summary>
        private System.Windows.Forms.ToolBar TB_Menu;
        private System.Windows.Forms.ImageList IL_TaskBarIcon;
        private System.Windows.Forms.ToolBarButton TB_OK;
        private System.Windows.Forms.ToolBarButton TB_Cancel;
        /// <summary>
        /// A separator at position 2, which is why the toolbar switch has no case 2.
        /// </summary>
        private System.Windows.Forms.ToolBarButton TB_DESKPOP_INPUtPANEL;
        private System.Windows.Forms.ToolBarButton TB_MS_INPUTPANEL;
        private System.Windows.Forms.TabControl TabControl1;
        private System.Windows.Forms.ImageList IL_TabImage;

        private System.Windows.Forms.TabPage TP_Security;
        private System.Windows.Forms.Label Lab_EnableVerticalPanel;
        private System.Windows.Forms.CheckBox chkEnableVerticalPanel;
        private System.Windows.Forms.CheckBox chkLogoutIfClosedOnDesktop;
        private System.Windows.Forms.CheckBox chkEnableControlPanel;
        private System.Windows.Forms.CheckBox chkAutoConnectUSB;
        private System.Windows.Forms.TextBox txtPWD;
        private System.Windows.Forms.CheckBox CB_ShowPWD;
        private System.Windows.Forms.Label Lab_Password;

        private System.Windows.Forms.TabPage TP_General;
        private System.Windows.Forms.Button BTN_Reset;
        private System.Windows.Forms.TextBox TB_Programs;
        private System.Windows.Forms.Label Lab_Programs;
        private System.Windows.Forms.CheckBox chkStartAppLockOnStartup;
        private System.Windows.Forms.CheckBox chkEnableTaskbar;
        private System.Windows.Forms.CheckBox chkShowTaskbar;

        private System.Windows.Forms.TabPage TP_Display;
        private System.Windows.Forms.CheckBox chkSortViewItems;
        private System.Windows.Forms.ComboBox CB_Language;
        private System.Windows.Forms.Label Lab_Language;
        private System.Windows.Forms.NumericUpDown NumLogoHeight;
        private System.Windows.Forms.Label Lab_MS_PanelHeight;
        private System.Windows.Forms.TextBox TB_LogoImgFile;
        private System.Windows.Forms.TextBox TB_BgImgFile;
        private System.Windows.Forms.CheckBox chkUserLogo;
        private System.Windows.Forms.Button BTN_LogoImg;
        private System.Windows.Forms.CheckBox chkUseBackgroundImage;
        private System.Windows.Forms.Button BTN_BgImgFile;

        private System.Windows.Forms.TabPage TP_Indicator;
        private System.Windows.Forms.ComboBox cbLowWiFiSignalAlertAtPercent;
        private System.Windows.Forms.CheckBox chkLowWiFiSignalAlert;
        private System.Windows.Forms.ComboBox CB_MS_WiFiModifyInterfaceInterval;
        private System.Windows.Forms.CheckBox chkWiFiUpdateInterval;
        private System.Windows.Forms.CheckBox chkWiFi;
        private System.Windows.Forms.ComboBox CB_BatteryAlert;
        private System.Windows.Forms.CheckBox chkLowBatteryAlert;
        private System.Windows.Forms.ComboBox CB_MS_ModifyInterfaceInterval;
        private System.Windows.Forms.CheckBox chkBatteryUpdateInterval;
        private System.Windows.Forms.CheckBox chkBatteryShow;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only on an explicit Dispose, and only if one was
            // created.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Designer layout. It creates the controls, places them on the General, Display, Security
        /// and Indicator tabs in that order, and wires every event handler used below. It sets
        /// limits that the rest of the code relies on: the password is at most 20 characters, the
        /// programs path at most 50, the logo height is 5–270, and the image-path boxes are
        /// read-only, so only the browse buttons can fill them.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OptionsForm));
            this.TB_Menu = new System.Windows.Forms.ToolBar();
            this.TB_OK = new System.Windows.Forms.ToolBarButton();
            this.TB_Cancel = new System.Windows.Forms.ToolBarButton();
            this.TB_DESKPOP_INPUtPANEL = new System.Windows.Forms.ToolBarButton();
            this.TB_MS_INPUTPANEL = new System.Windows.Forms.ToolBarButton();
            this.IL_TaskBarIcon = new System.Windows.Forms.ImageList();
            this.TP_Security = new System.Windows.Forms.TabPage();
            this.Lab_EnableVerticalPanel = new System.Windows.Forms.Label();
            this.chkEnableVerticalPanel = new System.Windows.Forms.CheckBox();
            this.chkLogoutIfClosedOnDesktop = new System.Windows.Forms.CheckBox();
            this.chkEnableControlPanel = new System.Windows.Forms.CheckBox();
            this.chkAutoConnectUSB = new System.Windows.Forms.CheckBox();
            this.txtPWD = new System.Windows.Forms.TextBox();
            this.CB_ShowPWD = new System.Windows.Forms.CheckBox();
            this.Lab_Password = new System.Windows.Forms.Label();
            this.TP_General = new System.Windows.Forms.TabPage();
            this.BTN_Reset = new System.Windows.Forms.Button();
            this.TB_Programs = new System.Windows.Forms.TextBox();
            this.Lab_Programs = new System.Windows.Forms.Label();
            this.chkStartAppLockOnStartup = new System.Windows.Forms.CheckBox();
            this.chkEnableTaskbar = new System.Windows.Forms.CheckBox();
            this.chkShowTaskbar = new System.Windows.Forms.CheckBox();
            this.TP_Display = new System.Windows.Forms.TabPage();
            this.chkSortViewItems = new System.Windows.Forms.CheckBox();
            this.CB_Language = new System.Windows.Forms.ComboBox();
            this.Lab_Language = new System.Windows.Forms.Label();
            this.NumLogoHeight = new System.Windows.Forms.NumericUpDown();
            this.Lab_MS_PanelHeight = new System.Windows.Forms.Label();
            this.TB_LogoImgFile = new System.Windows.Forms.TextBox();
            this.TB_BgImgFile = new System.Windows.Forms.TextBox();
            this.chkUserLogo = new System.Windows.Forms.CheckBox();
            this.BTN_LogoImg = new System.Windows.Forms.Button();
            this.chkUseBackgroundImage = new System.Windows.Forms.CheckBox();
            this.BTN_BgImgFile = new System.Windows.Forms.Button();
            this.TabControl1 = new System.Windows.Forms.TabControl();
            this.TP_Indicator = new System.Windows.Forms.TabPage();
            this.cbLowWiFiSignalAlertAtPercent = new System.Windows.Forms.ComboBox();
            this.chkLowWiFiSignalAlert = new System.Windows.Forms.CheckBox();
            this.CB_MS_WiFiModifyInterfaceInterval = new System.Windows.Forms.ComboBox();
            this.chkWiFiUpdateInterval = new System.Windows.Forms.CheckBox();
            this.chkWiFi = new System.Windows.Forms.CheckBox();
            this.CB_BatteryAlert = new System.Windows.Forms.ComboBox();
            this.chkLowBatteryAlert = new System.Windows.Forms.CheckBox();
            this.CB_MS_ModifyInterfaceInterval = new System.Windows.Forms.ComboBox();
            this.chkBatteryUpdateInterval = new System.Windows.Forms.CheckBox();
            this.chkBatteryShow = new System.Windows.Forms.CheckBox();
            this.IL_TabImage = new System.Windows.Forms.ImageList();
            this.TP_Security.SuspendLayout();
            this.TP_General.SuspendLayout();
            this.TP_Display.SuspendLayout();
            this.TabControl1.SuspendLayout();
            this.TP_Indicator.SuspendLayout();
            this.SuspendLayout();
            // 
            // TB_Menu
            // 
            this.TB_Menu.Buttons.Add(this.TB_OK);
            this.TB_Menu.Buttons.Add(this.TB_Cancel);
            this.TB_Menu.Buttons.Add(this.TB_DESKPOP_INPUtPANEL);
            this.TB_Menu.Buttons.Add(this.TB_MS_INPUTPANEL);
            this.TB_Menu.ImageList = this.IL_TaskBarIcon;
            this.TB_Menu.Name = "TB_Menu";
            this.TB_Menu.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.TB_Menu_ButtonClick);
            // 
            // TB_OK
            // 
            this.TB_OK.ImageIndex = 0;
            // 
            // TB_Cancel
            // 
            this.TB_Cancel.ImageIndex = 1;
            // 
            // TB_DESKPOP_INPUtPANEL
            // 
            this.TB_DESKPOP_INPUtPANEL.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
            // 
            // TB_MS_INPUTPANEL
            // 
            this.TB_MS_INPUTPANEL.ImageIndex = 2;
            this.IL_TaskBarIcon.Images.Clear();
            this.IL_TaskBarIcon.Images.Add(((System.Drawing.Icon)(resources.GetObject("resource"))));
            this.IL_TaskBarIcon.Images.Add(((System.Drawing.Icon)(resources.GetObject("resource1"))));
            this.IL_TaskBarIcon.Images.Add(((System.Drawing.Icon)(resources.GetObject("resource2"))));
            // 
            // TP_Security
            // 
            this.TP_Security.Controls.Add(this.Lab_EnableVerticalPanel);
            this.TP_Security.Controls.Add(this.chkEnableVerticalPanel);
            this.TP_Security.Controls.Add(this.chkLogoutIfClosedOnDesktop);
            this.TP_Security.Controls.Add(this.chkEnableControlPanel);
            this.TP_Security.Controls.Add(this.chkAutoConnectUSB);
            this.TP_Security.Controls.Add(this.txtPWD);
            this.TP_Security.Controls.Add(this.CB_ShowPWD);
            this.TP_Security.Controls.Add(this.Lab_Password);
            this.TP_Security.Location = new System.Drawing.Point(4, 23);
            this.TP_Security.Name = "TP_Security";
            this.TP_Security.Size = new System.Drawing.Size(223, 223);
            this.TP_Security.Text = "Security";
            // 
            // Lab_EnableVerticalPanel
            // 
            this.Lab_EnableVerticalPanel.Location = new System.Drawing.Point(32, 165);
            this.Lab_EnableVerticalPanel.Name = "Lab_EnableVerticalPanel";
            this.Lab_EnableVerticalPanel.Size = new System.Drawing.Size(179, 33);
            this.Lab_EnableVerticalPanel.Text = "Show programs and control panel in one screen";
            // 
            // chkEnableVerticalPanel
            // 
            this.chkEnableVerticalPanel.Location = new System.Drawing.Point(9, 164);
            this.chkEnableVerticalPanel.Name = "chkEnableVerticalPanel";
            this.chkEnableVerticalPanel.Size = new System.Drawing.Size(24, 21);
            this.chkEnableVerticalPanel.TabIndex = 62;
            // 
            // chkLogoutIfClosedOnDesktop
            // 
            this.chkLogoutIfClosedOnDesktop.Location = new System.Drawing.Point(9, 89);
            this.chkLogoutIfClosedOnDesktop.Name = "chkLogoutIfClosedOnDesktop";
            this.chkLogoutIfClosedOnDesktop.Size = new System.Drawing.Size(201, 20);
            this.chkLogoutIfClosedOnDesktop.TabIndex = 57;
            this.chkLogoutIfClosedOnDesktop.Text = "Log out when close it on Desktop";
            // 
            // chkEnableControlPanel
            // 
            this.chkEnableControlPanel.Location = new System.Drawing.Point(9, 137);
            this.chkEnableControlPanel.Name = "chkEnableControlPanel";
            this.chkEnableControlPanel.Size = new System.Drawing.Size(202, 21);
            this.chkEnableControlPanel.TabIndex = 4;
            this.chkEnableControlPanel.Text = "Enable control panel";
            this.chkEnableControlPanel.CheckedChanged += new System.EventHandler(this.chkEnableControlPanel_CheckedChanged);
            // 
            // chkAutoConnectUSB
            // 
            this.chkAutoConnectUSB.Checked = true;
            this.chkAutoConnectUSB.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkAutoConnectUSB.Location = new System.Drawing.Point(9, 115);
            this.chkAutoConnectUSB.Name = "chkAutoConnectUSB";
            this.chkAutoConnectUSB.Size = new System.Drawing.Size(182, 16);
            this.chkAutoConnectUSB.TabIndex = 3;
            this.chkAutoConnectUSB.Text = "Auto USB connection";
            // 
            // txtPWD
            // 
            this.txtPWD.Location = new System.Drawing.Point(9, 34);
            this.txtPWD.MaxLength = 20;
            this.txtPWD.Name = "txtPWD";
            this.txtPWD.PasswordChar = '*';
            this.txtPWD.Size = new System.Drawing.Size(201, 23);
            this.txtPWD.TabIndex = 1;
            // 
            // CB_ShowPWD
            // 
            this.CB_ShowPWD.Location = new System.Drawing.Point(9, 63);
            this.CB_ShowPWD.Name = "CB_ShowPWD";
            this.CB_ShowPWD.Size = new System.Drawing.Size(148, 20);
            this.CB_ShowPWD.TabIndex = 2;
            this.CB_ShowPWD.Text = "Show password";
            this.CB_ShowPWD.CheckedChanged += new System.EventHandler(this.CB_ShowPWD_CheckStateChanged);
            // 
            // Lab_Password
            // 
            this.Lab_Password.Location = new System.Drawing.Point(9, 11);
            this.Lab_Password.Name = "Lab_Password";
            this.Lab_Password.Size = new System.Drawing.Size(74, 20);
            this.Lab_Password.Text = "Password:";
            // 
            // TP_General
            // 
            this.TP_General.Controls.Add(this.BTN_Reset);
            this.TP_General.Controls.Add(this.TB_Programs);
            this.TP_General.Controls.Add(this.Lab_Programs);
            this.TP_General.Controls.Add(this.chkStartAppLockOnStartup);
            this.TP_General.Controls.Add(this.chkEnableTaskbar);
            this.TP_General.Controls.Add(this.chkShowTaskbar);
            this.TP_General.Location = new System.Drawing.Point(4, 23);
            this.TP_General.Name = "TP_General";
            this.TP_General.Size = new System.Drawing.Size(223, 223);
            this.TP_General.Text = "General";
            // 
            // BTN_Reset
            // 
            this.BTN_Reset.Location = new System.Drawing.Point(137, 136);
            this.BTN_Reset.Name = "BTN_Reset";
            this.BTN_Reset.Size = new System.Drawing.Size(72, 20);
            this.BTN_Reset.TabIndex = 6;
            this.BTN_Reset.Text = "Reset";
            this.BTN_Reset.Click += new System.EventHandler(this.BTN_Reset_Click);
            // 
            // TB_Programs
            // 
            this.TB_Programs.Location = new System.Drawing.Point(8, 107);
            this.TB_Programs.MaxLength = 50;
            this.TB_Programs.Name = "TB_Programs";
            this.TB_Programs.Size = new System.Drawing.Size(201, 23);
            this.TB_Programs.TabIndex = 5;
            // 
            // Lab_Programs
            // 
            this.Lab_Programs.Location = new System.Drawing.Point(8, 84);
            this.Lab_Programs.Name = "Lab_Programs";
            this.Lab_Programs.Size = new System.Drawing.Size(97, 20);
            this.Lab_Programs.Text = "Programs path:";
            // 
            // chkStartAppLockOnStartup
            // 
            this.chkStartAppLockOnStartup.Location = new System.Drawing.Point(8, 60);
            this.chkStartAppLockOnStartup.Name = "chkStartAppLockOnStartup";
            this.chkStartAppLockOnStartup.Size = new System.Drawing.Size(185, 16);
            this.chkStartAppLockOnStartup.TabIndex = 4;
            this.chkStartAppLockOnStartup.Text = "Start AppLock on startup";
            // 
            // chkEnableTaskbar
            // 
            this.chkEnableTaskbar.Location = new System.Drawing.Point(8, 38);
            this.chkEnableTaskbar.Name = "chkEnableTaskbar";
            this.chkEnableTaskbar.Size = new System.Drawing.Size(201, 16);
            this.chkEnableTaskbar.TabIndex = 2;
            this.chkEnableTaskbar.Text = "Enable taskbar";
            // 
            // chkShowTaskbar
            // 
            this.chkShowTaskbar.Location = new System.Drawing.Point(8, 16);
            this.chkShowTaskbar.Name = "chkShowTaskbar";
            this.chkShowTaskbar.Size = new System.Drawing.Size(201, 16);
            this.chkShowTaskbar.TabIndex = 1;
            this.chkShowTaskbar.Text = "Show taskbar";
            // 
            // TP_Display
            // 
            this.TP_Display.Controls.Add(this.chkSortViewItems);
            this.TP_Display.Controls.Add(this.CB_Language);
            this.TP_Display.Controls.Add(this.Lab_Language);
            this.TP_Display.Controls.Add(this.NumLogoHeight);
            this.TP_Display.Controls.Add(this.Lab_MS_PanelHeight);
            this.TP_Display.Controls.Add(this.TB_LogoImgFile);
            this.TP_Display.Controls.Add(this.TB_BgImgFile);
            this.TP_Display.Controls.Add(this.chkUserLogo);
            this.TP_Display.Controls.Add(this.BTN_LogoImg);
            this.TP_Display.Controls.Add(this.chkUseBackgroundImage);
            this.TP_Display.Controls.Add(this.BTN_BgImgFile);
            this.TP_Display.Location = new System.Drawing.Point(4, 23);
            this.TP_Display.Name = "TP_Display";
            this.TP_Display.Size = new System.Drawing.Size(223, 223);
            this.TP_Display.Text = "Display";
            // 
            // chkSortViewItems
            // 
            this.chkSortViewItems.Location = new System.Drawing.Point(8, 199);
            this.chkSortViewItems.Name = "chkSortViewItems";
            this.chkSortViewItems.Size = new System.Drawing.Size(207, 20);
            this.chkSortViewItems.TabIndex = 9;
            this.chkSortViewItems.Text = "Sort items";
            // 
            // CB_Language
            // 
            this.CB_Language.Location = new System.Drawing.Point(8, 23);
            this.CB_Language.Name = "CB_Language";
            this.CB_Language.Size = new System.Drawing.Size(207, 23);
            this.CB_Language.TabIndex = 0;
            this.CB_Language.SelectedIndexChanged += new System.EventHandler(this.CB_Language_SelectedIndexChanged);
            // 
            // Lab_Language
            // 
            this.Lab_Language.Location = new System.Drawing.Point(8, 2);
            this.Lab_Language.Name = "Lab_Language";
            this.Lab_Language.Size = new System.Drawing.Size(91, 20);
            this.Lab_Language.Text = "Language:";
            // 
            // NumLogoHeight
            // 
            this.NumLogoHeight.Location = new System.Drawing.Point(8, 168);
            this.NumLogoHeight.Maximum = new decimal(new int[] { 270, 0, 0, 0 });
            this.NumLogoHeight.Minimum = new decimal(new int[] { 5, 0, 0, 0 });
            this.NumLogoHeight.Name = "NumLogoHeight";
            this.NumLogoHeight.Size = new System.Drawing.Size(60, 24);
            this.NumLogoHeight.TabIndex = 7;
            this.NumLogoHeight.Value = new decimal(new int[] { 20, 0, 0, 0 });
            // 
            // Lab_MS_PanelHeight
            // 
            this.Lab_MS_PanelHeight.Location = new System.Drawing.Point(8, 146);
            this.Lab_MS_PanelHeight.Name = "Lab_MS_PanelHeight";
            this.Lab_MS_PanelHeight.Size = new System.Drawing.Size(105, 20);
            this.Lab_MS_PanelHeight.Text = "Image height:";
            // 
            // TB_LogoImgFile
            // 
            this.TB_LogoImgFile.Location = new System.Drawing.Point(8, 121);
            this.TB_LogoImgFile.MaxLength = 200;
            this.TB_LogoImgFile.Name = "TB_LogoImgFile";
            this.TB_LogoImgFile.ReadOnly = true;
            this.TB_LogoImgFile.Size = new System.Drawing.Size(180, 23);
            this.TB_LogoImgFile.TabIndex = 5;
            this.TB_LogoImgFile.TabStop = false;
            // 
            // TB_BgImgFile
            // 
            this.TB_BgImgFile.Location = new System.Drawing.Point(8, 72);
            this.TB_BgImgFile.MaxLength = 200;
            this.TB_BgImgFile.Name = "TB_BgImgFile";
            this.TB_BgImgFile.ReadOnly = true;
            this.TB_BgImgFile.Size = new System.Drawing.Size(180, 23);
            this.TB_BgImgFile.TabIndex = 2;
            this.TB_BgImgFile.TabStop = false;
            // 
            // chkUserLogo
            // 
            this.chkUserLogo.Location = new System.Drawing.Point(8, 100);
            this.chkUserLogo.Name = "chkUserLogo";
            this.chkUserLogo.Size = new System.Drawing.Size(185, 16);
            this.chkUserLogo.TabIndex = 4;
            this.chkUserLogo.Text = "Logo image";
            this.chkUserLogo.CheckedChanged += new System.EventHandler(this.chkUserLogo_CheckStateChanged);
            // 
            // BTN_LogoImg
            // 
            this.BTN_LogoImg.Location = new System.Drawing.Point(190, 121);
            this.BTN_LogoImg.Name = "BTN_LogoImg";
            this.BTN_LogoImg.Size = new System.Drawing.Size(25, 21);
            this.BTN_LogoImg.TabIndex = 6;
            this.BTN_LogoImg.Text = "...";
            this.BTN_LogoImg.Click += new System.EventHandler(this.BTN_LogoImg_Click);
            // 
            // chkUseBackgroundImage
            // 
            this.chkUseBackgroundImage.Location = new System.Drawing.Point(8, 51);
            this.chkUseBackgroundImage.Name = "chkUseBackgroundImage";
            this.chkUseBackgroundImage.Size = new System.Drawing.Size(185, 16);
            this.chkUseBackgroundImage.TabIndex = 1;
            this.chkUseBackgroundImage.Text = "Background image";
            this.chkUseBackgroundImage.CheckedChanged += new System.EventHandler(this.chkUseBackgroundImage_CheckStateChanged);
            // 
            // BTN_BgImgFile
            // 
            this.BTN_BgImgFile.Location = new System.Drawing.Point(190, 72);
            this.BTN_BgImgFile.Name = "BTN_BgImgFile";
            this.BTN_BgImgFile.Size = new System.Drawing.Size(25, 21);
            this.BTN_BgImgFile.TabIndex = 3;
            this.BTN_BgImgFile.Text = "...";
            this.BTN_BgImgFile.Click += new System.EventHandler(this.BTN_BIaFile_Click);
            // 
            // TabControl1
            // 
            this.TabControl1.Controls.Add(this.TP_General);
            this.TabControl1.Controls.Add(this.TP_Display);
            this.TabControl1.Controls.Add(this.TP_Security);
            this.TabControl1.Controls.Add(this.TP_Indicator);
            this.TabControl1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.TabControl1.Location = new System.Drawing.Point(3, 30);
            this.TabControl1.Name = "TabControl1";
            this.TabControl1.SelectedIndex = 0;
            this.TabControl1.Size = new System.Drawing.Size(231, 250);
            this.TabControl1.TabIndex = 0;
            // 
            // TP_Indicator
            // 
            this.TP_Indicator.Controls.Add(this.cbLowWiFiSignalAlertAtPercent);
            this.TP_Indicator.Controls.Add(this.chkLowWiFiSignalAlert);
            this.TP_Indicator.Controls.Add(this.CB_MS_WiFiModifyInterfaceInterval);
            this.TP_Indicator.Controls.Add(this.chkWiFiUpdateInterval);
            this.TP_Indicator.Controls.Add(this.chkWiFi);
            this.TP_Indicator.Controls.Add(this.CB_BatteryAlert);
            this.TP_Indicator.Controls.Add(this.chkLowBatteryAlert);
            this.TP_Indicator.Controls.Add(this.CB_MS_ModifyInterfaceInterval);
            this.TP_Indicator.Controls.Add(this.chkBatteryUpdateInterval);
            this.TP_Indicator.Controls.Add(this.chkBatteryShow);
            this.TP_Indicator.Location = new System.Drawing.Point(4, 23);
            this.TP_Indicator.Name = "TP_Indicator";
            this.TP_Indicator.Size = new System.Drawing.Size(223, 223);
            this.TP_Indicator.Text = "Indicator";
            // 
            // cbLowWiFiSignalAlertAtPercent
            // 
            this.cbLowWiFiSignalAlertAtPercent.Location = new System.Drawing.Point(164, 156);
            this.cbLowWiFiSignalAlertAtPercent.Name = "cbLowWiFiSignalAlertAtPercent";
            this.cbLowWiFiSignalAlertAtPercent.Size = new System.Drawing.Size(47, 23);
            this.cbLowWiFiSignalAlertAtPercent.TabIndex = 9;
            // 
            // chkLowWiFiSignalAlert
            // 
            this.chkLowWiFiSignalAlert.Location = new System.Drawing.Point(4, 156);
            this.chkLowWiFiSignalAlert.Name = "chkLowWiFiSignalAlert";
            this.chkLowWiFiSignalAlert.Size = new System.Drawing.Size(154, 20);
            this.chkLowWiFiSignalAlert.TabIndex = 8;
            this.chkLowWiFiSignalAlert.Text = "Alert level:";
            this.chkLowWiFiSignalAlert.CheckedChanged += new System.EventHandler(this.chkLowWiFiSignalAlert_CheckedChanged);
            // 
            // CB_MS_WiFiModifyInterfaceInterval
            // 
            this.CB_MS_WiFiModifyInterfaceInterval.Location = new System.Drawing.Point(164, 129);
            this.CB_MS_WiFiModifyInterfaceInterval.Name = "CB_MS_WiFiModifyInterfaceInterval";
            this.CB_MS_WiFiModifyInterfaceInterval.Size = new System.Drawing.Size(47, 23);
            this.CB_MS_WiFiModifyInterfaceInterval.TabIndex = 7;
            // 
            // chkWiFiUpdateInterval
            // 
            this.chkWiFiUpdateInterval.Location = new System.Drawing.Point(4, 129);
            this.chkWiFiUpdateInterval.Name = "chkWiFiUpdateInterval";
            this.chkWiFiUpdateInterval.Size = new System.Drawing.Size(163, 20);
            this.chkWiFiUpdateInterval.TabIndex = 6;
            this.chkWiFiUpdateInterval.Text = "Update interval:";
            this.chkWiFiUpdateInterval.CheckedChanged += new System.EventHandler(this.chkWiFiUpdateInterval_CheckedChanged);
            // 
            // chkWiFi
            // 
            this.chkWiFi.Location = new System.Drawing.Point(4, 103);
            this.chkWiFi.Name = "chkWiFi";
            this.chkWiFi.Size = new System.Drawing.Size(207, 20);
            this.chkWiFi.TabIndex = 5;
            this.chkWiFi.Text = "Show WiFi indicator";
            this.chkWiFi.CheckedChanged += new System.EventHandler(this.chkWiFi_CheckedChanged);
            // 
            // CB_BatteryAlert
            // 
            this.CB_BatteryAlert.Location = new System.Drawing.Point(164, 60);
            this.CB_BatteryAlert.Name = "CB_BatteryAlert";
            this.CB_BatteryAlert.Size = new System.Drawing.Size(47, 23);
            this.CB_BatteryAlert.TabIndex = 4;
            // 
            // chkLowBatteryAlert
            // 
            this.chkLowBatteryAlert.Location = new System.Drawing.Point(4, 60);
            this.chkLowBatteryAlert.Name = "chkLowBatteryAlert";
            this.chkLowBatteryAlert.Size = new System.Drawing.Size(154, 20);
            this.chkLowBatteryAlert.TabIndex = 3;
            this.chkLowBatteryAlert.Text = "Alert level:";
            this.chkLowBatteryAlert.CheckedChanged += new System.EventHandler(this.chkLowBatteryAlert_CheckStateChanged);
            // 
            // CB_MS_ModifyInterfaceInterval
            // 
            this.CB_MS_ModifyInterfaceInterval.Location = new System.Drawing.Point(164, 33);
            this.CB_MS_ModifyInterfaceInterval.Name = "CB_MS_ModifyInterfaceInterval";
            this.CB_MS_ModifyInterfaceInterval.Size = new System.Drawing.Size(47, 23);
            this.CB_MS_ModifyInterfaceInterval.TabIndex = 2;
            // 
            // chkBatteryUpdateInterval
            // 
            this.chkBatteryUpdateInterval.Location = new System.Drawing.Point(4, 33);
            this.chkBatteryUpdateInterval.Name = "chkBatteryUpdateInterval";
            this.chkBatteryUpdateInterval.Size = new System.Drawing.Size(163, 20);
            this.chkBatteryUpdateInterval.TabIndex = 1;
            this.chkBatteryUpdateInterval.Text = "Update interval:";
            this.chkBatteryUpdateInterval.CheckedChanged += new System.EventHandler(this.chkBatteryUpdateInterval_CheckStateChanged);
            // 
            // chkBatteryShow
            // 
            this.chkBatteryShow.Location = new System.Drawing.Point(4, 7);
            this.chkBatteryShow.Name = "chkBatteryShow";
            this.chkBatteryShow.Size = new System.Drawing.Size(216, 20);
            this.chkBatteryShow.TabIndex = 0;
            this.chkBatteryShow.Text = "Show battery indicator";
            this.chkBatteryShow.CheckedChanged += new System.EventHandler(this.chkBatteryShow_CheckStateChanged);
            // 
            // IL_TabImage
            // 
            this.IL_TabImage.ImageSize = new System.Drawing.Size(32, 32);
            this.IL_TabImage.Images.Clear();
            this.IL_TabImage.Images.Add(((System.Drawing.Icon)(resources.GetObject("resource3"))));
            this.IL_TabImage.Images.Add(((System.Drawing.Icon)(resources.GetObject("resource4"))));
            this.IL_TabImage.Images.Add(((System.Drawing.Icon)(resources.GetObject("resource5"))));
            // 
            // OptionsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(234, 286);
            this.ControlBox = false;
            this.Controls.Add(this.TB_Menu);
            this.Controls.Add(this.TabControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OptionsForm";
            this.Text = "Options";
            this.Load += new System.EventHandler(this.OptionForm_Load);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.OptionForm_Closing);
            this.Resize += new System.EventHandler(this.OptionForm_Resize);
            this.TP_Security.ResumeLayout(false);
            this.TP_General.ResumeLayout(false);
            this.TP_Display.ResumeLayout(false);
            this.TabControl1.ResumeLayout(false);
            this.TP_Indicator.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        #region Events

        /// <summary>
        /// Intentionally empty; all setup happens in the constructor.
        /// </summary>
        private void OptionForm_Load(object sender, System.EventArgs e)
        {

        }

        /// <summary>
        /// if App's Resize action happens : Resize submenu form.
        /// </summary>
        private void OptionForm_Resize(object sender, System.EventArgs e)
        {
            // Lays the tab control out again for the current taskbar setting whenever the form is
            // resized.
            MobileUIHelper.SetTabControlForMobile(this.TabControl1, Program._OptionAction.ShowTaskbar);
        }

        /// <summary>
        /// 背景圖片選擇事件
        /// </summary>
        private void BTN_BIaFile_Click(object sender, System.EventArgs e)
        {
            // Lets the user pick a background image. Only bmp, jpg and png files are offered.
            FileDialog fd = new OpenFileDialog();

            fd.InitialDirectory = @"My Documents";
            fd.Filter = @"image files (*.bmp;*.jpg;*.png)|*.bmp;*.jpg;*.png";

            // Clears the main form's power-timer flag while the file dialog is open. The flag is
            // set again after the dialog returns, whichever button closed it.
            Program._MainForm.m_bEnableTimerPowerEventTick = false;
            if (fd.ShowDialog() == DialogResult.OK)
            {
                string fileName = fd.FileName;

                // The path box changes only when the user confirms a file; cancelling the picker
                // keeps the previous path.
                TB_BgImgFile.Text = fileName;
            }
            Program._MainForm.m_bEnableTimerPowerEventTick = true;
        }


        /// <summary>
        /// logo 圖片選擇事件
        /// </summary>
        private void BTN_LogoImg_Click(object sender, System.EventArgs e)
        {
            // Same flow as the background browse handler, but it fills the logo path box.
            FileDialog fd = new OpenFileDialog();

            fd.InitialDirectory = @"My Documents";
            fd.Filter = @"image files (*.bmp;*.jpg;*.png)|*.bmp;*.jpg;*.png";

            Program._MainForm.m_bEnableTimerPowerEventTick = false;
            if (fd.ShowDialog() == DialogResult.OK)
            {
                string fileName = fd.FileName;

                TB_LogoImgFile.Text = fileName;
            }
            Program._MainForm.m_bEnableTimerPowerEventTick = true;
        }

        /// <summary>
        /// 當使用背景圖片的Checkbox值有所更動時，即改變底下tb與btn的狀態而改變。
        /// </summary>
        private void chkUseBackgroundImage_CheckStateChanged(object sender, System.EventArgs e)
        {
            // The path box and browse button are enabled exactly when the checkbox is checked.
            bool bCheckState = chkUseBackgroundImage.Checked;
            TB_BgImgFile.Enabled = bCheckState;
            BTN_BgImgFile.Enabled = bCheckState;
        }

        /// <summary>
        /// 當使用Logo圖片的Checkbox值有所更動時，即改變底下tb與btn的狀態而改變。
        /// </summary>
        private void chkUserLogo_CheckStateChanged(object sender, System.EventArgs e)
        {
            // Same rule as the background image, with the logo height field added to the controls
            // it gates.
            bool bCheckState = chkUserLogo.Checked;
            TB_LogoImgFile.Enabled = bCheckState;
            BTN_LogoImg.Enabled = bCheckState;
            NumLogoHeight.Enabled = bCheckState;
        }


        /// <summary>
        /// Applies the chosen language at once and refreshes the captions of this form and the main
        /// form. Pressing Cancel afterwards does not undo it, but LangFile is written only on OK.
        /// </summary>
        private void CB_Language_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox cb = (ComboBox)sender;
            string strSelItem = cb.Text;
            // Ignores a change that leaves the combo box text empty.
            if (strSelItem.Length > 0)
            {
                Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                Cursor.Show();
                // The item's Value holds the full path of the language XML file, set in
                // initConfig.
                Program._LanguageAaction.ChangeLanguage(((cb.Items[cb.SelectedIndex]) as ComboBoxItem).Value.ToString());
                init_language();
                Program._MainForm.init_language();

                Cursor.Current = System.Windows.Forms.Cursors.Default;
                Cursor.Hide();
            }
        }

        /// <summary>
        /// 當按下密碼顯示的Checkbox值有所更動時，即切換密碼是否以明碼顯示
        /// </summary>        
        private void CB_ShowPWD_CheckStateChanged(object sender, EventArgs e)
        {
            // Flips the mask based on the current PasswordChar, not on the checkbox. The designer
            // starts with '*' and an unchecked box, so when a stored checked state is loaded, the
            // single CheckedChanged it raises unmasks the password and the two stay in step.
            if (txtPWD.PasswordChar == '*')
                txtPWD.PasswordChar = '\0';
            else
                txtPWD.PasswordChar = '*';
        }

        /// <summary>
        /// 當按下reset按鈕時，就會重新設定回原本的開機啟動預設路徑上。
        /// </summary>
        private void BTN_Reset_Click(object sender, EventArgs e)
        {
            // Only refills the text box from the registry value; nothing is stored until OK is
            // pressed.
            TB_Programs.Text = DefineKey.getDirectoryFromRegistry(DefineKey.REG_PROGRAMS_DIRECTORY_KEY);
        }

        /// <summary>
        /// Toolbar responder.
        /// </summary>
        private void TB_Menu_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
        {
            // Guards against a missing event argument.
            if (e == null) return;

            // Chooses the action by the clicked button's position in TB_Menu, not by the button
            // object.
            switch (TB_Menu.Buttons.IndexOf(e.Button))
            {
                case 0:     // to check data and save.
                    // Each group writes its settings into Program._OptionAction before calling the
                    // matching do_ method, so that method applies the new values.
                    Program._OptionAction.ProgramsDirectory = TB_Programs.Text;
                    Program._OptionAction.LoginPWD = txtPWD.Text;
                    Program._OptionAction.ShowPWD = CB_ShowPWD.CheckState;
                    Program._OptionAction.LoginOnExit = chkLogoutIfClosedOnDesktop.Checked;
                    Program._OptionAction.EnableAutoUSBConnection = chkAutoConnectUSB.CheckState;


                    // Handle Background Image - start
                    Program._OptionAction.EnableBackgroundImage = chkUseBackgroundImage.Checked;
                    Program._OptionAction.BackgroundImagePath = TB_BgImgFile.Text;
                    // A blank or whitespace-only path turns the background off even when its
                    // checkbox is checked.
                    if (Program._OptionAction.BackgroundImagePath.Trim().Length == 0)
                        Program._OptionAction.EnableBackgroundImage = false;
                    Program._OptionAction.do_BackgroundImage(Program._MainForm);
                    // Handle Background Image - end

                    // Handle logo - start
                    Program._OptionAction.EnableLogoImage = chkUserLogo.Checked;
                    Program._OptionAction.LogoImagePath = TB_LogoImgFile.Text;
                    // NumericUpDown holds a decimal; the setting is stored as an int.
                    Program._OptionAction.LogoImageHeight = Convert.ToInt32(NumLogoHeight.Value);
                    if (Program._OptionAction.LogoImagePath.Trim().Length == 0)
                        Program._OptionAction.EnableLogoImage = false;
                    Program._OptionAction.do_LogoImage(Program._MainForm);                    
                    // Handle logo - end

                    // Handle General   
                    Program._OptionAction.ShowTaskbar = chkShowTaskbar.CheckState;
                    Program._OptionAction.EnableTaskbar = chkEnableTaskbar.CheckState;
                    Program._OptionAction.StartAppLockOnStartup = chkStartAppLockOnStartup.CheckState;
                    Program._OptionAction.EnableVerticalPanel = chkEnableVerticalPanel.Checked;
                    Program._OptionAction.SortViewItems = chkSortViewItems.Checked;
                    // Runs after EnableVerticalPanel and SortViewItems are set, so it sees both
                    // new values.
                    Program._OptionAction.do_EnableVerticalPanel(Program._MainForm);

                    // Indicator
                    Program._OptionAction.ShowBatteryIndicator = chkBatteryShow.Checked;
                    Program._OptionAction.EnableBatteryStatusUpdateInterval = chkBatteryUpdateInterval.Checked;
                    // Maps the selected position back through the interval array; for example,
                    // index 2 stores 5.
                    Program._OptionAction.BatteryStatusUpdateInterval = _cModifyInterfaceInterval[CB_MS_ModifyInterfaceInterval.SelectedIndex];
                    Program._OptionAction.EnableLowBatteryAlert = chkLowBatteryAlert.Checked;
                    // Inverts the index mapping used when loading; for example, index 4 stores 50.
                    Program._OptionAction.LowBatteryAlertAtPercent = (CB_BatteryAlert.SelectedIndex * 10) + 10;

                    Program._OptionAction.ShowWiFiIndicator = chkWiFi.Checked;
                    Program._OptionAction.EnableWiFiStatusUpdateInterval = chkWiFiUpdateInterval.Checked;
                    Program._OptionAction.WiFiStatusUpdateInterval = _cModifyInterfaceInterval[CB_MS_WiFiModifyInterfaceInterval.SelectedIndex];
                    Program._OptionAction.EnableLowWiFiSignalAlert = chkLowWiFiSignalAlert.Checked;
                    Program._OptionAction.LowWiFiSignalAlertAtPercent = (cbLowWiFiSignalAlertAtPercent.SelectedIndex * 10) + 10;

                    // Control Panel
                    Program._OptionAction.EnableControlPanel = chkEnableControlPanel.Checked;

                    // Language
                    Program._OptionAction.LangFile = Path.GetFileName(((CB_Language.Items[CB_Language.SelectedIndex]) as ComboBoxItem).Value.ToString());

                    // Persists all settings in one call, after every field has been assigned.
                    Program._OptionAction.Save();

                    // Recorded before Close so that the ShowDialog override returns OK.
                    m_oSaveDialogResult = DialogResult.OK;
                    this.Close();
                    break;
                // Discards the edits in the controls; only a language change already applied by
                // the combo box remains in effect.
                case 1:     // quit page (cancel)
                    this.Close();
                    break;
                // Reached only on CE, where m_oInputPanel exists; elsewhere the button is hidden.
                case 3:     // MS_INPUTPANEL
                    m_oInputPanel.Enabled = !m_oInputPanel.Enabled;
                    break;
            }
        }

        private void OptionForm_Closing(object sender, CancelEventArgs e)
        {
            // Gives focus back to the main form on every close path, OK or Cancel.
            Program._MainForm.Activate();
        }

        /// <summary>
        /// Top of the battery chain. The interval checkbox is usable only while the indicator is
        /// shown, and the interval combo box and alert checkbox only while both are checked.
        /// Unchecking the indicator disables all four dependent controls.
        /// </summary>
        private void chkBatteryShow_CheckStateChanged(object sender, EventArgs e)
        {
            if (chkBatteryShow.Checked)
            {
                chkBatteryUpdateInterval.Enabled = true;
                if (chkBatteryUpdateInterval.Checked)
                {
                    CB_MS_ModifyInterfaceInterval.Enabled = true;
                    chkLowBatteryAlert.Enabled = true;
                    if (chkLowBatteryAlert.Checked)
                        CB_BatteryAlert.Enabled = true;
                    else
                        CB_BatteryAlert.Enabled = false;
                }
                else
                    CB_MS_ModifyInterfaceInterval.Enabled = false;
            }
            else
            {
                chkBatteryUpdateInterval.Enabled = false;
                CB_MS_ModifyInterfaceInterval.Enabled = false;
                chkLowBatteryAlert.Enabled = false;
                CB_BatteryAlert.Enabled = false;
            }
        }

        /// <summary>
        /// Enables the interval combo box and the alert checkbox only when both this checkbox and
        /// the indicator checkbox are checked. The alert combo box is also enabled if the alert
        /// checkbox is checked.
        /// </summary>
        private void chkBatteryUpdateInterval_CheckStateChanged(object sender, EventArgs e)
        {
            if (chkBatteryUpdateInterval.Checked && chkBatteryShow.Checked)
            {
                CB_MS_ModifyInterfaceInterval.Enabled = true;
                chkLowBatteryAlert.Enabled = true;
                if (chkLowBatteryAlert.Checked)
                    CB_BatteryAlert.Enabled = true;
            }
            else
            {
                CB_MS_ModifyInterfaceInterval.Enabled = false;
                chkLowBatteryAlert.Enabled = false;
                CB_BatteryAlert.Enabled = false;
            }
        }

        /// <summary>
        /// The alert level is editable only when all three battery checkboxes are checked.
        /// </summary>
        private void chkLowBatteryAlert_CheckStateChanged(object sender, EventArgs e)
        {
            CB_BatteryAlert.Enabled = (chkLowBatteryAlert.Checked && chkBatteryUpdateInterval.Checked && chkBatteryShow.Checked);
        }

        /// <summary>
        /// The WiFi chain follows the same three-level rule as the battery chain, applied to the
        /// WiFi controls.
        /// </summary>
        private void chkWiFi_CheckedChanged(object sender, EventArgs e)
        {
            if (chkWiFi.Checked)
            {
                chkWiFiUpdateInterval.Enabled = true;
                if (chkWiFiUpdateInterval.Checked)
                {
                    CB_MS_WiFiModifyInterfaceInterval.Enabled = true;
                    chkLowWiFiSignalAlert.Enabled = true;
                    if (chkLowWiFiSignalAlert.Checked)
                        cbLowWiFiSignalAlertAtPercent.Enabled = true;
                    else
                        cbLowWiFiSignalAlertAtPercent.Enabled = false;
                }
                else
                    CB_MS_WiFiModifyInterfaceInterval.Enabled = false;
            }
            else
            {
                chkWiFiUpdateInterval.Enabled = false;
                CB_MS_WiFiModifyInterfaceInterval.Enabled = false;
                chkLowWiFiSignalAlert.Enabled = false;
                cbLowWiFiSignalAlertAtPercent.Enabled = false;
            }
        }

        /// <summary>
        /// Enables the WiFi interval combo box and alert checkbox only when this checkbox and
        /// chkWiFi are both checked.
        /// </summary>
        private void chkWiFiUpdateInterval_CheckedChanged(object sender, EventArgs e)
        {
            if (chkWiFiUpdateInterval.Checked && chkWiFi.Checked)
            {
                CB_MS_WiFiModifyInterfaceInterval.Enabled = true;
                chkLowWiFiSignalAlert.Enabled = true;
                if (chkLowWiFiSignalAlert.Checked)
                    cbLowWiFiSignalAlertAtPercent.Enabled = true;
            }
            else
            {
                CB_MS_WiFiModifyInterfaceInterval.Enabled = false;
                chkLowWiFiSignalAlert.Enabled = false;
                cbLowWiFiSignalAlertAtPercent.Enabled = false;
            }
        }

        /// <summary>
        /// The WiFi alert percent is editable only when all three WiFi checkboxes are checked.
        /// </summary>
        private void chkLowWiFiSignalAlert_CheckedChanged(object sender, EventArgs e)
        {
            cbLowWiFiSignalAlertAtPercent.Enabled = (chkLowWiFiSignalAlert.Checked && chkWiFiUpdateInterval.Checked && chkWiFi.Checked);
        }

        private void chkEnableControlPanel_CheckedChanged(object sender, EventArgs e)
        {
            // The chained assignment enables or disables the vertical-panel checkbox and its label
            // together, following the control-panel checkbox.
            chkEnableVerticalPanel.Enabled = Lab_EnableVerticalPanel.Enabled = chkEnableControlPanel.Checked;
        }
        #endregion

        #endregion 
    }


}
