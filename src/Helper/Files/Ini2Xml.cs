/*
 * Migrates legacy INI settings to their XML successors. Each public method first checks that the
 * old file exists and the new one does not, so existing XML is never replaced and a migration is
 * skipped once its XML file is present. Options and ButtonLock copy values from the INI-backed
 * settings singleton into the XML-backed one and call Save. Applications instead rebuilds the
 * three program lists from ApplicationAction and serializes a ProgramContainer itself. Each method
 * returns true only when its migration branch ran to the end.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

namespace Helper.Files
{
    public class Ini2Xml
    {
        public Ini2Xml() {}

        public static bool Options() 
        {
            string appLockIni = new Manager.Setting.AppLockOption().GetLocalFile();
            string appLockXml = new Manager.Setting.AppLockOptionXml().GetLocalFile();

            // Both paths come from the settings classes themselves, and the singletons are fetched
            // only when a migration is due.
            if (File.Exists(appLockIni) && !File.Exists(appLockXml))
            {
                Manager.Setting.AppLockOption opt = global::Helper.Setting.AbstractSetting<Manager.Setting.AppLockOption>.GetInstance();
                Manager.Setting.AppLockOptionXml optNew = global::Helper.Setting.AbstractSettingXml<Manager.Setting.AppLockOptionXml>.GetInstance();
                
                optNew.ActivationKey = opt.ActivationKey;
                optNew.BackgroundImagePath = opt.BackgroundImagePath;
                // The old flag is a disable switch and the new one an enable switch, so the value
                // is inverted: true in the INI becomes false here.
                optNew.EnableControlPanel = !opt.DisableControlPanelSelectionFromTheMenu;
                optNew.EnableAutoUsbConnection = opt.EnableAutoUsbConnection;
                optNew.EnableBackgroundImage = opt.EnableBackgroundImage;
                optNew.EnableLogoImage = opt.EnableLogoImage;
                optNew.EnableTaskbar = opt.EnableTaskbar;
                optNew.EnableVerticalPanel = opt.EnableVerticalPanel;
                // These two have no INI counterpart and get fixed values: the en-US language file
                // and sorted view items.
                optNew.LangFile = "en-US.xml";
                optNew.LoginName = opt.LoginName;
                optNew.LoginOnExit = opt.LoginOnExit;
                optNew.LoginPWD = opt.LoginPWD;
                optNew.LogoImageHeight = opt.LogoImageHeight;
                optNew.LogoImagePath = opt.LogoImagePath;
                optNew.ProgramsPath = opt.ProgramsPath;
                optNew.ShowPWD = opt.ShowPWD;
                optNew.ShowTaskbar = opt.ShowTaskbar;
                optNew.SortViewItems = true;
                optNew.StartAppLockOnStartup = opt.StartAppLockOnStartup;

                optNew.Save(false);
                return true;
            }
            return false;
        }

        public static bool ButtonLock()
        {
            string appLockIni = new Manager.Setting.ButtonLockSetting().GetLocalFile();
            string appLockXml = new Manager.Setting.ButtonLockSettingXml().GetLocalFile();

            // This is the same guard as in Options: the INI file must exist and the XML file must
            // not.
            if (File.Exists(appLockIni) && !File.Exists(appLockXml))
            {
                Manager.Setting.ButtonLockSetting buttonLock = global::Helper.Setting.AbstractSetting<Manager.Setting.ButtonLockSetting>.GetInstance();
                Manager.Setting.ButtonLockSettingXml buttonLockXml = global::Helper.Setting.AbstractSettingXml<Manager.Setting.ButtonLockSettingXml>.GetInstance();
                // All twelve lock flags are copied one to one, with no inversion.
                buttonLockXml.LockedAlpha = buttonLock.LockedAlpha;
                buttonLockXml.LockedApplication = buttonLock.LockedApplication;
                buttonLockXml.LockedCamera = buttonLock.LockedCamera;
                buttonLockXml.LockedEnd = buttonLock.LockedEnd;
                buttonLockXml.LockedFn = buttonLock.LockedFn;
                buttonLockXml.LockedLeftScan = buttonLock.LockedLeftScan;
                buttonLockXml.LockedOK = buttonLock.LockedOK;
                buttonLockXml.LockedRightScan = buttonLock.LockedRightScan;
                buttonLockXml.LockedScan = buttonLock.LockedScan;
                buttonLockXml.LockedSend = buttonLock.LockedSend;
                buttonLockXml.LockedVolumeDown = buttonLock.LockedVolumeDown;
                buttonLockXml.LockedVolumeUp = buttonLock.LockedVolumeUp;
                buttonLockXml.Save(false);
                return true;
                
            }
            return false;
        }

        public static bool Applications()
        {
            // The INI list ApplicationAction reads, and the XML list written below.
            string appLockIni = @"\" + Manager.Program.AppConfigPath + Manager.Actions.ApplicationInfo._INI_FILE + "\\" + Manager.DefineKey.GetIniFileNameAndVersion(Manager.Actions.ApplicationInfo._INI_FILE_NAME) + ".ini";
            string appLockXml = Path.Combine(Manager.DefineKey.DefaultAppSettingsDirectory, Manager.DefineKey.GetIniFileNameAndVersion(Manager.DefineKey.APPLICATION_LIST_FILENAME) + ".xml");
            // Unlike the other two methods, these paths are built from DefineKey constants. The
            // INI path starts with a leading backslash, and the XML path lies in the default
            // settings directory.
            if (File.Exists(appLockIni))
            {
                if (!File.Exists(appLockXml))
                {
                    Manager.Actions.ApplicationAction app = Manager.Actions.ApplicationAction.getInstance();

                    // MakeAppsList fills the container's own Applications, Settings and
                    // AutoRunApps lists in place, so conList holds every migrated item before it
                    // is serialized. The returned locals are those same list objects.
                    Manager.Actions.ProgramContainer conList = new Manager.Actions.ProgramContainer();

                    try
                    {
                        // Each tab bar ID maps to one container list: Programs to Applications,
                        // Control to Settings and AutoStart to AutoRunApps.
                        List<Manager.Actions.ProgramInfo> appsListPgms = MakeAppsList(conList.Applications, app.getApplicationItems(Manager.DefineKey.enumTabBarID.Programs));

                        List<Manager.Actions.ProgramInfo> appsListSettings = MakeAppsList(conList.Settings, app.getApplicationItems(Manager.DefineKey.enumTabBarID.Control));

                        List<Manager.Actions.ProgramInfo> appsListAutorun = MakeAppsList(conList.AutoRunApps, app.getApplicationItems(Manager.DefineKey.enumTabBarID.AutoStart));


                        // At a first start this runs before Main makes the settings folder.
                        Directory.CreateDirectory(Manager.DefineKey.DefaultAppSettingsDirectory);
                        // The output path is rebuilt with the same expression as appLockXml, so
                        // the guard above and the write refer to one file.
                        XmlSerializer serializer = new XmlSerializer(typeof(Manager.Actions.ProgramContainer));
                        StreamWriter writer = new StreamWriter(Path.Combine(Manager.DefineKey.DefaultAppSettingsDirectory,
                            Manager.DefineKey.GetIniFileNameAndVersion(Manager.DefineKey.APPLICATION_LIST_FILENAME) + ".xml"));
                        serializer.Serialize(writer, conList);
                        writer.Close();
                    }
                    catch
                    {
                        // Any exception while reading items, converting an image index or writing
                        // the file is turned into a false result instead of propagating.
                        return false;
                    }
                    return true;

                }
            }
            // This is reached when the INI list is missing or the XML list already exists.
            return false;
        }

        /// <summary>
        /// Appends each converted item to the given list and returns that same list, so the
        /// caller's list changes in place. An empty item list leaves it as it was.
        /// </summary>
        private static List<Manager.Actions.ProgramInfo> MakeAppsList(List<Manager.Actions.ProgramInfo> list, List<Manager.Actions.ApplicationActionItem> applicationItems)
        {
            foreach (Manager.Actions.ApplicationActionItem item in applicationItems)
            {
                list.Add(ConvertApplicationActionItemToProgramInfo(item));
            }

            return list;
        }


        /// <summary>
        /// Maps one legacy item field by field. ImageIndex goes through Convert.ToInt32, which
        /// throws on a value it cannot convert, and that exception ends the whole migration in
        /// Applications.
        /// </summary>
        private static Manager.Actions.ProgramInfo ConvertApplicationActionItemToProgramInfo(Manager.Actions.ApplicationActionItem item)
        {
            Manager.Actions.ProgramInfo pgm = new Manager.Actions.ProgramInfo();
            pgm.Args = item.ProgramArgument;
            pgm.ImgIndex = Convert.ToInt32(item.ImageIndex);
            pgm.ImgPath = item.ImagePath;
            pgm.ImgType = item.ImageType;
            pgm.Path = item.ProgramPath;
            pgm.Title = item.Title;
            return pgm;
        }
    }
}
