/*
 * Holds the app's user-visible strings as one XML-serializable object, with one string property
 * per label or message, grouped by a form prefix. Callers read texts through the shared object
 * from GetInstance, as OKButton and ApplicationButton do for their labels and KeyLockUtil does for
 * its restart prompt. GetInstance only creates an empty object. Filling the properties happens
 * outside this class, and until then each string is null.
 */
using System;
using System.Xml.Serialization;

namespace AppLock.Manager.Setting
{
    [Serializable]
    public class AppLockLanguageXml
    {
        /// <summary>
        /// Written as an XML attribute named version on the root element, while every string
        /// property below becomes a child element.
        /// </summary>
        [XmlAttribute("version")]
        public int version { get; set; }





        /// <summary>
        /// Display name of the language that this set of strings holds.
        /// </summary>
        public string LanguageDisplayName { get; set; }

        /// <summary>
        /// XmlSerializer names each element exactly after its property. Renaming a property here
        /// means an existing language file no longer fills it, and that string stays null.
        /// </summary>
        public string MainForm_Login { get; set; }
        public string MainForm_Logout { get; set; }
        public string MainForm_DeleteAll { get; set; }
        public string MainForm_Edit { get; set; }
        public string MainForm_Update { get; set; }
        public string MainForm_Add { get; set; }
        public string MainForm_Delete { get; set; }
        public string MainForm_Refresh { get; set; }
        public string MainForm_InputPanel { get; set; }
        public string MainForm_View { get; set; }
        public string MainForm_Programs { get; set; }
        public string MainForm_ControlPanel { get; set; }
        public string MainForm_AutoStart { get; set; }
        public string MainForm_Import { get; set; }
        public string MainForm_Export { get; set; }
        public string MainForm_KeyLock { get; set; }
        public string MainForm_Options { get; set; }
        public string MainForm_ActivationKey { get; set; }
        public string MainForm_About { get; set; }
        public string MainForm_Exit { get; set; }
        public string MainForm_WindowTitle { get; set; }
        public string MainForm_ProgramPath { get; set; }
        public string MainForm_ProgramArgument { get; set; }
        public string MainForm_TabBarID { get; set; }
        public string MainForm_RunTimeIcon { get; set; }

        /// <summary>
        /// The MSG numbers only tell the messages of one form apart; their text is whatever the
        /// loaded file supplies.
        /// </summary>
        public string MainForm_MSG001 { get; set; }
        public string MainForm_MSG002 { get; set; }
        public string MainForm_BatteryLevel { get; set; }
        public string MainForm_WiFiSignalStrength { get; set; }


        public string LoginForm_Login { get; set; }
        public string LoginForm_UserLogin { get; set; }
        public string LoginForm_Name { get; set; }
        public string LoginForm_Password { get; set; }
        public string LoginForm_MSG001 { get; set; }

        public string KeyLockForm_KeyLock { get; set; }
        public string KeyLockForm_KeyAlpha { get; set; }
        public string KeyLockForm_KeyCamera { get; set; }
        public string KeyLockForm_KeyEnd { get; set; }
        public string KeyLockForm_KeyFn { get; set; }
        public string KeyLockForm_KeyLeftScan { get; set; }
        public string KeyLockForm_KeyRightScan { get; set; }
        public string KeyLockForm_KeyScan { get; set; }
        public string KeyLockForm_KeySend { get; set; }
        public string KeyLockForm_KeyVolumeDown { get; set; }
        public string KeyLockForm_KeyVolumeUp { get; set; }
        /// <summary>
        /// OKButton.LoadFromSetting reads KeyLockForm_KeyOK, and ApplicationButton.LoadFromSetting
        /// reads the KeyLockForm_KeyApplication property below it, each as its button label.
        /// </summary>
        public string KeyLockForm_KeyOK { get; set; }
        public string KeyLockForm_KeyApplication { get; set; }
        /// <summary>
        /// KeyLockUtil.UnlockButtonAndCanExit uses MSG001 as the title and MSG002 as the message of
        /// the prompt it shows when keys are still locked at exit.
        /// </summary>
        public string KeyLockForm_MSG001 { get; set; }
        public string KeyLockForm_MSG002 { get; set; }
        public string BrowseForFolderForm_Title { get; set; }
        public string BrowseForFolderForm_Prompt { get; set; }
        public string FolderNameForm_Prompt { get; set; }

        /// <summary>
        /// Column header texts for the key-lock grid: icon, key name and enabled state.
        /// </summary>
        public string KeyLockForm_DataGrid_Icon { get; set; }
        public string KeyLockForm_DataGrid_Key { get; set; }
        public string KeyLockForm_DataGrid_Enabled { get; set; }

        /// <summary>
        /// FileSettingForm strings label exporting and importing each settings file: applications,
        /// button lock, options and language.
        /// </summary>
        public string FileSettingForm_Export { get; set; }
        public string FileSettingForm_Import { get; set; }
        public string FileSettingForm_ApplicationsFile { get; set; }
        public string FileSettingForm_ButtonLockFile { get; set; }
        public string FileSettingForm_OptionFile { get; set; }
        public string FileSettingForm_LanguageFile { get; set; }
        public string FileSettingForm_To { get; set; }
        public string FileSettingForm_From { get; set; }

