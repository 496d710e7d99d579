/*
 * Loads, switches, lists and saves the program's interface text by filling one shared language
 * object, the one returned by GetInstance, from XML files. The constructor deserializes the file
 * at the given path and copies its public members onto that shared object by name. If the file is
 * missing, unreadable or its version is below VERSION, built-in English text is used instead.
 * ChangeLanguage and Import replace the shared text from another file and move xmlPath, which
 * later Save and getMessage calls read. getMessage skips the shared object and scans the current
 * XML file for an element by name.
 */
namespace Helper.Files {
	using System;
	using System.Reflection;
	using System.IO;
	using System.Xml;
	using System.Xml.Serialization;
	using System.Collections.Generic;

	public class MultiLanguageFileXml {

		/// <summary>
		/// Files whose version is below this are rejected by the constructor, and
		/// loadDefaultLanguage stamps this value onto the shared text.
		/// </summary>
		private const int VERSION = 1; // default language version

		/// <summary>
		/// Current language file; read by Exist, getMessage and Save, and moved by a successful
		/// ChangeLanguage or by Import.
		/// </summary>
		private string xmlPath;
		/// <summary>
		/// Built once here, before any load, and reused by every deserializing method and by
		/// Export.
		/// </summary>
		private XmlSerializer serializer;

		public MultiLanguageFileXml(string xmlPath) {
			this.xmlPath = xmlPath;

			// load custom language
			this.serializer = new XmlSerializer(typeof(AppLock.Manager.Setting.AppLockLanguageXml));
			// A file that exists but fails to deserialize also ends in the defaults, through the
			// catch below.
			if(this.Exist()) {
				FileStream stream = null;
				try {
					stream = new FileStream(xmlPath, FileMode.Open, FileAccess.Read, FileShare.Read);
					AppLock.Manager.Setting.AppLockLanguageXml language = (AppLock.Manager.Setting.AppLockLanguageXml)serializer.Deserialize(stream);
					// A file whose version is 0 is below VERSION 1, so its text is ignored and the
					// English defaults are used.
					if(language.version >= VERSION) {
						// Copies onto the existing shared instance rather than replacing it, so
						// code already holding that instance sees the new text.
						DuckCopyShallow(AppLock.Manager.Setting.AppLockLanguageXml.GetInstance(), language);
					} else {
						this.loadDefaultLanguage();
					}
				} catch(Exception) {
					// Any exception, from I/O or malformed XML, falls back to the defaults, so the
					// constructor does not throw for a bad file.
					this.loadDefaultLanguage();
				} finally {
					if(stream != null) stream.Close();
				}
			} else {
				this.loadDefaultLanguage();
			}
		}

