/*
 * Runs the main launcher window. Three list views (programs, control panel, auto-start) show
 * ApplicationActionItem entries kept by Program._ApplicationAction, and activating an entry
 * executes it. After a login, the edit menu and toolbar buttons let the user add, update, delete
 * or rebuild entries, and each change is saved through the same store. Most view changes go
 * through InitActiveView, which records the shown list in m_tabBarID, while m_beforeLoginTabBarID
 * holds the view that dialogs, login and logout restore. The constructor builds controls and icon
 * lists; Load fills the lists, settles activation or trial, and starts the one-shot auto-start and
 * logout timers plus the repeating power-event timer. Battery, WiFi and trial timers are created
 * on demand, and the static m_nShowDialogCount counts open modal dialogs so resizing and
 * activation prompts hold off while one is up.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Threading;
using Manager.Actions;
using Manager.Actions.Utils;
using Manager.Utils;
using Helper;
using Helper.TalvaVel;
using Helper.Platform;
using Helper.GUI;
using Helper.WM;
using Helper.WinCE;
using AppLock.Helper.Talvavel.System2;
using AppLock.Manager.Setting;
using Microsoft.WindowsCE.Forms;

namespace Manager.Forms
{
	public class MainForm : System.Windows.Forms.Form
	{
		const string m_ALLPROGRAMITEMSTRING = "...";
		/// <summary>
		/// Windows message number of WM_NOTIFY; the constructor passes it to
		/// WndProcHooker.HookWndProc together with WndProcMessageEvent on the CE 7.0 platform.
		/// </summary>
		private const uint WM_NOTIFY = 0x004E;

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.OpenFileDialog openFileDialog1;
		private Microsoft.WindowsCE.Forms.InputPanel inputPanel1;
		private System.Windows.Forms.Timer mTimerAutoStart;
		private System.Windows.Forms.MenuItem mm_login;
		private System.Windows.Forms.MenuItem menuItem1;
		private System.Windows.Forms.MenuItem m_menuItemContextMenu2_Edit;
		private System.Windows.Forms.MenuItem m_menuItemContextMenu2_Update;
		private System.Windows.Forms.MenuItem m_menuItemContextMenu2_Add;
		private System.Windows.Forms.MenuItem m_menuItemContextMenu2_Delete;
		private System.Windows.Forms.MenuItem menuItem3;
		private System.Windows.Forms.MenuItem m_menuItemContextMenu2_Refresh;
		private System.Windows.Forms.MenuItem mm_Options;
		private System.Windows.Forms.MenuItem mm_About;
		private System.Windows.Forms.MenuItem menuItem6;
		private System.Windows.Forms.MenuItem mm_exit;
		private System.Windows.Forms.ImageList imageList1;
		private System.Windows.Forms.MenuItem m_menuItemContextMenu2_View_Programs;
		private System.Windows.Forms.MenuItem m_menuItemContextMenu2_View_ControlPanel;
		private System.Windows.Forms.MenuItem m_menuItemContextMenu2_View_AutoStart;
		private System.Windows.Forms.MenuItem menuItem4;
		private System.Windows.Forms.ToolBar toolBarMain;
		private System.Windows.Forms.ToolBarButton mt_Action;
		private System.Windows.Forms.ToolBarButton mt_Add;
		private System.Windows.Forms.ToolBarButton mt_Delete;
		private System.Windows.Forms.ToolBarButton mt_Edit;
		private System.Windows.Forms.ToolBarButton mt_Refresh;
		private System.Windows.Forms.Panel panelStatusbar;
		private System.Windows.Forms.MenuItem mm_OnlineDemo;
		private System.Windows.Forms.MenuItem m_menuItemContextMenu2_KeyLock;
		private System.Windows.Forms.MenuItem m_menuItemContextMenu2_ImportXML;
		private System.Windows.Forms.MenuItem m_menuItemContextMenu2_ExportXML;
		private System.Windows.Forms.MenuItem menuItem7;
		public System.Windows.Forms.Panel m_panelViewMain;
		public System.Windows.Forms.ListView m_listViewPrograms;
		private System.Windows.Forms.ColumnHeader columnHeader0;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.ColumnHeader columnHeader2;
		private System.Windows.Forms.ColumnHeader columnHeader17;
		private System.Windows.Forms.ColumnHeader columnHeader18;
		private System.Windows.Forms.ColumnHeader columnHeader19;
		private System.Windows.Forms.ColumnHeader columnHeader20;
		private System.Windows.Forms.ColumnHeader columnHeader21;
		public System.Windows.Forms.ListView m_listViewControl;
		private System.Windows.Forms.ColumnHeader columnHeader38;
		private System.Windows.Forms.ColumnHeader columnHeader39;
		private System.Windows.Forms.ColumnHeader columnHeader42;
		private System.Windows.Forms.ColumnHeader columnHeader37;
		private System.Windows.Forms.ColumnHeader columnHeader51;
		private System.Windows.Forms.ColumnHeader columnHeader52;
		private System.Windows.Forms.ColumnHeader columnHeader53;
		private System.Windows.Forms.ColumnHeader columnHeader54;
		public System.Windows.Forms.ListView m_listViewAutoStart;
		private System.Windows.Forms.ColumnHeader columnHeader48;
		private System.Windows.Forms.ColumnHeader columnHeader49;
		private System.Windows.Forms.ColumnHeader columnHeader40;
		private System.Windows.Forms.ColumnHeader columnHeader50;
		private System.Windows.Forms.ColumnHeader columnHeader55;
		private System.Windows.Forms.ColumnHeader columnHeader56;
		private System.Windows.Forms.ColumnHeader columnHeader57;
		private System.Windows.Forms.ColumnHeader columnHeader58;
		public System.Windows.Forms.Panel m_panelLogo;
		public System.Windows.Forms.PictureBox m_pictureBoxLogoImage;
		private System.Windows.Forms.Timer mm_tLoadLogoImage;
		private System.Windows.Forms.Timer mTimerPowerEvent;
		private System.Windows.Forms.ImageList imageList2;
		public System.Windows.Forms.ImageList mImgsViewLarge;
		private System.Windows.Forms.MenuItem m_menuItemContextMenu2_DeleteAll;
		private System.Windows.Forms.MenuItem menuItem5;
		private System.Windows.Forms.Timer mTimerLogoutOnStart;
		private System.Windows.Forms.ToolBarButton mt_Password;
		private System.Windows.Forms.MenuItem m_menuItemContextMenu2_View;
		private System.Windows.Forms.MenuItem menuItem2;
		private System.Windows.Forms.ContextMenu contextMenu2;
		private System.Windows.Forms.ToolBarButton mt_TaskbarBattery;
		private System.Windows.Forms.ToolBarButton mt_TaskbarWiFi;
		private System.Windows.Forms.Timer mTimerTrial;
		private System.Windows.Forms.Timer mm_tCheckBatteryStatus;
		private System.Windows.Forms.Timer mm_tCheckWiFiStatus;
		/// <summary>
		/// Screen orientation read from SystemSettings when the form loads.
		/// </summary>
		private ScreenOrientation ScreenOrientationBeforeResume;
		/// <summary>
		/// View to return to after a dialog, login or logout. It is set by the three View menu
		/// handlers and narrowed by doLogout, and nearly every dialog method passes it to
		/// InitActiveView when the dialog closes.
		/// </summary>
		private DefineKey.enumTabBarID m_beforeLoginTabBarID;
		/// <summary>
		/// True from a successful doLogin until doLogout; MainForm_Login reads it to choose between
		/// logging in and out, and init_language reads it to pick the login item text.
		/// </summary>
		private bool m_afterLogined;
		/// <summary>
		/// List view currently in front or focused. InitActiveView and the GotFocus handlers write
		/// it, and getListViewForSelected reads it, so edit, delete and refresh act on whichever
		/// list was shown or touched last.
		/// </summary>
		private DefineKey.enumTabBarID m_tabBarID;
		/// <summary>
		/// Static count of modal dialogs this form has open; each dialog method raises it before
		/// ShowDialog and lowers it after. While it is above zero, MainForm_Resize skips relayout,
		/// and doViewActivation and check_activation_keys return without showing anything.
		/// </summary>
		public static int m_nShowDialogCount = 0;

		/// <summary>
		/// Windows CE coredll import returning the active window of the calling thread; the
		/// power-event tick compares it with this form's Handle.
		/// </summary>
		[DllImport("coredll.dll", EntryPoint = "GetActiveWindow")] private static extern IntPtr GetActiveWindow();

		/// <summary>
		/// Menu item created here rather than in InitializeComponent; DisableInputPanel disables
		/// it, and inputPanel1_EnabledChanged keeps its Enabled state equal to the input panel's.
		/// </summary>
		private System.Windows.Forms.MenuItem mm_InputPanel = new System.Windows.Forms.MenuItem();
		/// <summary>
		/// Gate for the three GotFocus handlers; it starts true and this class never assigns it, so
		/// tapping a list always updates the view check marks and m_tabBarID.
		/// </summary>
		private bool b_focusAndChangeCheckState = true;
		/// <summary>
		/// Lets mTimerPowerEvent_Tick do its work. LoginButtonEnabled sets it true for the
		/// logged-out state and false for the logged-in state, so the taskbar and window-state
		/// corrections run only while logged out.
		/// </summary>
		public bool m_bEnableTimerPowerEventTick = true;

		delegate void DelegateMethod();

		public MainForm()
        {
			//
			// Required for Windows Form Designer support
			//
            InitializeComponent();
            this.Text = "";

			// Disable SIP
			SIPHelper.EnableSIP( false );

			// initViews sets large-icon mode and applies the logo and background images before
			// init_language labels the menus; m_afterLogined is still false here, so the login
			// item gets the Login text.
			initViews();
			init_language();

            // Only Windows Mobile keeps the designer's contextMenu2 on the list views; on other
            // platforms the menu is reached through the toolbar action button, which shows it in
            // toolBarMainAction_ButtonClick.
            if (PlatformInfoHelper.GetPlatformID() != EPlatformID.WM)
            {
                // only windows mobile has context menu
                this.m_listViewPrograms.ContextMenu = null;
                this.m_listViewControl.ContextMenu = null;
                this.m_listViewAutoStart.ContextMenu = null;
            }

			// button visible
			this.mt_Add.Visible = false;
			// Editing buttons stay hidden until LoginButtonEnabled(true) shows them, while the
			// battery and WiFi indicators follow the options instead.
			this.mt_Edit.Visible = false;
			this.mt_Delete.Visible = false;
			this.mt_Refresh.Visible = false;
			this.mt_TaskbarBattery.Visible = Program._OptionAction.ShowBatteryIndicator;
			mt_TaskbarWiFi.Visible = Program._OptionAction.ShowWiFiIndicator;

			// initImageList replaces the designer icons before SetToolbarIconSize chooses between
			// the small imageList1 and the 32-pixel imageList2, so both lists must already hold
			// the index layout that the ImageIndex values rely on.
			initImageList();

			// "icon size" setting
			MobileUIHelper.SetToolbarIconSize(toolBarMain, imageList1, imageList2);

			// Collapses the status bar panel to zero height; the designer gives it 9 pixels, docks
			// it under the toolbar and starts it hidden.
			panelStatusbar.Height = 0;

			// Disable SIP
			SIPHelper.EnableSIP( false );

            // Only CE 7.0 hooks the window procedure; every other extended platform ID falls
            // through the switch without a hook.
            EPlatformExID platformExID = PlatformInfoHelper.GetPlatformExID();
            switch (platformExID)
            {
                case EPlatformExID.CE_7_0:
                    {
                        WndProcHooker.HookWndProc(this, new WndProcHooker.WndProcCallback(WndProcMessageEvent), WM_NOTIFY);
                    }
                    break;
            }// end of switch (platformExID)

			// Starts in the Programs view and logged out; mTimerLogoutOnStart applies the matching
			// logged-out UI after Load enables it.
			this.m_beforeLoginTabBarID = DefineKey.enumTabBarID.Programs;
			this.m_afterLogined = false;
			if (Program._OptionAction.ShowBatteryIndicator)
			{
				// Battery icon index is 5 plus the percentage divided by 25 with integer division.
				// For example, 0 to 24 gives 5 (Battery16_0), 60 gives 5 + 2 = 7, and 100 gives 5
				// + 4 = 9, the last battery image.
				this.mt_TaskbarBattery.ImageIndex = 5 + TalvavelSystemDLL.GetSystemDLL().GetPowerStatus() / 25;
				// Periodic refresh runs only when this option is on; otherwise the icon keeps this
				// startup value until the options dialog or a toolbar tap reads the level again.
				if (Program._OptionAction.EnableBatteryStatusUpdateInterval)
					SetBatteryUpdateInterval(Program._OptionAction.BatteryStatusUpdateInterval);
			}
			if ( Program._OptionAction.ShowWiFiIndicator)
			{
				// WiFi icon uses the signal images from index 10 on. For example, a reading of 75
				// gives 10 + 3 = 13, and 100 gives 14, the last signal image.
				this.mt_TaskbarWiFi.ImageIndex = 10 + TalvavelSystemDLL.GetSystemDLL().GetWiFiRSSI() / 25;
				if (Program._OptionAction.EnableWiFiStatusUpdateInterval)
					SetWiFiUpdateInterval(Program._OptionAction.WiFiStatusUpdateInterval);
			}

		}

        /// <summary>
        /// Called for hooked WM_NOTIFY messages on CE 7.0. When the form height differs from the
        /// primary screen's working area, it resizes the form to the working area's width and
        /// height, and it returns 0 without setting Handled.
        /// </summary>
        private int WndProcMessageEvent(IntPtr hWnd, uint Msg, uint wParam, int lParam, ref bool Handled)
        {
            Rectangle bounds = Screen.PrimaryScreen.WorkingArea;
            int iHeight = bounds.Height;
			int iWidth = Screen.PrimaryScreen.WorkingArea.Width;
            if (this.Height != iHeight)
            {
                this.Height = iHeight;
                this.Width = iWidth;
            }
            return 0;
        }

		/// <summary>
		/// Runs after construction: records the orientation, shows Programs, fills all three lists,
		/// prepares button locks and config files, decides activation or trial, then starts the
		/// timers and shows any XML conversion notice.
		/// </summary>
		private void MainForm_Load(object sender, System.EventArgs e)
		{
            this.ScreenOrientationBeforeResume = SystemSettings.ScreenOrientation;

			InitActiveView(DefineKey.enumTabBarID.Programs);

			// DontClear is true, so each list is filled from the store only while it is still
			// empty; a list already holding items is left unchanged.
			init_ListView(DefineKey.enumTabBarID.Programs, true);
			init_ListView(DefineKey.enumTabBarID.Control, true);
			init_ListView(DefineKey.enumTabBarID.AutoStart, true);
			ListViewHelper.InitListView(m_listViewPrograms);
			ListViewHelper.InitListView(m_listViewControl);
			ListViewHelper.InitListView(m_listViewAutoStart);
			KeyLockUtil.GetInstance().InitButtonLock();
			// Language and application configs are written only when their files are missing,
			// whereas the options are saved on every start.
			if (!Program._LanguageAaction.Exist())
			{
				Program._LanguageAaction.Save();
			}
			Program._OptionAction.Save();
			if (!Program._ApplicationAction.Exist()) {
				Program._ApplicationAction.Save();
			}

			EPlatformID platformID = PlatformInfoHelper.GetPlatformID();
            ETalvavelProductID ProductID = PlatformInfoHelper.GetTalvavelProductID();
			// For the four product IDs in the first case, the activation menu item is removed and
			// disabled and no trial timer starts. Any other product checks the stored activation
			// key and then the key in the default activation file; a valid key disables the
			// activation item, otherwise the trial reminder timer starts.
			switch (ProductID) {
				case ETalvavelProductID.CP60WM:
				case ETalvavelProductID.CP60CE:
				case ETalvavelProductID.Taurus:
				case ETalvavelProductID.TaurusWM:
					this.contextMenu2.MenuItems.Remove(this.mm_OnlineDemo);
					this.mm_OnlineDemo.Enabled = false;
					break;

				default:{
						bool chkKey = ActivationKeyHelper.CheckProductKey(
							Program._OptionAction.ActivationKey, 
							Manager.Setting.AppLockOptionXml.ProductName);
						if (chkKey == false) {
							chkKey = checkKeyFromDefaultActivationDat();
						}
						if (chkKey) {
							this.mm_OnlineDemo.Enabled = false;
						} else {
                            TrialTime_Enable(true);
						}
					}
					break;
			}

			// Disable SIP
			SIPHelper.EnableSIP( false );

			// Runs the power-event handler once directly so the taskbar state is applied at load;
			// the handler re-enables mTimerPowerEvent at its end, which starts its 2-second cycle.
			mTimerPowerEvent_Tick(this, null);

			// Check windows mobile update timer interval
			if (platformID == EPlatformID.WM)
			{
				// On Windows Mobile, the auto-start delay grows from the designer's 800 ms to
				// 18000 ms for the product ID tested here and 13000 ms for every other product.
				mTimerAutoStart.Interval = ((ProductID == ETalvavelProductID.CP60WM) ? 18000 : 13000);
			}

			// Disable SIPIcon
			SIPHelper.EnableSIPIcon(false);
			// Both timers disable themselves on their first tick. Auto-start launches the
			// AutoStart entries after the delay above, and logout-on-start, left at the Timer
			// default interval, applies the logged-out UI.
			mTimerAutoStart.Enabled = true;
            mTimerLogoutOnStart.Enabled = true;
			this.Visible = true;

			// When startup converted any of the three config files to XML, the notice is shown
			// once and all three flags are cleared so a later Load does not repeat it; the view is
			// reset to Programs after the dialog closes.
			if (Program.ApplicationsConvertedToXml || Program.AppLockOptionConvertedToXml
				|| Program.ButtonLockSettingConvertedToXml) {
				Program.ButtonLockSettingConvertedToXml = false;
				Program.AppLockOptionConvertedToXml = false;
				Program.ApplicationsConvertedToXml = false;

				AppLock.Manager.Forms.MessageForm playmsg = new AppLock.Manager.Forms.MessageForm(false);
				playmsg.Text = "";
				playmsg.Message = AppLockLanguageXml.GetInstance().MainForm_MSG002;
				playmsg.ShowDialog();

				InitActiveView(DefineKey.enumTabBarID.Programs);
			}
		}

		/// <summary>
		/// Ignores resizes until Program._MainForm is set, then hides the SIP. While a modal dialog
		/// is counted open, layout is left alone; otherwise do_wm_formSize resizes the form and the
		/// logo timer restarts, so the vertical panel is reapplied once after the resize.
		/// </summary>
		private void MainForm_Resize(object sender, System.EventArgs e)
		{
			if(Program._MainForm != null) {
				SIPHelper.EnableSIP(false);

				if (m_nShowDialogCount > 0)
					return;

				do_wm_formSize();

				if (!mm_tLoadLogoImage.Enabled)
					mm_tLoadLogoImage.Enabled = true;
			}
        }

		/// <summary>
		/// Only for the one product ID tested here does every paint force the form to the primary
		/// screen's working area; for all other products Paint does nothing.
		/// </summary>
		private void MainForm_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			if (PlatformInfoHelper.GetTalvavelProductID() != ETalvavelProductID.CP55)
                return;

			Rectangle bounds = Screen.PrimaryScreen.WorkingArea;
			int iHeight = bounds.Height;
			int iWidth = Screen.PrimaryScreen.WorkingArea.Width;
			this.Height = iHeight;
			this.Width = iWidth;
		}

		/// <summary>
		/// Each activation reapplies the taskbar visibility option, then sizes the window for the
		/// current taskbar and toolbar state.
		/// </summary>
		private void MainForm_Activated(object sender, System.EventArgs e) {
			Program._OptionAction.do_ShowTaskbar(Program._OptionAction.ShowTaskbar);

			do_wm_formSize();
		}

        /// <summary>
        /// Leaving the form shows the SIP icon again; Load hides it while the form is in use.
        /// </summary>
        private void MainForm_Deactivate(object sender, EventArgs e)
        {
            SIPHelper.EnableSIPIcon(true);
        }

		public void init_language() {
			AppLockLanguageXml lang = AppLockLanguageXml.GetInstance();

			// Login item text follows m_afterLogined, so calling this after a login state change
			// keeps the Login or Logout label right.
			this.mm_login.Text = (!this.m_afterLogined) ? lang.MainForm_Login : lang.MainForm_Logout;
			this.m_menuItemContextMenu2_DeleteAll.Text = lang.MainForm_DeleteAll;
			this.m_menuItemContextMenu2_Edit.Text = lang.MainForm_Edit;
			this.m_menuItemContextMenu2_Update.Text = lang.MainForm_Update;
			this.m_menuItemContextMenu2_Add.Text = lang.MainForm_Add;
			this.m_menuItemContextMenu2_Delete.Text = lang.MainForm_Delete;
			this.m_menuItemContextMenu2_Refresh.Text = lang.MainForm_Refresh;
			this.m_menuItemContextMenu2_View.Text = lang.MainForm_View;
			this.m_menuItemContextMenu2_View_Programs.Text = lang.MainForm_Programs;
			this.m_menuItemContextMenu2_View_ControlPanel.Text = lang.MainForm_ControlPanel;
			this.m_menuItemContextMenu2_View_AutoStart.Text = lang.MainForm_AutoStart;
			this.m_menuItemContextMenu2_ImportXML.Text = lang.MainForm_Import + "...";
			this.m_menuItemContextMenu2_ExportXML.Text = lang.MainForm_Export + "...";
			this.m_menuItemContextMenu2_KeyLock.Text = lang.MainForm_KeyLock + "...";
			this.mm_Options.Text = lang.MainForm_Options + "...";
			this.mm_OnlineDemo.Text = lang.MainForm_ActivationKey + "...";
			this.mm_About.Text = lang.MainForm_About;
			this.mm_exit.Text = lang.MainForm_Exit;

			// column name
			string windowtitle	= lang.MainForm_WindowTitle;
			string programpath	= lang.MainForm_ProgramPath;
			string programparam = lang.MainForm_ProgramArgument;
			string tabbar_id	= lang.MainForm_TabBarID;
			string runtimeicon	= lang.MainForm_RunTimeIcon;
			string autostart	= lang.MainForm_AutoStart;
			// The same six translated labels go to the matching columns of all three list views;
			// the Column 19 and Column 20 headers (19/20, 52/53, 56/57) keep their designer text.
			columnHeader0.Text	= windowtitle;
			columnHeader1.Text	= programpath;
			columnHeader2.Text	= programparam;
			columnHeader17.Text	= tabbar_id;
			columnHeader18.Text = runtimeicon;
			columnHeader21.Text	= autostart;
			columnHeader38.Text	= windowtitle;
			columnHeader39.Text	= programpath;
			columnHeader42.Text = programparam;
			columnHeader37.Text	= tabbar_id;
			columnHeader51.Text = runtimeicon;
			columnHeader54.Text	= autostart;
			columnHeader48.Text	= windowtitle;
			columnHeader49.Text = programpath;
			columnHeader40.Text = programparam;
			columnHeader50.Text = tabbar_id;
			columnHeader55.Text = runtimeicon;
			columnHeader58.Text = autostart;
		}

		private void initImageList() {
			// main-tool-bar
			imageList1.Images.Clear();
			// Index layout used by the toolbar ImageIndex values: 0 menu, 1 add, 2 delete, 3 edit,
			// 4 refresh, 5 to 9 battery levels and 10 to 14 signal levels. The battery and WiFi
			// formulas add percent / 25 to 5 and 10, so this order must not change.
			imageList1.Images.Add(AppLock.Properties.Resources.menu16);
			imageList1.Images.Add(AppLock.Properties.Resources.add16);
			imageList1.Images.Add(AppLock.Properties.Resources.del16);
			imageList1.Images.Add(AppLock.Properties.Resources.edit16);
			imageList1.Images.Add(AppLock.Properties.Resources.refresh16);
			imageList1.Images.Add(AppLock.Properties.Resources.Battery16_0);
			imageList1.Images.Add(AppLock.Properties.Resources.Battery16_1);
			imageList1.Images.Add(AppLock.Properties.Resources.Battery16_2);
			imageList1.Images.Add(AppLock.Properties.Resources.Battery16_3);
			imageList1.Images.Add(AppLock.Properties.Resources.Battery16_4);
			imageList1.Images.Add(AppLock.Properties.Resources.Signal16_0);
			imageList1.Images.Add(AppLock.Properties.Resources.Signal16_1);
			imageList1.Images.Add(AppLock.Properties.Resources.Signal16_2);
			imageList1.Images.Add(AppLock.Properties.Resources.Signal16_3);
			imageList1.Images.Add(AppLock.Properties.Resources.Signal16_4);

            // large tool-bar icons
            imageList2.Images.Clear();
            // imageList2 repeats the same fifteen-image order at the larger size, so an ImageIndex
            // stays valid whichever list SetToolbarIconSize assigns.
            imageList2.Images.Add(AppLock.Properties.Resources.menu32);
            imageList2.Images.Add(AppLock.Properties.Resources.add32);
            imageList2.Images.Add(AppLock.Properties.Resources.del32);
            imageList2.Images.Add(AppLock.Properties.Resources.edit32);
            imageList2.Images.Add(AppLock.Properties.Resources.refresh32);
            imageList2.Images.Add(AppLock.Properties.Resources.Battery32_0);
            imageList2.Images.Add(AppLock.Properties.Resources.Battery32_1);
            imageList2.Images.Add(AppLock.Properties.Resources.Battery32_2);
            imageList2.Images.Add(AppLock.Properties.Resources.Battery32_3);
            imageList2.Images.Add(AppLock.Properties.Resources.Battery32_4);
            imageList2.Images.Add(AppLock.Properties.Resources.Signal32_0);
            imageList2.Images.Add(AppLock.Properties.Resources.Signal32_1);
            imageList2.Images.Add(AppLock.Properties.Resources.Signal32_2);
            imageList2.Images.Add(AppLock.Properties.Resources.Signal32_3);
            imageList2.Images.Add(AppLock.Properties.Resources.Signal32_4);
		}

		#region InitActiveView
		/// <summary>
		/// Shows the list view of the given TabBarID and checks its view menu item
		/// </summary>
		public void InitActiveView(DefineKey.enumTabBarID id)
		{
			// Brings the list for id to the front, checks its View item and records it in
			// m_tabBarID. For Programs or Control, the other of the two is brought forward first
			// so the chosen list ends on top, the AutoStart list is hidden and refresh is enabled.
			// For AutoStart, all three lists fill the panel, AutoStart is shown and refresh is
			// disabled. Focus() also fires that list's GotFocus handler, which sets the same marks
			// again; m_beforeLoginTabBarID is not changed here.
			this.m_tabBarID = id;
			switch (id)
			{
				case DefineKey.enumTabBarID.Programs:
					this.m_menuItemContextMenu2_View_Programs.Checked = true;
					this.m_menuItemContextMenu2_View_ControlPanel.Checked = false;
					this.m_menuItemContextMenu2_View_AutoStart.Checked = false;
					// The vertical panel is applied only for the Programs and Control views; the
					// logo timer applies it under the same condition.
					Program._OptionAction.do_EnableVerticalPanel(this);
					this.m_listViewControl.BringToFront();
					this.m_listViewPrograms.BringToFront();
					this.m_listViewPrograms.Focus();
					this.m_listViewAutoStart.Visible = false;
					this.mt_Refresh.Enabled = true;
					this.m_menuItemContextMenu2_Refresh.Enabled = true;
					break;

				case DefineKey.enumTabBarID.Control:
					this.m_menuItemContextMenu2_View_Programs.Checked = false;
					this.m_menuItemContextMenu2_View_ControlPanel.Checked = true;
					this.m_menuItemContextMenu2_View_AutoStart.Checked = false;
					Program._OptionAction.do_EnableVerticalPanel(this);
					this.m_listViewPrograms.BringToFront();
					this.m_listViewControl.BringToFront();
					this.m_listViewControl.Focus();
					this.m_listViewAutoStart.Visible = false;
					this.mt_Refresh.Enabled = true;
					this.m_menuItemContextMenu2_Refresh.Enabled = true;
					break;

				case DefineKey.enumTabBarID.AutoStart:
					this.m_menuItemContextMenu2_View_Programs.Checked = false;
					this.m_menuItemContextMenu2_View_ControlPanel.Checked = false;
					this.m_menuItemContextMenu2_View_AutoStart.Checked = true;
					this.m_listViewPrograms.Dock = DockStyle.Fill;
					this.m_listViewControl.Dock = DockStyle.Fill;
					this.m_listViewAutoStart.Dock = DockStyle.Fill;
					this.m_listViewAutoStart.Visible = true;
					this.m_listViewAutoStart.BringToFront();
					this.m_listViewAutoStart.Focus();
					this.mt_Refresh.Enabled = false;
					this.m_menuItemContextMenu2_Refresh.Enabled = false;
					break;
			}
		}
		#endregion

		private void initViews() {
            // All three lists start in large-icon mode using mImgsViewLarge; the logo and
            // background images come from the option settings.
            this.m_listViewPrograms.View = View.LargeIcon;
            this.m_listViewControl.View = View.LargeIcon;
            this.m_listViewAutoStart.View = View.LargeIcon;

			// logo image
			Program._OptionAction.do_LogoImage(this);
			Program._OptionAction.do_BackgroundImage(this);
		}

        #region enable / disable List's Controls
        /// <summary>
		/// list_view init , default : false (init default item) 
		/// </summary>
		/// <param name="tabBarID">The TabBarID</param>
		/// <param name="DontClear">true: keep item, false: clear listview </param>
		private void init_ListView(DefineKey.enumTabBarID tabBarID, bool DontClear){
            // Fills the list for tabBarID from Program._ApplicationAction. With DontClear true, a
            // list already holding items is left untouched; with false, it is cleared and rebuilt.
            // An unknown tab ID returns at once, and a null or empty store list leaves the list
            // empty. When SortViewItems is set, entries are ordered by Title first; for example,
            // Mail, Calc, Notes become Calc, Mail, Notes.
            ListView lv = getListView(tabBarID);
            if (lv == null) return;
            if (DontClear)
            {
                if (lv.Items.Count > 0) return;
            }
            else lv.Items.Clear();

            List<ApplicationActionItem> itemList = Program._ApplicationAction.getApplicationItems(tabBarID);

            if ((itemList == null) || (itemList.Count == 0))
            {
                return;
            }
            if (Program._OptionAction.SortViewItems)
            {
                itemList = itemList.OrderBy(item => item.Title).ToList();
            }
            ListView TargetListView;
            foreach(ApplicationActionItem appaction in itemList)
            {
                // getListView returns the same list as lv on every pass, since tabBarID does not
                // change inside the loop.
                TargetListView = getListView(tabBarID);
                ListViewItem lvItem = ConvertUtil.ToListViewItem(tabBarID, appaction, mImgsViewLarge);
                TargetListView.Items.Add(lvItem);
            }
        }
        #endregion

        #region tabBarID & listview
        private ListView getListViewForSelected(){
			return getListView( this.m_tabBarID );
		}
		/// <summary>
		/// Maps a tab ID to its list view; any value other than the three known IDs yields null.
		/// </summary>
		public ListView getListView(DefineKey.enumTabBarID tabBarID)
        {       
            switch (tabBarID)
            {
                case DefineKey.enumTabBarID.Programs:
                    return m_listViewPrograms;
                case DefineKey.enumTabBarID.Control:
                    return m_listViewControl;
                case DefineKey.enumTabBarID.AutoStart:
                    return m_listViewAutoStart;
                default:
                    return null;
            }
		}
		#endregion

		#region execute application
		private void MainForm_LoadApplication(object sender, System.EventArgs e)
		{
			// Repaints before launching so the activation highlight is drawn; sender is the
			// ListView that raised ItemActivate.
			this.Refresh();
			doExecuteApplication((ListView)sender);
		}

		private void doExecuteApplication(ListView lView)
		{
			// Launches only the first selected item; an empty list or no selection returns before
			// the wait cursor appears. The item is turned back into an ApplicationActionItem and
			// handed to ExecuteApplication, and the 200 ms sleep blocks the UI thread before the
			// cursor is restored.
			if (lView.Items.Count == 0) return;
			if (lView.SelectedIndices.Count == 0) return;
			Cursor.Current = Cursors.WaitCursor;
			// Get selected 1 item.
			ListView.SelectedIndexCollection collection = lView.SelectedIndices;
			ListViewItem selected = lView.Items[collection[0]];
			ApplicationActionItem appAction = ConvertUtil.ToApplicationItem(selected);
			Program._ApplicationAction.ExecuteApplication(appAction);
			Thread.Sleep(200);
			Cursor.Current = Cursors.Default;
		}
		#endregion

		#region autoStartFocus, programsFocus, controlFocus
		private void autoStartFocus(object sender, System.EventArgs e)
		{
			// GotFocus handler of the AutoStart list. While the gate is open, it checks only the
			// AutoStart view item and records AutoStart in m_tabBarID, without changing z-order or
			// m_beforeLoginTabBarID.
			if (!b_focusAndChangeCheckState)
				return;
			this.m_menuItemContextMenu2_View_Programs.Checked = false;
			this.m_menuItemContextMenu2_View_ControlPanel.Checked = false;
			this.m_menuItemContextMenu2_View_AutoStart.Checked = true;

            m_tabBarID = DefineKey.enumTabBarID.AutoStart;
		}

		private void controlFocus(object sender, System.EventArgs e)
		{
			// Same as autoStartFocus, for the Control list.
			if (!b_focusAndChangeCheckState)
				return;
			this.m_menuItemContextMenu2_View_Programs.Checked = false;
			this.m_menuItemContextMenu2_View_ControlPanel.Checked = true;
			this.m_menuItemContextMenu2_View_AutoStart.Checked = false;
			this.m_tabBarID = DefineKey.enumTabBarID.Control;
		}

		private void programsFocus(object sender, System.EventArgs e)
		{
			// Same as autoStartFocus, for the Programs list.
			if (!b_focusAndChangeCheckState)
				return;
			this.m_menuItemContextMenu2_View_Programs.Checked = true;
			this.m_menuItemContextMenu2_View_ControlPanel.Checked = false;
			this.m_menuItemContextMenu2_View_AutoStart.Checked = false;
			this.m_tabBarID = DefineKey.enumTabBarID.Programs;
		}
		#endregion

		#region EnableControlPanel
		/// <summary>
		/// Enables or disables only the View, Control Panel menu item; the list itself and
		/// m_tabBarID are untouched.
		/// </summary>
		public void EnableControlPanel(bool enabled){
			// Enable Control Panel menu item
			m_menuItemContextMenu2_View_ControlPanel.Enabled = enabled;
		}
		#endregion

        #region LoginButtonEnabled
		public bool LoginButtonEnabled{
			set{
	            // Write-only switch between the two UI states. False (logged out) disables the
	            // editing and configuration menu items, hides the edit buttons and the AutoStart
	            // list, shows the indicators as the options say, and lets the power-event tick
	            // run. True (logged in) reverses all of that, hides both indicators and stops the
	            // tick; Exit is enabled only in this branch, and false leaves its state as it is.
	            if (!value)
	            {
					m_bEnableTimerPowerEventTick = true;

					this.m_menuItemContextMenu2_DeleteAll.Enabled = false;
	                this.m_menuItemContextMenu2_Edit.Enabled = false;
	                this.m_menuItemContextMenu2_Update.Enabled = false;
	                this.m_menuItemContextMenu2_Add.Enabled = false;
	                this.m_menuItemContextMenu2_Delete.Enabled = false;
	                this.m_menuItemContextMenu2_Refresh.Enabled = false;
	                this.m_menuItemContextMenu2_View_AutoStart.Enabled = false;
	                this.m_menuItemContextMenu2_ImportXML.Enabled = false;
	                this.m_menuItemContextMenu2_ExportXML.Enabled = false;
	                this.m_menuItemContextMenu2_KeyLock.Enabled = false;
	                this.mm_Options.Enabled = false;
	                mt_Add.Visible = false;
	                mt_Edit.Visible = false;
	                mt_Delete.Visible = false;
	                mt_Refresh.Visible = false;
					mt_TaskbarBattery.Visible = Program._OptionAction.ShowBatteryIndicator;
					mt_TaskbarWiFi.Visible = Program._OptionAction.ShowWiFiIndicator;
					this.m_listViewAutoStart.Visible = false;
	            }
	            else if (value == true)
	            {
	                m_bEnableTimerPowerEventTick = false;                
	                this.mm_exit.Enabled = true;
	                this.m_menuItemContextMenu2_DeleteAll.Enabled = true;
	                this.m_menuItemContextMenu2_Edit.Enabled = true;
	                this.m_menuItemContextMenu2_Update.Enabled = true;
	                this.m_menuItemContextMenu2_Add.Enabled = true;
	                this.m_menuItemContextMenu2_Delete.Enabled = true;
	                this.m_menuItemContextMenu2_Refresh.Enabled = true;
	                this.m_menuItemContextMenu2_View_AutoStart.Enabled = true;
	                this.m_menuItemContextMenu2_ImportXML.Enabled = true;
	                this.m_menuItemContextMenu2_ExportXML.Enabled = true;
	                this.m_menuItemContextMenu2_KeyLock.Enabled = true;
	                this.mm_Options.Enabled = true;
	                mt_Add.Visible = true;
	                mt_Edit.Visible = true;
	                mt_Delete.Visible = true;
	                mt_Refresh.Visible = true;
					mt_TaskbarBattery.Visible = false;
					mt_TaskbarWiFi.Visible = false;
					this.m_listViewAutoStart.Visible = true;                
	            }
				// Both branches repaint so hidden and shown toolbar buttons take effect at once.
				this.Refresh();
            }
		}
		#endregion

        #region AppTitleEquals
        /// <summary>
        /// If item not exist, method return with value false!
        /// </summary>
        /// <param name="tabBarID">TabBarID</param>
        /// <param name="title">Application titel</param>
        /// <returns></returns>
        public bool ApplicationTitleEquals(DefineKey.enumTabBarID tabBarID, string title){
            // Returns true when any item in the tab's list has first-column text equal to title
            // after both are trimmed; the match is case-sensitive. For example, " Mail " matches
            // an item titled "Mail" but not "mail". Null or blank titles return false without
            // touching the list.
            if (title == null) return false;
            title = title.Trim();
            if (title.Length == 0) return false;

            ListView lView = getListView(tabBarID);
            foreach (ListViewItem lvItem in lView.Items)
            {
                string selfTitle = lvItem.SubItems[0].Text;
                if (selfTitle.Trim() == title)
                    return true;
            }
            return false;
        }
        #endregion

		#region exit , login, logout
		private void doExit()
        {
			// Exit needs a successful login only when the login item is enabled and LoginOnExit is
			// set. Any dialog result other than OK cancels the exit after the previous view is
			// restored.
			if (this.mm_login.Enabled) {
				if (Program._OptionAction.LoginOnExit) {
					SIPHelper.EnableSIP(false);
					LoginForm login_form = new LoginForm();

                    m_nShowDialogCount++;
                    DialogResult dr = login_form.ShowDialog();

                    InitActiveView(m_beforeLoginTabBarID);

                    m_nShowDialogCount--;
					SIPHelper.EnableSIP(false);
					if (dr != System.Windows.Forms.DialogResult.OK) { 
						return;
					}
				}
			}

			// Taskbar visibility, taskbar input and automatic USB connection are restored when the
			// options had them unchecked, before any config is saved.
			if (Program._OptionAction.ShowTaskbar == CheckState.Unchecked) {
				TaskBar.getInstance().show( this );
			}
			if (Program._OptionAction.EnableTaskbar == CheckState.Unchecked) {
                TaskBar.getInstance().enable();
			}
			if (Program._OptionAction.EnableAutoUSBConnection == CheckState.Unchecked) {
				SystemHelper.getInstance().AutoUSBConnection = true;
			}

			// save all configs
			Program._LanguageAaction.Save();
			// All three configs are saved before the key unlock, so if unlocking fails and the
			// exit is cancelled, the saved configs and the restored taskbar settings stay in
			// place.
			Program._OptionAction.Save();
			Program._ApplicationAction.Save();

			// Unlock all locked buttons or keys; cancel exit if unlocking fails
			if (!KeyLockUtil.GetInstance().UnlockButtonAndCanExit ()) return;

			// Restore "Start Bar" Setting
			WMStartBarControl.StartBarContral_Exit();

            MobileUIHelper.ExitForMobile();

			SIPHelper.EnableSIPIcon(true);

            // The form is hidden and repainted before Close so it disappears at once.
            this.Visible = false;
			this.Refresh();
			this.Close();
		}
      
        private void doLogin()
        {
			// Shows the login dialog with the dialog counter raised. Only OK switches to the
			// logged-in state (flag, edit controls, Logout text, option menu checks and relayout).
			// Either way, the view saved in m_beforeLoginTabBarID is restored.
			SIPHelper.EnableSIP(false);

			LoginForm login_form = new LoginForm();

            m_nShowDialogCount++;
            DialogResult dr = login_form.ShowDialog();
            m_nShowDialogCount--;

            if (dr == System.Windows.Forms.DialogResult.OK)
            {
				this.m_afterLogined = true;
                LoginButtonEnabled = true;
				// Change Login menu text to Logout
                this.mm_login.Text = AppLockLanguageXml.GetInstance().MainForm_Logout;
                Program._OptionAction.Check_MenuItem(this, true);
				do_wm_formSize();
            }

			InitActiveView(this.m_beforeLoginTabBarID);

            SIPHelper.EnableSIP(false);
        }
		
		private void doLogout() {
			// Change Logout menu text to Login
            this.mm_login.Text = AppLockLanguageXml.GetInstance().MainForm_Login;

			// After logout, the view stays Control only when the control panel option is on and
			// Control was the saved view. Every other case, including AutoStart, whose list gets
			// hidden, falls back to Programs.
			this.m_beforeLoginTabBarID = (Program._OptionAction.EnableControlPanel && this.m_beforeLoginTabBarID == DefineKey.enumTabBarID.Control) ? DefineKey.enumTabBarID.Control : DefineKey.enumTabBarID.Programs;
			InitActiveView(this.m_beforeLoginTabBarID);
			this.LoginButtonEnabled = false;
			Program._OptionAction.Check_MenuItem(this, false);
			// m_afterLogined is cleared last, after the UI has switched to the logged-out state.
			this.m_afterLogined = false;
		}
		#endregion

		#region Add, Update, Delete, DeleteAll
		private void doViewUpdate()
        {
			// Edits the first selected item of the current list in an ActionForm opened in update
			// mode. Cancel changes nothing in the store or list, but still disposes the form and
			// restores the view.
			ListView lv = getListViewForSelected();
            if (lv.Items.Count == 0) return;
            if (lv.SelectedIndices.Count == 0) return;
            // Get selected 1 item.
            ListView.SelectedIndexCollection collection = lv.SelectedIndices;
            ListViewItem selected = lv.Items[collection[0]];
            ApplicationActionItem appAction = ConvertUtil.ToApplicationItem(selected);
			SIPHelper.EnableSIP( false );
            ActionForm actionForm = new ActionForm(this.m_tabBarID, true);
            actionForm.Text = AppLockLanguageXml.GetInstance().MainForm_Update;
            actionForm.ApplicationAction = appAction;
            m_nShowDialogCount++;
            DialogResult dr = actionForm.ShowDialog();
            m_nShowDialogCount--;
            if (dr == System.Windows.Forms.DialogResult.OK)
            {
                this.Refresh();
                appAction = actionForm.ApplicationAction;
                // The list item is updated in place from the edited entry before the store is
                // changed.
                ConvertUtil.UpdateListViewItem(selected, appAction, mImgsViewLarge);
                // The stored entry (and its auto-start copy) is replaced, so the new title is saved.
                Program._ApplicationAction.removeApplicationActionItem(appAction);
                Program._ApplicationAction.removeApplicationActionItem(DefineKey.enumTabBarID.AutoStart, appAction);
                Program._ApplicationAction.addApplicationActionItem(appAction);
                // For a non-AutoStart entry, the Start flag decides whether an AutoStart copy is
                // added back; in both branches the AutoStart list is cleared and rebuilt from the
                // store. An AutoStart entry keeps only the entry re-added just above.
                if (actionForm.ApplicationAction.TabBarID != DefineKey.enumTabBarID.AutoStart)
                {
                    if (actionForm.ApplicationAction.Start)
                    {
                        Program._ApplicationAction.addApplicationActionItem(DefineKey.enumTabBarID.AutoStart, appAction);
                        init_ListView(DefineKey.enumTabBarID.AutoStart, false);
                    }
                    else 
                    {
                        Program._ApplicationAction.removeApplicationActionItem(DefineKey.enumTabBarID.AutoStart, appAction);
                        init_ListView(DefineKey.enumTabBarID.AutoStart, false);
                    }
                }
                // One save after all store changes for this edit.
                Program._ApplicationAction.Save();
            }
            actionForm.Dispose();
			InitActiveView(this.m_beforeLoginTabBarID);
			SIPHelper.EnableSIP( false );
		}
		private void doViewAdd()
        {
			// The target list is taken before the dialog opens, so the new item goes to the list
			// that was current when Add was chosen.
			ListView lv = getListViewForSelected();
            ActionForm dialogForm = new ActionForm(this.m_tabBarID,false);
            dialogForm.Text = AppLockLanguageXml.GetInstance().MainForm_Add;
            SIPHelper.EnableSIP( false );

            m_nShowDialogCount++;
            DialogResult dr = dialogForm.ShowDialog();
            m_nShowDialogCount--;

            if (dr == System.Windows.Forms.DialogResult.OK)
            {
                this.Refresh();
                // A null entry or an empty ProgramPath ends the method without adding anything.
                if (dialogForm.ApplicationAction == null)
                {
                    return;
                }
                string Tmp = dialogForm.ApplicationAction.ProgramPath;
                if ((Tmp == null) || (Tmp.Length == 0))
                {
                    return;
                }

                // Nothing is added to the list or saved when addApplicationActionItem returns
                // false.
                if (Program._ApplicationAction.addApplicationActionItem(dialogForm.ApplicationAction))
                { 
                    ListViewItem lvItem = ConvertUtil.ToListViewItem(DefineKey.enumTabBarID.Programs, dialogForm.ApplicationAction,mImgsViewLarge);
                    lv.Items.Add(lvItem);
                    // if application is autostart, reload items from ApplicationAction
                    if (dialogForm.ApplicationAction.TabBarID != DefineKey.enumTabBarID.AutoStart)
                    {
                        // A new non-AutoStart entry marked Start triggers a clear-and-rebuild of
                        // the AutoStart list from the store.
                        if (dialogForm.ApplicationAction.Start)
                        {
                            init_ListView(DefineKey.enumTabBarID.AutoStart, false);
                        }
                    }
                    Program._ApplicationAction.Save();
                }
            }
            dialogForm.Dispose();
            InitActiveView(this.m_beforeLoginTabBarID);
			SIPHelper.EnableSIP( false );
		}
		private void doViewDeleteAll() {
			// Deletes every item in the current list one at a time through DeleteSingleItem, which
			// also saves after each item; an empty list returns before the wait cursor appears.
			ListView lv = getListViewForSelected();
			if (lv.Items.Count == 0) return;
			Cursor.Current = Cursors.WaitCursor;
			Cursor.Show();
			
			// remove reference
			ArrayList itemArray = new ArrayList();
			// Items are copied to an ArrayList first because DeleteSingleItem removes from
			// lv.Items, which would break enumeration of that same collection.
			foreach (ListViewItem lvItem in lv.Items)
			{
				itemArray.Add(lvItem);
			}
			foreach (ListViewItem lvItem in itemArray){
				DeleteSingleItem(lv, lvItem);
			}
	
			Cursor.Current = Cursors.Default;
			Cursor.Hide();
		}
		private void doViewDelete() {
			// Deletes only the first selected item; nothing happens on an empty list or with no
			// selection.
			ListView lv = getListViewForSelected();
			if (lv.Items.Count == 0) return;
			if (lv.SelectedIndices.Count == 0) return;
			// Get selected 1 item.
			ListView.SelectedIndexCollection collection = lv.SelectedIndices;
			ListViewItem selected = lv.Items[collection[0]];
			DeleteSingleItem(lv, selected);
		}
		private void DeleteSingleItem(ListView lView, ListViewItem lvItem) {
			if (lvItem == null) return;
			// Removes the entry from the store and lets KeepAutoStartIntegrity adjust the
			// AutoStart entries. It then rebuilds the AutoStart list, removes the item from lView
			// and saves.
			ApplicationActionItem ApplicationAction = ConvertUtil.ToApplicationItem(lvItem);
			Program._ApplicationAction.removeApplicationActionItem(ApplicationAction);
			Program._ApplicationAction.KeepAutoStartIntegrity();

			// The index is taken before removal so a neighbour can be selected afterwards.
			int index = lView.Items.IndexOf(lvItem);
			// maintain Application
			init_ListView(DefineKey.enumTabBarID.AutoStart, false);
			lView.Items.Remove(lvItem);
            Program._ApplicationAction.Save();
			
			// if items selected before deleted, has to select an item.
			if (lView.Items.Count == 0)
				return;

			// Selects the item that moved into the deleted slot, or the new last item. With five
			// items, deleting index 4 leaves four and index is clamped to 3; deleting index 1
			// selects the item that was at index 2.
			if (lView.Items.Count > 0){
				if (index >= lView.Items.Count)
					index = lView.Items.Count-1;
				if (index >= 0)
					lView.Items[index].Selected = true;
			}
		}
		#endregion

		#region Init ViewPages
		/// <summary>
		///  Removes the items of the selected view from auto start and saves the config file
		/// </summary>
        private void doViewAlwaysStart()
        {
            // For each item in the current list, its AutoStart copy is removed from the store and
            // the AutoStart list is rebuilt; the config is saved once at the end. An empty list
            // returns without saving.
            ListView lv = getListViewForSelected();
            if (lv.Items.Count == 0)
                return;
            ListView.ListViewItemCollection itemCollection = lv.Items;
            if (itemCollection.Count == 0)
                return;

            foreach (ListViewItem lvItem in itemCollection)
            {
                ApplicationActionItem ApplicationAction = ConvertUtil.ToApplicationItem(lvItem);
                Program._ApplicationAction.removeApplicationActionItem(DefineKey.enumTabBarID.AutoStart, ApplicationAction);
                init_ListView(DefineKey.enumTabBarID.AutoStart, false);
            }
            Program._ApplicationAction.Save();
        }

		/// <summary>
		/// Reinit ViewPages by TabBarID
		/// </summary>
		private void doViewInitView()
        {
            // Picks the view to refresh from the View check marks; when neither Programs nor
            // Control is checked, it falls back to m_beforeLoginTabBarID.
            DefineKey.enumTabBarID preTabBar = this.m_beforeLoginTabBarID;
            if (this.m_menuItemContextMenu2_View_Programs.Checked){
                preTabBar = DefineKey.enumTabBarID.Programs;
            }else if (this.m_menuItemContextMenu2_View_ControlPanel.Checked){
                preTabBar = DefineKey.enumTabBarID.Control;
            }
            SIPHelper.EnableSIP(false);
            AppLock.Manager.Forms.MessageForm dialogMsgForm = new AppLock.Manager.Forms.MessageForm(true);
            dialogMsgForm.Text = m_menuItemContextMenu2_Refresh.Text;
            dialogMsgForm.Message = AppLockLanguageXml.GetInstance().MainForm_MSG001;
            DialogResult dr = dialogMsgForm.ShowDialog();
            // Cancel on the confirmation dialog restores that view and changes nothing.
            if (dr == System.Windows.Forms.DialogResult.Cancel)
            {
                InitActiveView(preTabBar);
                return;
            }

            InitActiveView(preTabBar);
			// Refresh stays disabled while the store for the tab is reinitialised with
			// init_action, AutoStart integrity is kept and the config is saved. Then the AutoStart
			// list and the current list are cleared and rebuilt from the store.
			mt_Refresh.Enabled = false;
            ListView lv = getListViewForSelected();
            Cursor.Current = Cursors.WaitCursor;
            Cursor.Show();
            DefineKey.enumTabBarID tabBarID = m_tabBarID;
            Program._ApplicationAction.init_action(tabBarID);
            Program._ApplicationAction.KeepAutoStartIntegrity();
            Program._ApplicationAction.Save();
			init_ListView( DefineKey.enumTabBarID.AutoStart, false );
			init_ListView( tabBarID, false );

            Cursor.Current = Cursors.Default;
            Cursor.Hide();
			mt_Refresh.Enabled = true;
			SIPHelper.EnableSIP( false );
        }
		#endregion

		#region Show Options Form
		private void doViewOptions(){
			// Shows the options dialog with the counter raised and, on OK, sets the window to
			// normal state and saves options and language. Each indicator is then updated: when
			// shown, its icon is recomputed and its timer is started with the saved interval or
			// stopped; when hidden, its timer is stopped.
			SIPHelper.EnableSIP(false);
			OptionsForm dialogForm = new OptionsForm();
			m_nShowDialogCount++;
			DialogResult dr = dialogForm.ShowDialog();
			m_nShowDialogCount--;
			if (dr == System.Windows.Forms.DialogResult.OK)
			{
                this.WindowState = FormWindowState.Normal;
				Program._OptionAction.Save();
				Program._LanguageAaction.Save();
                if ( Program._OptionAction.ShowBatteryIndicator )
				{
					mt_TaskbarBattery.ImageIndex = 5 + TalvavelSystemDLL.GetSystemDLL().GetPowerStatus() / 25;
					if ( Program._OptionAction.EnableBatteryStatusUpdateInterval )
						SetBatteryUpdateInterval( Program._OptionAction.BatteryStatusUpdateInterval );
					else
						KillBatteryUpdateInterval();
				}
				else
				{
					KillBatteryUpdateInterval();
				}

                if (Program._OptionAction.ShowWiFiIndicator)
                {
                    mt_TaskbarWiFi.ImageIndex = 10 + TalvavelSystemDLL.GetSystemDLL().GetWiFiRSSI() / 25;
                    if (Program._OptionAction.EnableWiFiStatusUpdateInterval)
                        SetWiFiUpdateInterval(Program._OptionAction.WiFiStatusUpdateInterval);
                    else
                        KillWiFiUpdateInterval();
                }
                else
                {
                    KillWiFiUpdateInterval();
                }
			}
			InitActiveView(this.m_beforeLoginTabBarID);
			SIPHelper.EnableSIP( false );
		}
		#endregion

		private void doViewAbout() {
			// About dialog with the counter raised, then the saved view is restored.
			SIPHelper.EnableSIP(false);
			AboutForm dialogForm = new AboutForm();
			m_nShowDialogCount++;
			dialogForm.ShowDialog();
			m_nShowDialogCount--;
			InitActiveView(this.m_beforeLoginTabBarID);
			SIPHelper.EnableSIP(false);
		}

		private void doViewActivation() {
			// Returns at once while another dialog is counted open. On OK, the trial timer field
			// is set to null and the activation item is disabled, so check_activation_keys shows
			// no further reminder.
			if (m_nShowDialogCount > 0)
				return;

			SIPHelper.EnableSIP(false);
			ActivationForm dialogForm = new ActivationForm();
			m_nShowDialogCount++;
			DialogResult dr = dialogForm.ShowDialog();
			m_nShowDialogCount--;
			if (dialogForm.DialogResult == DialogResult.OK) {
				mTimerTrial = null;
				this.mm_OnlineDemo.Enabled = false;
			}
			InitActiveView(this.m_beforeLoginTabBarID);
			SIPHelper.EnableSIP(false);
		}

        // check expire
		private void check_activation_keys() {
			// Any open modal dialog (counted in m_nShowDialogCount) postpones the reminder until
			// the next tick.
			if (m_nShowDialogCount > 0)
				return;

			// The trial timer is stopped while the reminder is up, so ticks cannot pile up behind
			// the modal dialog, and it restarts after the dialog closes. Once the activation item
			// is disabled, the timer simply stays off.
			TrialTime_Enable(false);

			if (this.mm_OnlineDemo.Enabled) {
				SIPHelper.EnableSIP( false );
				
				AppLock.Manager.Forms.ActivationMessageForm dialogMsgBox = new AppLock.Manager.Forms.ActivationMessageForm();
				m_nShowDialogCount++;
				DialogResult dr_msgBox = dialogMsgBox.ShowDialog();
				m_nShowDialogCount--;
                TrialTime_Enable(true);

				InitActiveView(this.m_beforeLoginTabBarID);
			}
		}

		#region input panel
		private void EnableInputPanel() {
			// Enables only inputPanel1; the menu item follows through inputPanel1_EnabledChanged.
			this.inputPanel1.Enabled = true;
		}

		private void DisableInputPanel() {
			// Disables the panel and its menu item together.
			this.inputPanel1.Enabled = false;
			this.mm_InputPanel.Enabled = false;
		}
		#endregion

		#region do_wm_formSize
		public void do_wm_formSize() {
			// Chooses one of four window layouts from the ShowTaskbar option and from whether
			// toolBarMain is still among the form's controls (IndexOf returns -1 when it is not).
			// Unchecked gives MAXIMIZED without the toolbar and ONLY_SHOW_START with it; Checked
			// or Indeterminate gives ONLY_SHOW_TITLE without the toolbar and SHOW_ALL with it.
			CheckState showTaskbar = Program._OptionAction.ShowTaskbar;
			int idx_panel_toolbar_main = this.Controls.IndexOf(this.toolBarMain);
			if (showTaskbar == CheckState.Unchecked){
				if (idx_panel_toolbar_main < 0) {
					MobileUIHelper.SetWindowSizeForMobile(this, MobileUIHelper.WINDOW_SITE.MAXIMIZED);
				} else {
					MobileUIHelper.SetWindowSizeForMobile(this, MobileUIHelper.WINDOW_SITE.ONLY_SHOW_START);
				}
			} else {
				if (idx_panel_toolbar_main < 0) {
					MobileUIHelper.SetWindowSizeForMobile(this, MobileUIHelper.WINDOW_SITE.ONLY_SHOW_TITLE);
				} else {
					MobileUIHelper.SetWindowSizeForMobile(this, MobileUIHelper.WINDOW_SITE.SHOW_ALL);
				}
			}
		}
		#endregion

		#region trial time
		// the trigger times : every 20 mins
		private void TrialTime_Enable( bool bTurnOn ) {
			// The timer is created once and its Tick handler is attached only then, so repeated
			// calls just switch Enabled without stacking handlers.
			if (this.mTimerTrial == null ) {
				mTimerTrial = new System.Windows.Forms.Timer();
				mTimerTrial.Interval = 1200000;
				mTimerTrial.Tick += new EventHandler( ProductVersionExpired );
			}

			mTimerTrial.Enabled = bTurnOn;
		}
		private void ProductVersionExpired(object sender, System.EventArgs e) {
			// Each tick goes straight to check_activation_keys.
			check_activation_keys();
		}
		#endregion

		private bool checkKeyFromDefaultActivationDat() {
			// Returns true at once when the activation item is already disabled. Otherwise a
			// non-blank key from the default activation file is checked; a valid one is copied
			// into the options and saved, so the next start passes the stored-key check. A blank
			// or invalid key returns false.
			if (!this.mm_OnlineDemo.Enabled)
				return true;

			string key = ActivationKeyHelper.GetKeyFromDefaultFile(Manager.Setting.AppLockOptionXml.ProductName);
			if (key == null || key.Trim().Length == 0)
				return false;

			bool chkKey = ActivationKeyHelper.CheckProductKey(key, Manager.Setting.AppLockOptionXml.ProductName);
			if (chkKey) {
				Program._OptionAction.ActivationKey = key;
				Program._OptionAction.Save();
				return true;
			}
			return false;
		}

		#region battery status
        private void SetBatteryUpdateInterval(int iInterval) {
			// Intervals of zero or less are ignored and leave any running timer as it is. The
			// timer is created once with one Tick handler, and disabling it before setting
			// Interval and enabling it again restarts the countdown; for example, 5 minutes gives
			// 5 × 60 × 1000 = 300000 ms.
			if ( iInterval > 0 ) {
				if ( mm_tCheckBatteryStatus == null ) {
					mm_tCheckBatteryStatus = new System.Windows.Forms.Timer();
					mm_tCheckBatteryStatus.Tick += new EventHandler(mm_tCheckBatteryStatus_Tick);
				}
				mm_tCheckBatteryStatus.Enabled = false;
				mm_tCheckBatteryStatus.Interval = iInterval * 60 * 1000 ; // X Minutes
				mm_tCheckBatteryStatus.Enabled = true;
			}
		}

		private void mm_tCheckBatteryStatus_Tick( object sender, System.EventArgs e ) {
			// Refreshes the battery icon and, when the low-battery alert is on and the level is at
			// or below its threshold, shows the alert on every tick while the level stays low.
			// With a threshold of 20, a reading of 20 alerts and 21 does not.
			int iPercent = TalvavelSystemDLL.GetSystemDLL().GetPowerStatus();
			int iIndex = iPercent / 25;
			mt_TaskbarBattery.ImageIndex = 5 + iIndex;

			if (Program._OptionAction.EnableLowBatteryAlert && iPercent <= Program._OptionAction.LowBatteryAlertAtPercent)
            {
                CheckBatteryStatus();
            }
		}

        private void CheckBatteryStatus()
        {
            // Reads the power status again rather than taking it from a caller, refreshes the icon
            // and shows the level in a modal message; for example, 42 appears as "42%" under the
            // translated label. The battery toolbar button also calls this.
            int iPercent = TalvavelSystemDLL.GetSystemDLL().GetPowerStatus();
            int iIndex = iPercent / 25;
            mt_TaskbarBattery.ImageIndex = 5 + iIndex;

            AppLock.Manager.Forms.MessageForm dialogForm = new AppLock.Manager.Forms.MessageForm(false);

            dialogForm.Text = "";
            dialogForm.Message = AppLockLanguageXml.GetInstance().MainForm_BatteryLevel + "\n\n" + string.Format("{0}%", iPercent);
            dialogForm.ShowDialog();
        }

		private void KillBatteryUpdateInterval() {
			// Only disables the timer; the object and its handler stay for a later
			// SetBatteryUpdateInterval.
			if (mm_tCheckBatteryStatus != null ) {
				mm_tCheckBatteryStatus.Enabled = false;
			}
		}
		#endregion

        #region WiFi status
        private void SetWiFiUpdateInterval(int iInterval)
        {
            // Same scheme as SetBatteryUpdateInterval, applied to the WiFi timer.
            if (iInterval > 0)
            {
                if (mm_tCheckWiFiStatus == null)
                {
                    mm_tCheckWiFiStatus = new System.Windows.Forms.Timer();
                    mm_tCheckWiFiStatus.Tick += new EventHandler(mm_tCheckWiFiStatus_Tick);
                }
                mm_tCheckWiFiStatus.Enabled = false;
                mm_tCheckWiFiStatus.Interval = iInterval * 60 * 1000; // X Minutes
                mm_tCheckWiFiStatus.Enabled = true;
            }
        }

        private void mm_tCheckWiFiStatus_Tick(object sender, System.EventArgs e)
        {
            // The reading is treated as a percentage: it picks the signal image and is compared
            // with the low-signal threshold, alerting at or below it on every tick while the
            // option is on.
            int iPercent = TalvavelSystemDLL.GetSystemDLL().GetWiFiRSSI();
            int iIndex = iPercent / 25;
            mt_TaskbarWiFi.ImageIndex = 10 + iIndex;

            if (Program._OptionAction.EnableLowWiFiSignalAlert)
            {
                if (iPercent <= Program._OptionAction.LowWiFiSignalAlertAtPercent)
                {
                    CheckWiFiStatus();
                }
            }
        }

        private void CheckWiFiStatus()
        {
            // Re-reads the signal value, refreshes the icon and shows it as a percentage in a
            // modal message; the WiFi toolbar button also calls this.
            int iPercent = TalvavelSystemDLL.GetSystemDLL().GetWiFiRSSI();
            int iIndex = iPercent / 25;
            mt_TaskbarWiFi.ImageIndex = 10 + iIndex;

            AppLock.Manager.Forms.MessageForm dialogForm = new AppLock.Manager.Forms.MessageForm(false);

            dialogForm.Text = "";
            dialogForm.Message = AppLockLanguageXml.GetInstance().MainForm_WiFiSignalStrength + "\n\n" + string.Format("{0}%", iPercent);
            dialogForm.ShowDialog();
        }

        private void KillWiFiUpdateInterval()
        {
            // Disables only; SetWiFiUpdateInterval reuses the same timer object.
            if (mm_tCheckWiFiStatus != null)
            {
                mm_tCheckWiFiStatus.Enabled = false;
            }
        }
        #endregion

		/// <summary>
		/// ToolBarProgram 事件
		/// </summary>
		private void toolBarMainAction_ButtonClick(object sender, ToolBarButtonClickEventArgs e) {
			// The action button opens contextMenu2 at x 0 and a platform-dependent y. Windows
			// Mobile uses the form height minus 270 (480 gives 210); CE uses 44 on VGA and
			// otherwise the height divided by 12 (480 gives 40); any other platform keeps the full
			// height. The other buttons call the same handlers as the matching menu items, and the
			// indicator buttons show the current level.
			if (e.Button == this.mt_Action) {
				Point position;
				{
					int height = this.Height;
					switch(PlatformInfoHelper.GetPlatformID()) {
						case EPlatformID.WM:
							height = height - 270;
							break;
						case EPlatformID.CE:
							EVGA_Type etype = PlatformInfoHelper.GetVGAType();
							if (etype == EVGA_Type.VGA) {
								height = 44;
							} else {
								height = this.Height / 12;
							}
							break;
					}
					position = new Point(0, height);
				}
				this.contextMenu2.Show(this, position); 
			} else if (e.Button == this.mt_Add) {
				this.MainForm_AddItem(e.Button, e);
			} else if (e.Button == this.mt_Delete) {
				this.MainForm_DeleteItem(e.Button, e);
			} else if (e.Button == this.mt_Edit) {
				this.MainForm_EditItem(e.Button, e);
			} else if (e.Button == this.mt_Refresh) {
				this.MainForm_RefreshItem(e.Button, e);
			} else if (e.Button == this.mt_TaskbarBattery)
            {
                CheckBatteryStatus();
			} else if (e.Button == this.mt_TaskbarWiFi)
			{
                CheckWiFiStatus();
			}
		}

		#region login & options 's button methods
		private void MainForm_Activation(object sender, System.EventArgs e) {
			doViewActivation();
		}

		private void mm_About_Click(object sender, System.EventArgs e)
        {
			doViewAbout();
        }

		private void mm_DisableInputPanel_Click(object sender, System.EventArgs e) {
			DisableInputPanel();
		}

		private void mm_Options_Click(object sender, System.EventArgs e){
			doViewOptions();
		}
		#endregion

		#region management action

		/// <summary>
		/// 管理項目 - 更新項目
		/// </summary>
		private void MainForm_EditItem(object sender, EventArgs e) {
			// These menu and toolbar handlers only forward to the matching do* methods.
			doViewUpdate();
		}

		/// <summary>
		/// 管理項目 - 新增項目
		/// </summary>
		private void MainForm_AddItem(object sender, EventArgs e) {
			doViewAdd();
		}

		/// <summary>
		/// 管理項目 - 刪除項目
		/// </summary>
		private void MainForm_DeleteItem(object sender, EventArgs e) {
			doViewDelete();
		}

		/// <summary>
		/// 管理項目 - 全部刪除
		/// </summary>
		private void MainForm_DeleteAllItem(object sender, EventArgs e) {
			doViewDeleteAll();
		}

		/// <summary>
		/// 管理項目 - 重新整理
		/// </summary>
		private void MainForm_RefreshItem(object sender, EventArgs e) {
			doViewInitView();
		}
		#endregion

		private void MainForm_Login(object sender, EventArgs e) {
			// 未登入時按下時，執行登入程式
			if (this.m_afterLogined == false) {
				doLogin();
			} else {
                doLogout();
			}
		}

        private void mm_Logout_Click(object sender, System.EventArgs e)
        {
			doLogout();
        }

		private void mm_exit_Click(object sender, EventArgs e) {
			doExit();
		}

		#region view listview in every TabBarID
		private void MainForm_ViewPrograms(object sender, System.EventArgs e) {
			SIPHelper.EnableSIP(false);
			InitActiveView(DefineKey.enumTabBarID.Programs);
			// Each View handler also stores the chosen tab in m_beforeLoginTabBarID, so dialogs
			// and login later return to it.
			this.m_beforeLoginTabBarID = DefineKey.enumTabBarID.Programs;
		}

		private void MainForm_ViewControlPanel(object sender, System.EventArgs e) {
			SIPHelper.EnableSIP(false);
			InitActiveView(DefineKey.enumTabBarID.Control);
			this.m_beforeLoginTabBarID = DefineKey.enumTabBarID.Control;
		}
		
		private void MainForm_ViewAutoStart(object sender, System.EventArgs e) {
			SIPHelper.EnableSIP(false);
			InitActiveView(DefineKey.enumTabBarID.AutoStart);
			this.m_beforeLoginTabBarID = DefineKey.enumTabBarID.AutoStart;
		}
		#endregion

		#region Export & import xml and key lock
		private void mm_KeyLock_Click(object sender, System.EventArgs e) {
			// The counter is raised before the SIP is touched and lowered only after the view is
			// restored, so it covers the whole key-lock dialog.
			m_nShowDialogCount++;
			SIPHelper.EnableSIP(false);
			KeyLockForm dialogForm = new KeyLockForm();
			dialogForm.ShowDialog();
			InitActiveView(this.m_beforeLoginTabBarID);
			SIPHelper.EnableSIP(false);
			m_nShowDialogCount--;
		}

		private void mm_ImportXML_Click(object sender, System.EventArgs e) {
			// Import and export open the same settings form and differ only in the FileSettingType
			// passed to ShowDialog.
			SIPHelper.EnableSIP(false);
			XmlFileSettingForm dialogForm = new XmlFileSettingForm();
			dialogForm.ShowDialog(FileSettingType.Import);
			SIPHelper.EnableSIP(false);
		}

		private void mm_ExportXML_Click(object sender, System.EventArgs e) {
			SIPHelper.EnableSIP( false );
			XmlFileSettingForm dialogForm = new XmlFileSettingForm();
			dialogForm.ShowDialog(FileSettingType.Export);
			SIPHelper.EnableSIP(false);
		}
		#endregion

		private void inputPanel1_Disable(object sender, EventArgs e)
		{
			DisableInputPanel();
		}

		private void inputPanel1_EnabledChanged(object sender, EventArgs e)
		{
			// Keeps the menu item's Enabled state equal to the input panel's whenever the panel
			// changes.
			this.mm_InputPanel.Enabled = this.inputPanel1.Enabled;
		}

		private void contextMenuToolBarMainActionPopup(object sender, System.EventArgs e)
		{
			// The SIP is hidden every time the context menu pops up.
			SIPHelper.EnableSIP( false );
		}

		private void mm_tLoadLogoImage_Tick(object sender, System.EventArgs e)
		{
			// One-shot: it disables itself, then reapplies the vertical panel only when the
			// Programs or Control view item is checked, matching InitActiveView.
			this.mm_tLoadLogoImage.Enabled = false;
			if (this.m_menuItemContextMenu2_View_Programs.Checked || this.m_menuItemContextMenu2_View_ControlPanel.Checked)
			{
				Program._OptionAction.do_EnableVerticalPanel(Program._MainForm);
			}
		}

		#region mTimerPowerEvent_Tick
		private void mTimerPowerEvent_Tick(object sender, System.EventArgs e)
		{
			// Disabled on entry and re-enabled at the end, so the work never overlaps the next
			// tick while the timer keeps firing every 2 seconds. The work is done only while
			// logged out.
			mTimerPowerEvent.Enabled = false;
			if (m_bEnableTimerPowerEventTick)
			{
				// When the taskbar setting is off, the taskbar option is reapplied on each tick.
				if (!Helper.Setting.AbstractSettingXml<Manager.Setting.AppLockOptionXml>.GetInstance().EnableTaskbar) {
					Program._OptionAction.do_EnableTaskbar(Program._OptionAction.EnableTaskbar);
				}

				// If this form is the active window, it is set back to normal state and repainted.
				IntPtr wndForeground = GetActiveWindow();
				if (wndForeground == this.Handle) {
					this.WindowState = FormWindowState.Normal;
					this.Refresh();
				}
			}
			mTimerPowerEvent.Enabled = true;
		}
		#endregion

		#region auto start
		private void mTimerAutoStart_Tick(object sender, System.EventArgs e) {
			// One-shot: the timer disables itself, and the AutoStart entries run only if the
			// AutoStart list has items. The sleeps (100, 1000 and 500 ms) block the UI thread
			// around ExecuteApplicationOnStart, and the form is sent behind the started programs.
			// The Start icon option is applied whether or not anything started.
			this.mTimerAutoStart.Enabled = false;

			if (this.m_listViewAutoStart.Items.Count > 0) {
				Thread.Sleep(100);
 
				// Load autoStart
				Program._ApplicationAction.ExecuteApplicationOnStart();

				Thread.Sleep(1000);

                // A Windows Forms timer ticks on the UI thread, so InvokeRequired is false here
                // and SendToBack runs.
                if (!this.InvokeRequired)
                {
					this.SendToBack();
				}
				Thread.Sleep(500);
			}
			Program._OptionAction.do_EnableStartIcon(this, Program._OptionAction.EnableTaskbar);
		}
		#endregion

		private void mTimerLogoutOnStart_Tick(object sender, System.EventArgs e)
		{
			// One-shot that switches the UI to the logged-out state shortly after Load enables it.
			this.mTimerLogoutOnStart.Enabled = false;
			LoginButtonEnabled = false;
		}

		#region Dispose

        protected override void Dispose(bool disposing){
            // components holds inputPanel1, the only component constructed with the container in
            // InitializeComponent.
            if (disposing && components != null){
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region init all components
		/// <summary>
		/// Designer layout. contextMenu2 is shared by the form and all three list views; each
		/// list's ItemActivate goes to MainForm_LoadApplication and its GotFocus to its own focus
		/// handler. Docked controls are laid out from the last added back: the toolbar on top, the
		/// 9-pixel status bar at y 24, the 80-pixel logo panel at 33, and the view panel filling
		/// the remaining 367 of 480 pixels from y 113. Toolbar buttons start at image indices 0 to
		/// 5, and 10 for WiFi.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.inputPanel1 = new Microsoft.WindowsCE.Forms.InputPanel(this.components);
            this.contextMenu2 = new System.Windows.Forms.ContextMenu();
            this.mm_login = new System.Windows.Forms.MenuItem();
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.m_menuItemContextMenu2_Edit = new System.Windows.Forms.MenuItem();
            this.m_menuItemContextMenu2_Add = new System.Windows.Forms.MenuItem();
            this.m_menuItemContextMenu2_Delete = new System.Windows.Forms.MenuItem();
            this.m_menuItemContextMenu2_Update = new System.Windows.Forms.MenuItem();
            this.menuItem2 = new System.Windows.Forms.MenuItem();
            this.m_menuItemContextMenu2_DeleteAll = new System.Windows.Forms.MenuItem();
            this.menuItem3 = new System.Windows.Forms.MenuItem();
            this.m_menuItemContextMenu2_Refresh = new System.Windows.Forms.MenuItem();
            this.m_menuItemContextMenu2_View = new System.Windows.Forms.MenuItem();
            this.m_menuItemContextMenu2_View_Programs = new System.Windows.Forms.MenuItem();
            this.m_menuItemContextMenu2_View_ControlPanel = new System.Windows.Forms.MenuItem();
            this.m_menuItemContextMenu2_View_AutoStart = new System.Windows.Forms.MenuItem();
            this.menuItem4 = new System.Windows.Forms.MenuItem();
            this.m_menuItemContextMenu2_ExportXML = new System.Windows.Forms.MenuItem();
            this.m_menuItemContextMenu2_ImportXML = new System.Windows.Forms.MenuItem();
            this.menuItem5 = new System.Windows.Forms.MenuItem();
            this.m_menuItemContextMenu2_KeyLock = new System.Windows.Forms.MenuItem();
            this.mm_Options = new System.Windows.Forms.MenuItem();
            this.mm_OnlineDemo = new System.Windows.Forms.MenuItem();
            this.mm_About = new System.Windows.Forms.MenuItem();
            this.menuItem6 = new System.Windows.Forms.MenuItem();
            this.mm_exit = new System.Windows.Forms.MenuItem();
            this.menuItem7 = new System.Windows.Forms.MenuItem();
            this.mImgsViewLarge = new System.Windows.Forms.ImageList();
            this.imageList1 = new System.Windows.Forms.ImageList();
            this.mTimerAutoStart = new System.Windows.Forms.Timer();
            this.toolBarMain = new System.Windows.Forms.ToolBar();
            this.mt_Action = new System.Windows.Forms.ToolBarButton();
            this.mt_Password = new System.Windows.Forms.ToolBarButton();
            this.mt_Add = new System.Windows.Forms.ToolBarButton();
            this.mt_Delete = new System.Windows.Forms.ToolBarButton();
            this.mt_Edit = new System.Windows.Forms.ToolBarButton();
            this.mt_Refresh = new System.Windows.Forms.ToolBarButton();
            this.mt_TaskbarBattery = new System.Windows.Forms.ToolBarButton();
            this.panelStatusbar = new System.Windows.Forms.Panel();
            this.m_panelViewMain = new System.Windows.Forms.Panel();
            this.m_listViewPrograms = new System.Windows.Forms.ListView();
            this.columnHeader0 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader17 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader18 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader19 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader20 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader21 = new System.Windows.Forms.ColumnHeader();
            this.m_listViewControl = new System.Windows.Forms.ListView();
            this.columnHeader38 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader39 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader42 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader37 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader51 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader52 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader53 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader54 = new System.Windows.Forms.ColumnHeader();
            this.m_listViewAutoStart = new System.Windows.Forms.ListView();
            this.columnHeader48 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader49 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader40 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader50 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader55 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader56 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader57 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader58 = new System.Windows.Forms.ColumnHeader();
            this.m_panelLogo = new System.Windows.Forms.Panel();
            this.m_pictureBoxLogoImage = new System.Windows.Forms.PictureBox();
            this.mm_tLoadLogoImage = new System.Windows.Forms.Timer();
            this.mTimerPowerEvent = new System.Windows.Forms.Timer();
            this.imageList2 = new System.Windows.Forms.ImageList();
            this.mTimerLogoutOnStart = new System.Windows.Forms.Timer();
            this.mt_TaskbarWiFi = new System.Windows.Forms.ToolBarButton();
            this.m_panelViewMain.SuspendLayout();
            this.m_panelLogo.SuspendLayout();
            this.SuspendLayout();
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // contextMenu2
            // 
            this.contextMenu2.MenuItems.Add(this.mm_login);
            this.contextMenu2.MenuItems.Add(this.menuItem1);
            this.contextMenu2.MenuItems.Add(this.m_menuItemContextMenu2_Edit);
            this.contextMenu2.MenuItems.Add(this.m_menuItemContextMenu2_View);
            this.contextMenu2.MenuItems.Add(this.menuItem4);
            this.contextMenu2.MenuItems.Add(this.m_menuItemContextMenu2_ExportXML);
            this.contextMenu2.MenuItems.Add(this.m_menuItemContextMenu2_ImportXML);
            this.contextMenu2.MenuItems.Add(this.menuItem5);
            this.contextMenu2.MenuItems.Add(this.m_menuItemContextMenu2_KeyLock);
            this.contextMenu2.MenuItems.Add(this.mm_Options);
            this.contextMenu2.MenuItems.Add(this.mm_OnlineDemo);
            this.contextMenu2.MenuItems.Add(this.mm_About);
            this.contextMenu2.MenuItems.Add(this.menuItem6);
            this.contextMenu2.MenuItems.Add(this.mm_exit);
            this.contextMenu2.Popup += new System.EventHandler(this.contextMenuToolBarMainActionPopup);
            // 
            // mm_login
            // 
            this.mm_login.Text = "登入 (&0)";
            this.mm_login.Click += new System.EventHandler(this.MainForm_Login);
            // 
            // menuItem1
            // 
            this.menuItem1.Text = "-";
            // 
            // m_menuItemContextMenu2_Edit
            // 
            this.m_menuItemContextMenu2_Edit.MenuItems.Add(this.m_menuItemContextMenu2_Add);
            this.m_menuItemContextMenu2_Edit.MenuItems.Add(this.m_menuItemContextMenu2_Delete);
            this.m_menuItemContextMenu2_Edit.MenuItems.Add(this.m_menuItemContextMenu2_Update);
            this.m_menuItemContextMenu2_Edit.MenuItems.Add(this.menuItem2);
            this.m_menuItemContextMenu2_Edit.MenuItems.Add(this.m_menuItemContextMenu2_DeleteAll);
            this.m_menuItemContextMenu2_Edit.MenuItems.Add(this.menuItem3);
            this.m_menuItemContextMenu2_Edit.MenuItems.Add(this.m_menuItemContextMenu2_Refresh);
            this.m_menuItemContextMenu2_Edit.Text = "編輯 (&1)";
            // 
            // m_menuItemContextMenu2_Add
            // 
            this.m_menuItemContextMenu2_Add.Text = "新增 (&B)...";
            this.m_menuItemContextMenu2_Add.Click += new System.EventHandler(this.MainForm_AddItem);
            // 
            // m_menuItemContextMenu2_Delete
            // 
            this.m_menuItemContextMenu2_Delete.Text = "刪除(&C)...";
            this.m_menuItemContextMenu2_Delete.Click += new System.EventHandler(this.MainForm_DeleteItem);
            // 
            // m_menuItemContextMenu2_Update
            // 
            this.m_menuItemContextMenu2_Update.Text = "更新 (&D)...";
            this.m_menuItemContextMenu2_Update.Click += new System.EventHandler(this.MainForm_EditItem);
            // 
            // menuItem2
            // 
            this.menuItem2.Text = "-";
            // 
            // m_menuItemContextMenu2_DeleteAll
            // 
            this.m_menuItemContextMenu2_DeleteAll.Text = "全部刪除  (&D)";
            this.m_menuItemContextMenu2_DeleteAll.Click += new System.EventHandler(this.MainForm_DeleteAllItem);
            // 
            // menuItem3
            // 
            this.menuItem3.Text = "-";
            // 
            // m_menuItemContextMenu2_Refresh
            // 
            this.m_menuItemContextMenu2_Refresh.Text = "重新整理 (&E)...";
            this.m_menuItemContextMenu2_Refresh.Click += new System.EventHandler(this.MainForm_RefreshItem);
            // 
            // m_menuItemContextMenu2_View
            // 
            this.m_menuItemContextMenu2_View.MenuItems.Add(this.m_menuItemContextMenu2_View_Programs);
            this.m_menuItemContextMenu2_View.MenuItems.Add(this.m_menuItemContextMenu2_View_ControlPanel);
            this.m_menuItemContextMenu2_View.MenuItems.Add(this.m_menuItemContextMenu2_View_AutoStart);
            this.m_menuItemContextMenu2_View.Text = "開啟 (&A)...";
            // 
            // m_menuItemContextMenu2_View_Programs
            // 
            this.m_menuItemContextMenu2_View_Programs.Text = "開啟 - 應用軟體 (&P)";
            this.m_menuItemContextMenu2_View_Programs.Click += new System.EventHandler(this.MainForm_ViewPrograms);
            // 
            // m_menuItemContextMenu2_View_ControlPanel
            // 
            this.m_menuItemContextMenu2_View_ControlPanel.Text = "開啟 - 控制台 (&C)";
            this.m_menuItemContextMenu2_View_ControlPanel.Click += new System.EventHandler(this.MainForm_ViewControlPanel);
            // 
            // m_menuItemContextMenu2_View_AutoStart
            // 
            this.m_menuItemContextMenu2_View_AutoStart.Text = "開啟 - 自動啟動 (&S)";
            this.m_menuItemContextMenu2_View_AutoStart.Click += new System.EventHandler(this.MainForm_ViewAutoStart);
            // 
            // menuItem4
            // 
            this.menuItem4.Text = "-";
            // 
            // m_menuItemContextMenu2_ExportXML
            // 
            this.m_menuItemContextMenu2_ExportXML.Text = "儲存設定到檔案 (&J)...";
            this.m_menuItemContextMenu2_ExportXML.Click += new System.EventHandler(this.mm_ExportXML_Click);
            // 
            // m_menuItemContextMenu2_ImportXML
            // 
            this.m_menuItemContextMenu2_ImportXML.Text = "從檔案開啟設定 (&I)...";
            this.m_menuItemContextMenu2_ImportXML.Click += new System.EventHandler(this.mm_ImportXML_Click);
            // 
            // menuItem5
            // 
            this.menuItem5.Text = "-";
            // 
            // m_menuItemContextMenu2_KeyLock
            // 
            this.m_menuItemContextMenu2_KeyLock.Text = "按鍵鎖定 (&K)...";
            this.m_menuItemContextMenu2_KeyLock.Click += new System.EventHandler(this.mm_KeyLock_Click);
            // 
            // mm_Options
            // 
            this.mm_Options.Text = "選項 (&L)";
            this.mm_Options.Click += new System.EventHandler(this.mm_Options_Click);
            // 
            // mm_OnlineDemo
            // 
            this.mm_OnlineDemo.Text = "安裝授權金鑰 (&O)...";
            this.mm_OnlineDemo.Click += new System.EventHandler(this.MainForm_Activation);
            // 
            // mm_About
            // 
            this.mm_About.Text = "關於 (&P)";
            this.mm_About.Click += new System.EventHandler(this.mm_About_Click);
            // 
            // menuItem6
            // 
            this.menuItem6.Text = "-";
            // 
            // mm_exit
            // 
            this.mm_exit.Text = "離開(&Q)";
            this.mm_exit.Click += new System.EventHandler(this.mm_exit_Click);
            // 
            // menuItem7
            // 
            this.menuItem7.Text = "-";
            // 
            // mImgsViewLarge
            // 
            this.mImgsViewLarge.ImageSize = new System.Drawing.Size(32, 32);
            this.mImgsViewLarge.Images.Clear();
            this.mImgsViewLarge.Images.Add(((System.Drawing.Image)(resources.GetObject("resource"))));
            this.mImgsViewLarge.Images.Add(((System.Drawing.Image)(resources.GetObject("resource1"))));
            this.mImgsViewLarge.Images.Add(((System.Drawing.Image)(resources.GetObject("resource2"))));
            this.mImgsViewLarge.Images.Add(((System.Drawing.Image)(resources.GetObject("resource3"))));
            this.mImgsViewLarge.Images.Add(((System.Drawing.Image)(resources.GetObject("resource4"))));
            this.mImgsViewLarge.Images.Add(((System.Drawing.Image)(resources.GetObject("resource5"))));
            this.mImgsViewLarge.Images.Add(((System.Drawing.Image)(resources.GetObject("resource6"))));
            this.mImgsViewLarge.Images.Add(((System.Drawing.Image)(resources.GetObject("resource7"))));
            this.mImgsViewLarge.Images.Add(((System.Drawing.Image)(resources.GetObject("resource8"))));
            this.mImgsViewLarge.Images.Add(((System.Drawing.Image)(resources.GetObject("resource9"))));
            this.mImgsViewLarge.Images.Add(((System.Drawing.Image)(resources.GetObject("resource10"))));
            this.mImgsViewLarge.Images.Add(((System.Drawing.Image)(resources.GetObject("resource11"))));
            this.mImgsViewLarge.Images.Add(((System.Drawing.Image)(resources.GetObject("resource12"))));
            this.mImgsViewLarge.Images.Add(((System.Drawing.Image)(resources.GetObject("resource13"))));
            this.mImgsViewLarge.Images.Add(((System.Drawing.Image)(resources.GetObject("resource14"))));
            this.mImgsViewLarge.Images.Add(((System.Drawing.Image)(resources.GetObject("resource15"))));
            this.mImgsViewLarge.Images.Add(((System.Drawing.Image)(resources.GetObject("resource16"))));
            this.mImgsViewLarge.Images.Add(((System.Drawing.Image)(resources.GetObject("resource17"))));
            this.mImgsViewLarge.Images.Add(((System.Drawing.Image)(resources.GetObject("resource18"))));
            this.mImgsViewLarge.Images.Add(((System.Drawing.Image)(resources.GetObject("resource19"))));
            this.mImgsViewLarge.Images.Add(((System.Drawing.Image)(resources.GetObject("resource20"))));
            this.mImgsViewLarge.Images.Add(((System.Drawing.Image)(resources.GetObject("resource21"))));
            this.mImgsViewLarge.Images.Add(((System.Drawing.Image)(resources.GetObject("resource22"))));
            this.mImgsViewLarge.Images.Add(((System.Drawing.Image)(resources.GetObject("resource23"))));
            this.mImgsViewLarge.Images.Add(((System.Drawing.Image)(resources.GetObject("resource24"))));
            this.mImgsViewLarge.Images.Add(((System.Drawing.Image)(resources.GetObject("resource25"))));
            this.mImgsViewLarge.Images.Add(((System.Drawing.Image)(resources.GetObject("resource26"))));
            this.mImgsViewLarge.Images.Add(((System.Drawing.Image)(resources.GetObject("resource27"))));
            this.mImgsViewLarge.Images.Add(((System.Drawing.Icon)(resources.GetObject("resource28"))));
            this.mImgsViewLarge.Images.Add(((System.Drawing.Icon)(resources.GetObject("resource29"))));
            this.mImgsViewLarge.Images.Add(((System.Drawing.Image)(resources.GetObject("resource30"))));
            this.mImgsViewLarge.Images.Add(((System.Drawing.Image)(resources.GetObject("resource31"))));
            this.mImgsViewLarge.Images.Add(((System.Drawing.Image)(resources.GetObject("resource32"))));
            this.mImgsViewLarge.Images.Add(((System.Drawing.Image)(resources.GetObject("resource33"))));
            this.mImgsViewLarge.Images.Add(((System.Drawing.Image)(resources.GetObject("resource34"))));
            this.mImgsViewLarge.Images.Add(((System.Drawing.Image)(resources.GetObject("resource35"))));
            this.mImgsViewLarge.Images.Add(((System.Drawing.Image)(resources.GetObject("resource36"))));
            this.mImgsViewLarge.Images.Add(((System.Drawing.Image)(resources.GetObject("resource37"))));
            this.mImgsViewLarge.Images.Add(((System.Drawing.Image)(resources.GetObject("resource38"))));
            this.mImgsViewLarge.Images.Add(((System.Drawing.Image)(resources.GetObject("resource39"))));
            this.mImgsViewLarge.Images.Add(((System.Drawing.Image)(resources.GetObject("resource40"))));
            this.mImgsViewLarge.Images.Add(((System.Drawing.Image)(resources.GetObject("resource41"))));
            this.mImgsViewLarge.Images.Add(((System.Drawing.Image)(resources.GetObject("resource42"))));
            this.mImgsViewLarge.Images.Add(((System.Drawing.Image)(resources.GetObject("resource43"))));
            this.mImgsViewLarge.Images.Add(((System.Drawing.Image)(resources.GetObject("resource44"))));
            // 
            // imageList1
            // 
            this.imageList1.Images.Clear();
            this.imageList1.Images.Add(((System.Drawing.Icon)(resources.GetObject("resource45"))));
            this.imageList1.Images.Add(((System.Drawing.Icon)(resources.GetObject("resource46"))));
            this.imageList1.Images.Add(((System.Drawing.Icon)(resources.GetObject("resource47"))));
            this.imageList1.Images.Add(((System.Drawing.Icon)(resources.GetObject("resource48"))));
            this.imageList1.Images.Add(((System.Drawing.Icon)(resources.GetObject("resource49"))));
            this.imageList1.Images.Add(((System.Drawing.Icon)(resources.GetObject("resource50"))));
            this.imageList1.Images.Add(((System.Drawing.Icon)(resources.GetObject("resource51"))));
            this.imageList1.Images.Add(((System.Drawing.Icon)(resources.GetObject("resource52"))));
            this.imageList1.Images.Add(((System.Drawing.Icon)(resources.GetObject("resource53"))));
            this.imageList1.Images.Add(((System.Drawing.Icon)(resources.GetObject("resource54"))));
            this.imageList1.Images.Add(((System.Drawing.Icon)(resources.GetObject("resource55"))));
            this.imageList1.Images.Add(((System.Drawing.Icon)(resources.GetObject("resource56"))));
            this.imageList1.Images.Add(((System.Drawing.Icon)(resources.GetObject("resource57"))));
            this.imageList1.Images.Add(((System.Drawing.Icon)(resources.GetObject("resource58"))));
            this.imageList1.Images.Add(((System.Drawing.Icon)(resources.GetObject("resource59"))));
            this.imageList1.Images.Add(((System.Drawing.Icon)(resources.GetObject("resource60"))));
            // 
            // mTimerAutoStart
            // 
            this.mTimerAutoStart.Interval = 800;
            this.mTimerAutoStart.Tick += new System.EventHandler(this.mTimerAutoStart_Tick);
            // 
            // toolBarMain
            // 
            this.toolBarMain.Buttons.Add(this.mt_Action);
            this.toolBarMain.Buttons.Add(this.mt_Password);
            this.toolBarMain.Buttons.Add(this.mt_Add);
            this.toolBarMain.Buttons.Add(this.mt_Delete);
            this.toolBarMain.Buttons.Add(this.mt_Edit);
            this.toolBarMain.Buttons.Add(this.mt_Refresh);
            this.toolBarMain.Buttons.Add(this.mt_TaskbarBattery);
            this.toolBarMain.Buttons.Add(this.mt_TaskbarWiFi);
            this.toolBarMain.ImageList = this.imageList1;
            this.toolBarMain.Name = "toolBarMain";
            this.toolBarMain.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.toolBarMainAction_ButtonClick);
            // 
            // mt_Action
            // 
            this.mt_Action.ImageIndex = 0;
            // 
            // mt_Password
            // 
            this.mt_Password.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
            // 
            // mt_Add
            // 
            this.mt_Add.ImageIndex = 1;
            // 
            // mt_Delete
            // 
            this.mt_Delete.ImageIndex = 2;
            // 
            // mt_Edit
            // 
            this.mt_Edit.ImageIndex = 3;
            // 
            // mt_Refresh
            // 
            this.mt_Refresh.ImageIndex = 4;
            // 
            // mt_TaskbarBattery
            // 
            this.mt_TaskbarBattery.ImageIndex = 5;
            // 
            // panelStatusbar
            // 
            this.panelStatusbar.BackColor = System.Drawing.Color.Gray;
            this.panelStatusbar.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelStatusbar.Location = new System.Drawing.Point(0, 24);
            this.panelStatusbar.Name = "panelStatusbar";
            this.panelStatusbar.Size = new System.Drawing.Size(640, 9);
            this.panelStatusbar.Visible = false;
            // 
            // m_panelViewMain
            // 
            this.m_panelViewMain.Controls.Add(this.m_listViewPrograms);
            this.m_panelViewMain.Controls.Add(this.m_listViewControl);
            this.m_panelViewMain.Controls.Add(this.m_listViewAutoStart);
            this.m_panelViewMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_panelViewMain.Location = new System.Drawing.Point(0, 113);
            this.m_panelViewMain.Name = "m_panelViewMain";
            this.m_panelViewMain.Size = new System.Drawing.Size(640, 367);
            // 
            // m_listViewPrograms
            // 
            this.m_listViewPrograms.Columns.Add(this.columnHeader0);
            this.m_listViewPrograms.Columns.Add(this.columnHeader1);
            this.m_listViewPrograms.Columns.Add(this.columnHeader2);
            this.m_listViewPrograms.Columns.Add(this.columnHeader17);
            this.m_listViewPrograms.Columns.Add(this.columnHeader18);
            this.m_listViewPrograms.Columns.Add(this.columnHeader19);
            this.m_listViewPrograms.Columns.Add(this.columnHeader20);
            this.m_listViewPrograms.Columns.Add(this.columnHeader21);
            this.m_listViewPrograms.ContextMenu = this.contextMenu2;
            this.m_listViewPrograms.FullRowSelect = true;
            this.m_listViewPrograms.LargeImageList = this.mImgsViewLarge;
            this.m_listViewPrograms.Location = new System.Drawing.Point(196, 19);
            this.m_listViewPrograms.Name = "m_listViewPrograms";
            this.m_listViewPrograms.Size = new System.Drawing.Size(65, 38);
            this.m_listViewPrograms.TabIndex = 16;
            this.m_listViewPrograms.ItemActivate += new System.EventHandler(this.MainForm_LoadApplication);
            this.m_listViewPrograms.GotFocus += new System.EventHandler(this.programsFocus);
            // 
            // columnHeader0
            // 
            this.columnHeader0.Text = "Window Title";
            this.columnHeader0.Width = 232;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Program Path";
            this.columnHeader1.Width = 150;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Program Argument";
            this.columnHeader2.Width = 150;
            // 
            // columnHeader17
            // 
            this.columnHeader17.Text = "Tab Bar ID";
            this.columnHeader17.Width = 60;
            // 
            // columnHeader18
            // 
            this.columnHeader18.Text = "Run Time Icon";
            this.columnHeader18.Width = 60;
            // 
            // columnHeader19
            // 
            this.columnHeader19.Text = "Column 19";
            this.columnHeader19.Width = 60;
            // 
            // columnHeader20
            // 
            this.columnHeader20.Text = "Column 20";
            this.columnHeader20.Width = 60;
            // 
            // columnHeader21
            // 
            this.columnHeader21.Text = "自動啟動";
            this.columnHeader21.Width = 60;
            // 
            // m_listViewControl
            // 
            this.m_listViewControl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.m_listViewControl.Columns.Add(this.columnHeader38);
            this.m_listViewControl.Columns.Add(this.columnHeader39);
            this.m_listViewControl.Columns.Add(this.columnHeader42);
            this.m_listViewControl.Columns.Add(this.columnHeader37);
            this.m_listViewControl.Columns.Add(this.columnHeader51);
            this.m_listViewControl.Columns.Add(this.columnHeader52);
            this.m_listViewControl.Columns.Add(this.columnHeader53);
            this.m_listViewControl.Columns.Add(this.columnHeader54);
            this.m_listViewControl.ContextMenu = this.contextMenu2;
            this.m_listViewControl.FullRowSelect = true;
            this.m_listViewControl.LargeImageList = this.mImgsViewLarge;
            this.m_listViewControl.Location = new System.Drawing.Point(95, 19);
            this.m_listViewControl.Name = "m_listViewControl";
            this.m_listViewControl.Size = new System.Drawing.Size(65, 38);
            this.m_listViewControl.TabIndex = 15;
            this.m_listViewControl.ItemActivate += new System.EventHandler(this.MainForm_LoadApplication);
            this.m_listViewControl.GotFocus += new System.EventHandler(this.controlFocus);
            // 
            // columnHeader38
            // 
            this.columnHeader38.Text = "Window Title";
            this.columnHeader38.Width = 232;
            // 
            // columnHeader39
            // 
            this.columnHeader39.Text = "Program Path";
            this.columnHeader39.Width = 150;
            // 
            // columnHeader42
            // 
            this.columnHeader42.Text = "Program Argument";
            this.columnHeader42.Width = 150;
            // 
            // columnHeader37
            // 
            this.columnHeader37.Text = "Tab Bar ID";
            this.columnHeader37.Width = 60;
            // 
            // columnHeader51
            // 
            this.columnHeader51.Text = "Run Time Icon";
            this.columnHeader51.Width = 60;
            // 
            // columnHeader52
            // 
            this.columnHeader52.Text = "Column 19";
            this.columnHeader52.Width = 60;
            // 
            // columnHeader53
            // 
            this.columnHeader53.Text = "Column 20";
            this.columnHeader53.Width = 60;
            // 
            // columnHeader54
            // 
            this.columnHeader54.Text = "自動啟動";
            this.columnHeader54.Width = 60;
            // 
            // m_listViewAutoStart
            // 
            this.m_listViewAutoStart.BackColor = System.Drawing.Color.White;
            this.m_listViewAutoStart.Columns.Add(this.columnHeader48);
            this.m_listViewAutoStart.Columns.Add(this.columnHeader49);
            this.m_listViewAutoStart.Columns.Add(this.columnHeader40);
            this.m_listViewAutoStart.Columns.Add(this.columnHeader50);
            this.m_listViewAutoStart.Columns.Add(this.columnHeader55);
            this.m_listViewAutoStart.Columns.Add(this.columnHeader56);
            this.m_listViewAutoStart.Columns.Add(this.columnHeader57);
            this.m_listViewAutoStart.Columns.Add(this.columnHeader58);
            this.m_listViewAutoStart.ContextMenu = this.contextMenu2;
            this.m_listViewAutoStart.FullRowSelect = true;
            this.m_listViewAutoStart.LargeImageList = this.mImgsViewLarge;
            this.m_listViewAutoStart.Location = new System.Drawing.Point(3, 17);
            this.m_listViewAutoStart.Name = "m_listViewAutoStart";
            this.m_listViewAutoStart.Size = new System.Drawing.Size(65, 38);
            this.m_listViewAutoStart.TabIndex = 14;
            this.m_listViewAutoStart.ItemActivate += new System.EventHandler(this.MainForm_LoadApplication);
            this.m_listViewAutoStart.GotFocus += new System.EventHandler(this.autoStartFocus);
            // 
            // columnHeader48
            // 
            this.columnHeader48.Text = "Window Title";
            this.columnHeader48.Width = 232;
            // 
            // columnHeader49
            // 
            this.columnHeader49.Text = "Program Path";
            this.columnHeader49.Width = 150;
            // 
            // columnHeader40
            // 
            this.columnHeader40.Text = "Program Argument";
            this.columnHeader40.Width = 150;
            // 
            // columnHeader50
            // 
            this.columnHeader50.Text = "Tab Bar ID";
            this.columnHeader50.Width = 60;
            // 
            // columnHeader55
            // 
            this.columnHeader55.Text = "Run Time Icon";
            this.columnHeader55.Width = 60;
            // 
            // columnHeader56
            // 
            this.columnHeader56.Text = "Column 19";
            this.columnHeader56.Width = 60;
            // 
            // columnHeader57
            // 
            this.columnHeader57.Text = "Column 20";
            this.columnHeader57.Width = 60;
            // 
            // columnHeader58
            // 
            this.columnHeader58.Text = "自動啟動";
            this.columnHeader58.Width = 60;
            // 
            // m_panelLogo
            // 
            this.m_panelLogo.Controls.Add(this.m_pictureBoxLogoImage);
            this.m_panelLogo.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_panelLogo.Location = new System.Drawing.Point(0, 33);
            this.m_panelLogo.Name = "m_panelLogo";
            this.m_panelLogo.Size = new System.Drawing.Size(640, 80);
            // 
            // m_pictureBoxLogoImage
            // 
            this.m_pictureBoxLogoImage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_pictureBoxLogoImage.Location = new System.Drawing.Point(0, 0);
            this.m_pictureBoxLogoImage.Name = "m_pictureBoxLogoImage";
            this.m_pictureBoxLogoImage.Size = new System.Drawing.Size(640, 80);
            // 
            // mm_tLoadLogoImage
            // 
            this.mm_tLoadLogoImage.Tick += new System.EventHandler(this.mm_tLoadLogoImage_Tick);
            // 
            // mTimerPowerEvent
            // 
            this.mTimerPowerEvent.Interval = 2000;
            this.mTimerPowerEvent.Tick += new System.EventHandler(this.mTimerPowerEvent_Tick);
            // 
            // imageList2
            // 
            this.imageList2.ImageSize = new System.Drawing.Size(32, 32);
            this.imageList2.Images.Clear();
            this.imageList2.Images.Add(((System.Drawing.Icon)(resources.GetObject("resource61"))));
            this.imageList2.Images.Add(((System.Drawing.Icon)(resources.GetObject("resource62"))));
            this.imageList2.Images.Add(((System.Drawing.Icon)(resources.GetObject("resource63"))));
            this.imageList2.Images.Add(((System.Drawing.Icon)(resources.GetObject("resource64"))));
            this.imageList2.Images.Add(((System.Drawing.Icon)(resources.GetObject("resource65"))));
            this.imageList2.Images.Add(((System.Drawing.Icon)(resources.GetObject("resource66"))));
            this.imageList2.Images.Add(((System.Drawing.Icon)(resources.GetObject("resource67"))));
            this.imageList2.Images.Add(((System.Drawing.Icon)(resources.GetObject("resource68"))));
            this.imageList2.Images.Add(((System.Drawing.Icon)(resources.GetObject("resource69"))));
            this.imageList2.Images.Add(((System.Drawing.Icon)(resources.GetObject("resource70"))));
            this.imageList2.Images.Add(((System.Drawing.Icon)(resources.GetObject("resource71"))));
            this.imageList2.Images.Add(((System.Drawing.Icon)(resources.GetObject("resource72"))));
            this.imageList2.Images.Add(((System.Drawing.Icon)(resources.GetObject("resource73"))));
            this.imageList2.Images.Add(((System.Drawing.Icon)(resources.GetObject("resource74"))));
            this.imageList2.Images.Add(((System.Drawing.Icon)(resources.GetObject("resource75"))));
            // 
            // mTimerLogoutOnStart
            // 
            this.mTimerLogoutOnStart.Tick += new System.EventHandler(this.mTimerLogoutOnStart_Tick);
            // 
            // mt_TaskbarWiFi
            // 
            this.mt_TaskbarWiFi.ImageIndex = 10;
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
            this.ClientSize = new System.Drawing.Size(640, 480);
            this.ContextMenu = this.contextMenu2;
            this.ControlBox = false;
            this.Controls.Add(this.m_panelViewMain);
            this.Controls.Add(this.m_panelLogo);
            this.Controls.Add(this.panelStatusbar);
            this.Controls.Add(this.toolBarMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MainForm";
            this.Text = "";
            this.Deactivate += new System.EventHandler(this.MainForm_Deactivate);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.MainForm_Paint);
            this.Activated += new System.EventHandler(this.MainForm_Activated);
            this.Resize += new System.EventHandler(this.MainForm_Resize);
            this.m_panelViewMain.ResumeLayout(false);
            this.m_panelLogo.ResumeLayout(false);
            this.ResumeLayout(false);

		}
        #endregion
	}
}
