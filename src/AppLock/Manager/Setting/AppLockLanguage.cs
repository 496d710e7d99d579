/*
 * Supplies the localized text for the application's forms and dialogs, reading each string on
 * demand from Manager.Program._LanguageAaction by a section name and a key. One shared
 * AppLockLanguage is handed out by GetInstance, which creates it on the first call and then runs
 * LoadList to read every text once. Each read-only property maps one form-specific name to a fixed
 * section/key pair and calls getMessage on every access without keeping the result, so callers
 * always get whatever the language object returns at that moment. Several properties read another
 * form's section, so one translated entry can feed more than one form.
 */
namespace AppLock.Manager.Setting
{
	using System;

	/// <summary>
	/// Holds no text of its own; every property is a thin lookup, so changing what a form shows
	/// means changing either the section/key pair here or the entry in the language data behind
	/// _LanguageAaction.
	/// </summary>
	public class AppLockLanguage
	{
		/// <summary>
		/// Holds the single shared instance once GetInstance has run; it is protected, so a
		/// subclass can read or replace it, and it stays null until the first GetInstance call.
		/// </summary>
		protected static AppLockLanguage _instanceList;

		/// <summary>
		/// Does nothing, so an instance made with new skips LoadList, yet its properties still work
		/// because none of them depend on LoadList having run.
		/// </summary>
		public AppLockLanguage()
		{
		}

		/// <summary>
		/// Lazily creates the shared instance: the first call finds _instanceList null, builds it
		/// and runs LoadList, and every later call returns that same object without reading any
		/// text again. Program._LanguageAaction must already be assigned before this first call,
		/// because LoadList goes through it for each string.
		/// </summary>
		public static AppLockLanguage GetInstance()
		{
			// The null check is the only guard, so the creation branch runs just once for as long
			// as _instanceList keeps its value.
			if (_instanceList == null)
			{
				// The field is assigned before LoadList runs, so if a lookup inside LoadList
				// throws, the half-loaded instance is already stored and later calls return it
				// without retrying LoadList.
				_instanceList = new AppLockLanguage();
				// Reads every text once right after creation, which makes any lookup that fails
				// show up on the first GetInstance call rather than later on some form.
				_instanceList.LoadList();
			}

			// Callers share this one object; since the properties cache nothing, the object
			// carries no per-language state and stays valid when the language data changes.
			return _instanceList;
		}