		/// <summary>
		/// For each public field and then each public property of src, looks up a member with the
		/// same name on dst and assigns the source value to it. Members with no match on dst are
		/// skipped, and values are assigned as they are, not cloned. The two types may differ.
		/// SetValue throws if the matching dst member has an incompatible type or, for a property,
		/// has no setter.
		/// </summary>
		public static void DuckCopyShallow(object dst, object src) {
			Type type_src = src.GetType();
			Type type_dst = dst.GetType();

			FieldInfo fdst;
			foreach(FieldInfo fsrc in type_src.GetFields()) {
				fdst = type_dst.GetField(fsrc.Name);
				if(fdst != null) {
					fdst.SetValue(dst, fsrc.GetValue(src));
				}
			}

			PropertyInfo pdst;
			foreach(PropertyInfo psrc in type_src.GetProperties()) {
				pdst = type_dst.GetProperty(psrc.Name);
				if(pdst != null) {
					pdst.SetValue(dst, psrc.GetValue(src, null), null);
				}
			}
		}
		/// <summary>
		/// Overwrites only the members listed below on the shared instance; any member not set here
		/// keeps its previous value. Nothing is written to disk.
		/// </summary>
		private void loadDefaultLanguage() {
			AppLock.Manager.Setting.AppLockLanguageXml language = AppLock.Manager.Setting.AppLockLanguageXml.GetInstance();

			// Stamping VERSION means a later Save or Export writes a file that the constructor
			// will accept.
			language.version = VERSION;
			language.LanguageDisplayName = "English";
			language.MainForm_About = "&About";
			language.MainForm_ActivationKey = "&Activation Key";
			language.MainForm_Add = "Add Program";
			language.MainForm_AutoStart = "automatic run while starting the device";
			language.MainForm_ControlPanel = "Control Panel";
			language.MainForm_Delete = "Delete Program";
			language.MainForm_DeleteAll = "You must select an item";
			language.MainForm_Edit = "Edit Program";
			language.MainForm_Exit = "&Exit";
			language.MainForm_Export = "Export";
			language.MainForm_Import = "Import";
			language.MainForm_InputPanel = "Input Panel";
			language.MainForm_KeyLock = "Key Lock";
			language.MainForm_Login = "&Password";
			language.MainForm_Logout = "&Logout";
			language.MainForm_MSG001 = "install DLL for getting icons from EXE files";
			language.MainForm_MSG002 = "Install strCode37.dll";
			language.MainForm_Options = "Setting Menu";
			language.MainForm_ProgramArgument = "Program Argument";
			language.MainForm_ProgramPath = "Program Path";
			language.MainForm_Programs = "Program List";
			language.MainForm_Refresh = "&Re-new";
			language.MainForm_RunTimeIcon = "Runtime icon";
			language.MainForm_TabBarID = "Tab bar-ID";
			language.MainForm_Update = "Update";
			language.MainForm_View = "&View";
			language.MainForm_WindowTitle = "Window Title";
            language.MainForm_BatteryLevel = "Battery Level";
            language.MainForm_WiFiSignalStrength = "WiFi Signal Strength";
			language.LoginForm_Login = "Login";
			language.LoginForm_UserLogin = "User Login";
			language.LoginForm_Name = "Name";
			language.LoginForm_Password = "Password";
			language.LoginForm_MSG001 = "Incorrect user name or password";
			language.KeyLockForm_DataGrid_Icon = "Icon";
			language.KeyLockForm_DataGrid_Key = "Key";
			language.KeyLockForm_DataGrid_Enabled = "Enabled";
			language.KeyLockForm_KeyLock = "Key Lock";
			language.KeyLockForm_KeyAlpha = "ALPHA";
			language.KeyLockForm_KeyCamera = "Camera";
			language.KeyLockForm_KeyApplication = "Launch Application";
			language.KeyLockForm_KeyEnd = "END";
			language.KeyLockForm_KeyFn = "Fn";
			language.KeyLockForm_KeyLeftScan = "LeftScan";
			language.KeyLockForm_KeyRightScan = "RightScan";
			language.KeyLockForm_KeyScan = "Scan";
			language.KeyLockForm_KeySend = "SEND";
			language.KeyLockForm_KeyVolumeDown = "VolumeDown";
			language.KeyLockForm_KeyVolumeUp = "VolumeUp";
			language.KeyLockForm_KeyOK = "OK";
			language.KeyLockForm_MSG001 = "Option Button should support the keys to be locked.";
			language.KeyLockForm_MSG002 = "Another button can be locked if Option Button is pressed.";
			language.BrowseForFolderForm_Title = "Browse For Folder";
			language.BrowseForFolderForm_Prompt = "Please select the folder.";
			language.FolderNameForm_Prompt = "Please enter the name of the new folder.";
			language.FileSettingForm_Export = "Export";
			language.FileSettingForm_Import = "Import";
			language.FileSettingForm_ApplicationsFile = "Applications File...";
			language.FileSettingForm_ButtonLockFile = "Button Lock File...";
			language.FileSettingForm_OptionFile = "Option File...";
			language.FileSettingForm_LanguageFile = "Language File...";
			language.FileSettingForm_To = "To...";
			language.FileSettingForm_From = "From...";
			language.ActivationForm_Activation = "Activation";
			language.ActivationForm_ActivationKey = "Activation Key";
			language.ActivationForm_Load = "Load From The File";
			language.ActivationForm_MSG001 = "Activation is success\nPlease execute AppLock";
			language.ActivationForm_MSG002 = "Activation is failure\nPlease re-try";
			language.ActivationForm_MSG003 = "Device ID : \n";
			language.ActionForm_ProgramPath = "Program Path";
			language.ActionForm_Select = "Select";
			language.ActionForm_WindowTitle = "Window Title";
			language.ActionForm_ProgramArgument = "Program Argument";
			language.ActionForm_SetAutoStart = "Set Auto Start";
			language.ActionForm_MSG001 = "Selected item is deleted\n\nAre you sure?";
			language.ActionForm_MSG002 = "Program is not running";
			language.ActionForm_MSG003 = "The program is successfully set to be executed automatically while starting the device.";
			language.ActionForm_MSG004 = "An error occurred while setting the program to be executed automatically.";
			language.ActionForm_MSG005 = "Failed to turn on the device.";
			language.ActionForm_MSG006 = "Program Path is blank";
			language.OptionsForm_Options = "Options";
			language.OptionsForm_General = "General";
			language.OptionsForm_Language = "Language";
			language.OptionsForm_Taskbar = "Taskbar";
			language.OptionsForm_ShowTaskbar = "Show Taskbar";
			language.OptionsForm_EnableTaskbar = "Enable Taskbar(Apply After Restart)";
			language.OptionsForm_EnableStartMenuAndSIP = "Enable StartMenu and SIP";
			language.OptionsForm_Security = "Security";
			language.OptionsForm_UserLogin = "User Login";
			language.OptionsForm_Name = "Name";
			language.OptionsForm_Password = "Password";
			language.OptionsForm_ShowPassword = "Show Password";
			language.OptionsForm_ProgramsPath = "Programs Path";
			language.OptionsForm_Reset = "Reset";
			language.OptionsForm_AutoUSBConnection = "Auto USB Connection";
			language.OptionsForm_StartAppLockOnStartup = "Start AppLock on Startup";
			language.OptionsForm_LoginOnExit = "Login on Exit";
			language.OptionsForm_BackgroundImage = "Background Image";
			language.OptionsForm_Display = "Display";
			language.OptionsForm_LogoImage = "Logo Image";
			language.OptionsForm_ImageHeight = "Image Height";
			language.OptionsForm_ShowProgramsAndControlPanelInOneScreen = "Show Programs and Control Panel in one screen";
			language.OptionsForm_EnableControlPanel = "Enable Control Panel";
			language.OptionsForm_SortViewItems = "Sort View Items";
			language.OptionsForm_BatteryShowIndicator = "Show Battery indicator";
			language.OptionsForm_BatteryUpdateInterval = "Update Interval (millisecond)";
			language.OptionsForm_BatteryAlertLevel = "Alert Level (%)";
			language.OptionsForm_WiFiShowIndicator = "Show WiFi indicator";
			language.OptionsForm_WiFiUpdateInterval = "Update Interval (millisecond)";
			language.OptionsForm_WiFiAlertLevel = "Alert Level (%)";
			// The trailing spaces are part of the stored text.
			language.OptionsForm_Indicator = "Indicator        ";
			language.OpenFileDialog2_OpenFile = "Open File";
			language.OpenFileDialog2_Name = "Name";
			language.OpenFileDialog2_Folder = "Folder";
			language.OpenFileDialog2_Type = "Type";
			language.OpenFileDialog2_Date = "Date";
			language.Common_ApplicationName = "AppLock";
			language.MessageBoxText_NotSupportCurrentPlatform = "This platform is not supported.";
			language.ExceptionMessage_NotSupportYetOnCurrentPlatform = "Not supported yet on this platform.";
			language.AutoRunSequenceForm_Title = "Auto Run Sequence";
			language.AutoRunSequenceForm_SelectApp = "Select Application";
			language.AutoRunSequenceForm_UpButton = "Up";
			language.AutoRunSequenceForm_DownButton = "Down";
			language.MSG_InputFolderName = "Please enter the folder name.";
			// Keeps a {0} format placeholder inside the text.
			language.MSG_FolderAlreadyExist = "The folder \"{0}\" already exists.";
		}

