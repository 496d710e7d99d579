namespace Manager.Actions
{
    /// <summary>
    /// Where the legacy INI application list is kept.
    /// </summary>
    public class ApplicationInfo
    {
        /// <summary>
        /// Folder of the INI file, appended to Program.AppConfigPath.
        /// </summary>
        public const string _INI_FILE = DefineKey.DEFINE_PROJECT_NAME;
        /// <summary>
        /// File name part, given to DefineKey.GetIniFileNameAndVersion (as in
        /// "AppLock_2.1_Applications.ini").
        /// </summary>
        public const string _INI_FILE_NAME = "Applications";
    }
}