		/// <summary>
		/// Touches each property at least once by reading it into a local; the locals are not kept,
		/// so the effect is over a hundred getMessage calls whose results are thrown away, and
		/// later property reads call getMessage again.
		/// </summary>
		private void LoadList()
		{
			// MainForm
			string txtLogin01 = this.MainForm_Login;
			// The locals in each block follow the property order of one form; the numeric suffixes
			// only keep names apart between blocks and carry no meaning.
			string txtLogout01 = this.MainForm_Logout;
			string txtDeleteAll01 = this.MainForm_DeleteAll;
			string txtEdit01 = this.MainForm_Edit;
			string txtUpdate01 = this.MainForm_Update;
			string txtAdd01 = this.MainForm_Add;
			string txtDelete01 = this.MainForm_Delete;
			string txtRefresh01 = this.MainForm_Refresh;
			string txtInputPanel01 = this.MainForm_InputPanel;
			string txtPrograms01 = this.MainForm_Programs;
			string txtControlPanel01 = this.MainForm_ControlPanel;
			string txtAutoStart01 = this.MainForm_AutoStart;
			string txtImport01 = this.MainForm_Import;
			string txtExport01 = this.MainForm_Export;
			string txtKeyLock01 = this.MainForm_KeyLock;
			string txtOptions01 = this.MainForm_Options;
			string txtActivationKey01 = this.MainForm_ActivationKey;
			string txtAbout01 = this.MainForm_About;
			string txtExit01 = this.MainForm_Exit;
			string txtWindowTitle01 = this.MainForm_WindowTitle;
			string txtProgramPath01 = this.MainForm_ProgramPath;
			string txtProgramArgument01 = this.MainForm_ProgramArgument;
			string txtTabBarID01 = this.MainForm_TabBarID;
			string txtRunTimeIcon01 = this.MainForm_RunTimeIcon;
			string txtMessage01 = this.MainForm_MSG001;

			// LoginForm
			string txtLogin02 = this.LoginForm_Login;
			// LoginForm_Login, read just above, actually fetches the MainForm section's Login
			// entry, so this block touches four LoginForm entries and one MainForm entry.
			string txtUserLogin02 = this.LoginForm_UserLogin;
			string txtName02 = this.LoginForm_Name;
			string txtPassword02 = this.LoginForm_Password;
			string txtMessage02 = this.LoginForm_MSG001;

			// KeyLockForm
			string txtKeyLock03 = this.KeyLockForm_KeyLock;
			// This first KeyLockForm block also covers KeyOK and the three DataGrid column
			// headers; KeyApplication and MSG002 are read only in the second KeyLockForm block
			// further down.
			string txtKeyAlpha03 = this.KeyLockForm_KeyAlpha;
			string txtKeyCamera03 = this.KeyLockForm_KeyCamera;
			string txtKeyEnd03 = this.KeyLockForm_KeyEnd;
			string txtKeyFn03 = this.KeyLockForm_KeyFn;
			string txtKeyLeftScan03 = this.KeyLockForm_KeyLeftScan;
			string txtKeyRightScan03 = this.KeyLockForm_KeyRightScan;
			string txtKeyScan03 = this.KeyLockForm_KeyScan;
			string txtKeySend03 = this.KeyLockForm_KeySend;
			string txtKeyVolumeDown03 = this.KeyLockForm_KeyVolumeDown;
			string txtKeyVolumeUp03 = this.KeyLockForm_KeyVolumeUp;
			string txtKeyOK03 = this.KeyLockForm_KeyOK;
			string txtMessage03 = this.KeyLockForm_MSG001;
			string txtDataGrid03_icon = this.KeyLockForm_DataGrid_Icon;
			string txtDataGrid03_key = this.KeyLockForm_DataGrid_Key;
			string txtDataGrid03_enabled = this.KeyLockForm_DataGrid_Enabled;

			// FileSettingForm
			string txtExport04 = this.FileSettingForm_Export;
			string txtImport04 = this.FileSettingForm_Import;
			string txtApplicationsFile04 = this.FileSettingForm_ApplicationsFile;
			string txtButtonLockFile04 = this.FileSettingForm_ButtonLockFile;
			string txtOptionFile04 = this.FileSettingForm_OptionFile;
			string txtLanguageFile04 = this.FileSettingForm_LanguageFile;

			// ActivationForm
			string txtActivation05 = this.ActivationForm_Activation;
			// ActivationForm_ActivationKey reads the MainForm section, so this line fetches the
			// same entry as txtActivationKey01 in the MainForm block.
			string txtActivationKey05 = this.ActivationForm_ActivationKey;
			string txtLoad05 = this.ActivationForm_Load;
			string txtMessage005 = this.ActivationForm_MSG001;
			string txtMessage06 = this.ActivationForm_MSG002;
			string txtMessage07 = this.ActivationForm_MSG003;

			// ActionForm
			string txtProgramPath06 = this.ActionForm_ProgramPath;
			string txtSelect06 = this.ActionForm_Select;
			string txtDetail06 = this.ActionForm_Detail;
			string txtWindowTitle06 = this.ActionForm_WindowTitle;
			string txtProgramArgument06 = this.ActionForm_ProgramArgument;
			string txtSetAutoStart06 = this.ActionForm_SetAutoStart;
			string txtMessage008 = this.ActionForm_MSG001;
			string txtMessage09 = this.ActionForm_MSG002;
			string txtMessage10 = this.ActionForm_MSG003;
			string txtMessage011 = this.ActionForm_MSG004;
			string txtMessage012 = this.ActionForm_MSG005;

			// OptionsForm
			string txtOptions07 = this.OptionsForm_Options;
			string txtGeneral07 = this.OptionsForm_General;
			string txtLanguage07 = this.OptionsForm_Language;
			string txtTaskbar07 = this.OptionsForm_Taskbar;
			string txtShowTaskbar07 = this.OptionsForm_ShowTaskbar;
			string txtEnableTaskbar07 = this.OptionsForm_EnableTaskbar;
			string txtEnableStartMenuAndSIP07 = this.OptionsForm_EnableStartMenuAndSIP;
			string txtSecurity07 = this.OptionsForm_Security;
			// UserLogin, Name and Password here resolve to the LoginForm section, repeating the
			// three lookups made in the LoginForm block.
			string txtUserLogin07 = this.OptionsForm_UserLogin;
			string txtName07 = this.OptionsForm_Name;
			string txtPassword07 = this.OptionsForm_Password;
			string txtShowPassword07 = this.OptionsForm_ShowPassword;
			string txtProgramsPath07 = this.OptionsForm_ProgramsPath;
			string txtReset07 = this.OptionsForm_Reset;
			string txtAutoUSBConnection07 = this.OptionsForm_AutoUSBConnection;
			string txtStartAppLockOnStartup07 = this.OptionsForm_StartAppLockOnStartup;
			string txtLoginOnExit07 = this.OptionsForm_LoginOnExit;
			string txtBackgroundImage07 = this.OptionsForm_BackgroundImage;
			string txtDisplay07 = this.OptionsForm_Display;
			string txtLogoImage07 = this.OptionsForm_LogoImage;
			string txtImageHeight07 = this.OptionsForm_ImageHeight;
			string txtShowProgramsAndControlPanelInOneScreen07 = this.OptionsForm_ShowProgramsAndControlPanelInOneScreen;
			string txtDisableControlPanelSelectionFromTheMenu07 = this.OptionsForm_DisableControlPanelSelectionFromTheMenu;

			// KeyLockForm
			string txtKeyLock08 = this.KeyLockForm_KeyLock;
			// Twelve of these reads repeat the first KeyLockForm block; only KeyApplication and
			// MSG002 are new, and together the two blocks cover all eighteen KeyLockForm
			// properties.
			string txtKeyAlpha08 = this.KeyLockForm_KeyAlpha;
			string txtKeyCamera08 = this.KeyLockForm_KeyCamera;
			string txtKeyApplication08 = this.KeyLockForm_KeyApplication;
			string txtKeyEnd08 = this.KeyLockForm_KeyEnd;
			string txtKeyFn08 = this.KeyLockForm_KeyFn;
			string txtKeyLeftScan08 = this.KeyLockForm_KeyLeftScan;
			string txtKeyRightScan08 = this.KeyLockForm_KeyRightScan;
			string txtKeyScan08 = this.KeyLockForm_KeyScan;
			string txtKeySend08 = this.KeyLockForm_KeySend;
			string txtKeyVolumeDown08 = this.KeyLockForm_KeyVolumeDown;
			string txtKeyVolumeUp08 = this.KeyLockForm_KeyVolumeUp;
			string txtMessage013 = this.KeyLockForm_MSG001;
			string txtMessage014 = this.KeyLockForm_MSG002;

			// CommonDialogs
			string txtOpenFile10 = this.OpenFileDialog2_OpenFile;
			// The dialog texts come from a section of their own named OpenFileDialog2, kept apart
			// from the form sections above.
			string txtName10 = this.OpenFileDialog2_Name;
			string txtFolder10 = this.OpenFileDialog2_Folder;
			string txtType10 = this.OpenFileDialog2_Type;
			string txtDate10 = this.OpenFileDialog2_Date;
		}

