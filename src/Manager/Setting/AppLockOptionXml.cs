/*
 * Holds the app's options as one XML-serialized object built on the generic settings base class,
 * with this class as its type argument. The three overrides give the file name, the folder and the
 * default XML content kept in the app resources. The public properties are the saved options
 * themselves, each written as an element named after it.
 */
using System;
using System.Xml.Serialization;

namespace Manager.Setting
{
    [Serializable]
    public class AppLockOptionXml:Helper.Setting.AbstractSettingXml<AppLockOptionXml>
    {
        /// <summary>
        /// Root element of the saved options file (the serializer names it after this class).
        /// </summary>
        public const string XML_TAG_GLOBAL = "AppLockOptionXml";

        /// <summary>
        /// Software number the activation key is checked against.
        /// </summary>
        public const string ProductName = DefineKey.DEFINE_SOFTWARE_ID;

        /// <summary>
        /// XmlSerializer needs a public parameterless constructor to create the object when it
        /// reads the file.
        /// </summary>
        public AppLockOptionXml() { }

        public override string GetDefaultName()
        {
            //this object save to file name
            return "AppLockOptionSetting.xml";
        }

        /// <summary>
        /// Returns the default XML text itself, not a path to it.
        /// </summary>
        public override string GetDefaultData()
        {
            // default content
            return AppLock.Properties.Resources.AppLockOption;
        }

        public override string GetDefaultPath()
        {
            // we can change the setting file at default , need to change to another path
            return DefineKey.DefaultAppSettingsDirectory;
        }


        /// <summary>
        /// Each option needs a public getter and setter for XmlSerializer to read and write it. A
        /// renamed property no longer matches its element in an existing file and keeps its default
        /// value.
        /// </summary>
        public Boolean ShowTaskbar { get; set; }
        public Boolean EnableTaskbar { get; set; }
        public Boolean EnableAutoUsbConnection { get; set; }

        public Boolean EnableBackgroundImage { get; set; }
        /// <summary>
        /// The path is stored separately from the flag above it, so disabling the image keeps the
        /// chosen path.
        /// </summary>
        public string BackgroundImagePath { get; set; }

        public Boolean EnableLogoImage { get; set; }
        public string LogoImagePath { get; set; }
        public int LogoImageHeight { get; set; }

        public Boolean EnableVerticalPanel { get; set; }

        public string ProgramsPath { get; set; }

        public string LoginName { get; set; }
        public string LoginPWD { get; set; }
        public Boolean ShowPWD { get; set; }

        public Boolean StartAppLockOnStartup { get; set; }
        public Boolean LoginOnExit { get; set; }
        public Boolean SortViewItems { get; set; }

        public Boolean ShowBatteryIndicator { get; set; }
        public Boolean EnableBatteryStatusUpdateInterval { get; set; }
        public int BatteryStatusUpdateInterval { get; set; }
        public Boolean EnableLowBatteryAlert { get; set; }
        public int LowBatteryAlertAtPercent { get; set; }

        public Boolean ShowWiFiIndicator { get; set; }
        public Boolean EnableWiFiStatusUpdateInterval { get; set; }
        public int WiFiStatusUpdateInterval { get; set; }
        public Boolean EnableLowWiFiSignalAlert { get; set; }
        public int LowWiFiSignalAlertAtPercent { get; set; }

        /// <summary>
        /// The stored activation key, kept as plain text in the options file.
        /// </summary>
        public string ActivationKey { get; set; }

        public Boolean EnableControlPanel { get; set; }

        /// <summary>
        /// Names the language file that supplies the AppLockLanguageXml strings.
        /// </summary>
        public String LangFile { get; set; }
    }
}