		/// <summary>
		/// Reads every .xml file in the settings directory and adds one entry per file that
		/// deserializes. Files that throw are skipped silently, and the shared text is not changed.
		/// </summary>
		public List<LanguageFileInfo> GetLanguageFileInfo() {
			List<LanguageFileInfo> l = new List<LanguageFileInfo>();
			string[] files = Directory.GetFiles(Manager.DefineKey.DefaultAppSettingsDirectory, "*.xml");
			foreach(string file in files) {
				FileStream stream = null;
				try {
					stream = new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.Read);
					AppLock.Manager.Setting.AppLockLanguageXml language = (AppLock.Manager.Setting.AppLockLanguageXml)serializer.Deserialize(stream);
					LanguageFileInfo info = new LanguageFileInfo(language.LanguageDisplayName, file);
					// Contains uses Equals, which compares display names only: two files that both
					// say "English" give one entry, for whichever file came first.
					if(!l.Contains(info)) {
						l.Add(info);
					}
				} catch(Exception) {
				} finally {
					if(stream != null) stream.Close();
				}
			}
			return l;
		}
		/// <summary>
		/// Read from the shared instance, not from the file at xmlPath, so it reflects whatever was
		/// last copied or defaulted.
		/// </summary>
		public string Language {
			get {
				return AppLock.Manager.Setting.AppLockLanguageXml.GetInstance().LanguageDisplayName;
			}
		}
		/// <summary>
		/// Does nothing if the file is missing. Unlike the constructor, it does not check version.
		/// On any failure the shared text and xmlPath stay as they were.
		/// </summary>
		public void ChangeLanguage(string xmlPath) {
			if(File.Exists(xmlPath)) {
				FileStream stream = null;
				try {
					stream = new FileStream(xmlPath, FileMode.Open, FileAccess.Read, FileShare.Read);
					AppLock.Manager.Setting.AppLockLanguageXml language = (AppLock.Manager.Setting.AppLockLanguageXml)serializer.Deserialize(stream);
					DuckCopyShallow(AppLock.Manager.Setting.AppLockLanguageXml.GetInstance(), language);
					// Assigned only after the copy succeeds, so a failed load leaves the path on
					// the previous file.
					this.xmlPath = xmlPath;
				} catch(Exception) {
				} finally {
					if(stream != null) stream.Close();
				}
			}
		}
		/// <summary>
		/// Reopens the file on each call. A colon in the key becomes an underscore, e.g.
		/// "Form:Title" is looked up as Form_Title. From the root element onward, it reads nodes in
		/// order and returns the text of the first node with that name. It returns default_value if
		/// the file is missing or no node matches. There is no catch here, so a reader error
		/// reaches the caller.
		/// </summary>
		public string getMessage(string key, string default_value) {
			if(File.Exists(this.xmlPath)) {
				string target = key.Replace(':', '_');
				using(XmlReader reader = XmlReader.Create(this.xmlPath)) {
					reader.ReadToDescendant(Manager.DefineKey.ROOT_ELEMENT_NAME_OF_APPLOCK_XML);
					while(reader.Read()) {
						if(reader.Name == target) {
							// ReadString returns the element's text content.
							return reader.ReadString();
						}
					}
				}
			}

			return default_value;
		}
		/// <summary>
		/// Text of a built-in message, read from the element named after it (e.g. SCAN_DECODE);
		/// the name itself when the file has no such element. EConstMText is the only type, so type
		/// picks nothing.
		/// </summary>
		public string getMessage(Manager.DefineKey.enumMessageLanguage message, Manager.DefineKey.enumMessageType type) {
			return this.getMessage(message.ToString(), message.ToString());
		}
		public bool Exist() {
			return File.Exists(this.xmlPath);
		}
		/// <summary>
		/// Serializes the shared text to file_path, overwriting it. xmlPath is not changed.
		/// </summary>
		public void Export(string file_path) {
			TextWriter writer = new StreamWriter(file_path);
			serializer.Serialize(writer, AppLock.Manager.Setting.AppLockLanguageXml.GetInstance());
			writer.Close();
		}
		/// <summary>
		/// Loads the file's text, then points xmlPath at a file of the same name in the current
		/// file's directory. The file itself is not copied. E.g. current \Settings\lang.xml and
		/// import \Card\fr.xml give xmlPath \Settings\fr.xml. If deserialization throws, xmlPath is
		/// not moved.
		/// </summary>
		public void Import(string file_path) {
			if(File.Exists(file_path)) {
				FileStream stream = null;
				try {
					stream = new FileStream(file_path, FileMode.Open, FileAccess.Read, FileShare.Read);
					AppLock.Manager.Setting.AppLockLanguageXml language = (AppLock.Manager.Setting.AppLockLanguageXml)serializer.Deserialize(stream);
					// Runs before the copy, but an exception there leaves the shared text
					// untouched.
					this.xmlPath = Path.Combine(Path.GetDirectoryName(this.xmlPath), Path.GetFileName(file_path));
					DuckCopyShallow(AppLock.Manager.Setting.AppLockLanguageXml.GetInstance(), language);
				} catch(Exception) {
				} finally {
					if(stream != null) stream.Close();
				}
			}
		}
		/// <summary>
		/// Writes the shared text to xmlPath. After Import, this is what creates the file at the
		/// new path.
		/// </summary>
		public void Save() {
			this.Export(this.xmlPath);
		}
	}

	/// <summary>
	/// Pairs a language display name with its file path. Equality uses the name alone.
	/// </summary>
	public class LanguageFileInfo : IEquatable<LanguageFileInfo> {
		public string name;
		public string xmlPath;
		public LanguageFileInfo(string name, string xmlPath) {
			this.name = name;
			this.xmlPath = xmlPath;
		}
		public bool Equals(LanguageFileInfo other) {
			if(other == null) {
				return false;
			}
			// Two entries with the same name but different paths are equal, which is what lets
			// GetLanguageFileInfo keep only one file per language.
			return this.name == other.name;
		}
	}
}