		/// <summary>
		/// Every property below has this shape: section name first, key second, both plain string
		/// literals, so a typo in either one changes which entry getMessage is asked for without
		/// any compile-time check. The global:: prefix is needed because inside
		/// AppLock.Manager.Setting a bare Manager would resolve to the AppLock.Manager namespace
		/// first.
		/// </summary>
		public string MainForm_Login
		{
			get { return global::Manager.Program._LanguageAaction.getMessage("MainForm", "Login"); }
		}

		public string MainForm_Logout
		{
			get { return global::Manager.Program._LanguageAaction.getMessage("MainForm", "Logout"); }
		}

		public string MainForm_DeleteAll
		{
			get { return global::Manager.Program._LanguageAaction.getMessage("MainForm", "DeleteAll"); }
		}

		public string MainForm_Edit
		{
			get { return global::Manager.Program._LanguageAaction.getMessage("MainForm", "Edit"); }
		}

		public string MainForm_Update
		{
			get { return global::Manager.Program._LanguageAaction.getMessage("MainForm", "Update"); }
		}

		public string MainForm_Add
		{
			get { return global::Manager.Program._LanguageAaction.getMessage("MainForm", "Add"); }
		}

		public string MainForm_Delete
		{
			get { return global::Manager.Program._LanguageAaction.getMessage("MainForm", "Delete"); }
		}

