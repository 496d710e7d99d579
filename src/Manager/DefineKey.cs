/*
 * Holds the fixed names, file names, program paths and enums shared by the manager code, plus
 * helpers that derive directories. DefaultAppSettingsDirectory builds and caches a per-application
 * settings folder from a string-table base and the executing assembly's name; ButtonLockSettingXml
 * returns it from GetDefaultPath. getDirectoryFromRegistry reads folder paths from the
 * local-machine registry, using a separate lookup on the WM platform. GetIniFileNameAndVersion
 * puts a string-table prefix in front of a file name.
 */
using System;
using Microsoft.Win32;
using System.IO;
using System.Reflection;
using Helper.Info;
using Helper.Platform;
using Licensing;

namespace Manager
{
    public class DefineKey
    {
        public const string DEFINE_PROJECT_NAME = "AppLock";
        public const string DEFINE_PROJECT_ID = "01";
        public const string DEFINE_INI_VERSION = "2.1";

        public const string DEFINE_MANAGE_USER_NAME = "manager";
        public const string DEFINE_MANAGE_USER_PWD = "<manager-password>";

        public const string DEFINE_ADMIN_USER_NAME = "";
        public const string DEFINE_ADMIN_USER_PWD = "";

        /// <summary>
        /// These two names match, in order, the two members of enumApplicationItemPath.
        /// </summary>
        public const string REG_DESKTOP_DIRECTORY_KEY = "Desktop";
        public const string REG_PROGRAMS_DIRECTORY_KEY = "Programs";

        public const string DEFINE_SOFTWARE_ID = "3500022";

        /// <summary>
        /// Begins with a backslash, so it is a rooted path, not one relative to the current
        /// directory.
        /// </summary>
        public const string InitialDirectory = "\\My Documents";
        public const int DEFINE_ICON_INDEX = 21;

        /// <summary>
        /// Name part of the application list file; Ini2Xml writes the converted list under the
        /// same name.
        /// </summary>
        public const string APPLICATION_LIST_FILENAME = "programs.ini";
        /// <summary>
        /// Legacy INI option file, the one Ini2Xml looks for.
        /// </summary>
        public const string DefaultAppSettingsFile = "appLock.ini";
        /// <summary>
        /// Root element the XmlSerializer writes for AppLockLanguageXml.
        /// </summary>
        public const string ROOT_ELEMENT_NAME_OF_APPLOCK_XML = "AppLockLanguageXml";

        /// <summary>
        /// Location of the CE control items; the tool itself goes in the argument slot.
        /// </summary>
        public const string PlatformCE_ControlPanel = "iScan Manager";
        /// <summary>
        /// These paths are relative and use forward slashes, so callers must join them to a base
        /// directory.
        /// </summary>
        public const string DIR_SDK = "Application/SDK/";
        public const string PROGRAM_TalvaVelRFIDDiagTool = "Application/iScan Manager/TalvaVelRFIDDiagTool.exe";
        public const string PROGRAM_CP60_SDK_DiagTool = "Application/iScan Manager/CP60_SDK_DiagTool.exe";
        public const string PROGRAM_SDK_DiagTool = "Application/iScan Manager/SDK_DiagTool.exe";
        public const string PROGRAM_NFC_ReadWriteTestTool_2_2_0_19_1 = "Application/iScan Manager/NFC_ReadWriteTestTool_2_2_0_19_1.exe";

        public const string ERRORBOX_TITLE = "Error";
        public const string FIRST_SPACE = " ";
        public const string FONT_GULIM = "Gulim";
        /// <summary>
        /// One-character placeholder that MultiLanguageFile fills with message arguments.
        /// </summary>
        public const string CHARACTER_REPLACE_STRING = "?";

        /// <summary>
        /// Desktop is 0 and Programs is 1, in the same order as the two REG_*_DIRECTORY_KEY names
        /// above.
        /// </summary>
        public enum enumApplicationItemPath
        {
            Desktop = 0,
            Programs,
        }

		/// <summary>
		/// Programs=0, Control=1, AutoStart=2; values follow declaration order, so inserting a
		/// member shifts the IDs after it.
		/// </summary>
		public enum enumTabBarID
		{
			Programs =0,Control,AutoStart
		}

		public enum enumToolBarID2
		{
			OK =0,Cancel
		}