        /// <summary>
        /// ActivationForm strings go with the activation-key lookup that ActivationKeyHelper
        /// performs.
        /// </summary>
        public string ActivationForm_Activation { get; set; }
        public string ActivationForm_ActivationKey { get; set; }
        public string ActivationForm_Load { get; set; }
        public string ActivationForm_MSG001 { get; set; }
        public string ActivationForm_MSG002 { get; set; }
        public string ActivationForm_MSG003 { get; set; }

        public string ActionForm_ProgramPath { get; set; }
        public string ActionForm_Select { get; set; }
        public string ActionForm_WindowTitle { get; set; }
        public string ActionForm_ProgramArgument { get; set; }
        public string ActionForm_SetAutoStart { get; set; }
        public string ActionForm_MSG001 { get; set; }
        public string ActionForm_MSG002 { get; set; }
        public string ActionForm_MSG003 { get; set; }
        public string ActionForm_MSG004 { get; set; }
        public string ActionForm_MSG005 { get; set; }
        public string ActionForm_MSG006 { get; set; }

        /// <summary>
        /// OptionsForm strings mostly pair with the properties of AppLockOptionXml, such as
        /// ShowTaskbar, LoginOnExit and the battery and WiFi indicator settings.
        /// </summary>
        public string OptionsForm_Options { get; set; }
        public string OptionsForm_General { get; set; }
        public string OptionsForm_Language { get; set; }
        public string OptionsForm_Taskbar { get; set; }
        public string OptionsForm_ShowTaskbar { get; set; }
        public string OptionsForm_EnableTaskbar { get; set; }
        public string OptionsForm_EnableStartMenuAndSIP { get; set; }
        public string OptionsForm_Security { get; set; }
        public string OptionsForm_UserLogin { get; set; }
        public string OptionsForm_Name { get; set; }
        public string OptionsForm_Password { get; set; }
        public string OptionsForm_ShowPassword { get; set; }
        public string OptionsForm_ProgramsPath { get; set; }
        public string OptionsForm_Reset { get; set; }
        public string OptionsForm_AutoUSBConnection { get; set; }
        public string OptionsForm_StartAppLockOnStartup { get; set; } // start applock on device startup
        public string OptionsForm_LoginOnExit { get; set; }
        public string OptionsForm_BackgroundImage { get; set; }
        public string OptionsForm_Display { get; set; }
        public string OptionsForm_LogoImage { get; set; }
        public string OptionsForm_ImageHeight { get; set; }
        public string OptionsForm_ShowProgramsAndControlPanelInOneScreen { get; set; } 
        public string OptionsForm_EnableControlPanel { get; set; }
        public string OptionsForm_SortViewItems { get; set; }
        public string OptionsForm_BatteryShowIndicator { get; set; }
        public string OptionsForm_BatteryUpdateInterval { get; set; }
        public string OptionsForm_BatteryAlertLevel { get; set; }
        public string OptionsForm_WiFiShowIndicator { get; set; }
        public string OptionsForm_WiFiUpdateInterval { get; set; }
        public string OptionsForm_WiFiAlertLevel { get; set; }
        public string OptionsForm_Indicator { get; set; }

        /// <summary>
        /// Labels of the app's own file dialog: title, name, folder, type and date columns.
        /// </summary>
        public string OpenFileDialog2_OpenFile { get; set; }
        public string OpenFileDialog2_Name { get; set; }
        public string OpenFileDialog2_Folder { get; set; }
        public string OpenFileDialog2_Type { get; set; }
        public string OpenFileDialog2_Date { get; set; }

        /// <summary>
        /// Also the main window's title, by which a second start finds the first.
        /// </summary>
        public string Common_ApplicationName { get; set; }
        public string MessageBoxText_NotSupportCurrentPlatform { get; set; }
        public string ExceptionMessage_NotSupportYetOnCurrentPlatform { get; set; }

        /// <summary>
        /// Labels for the form that orders the apps started automatically.
        /// </summary>
        public string AutoRunSequenceForm_Title { get; set; }
        public string AutoRunSequenceForm_SelectApp { get; set; }
        public string AutoRunSequenceForm_UpButton { get; set; }
        public string AutoRunSequenceForm_DownButton { get; set; }

        /// <summary>
        /// MSG_FolderAlreadyExist takes the folder name as {0}.
        /// </summary>
        public string MSG_InputFolderName { get; set; }
        public string MSG_FolderAlreadyExist { get; set; }

        
        /// <summary>
        /// XmlSerializer does not write static fields, so this shared instance never appears inside
        /// a language file.
        /// </summary>
        [NonSerialized]
        protected static AppLockLanguageXml _instanceList = null;



        /// <summary>
        /// Creates the shared instance on the first call and returns that same object on every
        /// later call. Because the field is protected, a subclass can replace the object.
        /// </summary>
        public static AppLockLanguageXml GetInstance()
        {
            if (_instanceList == null)
            {
                // Nothing is loaded here, so a label lookup on this fresh object returns null
                // until the properties are filled.
                _instanceList = new AppLockLanguageXml();
            }
            return _instanceList;
        }
    }
}