		public string MainForm_Refresh
		{
			get { return global::Manager.Program._LanguageAaction.getMessage("MainForm", "Refresh"); }
		}

		public string MainForm_InputPanel
		{
			get { return global::Manager.Program._LanguageAaction.getMessage("MainForm", "InputPanel"); }
		}

		public string MainForm_Programs
		{
			get { return global::Manager.Program._LanguageAaction.getMessage("MainForm", "Programs"); }
		}

		public string MainForm_ControlPanel
		{
			get { return global::Manager.Program._LanguageAaction.getMessage("MainForm", "ControlPanel"); }
		}

		public string MainForm_AutoStart
		{
			get { return global::Manager.Program._LanguageAaction.getMessage("MainForm", "AutoStart"); }
		}

		public string MainForm_Import
		{
			get { return global::Manager.Program._LanguageAaction.getMessage("MainForm", "Import"); }
		}

		public string MainForm_Export
		{
			get { return global::Manager.Program._LanguageAaction.getMessage("MainForm", "Export"); }
		}

		public string MainForm_KeyLock
		{
			get { return global::Manager.Program._LanguageAaction.getMessage("MainForm", "KeyLock"); }
		}

		public string MainForm_Options
		{
			get { return global::Manager.Program._LanguageAaction.getMessage("MainForm", "Options"); }
		}

		public string MainForm_ActivationKey
		{
			get { return global::Manager.Program._LanguageAaction.getMessage("MainForm", "ActivationKey"); }
		}

		public string MainForm_About
		{
			get { return global::Manager.Program._LanguageAaction.getMessage("MainForm", "About"); }
		}

		public string MainForm_Exit
		{
			get { return global::Manager.Program._LanguageAaction.getMessage("MainForm", "Exit"); }
		}

		public string MainForm_WindowTitle
		{
			get { return global::Manager.Program._LanguageAaction.getMessage("MainForm", "WindowTitle"); }
		}

		public string MainForm_ProgramPath
		{
			get { return global::Manager.Program._LanguageAaction.getMessage("MainForm", "ProgramPath"); }
		}

		public string MainForm_ProgramArgument
		{
			get { return global::Manager.Program._LanguageAaction.getMessage("MainForm", "ProgramArgument"); }
		}

		public string MainForm_TabBarID
		{
			get { return global::Manager.Program._LanguageAaction.getMessage("MainForm", "TabBarID"); }
		}

		public string MainForm_RunTimeIcon
		{
			get { return global::Manager.Program._LanguageAaction.getMessage("MainForm", "RunTimeIcon"); }
		}

		/// <summary>
		/// MSG001 keys are message texts rather than control labels; each form has its own numbered
		/// set, so MainForm MSG001 and LoginForm MSG001 are separate entries.
		/// </summary>
		public string MainForm_MSG001
		{
			get { return global::Manager.Program._LanguageAaction.getMessage("MainForm", "MSG001"); }
		}

