/*
 * Holds the application's option values as plain properties. The three overrides supply the base
 * setting class with the default settings file name, its directory, and the default content, which
 * is taken from an embedded resource.
 */
namespace Manager.Setting
{
    using Helper.Setting;
    public class AppLockOption : AbstractSetting<AppLockOption>
    {
        #region Implements

        public AppLockOption()
            : base()
        {
        }

        public override string GetDefaultName()
        {
            return DefineKey.DefaultAppSettingsFile;
        }

        public override string GetDefaultData()
        {
            return global::AppLock.Properties.Resources.AppLockOption;
        }

        public override string GetDefaultPath()
        {
            return DefineKey.DefaultAppSettingsDirectory;
        }

        #endregion

        #region Properties

        /// <summary>
        /// The constructor sets no values, so each property keeps its type default (false, null or
        /// 0) until it is assigned or loaded.
        /// </summary>
        public bool ShowTaskbar { get; set; }
        public bool EnableTaskbar { get; set; }
        public bool EnableAutoUsbConnection { get; set; }

        public bool EnableBackgroundImage { get; set; }
        public string BackgroundImagePath { get; set; }

        public bool EnableLogoImage { get; set; }
        public string LogoImagePath { get; set; }
        public int LogoImageHeight { get; set; }

        public bool EnableVerticalPanel { get; set; }
        public string ProgramsPath { get; set; }

        public string LoginName { get; set; }
        public string LoginPWD { get; set; }
        public bool ShowPWD { get; set; }
        public bool StartAppLockOnStartup { get; set; }
        public bool LoginOnExit { get; set; }

        public string ActivationKey { get; set; }
       
        public bool DisableControlPanelSelectionFromTheMenu { get; set; }

        #endregion
    }
}