        /// <summary>
        /// Titles of the CE control items; the name is also the element read from the language
        /// file.
        /// </summary>
        public enum enumMessageLanguage
        {
            /// <summary>
            /// Values run from 0 to 42 by position, so a new member added at the end leaves
            /// existing numbers unchanged, while renaming a member changes the element looked up.
            /// </summary>
            SETUP_CPT9300CE = 0,
            SCAN_DECODE,
            SIP_UTILITY,
            GPRS_MODEM,
            SCAN_SETTING,
            BARCODE_SETTING,
            APP_LOCK,
            TOUCH_PANEL_CALI,
            UPDATE_ROM_TOOL,
            INPUT_METHOD,
            SUBMIT_BUTTON,
            MSP_TOOL,
            RFID_TOOL,
            FINGERPRINT_TOOL,
            OTG_TOOL,
            QUICKEY_TOOL,
            IAP_TOOL,
            WIRELESS_CHARGING,
            LED_MENU,
            IBUTTON_TOOL,
            RFID_CENTER,
            TWO_D_RFID_TOOL,
            NFC_CENTER,
            CONFIG_PACK_TOOL,
            NFC_2D_TOOL,
            SCSETUP_TOOL,
            NFC_CONFIG,
            SSD,
            CRS_INSTALLER,
            NFC_TOOL,
            CS900_CMD,
            RFID_PRO,
            ESL_3IN1,
            MIFARE,
            SWI_EXCLUSION,
            OTG_KEYBOARD_TEST,
            I7400D_MSP,
            TWO_D_PRO,
            NFC_PRO,
            SSD_SETUP,
            TWO_D_TRIGGER_TOOL,
            FRAME_SETTING,
            SDK_TEST
        }

        public enum enumMessageType
        {
            EConstMText = 0
        }

        /// <summary>
        /// Cached result; because of the IsNullOrEmpty check it is rebuilt on later calls only
        /// while the combined path is empty.
        /// </summary>
        private static string _DefaultAppSettingsDirectory;
        public static string DefaultAppSettingsDirectory
        {
            get
            {
                if (String.IsNullOrEmpty(_DefaultAppSettingsDirectory))
                {
                    // Path.Combine joins the base and the assembly's simple name, so a base dir
                    // and an assembly named Foo give dir\Foo.
                    _DefaultAppSettingsDirectory = Path.Combine(StringTable.Get(18137), 
                        Assembly.GetExecutingAssembly().GetName().Name);
                }

                return _DefaultAppSettingsDirectory;
            }
        }


	    /// <summary>
	    /// On the WM platform only two key names are recognised, each reading its own subkey, and
	    /// any other name or a missing subkey gives an empty string. On other platforms the key is
	    /// read as a value name directly from a single subkey.
	    /// </summary>
	    public static string getDirectoryFromRegistry(string key)
	    {
			   RegistryKey rk = Registry.LocalMachine;
		        if(PlatformInfoHelper.GetPlatformID() == EPlatformID.WM)
		        {
					if(key == StringTable.Get(18190))
					{
						rk = rk.OpenSubKey(StringTable.Get(18205));
						if(rk==null) return "";
						Object oResult = rk.GetValue(key);
						rk.Close();
						// Convert.ToString turns a missing (null) value into an empty string.
						return Convert.ToString(oResult);
					}
					else if(key == StringTable.Get(822))
					{
						rk = rk.OpenSubKey(StringTable.Get(18264));
						
						if(rk==null) return "";
						Object oResult2 = rk.GetValue(StringTable.Get(18343));
						rk.Close();
						string desktopPath = Convert.ToString(oResult2);
						// Keeps only the text before the last occurrence of the string-table
						// separator; with no occurrence LastIndexOf returns -1 and Substring
						// throws ArgumentOutOfRangeException.
						desktopPath = desktopPath.Substring(0,desktopPath.LastIndexOf(StringTable.Get(16254)));
						return desktopPath;
					}
					return "";
		        } 
		        else 
		        {
			        rk = rk.OpenSubKey(StringTable.Get(18205));
			        Object oResult = rk.GetValue(key);
			        rk.Close();
			        return Convert.ToString(oResult);
		        }
		        

	    }

        /// <summary>
        /// The result is the string-table prefix followed directly by name, with nothing inserted
        /// between them.
        /// </summary>
        public static string GetIniFileNameAndVersion(string name)
        {
            return StringTable.Get(18370) +name;
        }



    }
}