		/// <summary>
		/// Reads the MainForm section, not LoginForm, so the login form's Login caption is the same
		/// entry as MainForm_Login and editing that one entry changes both forms.
		/// </summary>
		public string LoginForm_Login
		{
			get { return global::Manager.Program._LanguageAaction.getMessage("MainForm", "Login"); }
		}

		/// <summary>
		/// From here to LoginForm_MSG001 the properties use the LoginForm section; OptionsForm
		/// reuses three of these keys further down.
		/// </summary>
		public string LoginForm_UserLogin
		{
			get { return global::Manager.Program._LanguageAaction.getMessage("LoginForm", "UserLogin"); }
		}

		public string LoginForm_Name
		{
			get { return global::Manager.Program._LanguageAaction.getMessage("LoginForm", "Name"); }
		}

		public string LoginForm_Password
		{
			get { return global::Manager.Program._LanguageAaction.getMessage("LoginForm", "Password"); }
		}

		public string LoginForm_MSG001
		{
			get { return global::Manager.Program._LanguageAaction.getMessage("LoginForm", "MSG001"); }
		}

		/// <summary>
		/// The three DataGrid properties supply the column captions of the key-lock grid; their
		/// keys carry a DataGrid_ prefix, so they cannot collide with the Key... entries in the
		/// same section.
		/// </summary>
		public string KeyLockForm_DataGrid_Icon
		{
			get { return global::Manager.Program._LanguageAaction.getMessage("KeyLockForm", "DataGrid_Icon"		); }
		}
		public string KeyLockForm_DataGrid_Key
		{
			get { return global::Manager.Program._LanguageAaction.getMessage("KeyLockForm", "DataGrid_Key"		); }
		}
		public string KeyLockForm_DataGrid_Enabled
		{
			get { return global::Manager.Program._LanguageAaction.getMessage("KeyLockForm", "DataGrid_Enabled"	); }
		}
		/// <summary>
		/// Everything from here through KeyLockForm_MSG002 reads the KeyLockForm section; the extra
		/// spaces before the closing parenthesis are layout only and do not change the key strings.
		/// </summary>
		public string KeyLockForm_KeyLock
		{
			get { return global::Manager.Program._LanguageAaction.getMessage("KeyLockForm", "KeyLock"		); }
		}
		public string KeyLockForm_KeyAlpha
		{
			get { return global::Manager.Program._LanguageAaction.getMessage("KeyLockForm", "KeyAlpha"		); }
		}
		public string KeyLockForm_KeyCamera
		{
			get { return global::Manager.Program._LanguageAaction.getMessage("KeyLockForm", "KeyCamera"		); }
		}
		/// <summary>
		/// Only the second KeyLockForm block in LoadList reads this key.
		/// </summary>
		public string KeyLockForm_KeyApplication
		{
			get { return global::Manager.Program._LanguageAaction.getMessage("KeyLockForm", "KeyApplication"	); }
		}
		public string KeyLockForm_KeyEnd
		{
			get { return global::Manager.Program._LanguageAaction.getMessage("KeyLockForm", "KeyEnd"		); }
		}
		public string KeyLockForm_KeyFn
		{
			get { return global::Manager.Program._LanguageAaction.getMessage("KeyLockForm", "KeyFn"		); }
		}
		public string KeyLockForm_KeyLeftScan
		{
			get { return global::Manager.Program._LanguageAaction.getMessage("KeyLockForm", "KeyLeftScan"	); }
		}
		public string KeyLockForm_KeyRightScan
		{
			get { return global::Manager.Program._LanguageAaction.getMessage("KeyLockForm", "KeyRightScan"	); }
		}
		public string KeyLockForm_KeyScan
		{
			get { return global::Manager.Program._LanguageAaction.getMessage("KeyLockForm", "KeyScan"		); }
		}
		public string KeyLockForm_KeySend
		{
			get { return global::Manager.Program._LanguageAaction.getMessage("KeyLockForm", "KeySend"		); }
		}
		public string KeyLockForm_KeyVolumeDown
		{
			get { return global::Manager.Program._LanguageAaction.getMessage("KeyLockForm", "KeyVolumeDown"	); }
		}
		public string KeyLockForm_KeyVolumeUp
		{
			get { return global::Manager.Program._LanguageAaction.getMessage("KeyLockForm", "KeyVolumeUp"	); }
		}
		/// <summary>
		/// Only the first KeyLockForm block in LoadList reads this key.
		/// </summary>
		public string KeyLockForm_KeyOK
		{
			get { return global::Manager.Program._LanguageAaction.getMessage("KeyLockForm", "KeyOK"			); }
		}
		public string KeyLockForm_MSG001
		{
			get { return global::Manager.Program._LanguageAaction.getMessage("KeyLockForm", "MSG001"		); }
		}
		/// <summary>
		/// Second numbered message of the KeyLockForm section, read only by the second KeyLockForm
		/// block in LoadList.
		/// </summary>
		public string KeyLockForm_MSG002
		{
			get { return global::Manager.Program._LanguageAaction.getMessage("KeyLockForm", "MSG002"		); }
		}

