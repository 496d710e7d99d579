/*
 * Entry point of the manager application. Static initializers run in declaration order before
 * Main: the legacy INI settings are converted to XML first, then the shared action singletons are
 * created. Main holds a marker file open to detect a running instance and brings that instance's
 * window forward instead of starting again. Otherwise init checks the platform, prepares shell
 * integration and the settings folder, applies the stored options and runs the main form.
 */
using System;
using System.Windows.Forms;
using Manager.Actions;
using Manager.Forms;
using Helper;
using System.IO;
using Helper.Setting;
using Helper.WinCE;
using Manager.Setting;
using Helper.Files;
using Helper.Platform;
using Helper.WM;
namespace Manager
{
    public class Program
    {
        #region 啟動時自動轉換Ini檔到內嵌Xml - Init
        /// <summary>
        /// Static initializers run in textual order, so all three INI-to-XML conversions finish
        /// before the singletons below load their settings.
        /// </summary>
        public static bool AppLockOptionConvertedToXml = Helper.Files.Ini2Xml.Options();
        public static bool ButtonLockSettingConvertedToXml = Helper.Files.Ini2Xml.ButtonLock();
        public static bool ApplicationsConvertedToXml = Helper.Files.Ini2Xml.Applications();
        #endregion
        #region 共用物件 - Global Variables
        public static OptionAction _OptionAction = OptionAction.getInstance();
        public static global::Helper.Files.MultiLanguageFileXml _LanguageAaction = LanguageAction.getInstance().MultiLanguageFile;
        public static ApplicationActionXml _ApplicationAction = ApplicationActionXml.getInstance();
        /// <summary>
        /// Stays null until init creates the form, and stays null if the platform check fails.
        /// </summary>
        public static MainForm _MainForm = null;
        /// <summary>
        /// Folder under the root that holds the legacy INI application list. A constant, so it is
        /// set before the static conversions above read it.
        /// </summary>
        public const string AppConfigPath = @"Application\";
        #endregion
        #region Fields
        /// <summary>
        /// Holds the marker file open for the life of the process; that open handle is what later
        /// instances run into.
        /// </summary>
        static FileStream fs = null;
        #endregion
        #region 方法 - Methods
        public void init()
        {
            ETalvavelProductID productID = PlatformInfoHelper.GetTalvavelProductID();
            // On an unsupported device, the method shows a message, drops the shared objects and
            // returns without starting a message loop, so Main ends and the process exits.
            if (productID == ETalvavelProductID.NonTalvavel)
            {
                MessageBox.Show(global::AppLock.Manager.Setting.AppLockLanguageXml.GetInstance().MessageBoxText_NotSupportCurrentPlatform, global::AppLock.Manager.Setting.AppLockLanguageXml.GetInstance().Common_ApplicationName);
                _LanguageAaction = null;
                _OptionAction = null;
                _ApplicationAction = null;
                return;
            }
            if (PlatformInfoHelper.GetPlatformID() == Helper.Platform.EPlatformID.WM)
            {
                WMStartBarControl.StartBarContral_Run();
            }
            else
            {
                // Only non-WM platforms get the shortcut file; WM platforms get the start bar
                // handling instead.
                MakeApplicationShortcutOnColdBoot();
            }
            _MainForm = new MainForm();
            if (!Directory.Exists(DefineKey.DefaultAppSettingsDirectory))
            {
                Directory.CreateDirectory(DefineKey.DefaultAppSettingsDirectory);
            }
            // The settings directory is created beforehand, so the application list and the
            // options below have somewhere to be stored.
            _ApplicationAction.init();
            _OptionAction.do_ShowTaskbar(_OptionAction.ShowTaskbar);
            _OptionAction.do_EnableTaskbar(_OptionAction.EnableTaskbar);
            _OptionAction.do_EnableAutoUSBConnection(_OptionAction.EnableAutoUSBConnection);
            _OptionAction.Check_StartAppLockOnStartup();
            _OptionAction.Check_MenuItem(_MainForm, false);
            // Blocks until the main form closes.
            Application.Run(_MainForm);
        }
        public void MakeApplicationShortcutOnColdBoot()
        {
            //Check Startup shortcut on coolboot
            // For Find AppLock
            DefineKey.enumApplicationItemPath appItemOptions = DefineKey.enumApplicationItemPath.Programs;
            // The target folder is looked up in the registry through the Programs entry of
            // DefineKey.enumApplicationItemPath.
            string tmpShortCut = DefineKey.getDirectoryFromRegistry(appItemOptions.ToString()) + "\\ApplockFind.lnk";
            FileInfo myFileStart = new FileInfo(tmpShortCut);
            if (!myFileStart.Exists)
            {
                // For example, if the path is "\Program Files\AppLock" and the name is "AppLock",
                // the result is "\Program Files\AppLock\AppLock.exe".
                string instPath = PathUtil.getApplicationPath() + "\\" + PathUtil.getApplicationName() + ".exe";
                StreamWriter sw2 = myFileStart.CreateText();
                // The .lnk file is plain text holding a command line that runs Find.exe with
                // "AppLock" and the executable path. An existing file is left untouched.
                sw2.Write("\\Windows\\Find.exe AppLock " + instPath);
                sw2.Close();
            }
        }
        /// <summary>
        /// 檢查程式是否已開啟
        /// </summary>
        /// <returns>true，已開啟。false，未開啟</returns>
        private static Boolean CheckFileIsOpen()
        {
            try
            {
                string MyFile = "\\Windows\\AppLock.txt";
                // FileStream(path, mode) opens with read/write access and allows only readers to
                // share it. A second instance trying to open the same file fails, and the catch
                // turns that failure into true. Any other failure also reads as already running.
                fs = new FileStream(MyFile, FileMode.OpenOrCreate);
                return false;
            }
            catch {}
            return true;
        }
        #endregion
        /// <summary>
        /// [MTAThread] makes the main thread, which runs the form, use the multithreaded apartment.
        /// </summary>
        [MTAThread]
        static void Main()
        {
            //啟動程式時檢查程式是否已經啟動
            if (CheckFileIsOpen())
            {
                // The running instance is found by its window title, the localized application
                // name. If no such window exists, this instance simply exits.
                IntPtr windowHandle = WindowHelp.FindWindow(null, AppLock.Manager.Setting.AppLockLanguageXml.GetInstance().Common_ApplicationName);
                if (windowHandle != IntPtr.Zero)
                {
                    WindowHelp.Active(windowHandle);
                }
            }
            else
            {
                Program program = new Program();
                program.init();
            }
        }
    }
}
