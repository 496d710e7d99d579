/*
 * Keeps three program lists (Applications, Settings and AutoRunApps) in one ProgramContainer,
 * stores them as an XML file in the app settings directory, and launches the programs they name.
 * init must run before any other instance member: it creates the container, then either fills it
 * through the subclass's init_action and saves it, or loads it from the existing file. The add,
 * remove and contains methods pick a list by tab bar ID and match entries by path and arguments.
 * getApplicationItems turns entries into ApplicationActionItem objects, and ExecuteApplication
 * starts or activates them. Every change stays in memory until Save writes the file.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using System.Linq;

using System.Xml;
using System.Xml.Serialization;


namespace Manager.Actions
{
    /// <summary>
    /// Abstract base whose instance comes from getInstance; a subclass supplies init_action, which
    /// fills the default list for one tab when no settings file exists yet.
    /// </summary>
    public abstract class ApplicationActionXml
    {
        /// <summary>
        /// Null until init runs, so every list method called before init throws; Import replaces it
        /// and Export serializes it.
        /// </summary>
        ProgramContainer _conPrograms;

        /// <summary>
        /// Shared instance that getInstance creates on its first successful call.
        /// </summary>
        private static ApplicationActionXml _ApplicationAction;

        /// <summary>
        /// Called only from init, after the empty container exists and before Save, once for
        /// Programs and once for Control.
        /// </summary>
        public abstract void init_action(DefineKey.enumTabBarID tabBarID);

        static ApplicationActionXml()
        {
        }

        protected ApplicationActionXml()
        {

        }

        /// <summary>
        /// touch the singletion object.
        /// </summary>
        /// <returns></returns>
        public static ApplicationActionXml getInstance()
        {
            //? get the platform type.
            Helper.Platform.EPlatformID ePlatform = Helper.Platform.PlatformInfoHelper.GetPlatformID();
            // The first call on WM or CE builds the object and later calls return it; any other
            // platform gets null.
            if (_ApplicationAction != null) return _ApplicationAction;
            switch (ePlatform)
            {
                case Helper.Platform.EPlatformID.WM:
                    _ApplicationAction = new ApplicationWMActionImpXml();
                    break;

                case Helper.Platform.EPlatformID.CE:
                    _ApplicationAction = new ApplicationCEActionImpXml();
                    break;
            }

            // On any platform other than WM or CE the field stays null, so each later call detects
            // the platform and tries again.
            return _ApplicationAction;
        }

        public void init()
        {
            // The empty container is created before the branch, so init_action and Save have lists
            // to work on, and a failed Import (whose errors are swallowed) leaves empty lists
            // instead of null.
            _conPrograms = new ProgramContainer();

            if (this.Exist() == false)
            {
                //create empty structure
                init_action(DefineKey.enumTabBarID.Programs);
                init_action(DefineKey.enumTabBarID.Control);

                this.Save();
            }
            else
            {
                // Same name rule as Exist and Save: the versioned name from
                // GetIniFileNameAndVersion plus ".xml", inside DefaultAppSettingsDirectory.
                string fileName = DefineKey.GetIniFileNameAndVersion(DefineKey.APPLICATION_LIST_FILENAME) + ".xml";
                this.Import(Path.Combine(DefineKey.DefaultAppSettingsDirectory, fileName));
            }
        }

        /// <summary>
        /// 응용프로그램류전정보파일이 존재하는가를 검사.
        /// </summary>
        /// <returns></returns>
        public bool Exist()
        {
            string fileName = DefineKey.GetIniFileNameAndVersion(DefineKey.APPLICATION_LIST_FILENAME) + ".xml";

            return File.Exists(Path.Combine(DefineKey.DefaultAppSettingsDirectory, fileName));
        }

        public void Save()
        {
            string fileName = DefineKey.GetIniFileNameAndVersion(DefineKey.APPLICATION_LIST_FILENAME) + ".xml";

            this.Export(Path.Combine(DefineKey.DefaultAppSettingsDirectory, fileName));
        }

        /// <summary>
        /// export the program configurations to the file specified.
        /// </summary>
        /// <param name="file_path"></param>
        public void Export(string file_path)
        {
            // Any exception from opening the path or serializing is caught and dropped, so the
            // caller gets no sign that the save failed.
            try
            {
                System.Xml.Serialization.XmlSerializer xmlSerializer = new System.Xml.Serialization.XmlSerializer(typeof(ProgramContainer));

                // StreamWriter with a path creates the file, or overwrites one that already
                // exists.
                StreamWriter streamWriter = new StreamWriter(file_path);
                xmlSerializer.Serialize(streamWriter, this._conPrograms);
                streamWriter.Close();
            }
            catch { }
        }

        /// <summary>
        /// Imports the Program configurations from the specified XML file name.
        /// </summary>
        /// <param name="file_path"></param>
        public void Import(string file_path)
        {
            // _conPrograms is assigned only after Deserialize returns, so any failure here leaves
            // the current lists as they were.
            try
            {
                System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(typeof(ProgramContainer));

                FileStream stream = new FileStream(file_path, FileMode.Open, FileAccess.Read, FileShare.Read);
                XmlReaderSettings readerSettings = new XmlReaderSettings();
                // A DTD in the file makes the reader throw, and the catch below turns that into
                // "file ignored".
                readerSettings.ProhibitDtd = true;
                XmlReader reader = XmlReader.Create(stream, readerSettings);
                this._conPrograms = (ProgramContainer)serializer.Deserialize(reader);
                reader.Close();
                stream.Close();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Steps: reject an empty path or this program itself, activate an existing window with the
        /// same title, open .lnk shortcuts through peghelp, and otherwise launch with
        /// createApplication, rewriting .exe launches to go through winceStart.
        /// </summary>
        public void ExecuteApplication(ApplicationActionItem app_item)
        {
            //? null check.
            if (app_item == null)
            {
                throw new ArgumentNullException("ApplicationActionXml::ExecuteApplication(app_item) - executing parameter is null[" + app_item + "]");
            }

            string programPath = app_item.ProgramPath;           
            string programArgument = app_item.ProgramArgument;
            string appTitle = app_item.Title;
            string className = null;

            //? check valid to execute.
            if (programPath.Length == 0)
            {
                MessageBox.Show(Program._LanguageAaction.getMessage("msgFileNotExists", "MessageBox"), DefineKey.ERRORBOX_TITLE);
                return;
            }

            //? it's self that want to execute
            if (Helper.Files.PathUtil.IsAppSelf(programPath))
            {
                MessageBox.Show(Program._LanguageAaction.getMessage("msgNotAppToExecuteOnKiller", "MessageBox"), DefineKey.ERRORBOX_TITLE);
                return;
            }

            //? check already executing.
            IntPtr handle = Helper.WinCE.WindowHelp.FindWindow(className, appTitle);

            // The window is looked up by title alone (className is null), and any handle above
            // zero counts as already running; a "winceStart" path skips this check and always
            // launches again.
            if (programPath != "winceStart" && handle.ToInt32() > 0)
            {
                //? if alarm we have to just send the what is depend on popup alarm.
                if (appTitle == ProcessList._tTitleAlarm)
                {
                    // For the alarm popup a message is sent to its window instead of activating
                    // it, and no new process is started.
                    Helper.WinCE.MessageHelp.WinApi.SendMessage(handle, 33287, 0, Helper.WinCE.MessageHelp.WinApi.WM_LBUTTONDOWN);//MK_LBUTTON / WM_LBUTTONDOWN
                    return;
                }

                //? spb battery windows are not activated, they are started again.
                if (appTitle != ProcessList._tTitleSPBBattery && appTitle != ProcessList._t2TitleSPBBattery)
                {
                    //? stop to enable timer event.
                    Program._MainForm.m_bEnableTimerPowerEventTick = false;

                    // The timer flag is cleared around activation and set again after a 50 ms
                    // pause; the method then returns without launching anything.
                    Helper.WinCE.WindowHelp.Active(handle);
                    Thread.Sleep(50);

                    Program._MainForm.m_bEnableTimerPowerEventTick = true;
                    return;
                }
            }

            // The extension picks the launch route; the checks below compare it against ".lnk" and
            // ".exe" with the dot included.
            string fileExtension = Helper.Files.FileUtil.GetFileExtension(programPath);

            if (fileExtension.TrimEnd().ToLower() == ".lnk")
            {
                // A shortcut is opened by passing its quoted path to \windows\peghelp.exe, so "\My
                // Documents\x.lnk" becomes the argument "\"\My Documents\x.lnk\"". A zero result
                // shows the file-not-found message, and this route never touches the timer flag.
                IntPtr pAppInfo = Helper.WinCE.ProcessHelp.createApplication("\\windows\\peghelp.exe", "\"" + programPath + "\"");
                if (pAppInfo == IntPtr.Zero)
                {
                    MessageBox.Show(Program._LanguageAaction.getMessage("msgFileNotExists", "MessageBox"), DefineKey.ERRORBOX_TITLE);
                }
                return;
            }

            // From here on, the flag is set again only at the end, after the 80 ms pause, whether
            // the launch worked or not.
            Program._MainForm.m_bEnableTimerPowerEventTick = false;

            //outlook.exe /default

            if (programPath != null)
            {
                // Both IndexOf checks are case-sensitive, so a path containing "Outlook.exe" keeps
                // its arguments.
                if (programPath.IndexOf("outlook.exe") >= 0 && programArgument != null)
                {
                    // Clears the argument wherever "/default" appears in it, also at its start.
                    if (programArgument.IndexOf("/default") >= 0)
                    {
                        programArgument = "";
                    }
                }
            }

            // Example: path "\Windows\a.exe" with argument "-x" becomes path "winceStart" with
            // argument start --c /windows/peghelp.exe -x "\Windows\a.exe"; an empty argument
            // leaves two spaces before the quoted path.
            if (fileExtension.Trim().ToLower() == ".exe")
            {
                // Executables are started through "winceStart", with one argument string that
                // carries the arguments and then the quoted path.
                programArgument = "start --c /windows/peghelp.exe " + programArgument + " \"" + programPath + "\"";
                programPath = "winceStart";
            }

            // Every remaining case, including the rewritten .exe, goes through one
            // createApplication call; a zero handle shows the error message, but the pause and the
            // flag reset still run.
            IntPtr pAppInfo2 = Helper.WinCE.ProcessHelp.createApplication(programPath, programArgument);
            if (pAppInfo2 == IntPtr.Zero)
            {
                MessageBox.Show(Program._LanguageAaction.getMessage("msgFileNotExists", "MessageBox"), DefineKey.ERRORBOX_TITLE);
            }

            Thread.Sleep(80);

            Program._MainForm.m_bEnableTimerPowerEventTick = true;

            return;
        }

        /// <summary>
        /// The list comes from getApplicationItems, which has already dropped entries whose files
        /// are missing and returns them in reverse stored order, so programs start last-stored
        /// first, one second apart.
        /// </summary>
        public void ExecuteApplicationOnStart()
        {
            List<ApplicationActionItem> items = this.getApplicationItems(DefineKey.enumTabBarID.AutoStart);

            if (items.Count == 0)
                return;

            foreach (ApplicationActionItem app in items)
            {
                ExecuteApplication(app);

                Thread.Sleep(1000);
            }
        }

        /// <summary>
        /// The remove overloads funnel down to the path-and-arguments one; this overload takes the
        /// tab from the item's own TabBarID.
        /// </summary>
        public void removeApplicationActionItem(ApplicationActionItem app_item)
        {
            if (app_item == null)
            {
                throw new ArgumentNullException("ApplicationWMAction::removeApplicationActionItem(app_item) - removing parameter is null[" + app_item + "]");
            }

            DefineKey.enumTabBarID tabBarID = app_item.TabBarID;
            this.removeApplicationActionItem(tabBarID, app_item);
        }

        public void removeApplicationActionItem(DefineKey.enumTabBarID tabBarID, ApplicationActionItem app_item)
        {
            if (app_item == null)
            {
                throw new ArgumentNullException("ApplicationActionXml::removeApplicationActionItem(tabBarID[" + tabBarID + "], app_item) - removing parameter is null[" + app_item + "]");
            }

            this.removeApplicationActionItem(tabBarID, app_item.ProgramPath, app_item.ProgramArgument);
        }

        public void removeApplicationActionItem(DefineKey.enumTabBarID tabBarID, string path)
        {
            // Passes "" for the arguments, so only entries whose Args is exactly empty are
            // removed.
            this.removeApplicationActionItem(tabBarID, path, "");
        }

        public void removeApplicationActionItem(DefineKey.enumTabBarID tabBarID, string path, string args)
        {
            // A null or empty path removes nothing.
            if (string.IsNullOrEmpty(path)) return;

            List<ProgramInfo> listPrograms;

            switch (tabBarID)
            {
                case DefineKey.enumTabBarID.Programs:       // applications
                    listPrograms = _conPrograms.Applications;
                    break;

                case DefineKey.enumTabBarID.Control:        // settings
                    listPrograms = _conPrograms.Settings;
                    break;

                case DefineKey.enumTabBarID.AutoStart:
                    listPrograms = _conPrograms.AutoRunApps;
                    break;

                // Any other tab ID removes nothing.
                default:
                    return;
            }

            // The loop runs backwards so RemoveAt does not skip the element after a removed one,
            // and it removes every duplicate. Path and arguments must match exactly and
            // case-sensitively, unlike containsProgram, so a stored "\Windows\A.exe" is not
            // removed by "\windows\a.exe" even though containsProgram reports it present.
            for (int i = listPrograms.Count - 1; i >= 0; i--)
            {
                if (listPrograms[i].Path == path)
                {
                    if (listPrograms[i].Args == args)
                    {
                        listPrograms.RemoveAt(i);
                    }
                }
            }
        }

        /// <summary>
        /// Clears one whole list; clearing Applications or Settings leaves the matching AutoRunApps
        /// entries in place, and other tab IDs do nothing.
        /// </summary>
        public void removeTabBarApplicationActionItems(DefineKey.enumTabBarID tabBarID)
        {
            switch (tabBarID)
            {
                case DefineKey.enumTabBarID.Programs:
                    _conPrograms.Applications.Clear();
                    break;

                case DefineKey.enumTabBarID.Control:
                    _conPrograms.Settings.Clear();
                    break;

                case DefineKey.enumTabBarID.AutoStart:
                    _conPrograms.AutoRunApps.Clear();
                    break;
            }
        }

        /// <summary>
        /// Uses the tab stored in the item itself.
        /// </summary>
        public bool addApplicationActionItem(ApplicationActionItem app_item)
        {
            if (app_item == null)
            {
                throw new ArgumentNullException("ApplicationWMActionXml::addApplicationActionItem(app_item) - executing parameter is null[" + app_item + "]");
            }

            DefineKey.enumTabBarID tabBarID = app_item.TabBarID;
            return this.addApplicationActionItem(tabBarID, app_item);
        }

        /// <summary>
        /// 새프로그람을 등록.
        /// </summary>
        /// <param name="app_item"></param>
        public bool addApplicationActionItem(DefineKey.enumTabBarID tabBarID, ApplicationActionItem app_item)
        {
            if (app_item == null)
            {
                throw new ArgumentNullException("ApplicationActionXml::addApplicationActionItem(tabBarID[" + tabBarID + "], app_item) - removing parameter is null[" + app_item + "]");
            }

            string title = app_item.Title;              // 작업관리자에서의 Description
            string programPath = app_item.ProgramPath;  // 종료하고자하는 응용프로그람의 경로
            string programArgument = app_item.ProgramArgument;  // 프로그램 인수
            ApplicationActionItem._IMAGE_TYPE imageType = app_item.ImageType;   // 이미지의 종류  (DefineKey.ini_image_type)::기정(NONE)
            // ImageIndex is held as a string; Convert.ToInt32 turns null into 0 and throws
            // FormatException on text that is not a number.
            int imageIndex = Convert.ToInt32(app_item.ImageIndex);   // 이미지
            string imagePath = app_item.ImagePath;      // 이미지 경로
            bool start = app_item.Start;                // 시작시 실행 여부

            return this.addApplicationActionItem(tabBarID, title, programPath, programArgument, imageType, imageIndex, imagePath, start);
        }

        /// <summary>
        /// Null path, title, arguments and image path become "". The call is rejected only when
        /// both path and title are empty, or when the path is this program itself. Returns true if
        /// the entry went into at least one list.
        /// </summary>
        public bool addApplicationActionItem(DefineKey.enumTabBarID tabBarID, string title, string programPath, string programArgument, ApplicationActionItem._IMAGE_TYPE imageType, int imageIndex, string imagePath, bool start)
        {
            if (programPath == null) programPath = "";
            if (title == null) title = "";

            // A title with an empty path is still accepted; getApplicationItems later removes such
            // an entry, because File.Exists is false for an empty path.
            if (programPath.Length == 0)
            {
                if (title.Length == 0)
                {
                    return false;
                }
            }

            // is self killer?
            if (Helper.Files.PathUtil.IsAppSelf(programPath))
            {
                return false;
            }

            // 프로그람제목값 추출.
            if (title.Length == 0)
            {
                // With no title given, the title falls back to whatever GetFileName returns for
                // the path.
                title = Helper.Files.FileUtil.GetFileName(programPath);
            }

            if (programArgument == null)
            {
                programArgument = "";
            }

            if (imagePath == null)
            {
                imagePath = "";
            }

            // One ProgramInfo object is built and, when start is true, the same object goes into
            // both its tab list and AutoRunApps.
            ProgramInfo item = new ProgramInfo();
            item.Title = title;             // 작업관리자에서의 Description
            item.Path = programPath;       // 종료하고자하는 응용프로그람의 경로
            item.Args = programArgument;
            item.ImgType = imageType;
            item.ImgIndex = imageIndex;            // Image : 이미지의 인덱스
            item.ImgPath = imagePath;

            // Passing the AutoStart tab itself adds nothing to Programs or Control; the entry
            // lands in AutoRunApps only when start is true, and otherwise the call returns false.
            bool added = false;
            //?
            if (tabBarID == DefineKey.enumTabBarID.Programs)
            {
                if (!this.containsProgram(DefineKey.enumTabBarID.Programs, item))
                {
                    this._conPrograms.Applications.Add(item);
                    added = true;
                }
            }
            else if (tabBarID == DefineKey.enumTabBarID.Control)
            {
                if (!this.containsProgram(DefineKey.enumTabBarID.Control, item))
                {
                    this._conPrograms.Settings.Add(item);
                    added = true;
                }
            }

            // This duplicate check is separate from the tab check, so an item already in
            // Applications can still be added to AutoRunApps, and that alone makes the result
            // true.
            if (start)
            {
                if (!this.containsProgram(DefineKey.enumTabBarID.AutoStart, item))
                {
                    this._conPrograms.AutoRunApps.Add(item);
                    added = true;
                }
            }

            return added;
        }

        /// <summary>
        /// Adds an item with no image path that is not started automatically. The CE Control
        /// lists pass either a location and then the executable path, or the executable path and
        /// an empty string: the path is the fourth argument when it is given, else the third.
        /// </summary>
        public bool addApplicationActionItem(DefineKey.enumTabBarID tabBarID, string title, string location, string programPath, ApplicationActionItem._IMAGE_TYPE imageType, int imageIndex)
        {
            if (String.IsNullOrEmpty(programPath)) programPath = location;
            return this.addApplicationActionItem(tabBarID, title, programPath, "", imageType, imageIndex, null, false);
        }

        public bool containsProgram(DefineKey.enumTabBarID tabBarID, ProgramInfo item)
        {
            return this.containsProgram(tabBarID, item.Path, item.Args);
        }

        /// <summary>
        /// Paths match ordinally, ignoring case. Arguments are split on single spaces and compared
        /// element by element, case-sensitively, so "a  b" (["a","","b"]) does not match "a b"
        /// (["a","b"]). An unknown tab ID returns false.
        /// </summary>
        public bool containsProgram(DefineKey.enumTabBarID tabBarID, string path, string args)                                                                             
        {
            List<ProgramInfo> listPrograms;

            switch (tabBarID)
            {
                case DefineKey.enumTabBarID.Programs:       // applications
                    listPrograms = _conPrograms.Applications;
                    break;

                case DefineKey.enumTabBarID.Control:        // settings
                    listPrograms = _conPrograms.Settings;
                    break;

                case DefineKey.enumTabBarID.AutoStart:
                    listPrograms = _conPrograms.AutoRunApps;
                    break;
                default:
                    return false;
            }        

            bool bExist = false;
            foreach (ProgramInfo item in listPrograms)
            {
                if (string.Equals(path, item.Path, StringComparison.OrdinalIgnoreCase))
                {
                    if (args.Split(' ').SequenceEqual(item.Args.Split(' ')))
                    {
                        bExist = true;
                        break;
                    }
                }
            }

            return bExist;
        }

        /// <summary>
        /// Despite its name, returns a bool: true only when the list holds a string exactly equal
        /// to title, using case-sensitive default equality; a null title or a null or empty list
        /// gives false.
        /// </summary>
        public bool indexOf(List<string> list, string title)
        {
            if (title == null)
            {
                return false;
            }

            if (list == null)
            {
                return false;
            }

            if (list.Count == 0)
            {
                return false;
            }

            int indexOf = list.IndexOf(title);
            if (indexOf < 0)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns null for an unknown tab ID. As a side effect, every entry whose path fails
        /// File.Exists is removed from the live list; that removal reaches the file only at the
        /// next Save.
        /// </summary>
        public List<ApplicationActionItem> getApplicationItems(DefineKey.enumTabBarID tabBarID)
        {
            List<ProgramInfo> listPrograms;

            switch (tabBarID)
            {
                case DefineKey.enumTabBarID.Programs:       // applications
                    listPrograms = _conPrograms.Applications;
                    break;

                case DefineKey.enumTabBarID.Control:        // settings
                    listPrograms = _conPrograms.Settings;
                    break;

                case DefineKey.enumTabBarID.AutoStart:
                    listPrograms = _conPrograms.AutoRunApps;
                    break;

                default:
                    return null;
            }

            List<ApplicationActionItem> items = new List<ApplicationActionItem>();

            // Walking backwards makes RemoveAt safe, and it also means the returned items come out
            // in reverse of the stored order.
            for (int i = listPrograms.Count - 1; i >= 0; i--)
            {
                if (File.Exists(listPrograms[i].Path))
                {
                    ApplicationActionItem app_item = new ApplicationActionItem();

                    //?
                    app_item.TabBarID = tabBarID;
                    app_item.Title = listPrograms[i].Title;
                    app_item.ProgramPath = listPrograms[i].Path;
                    app_item.ProgramArgument = listPrograms[i].Args;
                    app_item.ImageType = listPrograms[i].ImgType;
                    // Stored as an int but handed out as a string; adding the item back converts
                    // it again with Convert.ToInt32.
                    app_item.ImageIndex = listPrograms[i].ImgIndex.ToString();
                    app_item.ImagePath = listPrograms[i].ImgPath;

                    if (tabBarID == DefineKey.enumTabBarID.AutoStart)
                    {
                        app_item.Start = true;

                    }
                    else
                    {
                        // Outside AutoStart, Start is true when List.Contains finds the entry in
                        // AutoRunApps, which holds when addApplicationActionItem put the same
                        // object into both lists.
                        app_item.Start = _conPrograms.AutoRunApps.Contains(listPrograms[i]);
                    }

                    items.Add(app_item);
                }
                else
                {
                    //?not exists : delete app.
                    listPrograms.RemoveAt(i);
                }
            }

            return items;
        }

        /// <summary>
        /// Removes every AutoRunApps entry that has no matching Applications or Settings entry,
        /// keyed on Path + " " + Args compared exactly. Example: AutoRun "\a.exe" with Args ""
        /// gives key "\a.exe ", which does not match Applications "\a.exe" with "-x" (key "\a.exe
        /// -x"), so the AutoRun entry is removed. Nothing is written to disk here.
        /// </summary>
        public void KeepAutoStartIntegrity()
        {
            //? Manager.ini 파일의 AutoStart 섹션의 항목들이 업그레이드되면 Program, Control 섹션의 항목으로 옮겨지지 않는 현상 해결
            if (this._conPrograms.AutoRunApps.Count > 0)
            {
                // Used as a set of keys only; the ContainsKey guards stop Add from throwing when
                // two entries produce the same key.
                Dictionary<string, string> dicItems = new Dictionary<string, string>();
                var programs = this._conPrograms.Applications;
                foreach (ProgramInfo info in programs)
                {
                    var path_arg = info.Path + " " + info.Args;
                    if (!dicItems.ContainsKey(path_arg)) dicItems.Add(path_arg, string.Empty);
                }

                programs = this._conPrograms.Settings;
                foreach (ProgramInfo info in programs)
                {
                    var path_arg = info.Path + " " + info.Args;
                    if (!dicItems.ContainsKey(path_arg)) dicItems.Add(path_arg, string.Empty);
                }

                programs = this._conPrograms.AutoRunApps;
                // Backwards so each RemoveAt leaves the indexes still to be visited unchanged.
                for (int i = programs.Count - 1; i >= 0; i--)
                {
                    var path_arg = programs[i].Path + " " + programs[i].Args;
                    //? AutoStart의 항목들 중에서 Program, Control 섹션의 항목으로 옮겨지지 않은 항목 ==> not exist path_arg ==> remove
                    if (!dicItems.ContainsKey(path_arg))
                    {
                        programs.RemoveAt(i);
                    }
                }
            }
        } 


    }//class
}//namespace