		/// <summary>
		/// The six FileSettingForm properties all use their own section, unlike ActivationForm and
		/// ActionForm below, which borrow MainForm entries.
		/// </summary>
		public string FileSettingForm_Export
		{
			get { return global::Manager.Program._LanguageAaction.getMessage("FileSettingForm", "Export"); }
		}

		public string FileSettingForm_Import
		{
			get { return global::Manager.Program._LanguageAaction.getMessage("FileSettingForm", "Import"); }
		}

		public string FileSettingForm_ApplicationsFile
		{
			get { return global::Manager.Program._LanguageAaction.getMessage("FileSettingForm", "ApplicationsFile"); }
		}

		public string FileSettingForm_ButtonLockFile
		{
			get { return global::Manager.Program._LanguageAaction.getMessage("FileSettingForm", "ButtonLockFile"); }
		}

		public string FileSettingForm_OptionFile
		{
			get { return global::Manager.Program._LanguageAaction.getMessage("FileSettingForm", "OptionFile"); }
		}

		public string FileSettingForm_LanguageFile
		{
			get { return global::Manager.Program._LanguageAaction.getMessage("FileSettingForm", "LanguageFile"); }
		}

		/// <summary>
		/// ActivationForm has its own Activation, Load and three message keys, but its
		/// ActivationKey text comes from MainForm.
		/// </summary>
		public string ActivationForm_Activation
		{
			get { return global::Manager.Program._LanguageAaction.getMessage("ActivationForm", "Activation"); }
		}

		/// <summary>
		/// Reads MainForm's ActivationKey, so the activation form and the main form's ActivationKey
		/// label always show the same text.
		/// </summary>
		public string ActivationForm_ActivationKey
		{
			get { return global::Manager.Program._LanguageAaction.getMessage("MainForm", "ActivationKey"); }
		}

		public string ActivationForm_Load
		{
			get { return global::Manager.Program._LanguageAaction.getMessage("ActivationForm", "Load"); }
		}

		public string ActivationForm_MSG001
		{
			get { return global::Manager.Program._LanguageAaction.getMessage("ActivationForm", "MSG001"); }
		}

		public string ActivationForm_MSG002
		{
			get { return global::Manager.Program._LanguageAaction.getMessage("ActivationForm", "MSG002"); }
		}

		public string ActivationForm_MSG003
		{
			get { return global::Manager.Program._LanguageAaction.getMessage("ActivationForm", "MSG003"); }
		}

		/// <summary>
		/// Reads MainForm's ProgramPath entry; the action form and the main form share this
		/// caption, so a language file needs only the MainForm key.
		/// </summary>
		public string ActionForm_ProgramPath
		{
			get { return global::Manager.Program._LanguageAaction.getMessage("MainForm", "ProgramPath"); }
		}

		public string ActionForm_Select
		{
			// Select, Detail and SetAutoStart are the action form's own keys in the ActionForm
			// section.
			get { return global::Manager.Program._LanguageAaction.getMessage("ActionForm", "Select"); }
		}

		public string ActionForm_Detail
		{
			get { return global::Manager.Program._LanguageAaction.getMessage("ActionForm", "Detail"); }
		}

		/// <summary>
		/// Shares MainForm's WindowTitle entry in the same way as ActionForm_ProgramPath.
		/// </summary>
		public string ActionForm_WindowTitle
		{
			get { return global::Manager.Program._LanguageAaction.getMessage("MainForm", "WindowTitle"); }
		}

		/// <summary>
		/// Shares MainForm's ProgramArgument entry; of the action form's labels, only Select,
		/// Detail, SetAutoStart and its messages come from the ActionForm section.
		/// </summary>
		public string ActionForm_ProgramArgument
		{
			get { return global::Manager.Program._LanguageAaction.getMessage("MainForm", "ProgramArgument"); }
		}

		public string ActionForm_SetAutoStart
		{
			get { return global::Manager.Program._LanguageAaction.getMessage("ActionForm", "SetAutoStart"); }
		}

		/// <summary>
		/// The five ActionForm messages MSG001 to MSG005 sit in the ActionForm section and are
		/// separate from the MainForm and LoginForm messages with the same key names.
		/// </summary>
		public string ActionForm_MSG001
		{
			get { return global::Manager.Program._LanguageAaction.getMessage("ActionForm", "MSG001"); }
		}

		public string ActionForm_MSG002
		{
			get { return global::Manager.Program._LanguageAaction.getMessage("ActionForm", "MSG002"); }
		}

		public string ActionForm_MSG003
		{
			get { return global::Manager.Program._LanguageAaction.getMessage("ActionForm", "MSG003"); }
		}

		public string ActionForm_MSG004
		{
			get { return global::Manager.Program._LanguageAaction.getMessage("ActionForm", "MSG004"); }
		}

		public string ActionForm_MSG005
		{
			get { return global::Manager.Program._LanguageAaction.getMessage("ActionForm", "MSG005"); }
		}

		/// <summary>
		/// Options form properties read the OptionsForm section except UserLogin, Name and
		/// Password, which come from LoginForm.
		/// </summary>
		public string OptionsForm_Options
		{
			get { return global::Manager.Program._LanguageAaction.getMessage("OptionsForm", "Options"); }
		}

		public string OptionsForm_General
		{
			get { return global::Manager.Program._LanguageAaction.getMessage("OptionsForm", "General"); }
		}

		public string OptionsForm_Language
		{
			get { return global::Manager.Program._LanguageAaction.getMessage("OptionsForm", "Language"); }
		}

		public string OptionsForm_Taskbar
		{
			get { return global::Manager.Program._LanguageAaction.getMessage("OptionsForm", "Taskbar"); }
		}

		public string OptionsForm_ShowTaskbar
		{
			get { return global::Manager.Program._LanguageAaction.getMessage("OptionsForm", "ShowTaskbar"); }
		}

		public string OptionsForm_EnableTaskbar
		{
			get { return global::Manager.Program._LanguageAaction.getMessage("OptionsForm", "EnableTaskbar"); }
		}

		public string OptionsForm_EnableStartMenuAndSIP
		{
			get { return global::Manager.Program._LanguageAaction.getMessage("OptionsForm", "EnableStartMenuAndSIP"); }
		}

		public string OptionsForm_Security
		{
			get { return global::Manager.Program._LanguageAaction.getMessage("OptionsForm", "Security"); }
		}

		/// <summary>
		/// Reads LoginForm's UserLogin, so the options form and the login form show the same
		/// heading for the login settings.
		/// </summary>
		public string OptionsForm_UserLogin
		{
			get { return global::Manager.Program._LanguageAaction.getMessage("LoginForm", "UserLogin"); }
		}

		/// <summary>
		/// Shares LoginForm's Name entry, keeping the field caption identical on both forms.
		/// </summary>
		public string OptionsForm_Name
		{
			get { return global::Manager.Program._LanguageAaction.getMessage("LoginForm", "Name"); }
		}

		/// <summary>
		/// Shares LoginForm's Password entry in the same way.
		/// </summary>
		public string OptionsForm_Password
		{
			get { return global::Manager.Program._LanguageAaction.getMessage("LoginForm", "Password"); }
		}

		/// <summary>
		/// Back to the OptionsForm section for the rest of this form's labels.
		/// </summary>
		public string OptionsForm_ShowPassword
		{
			get { return global::Manager.Program._LanguageAaction.getMessage("OptionsForm", "ShowPassword"); }
		}

		public string OptionsForm_ProgramsPath
		{
			get { return global::Manager.Program._LanguageAaction.getMessage("OptionsForm", "ProgramsPath"); }
		}

		public string OptionsForm_Reset
		{
			get { return global::Manager.Program._LanguageAaction.getMessage("OptionsForm", "Reset"); }
		}

		public string OptionsForm_AutoUSBConnection
		{
			get { return global::Manager.Program._LanguageAaction.getMessage("OptionsForm", "AutoUSBConnection"); }
		}

		public string OptionsForm_StartAppLockOnStartup
		{
			get { return global::Manager.Program._LanguageAaction.getMessage("OptionsForm", "StartAppLockOnStartup"); }
		}

		public string OptionsForm_LoginOnExit
		{
			get { return global::Manager.Program._LanguageAaction.getMessage("OptionsForm", "LoginOnExit"); }
		}

		public string OptionsForm_BackgroundImage
		{
			get { return global::Manager.Program._LanguageAaction.getMessage("OptionsForm", "BackgroundImage"); }
		}

		public string OptionsForm_Display
		{
			get { return global::Manager.Program._LanguageAaction.getMessage("OptionsForm", "Display"); }
		}

		public string OptionsForm_LogoImage
		{
			get { return global::Manager.Program._LanguageAaction.getMessage("OptionsForm", "LogoImage"); }
		}

		public string OptionsForm_ImageHeight
		{
			get { return global::Manager.Program._LanguageAaction.getMessage("OptionsForm", "ImageHeight"); }
		}

		/// <summary>
		/// Long keys are used as written; the entry in the language data must match the string
		/// exactly for getMessage to be asked for the right text.
		/// </summary>
		public string OptionsForm_ShowProgramsAndControlPanelInOneScreen
		{
			get { return global::Manager.Program._LanguageAaction.getMessage("OptionsForm", "ShowProgramsAndControlPanelInOneScreen"); }
		}

		public string OptionsForm_DisableControlPanelSelectionFromTheMenu
		{
			get { return global::Manager.Program._LanguageAaction.getMessage("OptionsForm", "DisableControlPanelSelectionFromTheMenu"); }
		}

		/// <summary>
		/// The five dialog properties map to OpenFile, Name, Folder, Type and Date in the
		/// OpenFileDialog2 section, so dialog texts are looked up apart from any form.
		/// </summary>
		public string OpenFileDialog2_OpenFile
		{
			get { return global::Manager.Program._LanguageAaction.getMessage("OpenFileDialog2", "OpenFile"); }
		}

		public string OpenFileDialog2_Name
		{
			get { return global::Manager.Program._LanguageAaction.getMessage("OpenFileDialog2", "Name"); }
		}

		public string OpenFileDialog2_Folder
		{
			get { return global::Manager.Program._LanguageAaction.getMessage("OpenFileDialog2", "Folder"); }
		}

		public string OpenFileDialog2_Type
		{
			get { return global::Manager.Program._LanguageAaction.getMessage("OpenFileDialog2", "Type"); }
		}

		/// <summary>
		/// Last of the dialog column captions; as with every property here, each read calls
		/// getMessage again instead of returning a stored value.
		/// </summary>
		public string OpenFileDialog2_Date
		{
			get { return global::Manager.Program._LanguageAaction.getMessage("OpenFileDialog2", "Date"); }
		}
	}
}
