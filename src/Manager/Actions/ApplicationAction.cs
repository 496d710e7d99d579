/*
 * Stores launcher entries in one INI file shared by every instance, and starts the programs they
 * point to. Each tab bar maps to an INI section named after its enum value. Each entry is a group
 * of keys made from its title plus a suffix such as _PATH or _ARGS. groupTitles recovers the
 * titles from a section's keys, and getApplicationItem rebuilds an item from one group.
 * getInstance picks the WM or CE subclass by platform; when init finds no INI file, that
 * subclass's init_action seeds the Programs and Control tabs. Entries flagged to start are also
 * copied into the AutoStart section, which ExecuteApplicationOnStart runs one by one through
 * ExecuteApplication.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Helper.Files;
using Helper.WinCE;
using Helper.Platform;
using System.Threading;


namespace Manager.Actions
{
    /// <summary>
    /// Abstract base for the WM and CE implementations. All storage and launch logic lives here;
    /// subclasses supply only init_action.
    /// </summary>
    abstract public class ApplicationAction
    {
        #region protected
        /// <summary>
        /// Protected, so objects come only from subclasses, such as the ones getInstance creates.
        /// </summary>
        protected ApplicationAction()
        { }
        #endregion

        #region private
        /// <summary>
        /// Holds the object from the latest getInstance call; every matched platform replaces it
        /// with a new one.
        /// </summary>
        static ApplicationAction _instance = null;
        #endregion

        #region protected
        /// <summary>
        /// init calls this once per default tab and then calls Save once, so entries added here are
        /// written in that single Save.
        /// </summary>
        abstract public void init_action(DefineKey.enumTabBarID tabBarID);
        /// <summary>
        /// Static, so both subclasses and every instance read and write the same in-memory INI
        /// data. The path is the config folder under the root plus the INI file name.
        /// </summary>
        protected static IniFile _ini = new IniFile(@"\" + Program.AppConfigPath + ApplicationInfo._INI_FILE, DefineKey.GetIniFileNameAndVersion(ApplicationInfo._INI_FILE_NAME));
        #endregion

        #region public
        /// <summary>
        /// 取得工廠實體
        /// </summary>
        public static ApplicationAction getInstance()
        {
            EPlatformID eCurrPlatform = PlatformInfoHelper.GetPlatformID();
            // Only WM and CE are matched. For any other id no object is created, and the value
            // already in _instance is returned (null if none was ever made).
            switch (eCurrPlatform)
            {
                case EPlatformID.WM:
                    _instance = new ApplicationWMActionImp();
                    break;
                case EPlatformID.CE:
                    _instance = new ApplicationCEActionImp();
                    break;
            }
            return _instance;
        }
        /// <summary>
        /// 初始化
        /// </summary>
        public void init()
        {
            // Defaults are seeded only when no INI file exists. An existing file is left
            // untouched, even if its tab sections are empty.
            if (Exist() == false)
            {
                init_action(DefineKey.enumTabBarID.Programs);
                init_action(DefineKey.enumTabBarID.Control);
                Save();
            }
        }
        /// <summary>
        /// Ini檔是否已存在
        /// </summary>
        public bool Exist()
        {
            return _ini.Exist();
        }
        /// <summary>
        /// 存入ini檔
        /// </summary>
        public void Save()
        {
            // The add methods and the single-item remove methods never call Save themselves; init
            // and removeTabBarApplicationActionItems do.
            _ini.Save();
        }
        /// <summary>
        /// 匯出ini
        /// </summary>
        public void Export(string file_path)
        {
            _ini.Export(file_path);
        }
        /// <summary>
        /// 匯入ini
        /// </summary>
        public void Import(string file_path)
        {
            _ini.Import(file_path);
        }
        /// <summary>
        /// 執行應用程式
        /// </summary>
        public void ExecuteApplication(ApplicationActionItem app_item)
        {
            if (app_item == null)
            {
                throw new ArgumentNullException("app_item為NULL");
            }
            string program_path = app_item.ProgramPath;
            string program_argument = app_item.ProgramArgument;
            string app_title = app_item.Title;
            // With a null class name, FindWindow below matches on the window title alone.
            string win_class = null;
            #region 不存在
            // An empty path only shows the not-found message; no window lookup or launch happens.
            if (program_path.Length == 0)
            {
                MessageBox.Show(Program._LanguageAaction.getMessage("Application", "application_find_failed"), "Toy Manager");
            }
            #endregion
            #region 不允許執行本身
            else if (PathUtil.IsAppSelf(program_path) == true)
            {
                // A path that refers to this program only shows a message and is never started.
                MessageBox.Show(Program._LanguageAaction.getMessage("Application", "application_run_self_now"), "Toy Manager");
            }
            #endregion
            else
            {
                IntPtr handle = WindowHelp.FindWindow(win_class, app_title);
                #region 視窗不為NULL且不是自己
                // A found window (handle above zero) is reused, except for the #Ctrl+Alt+Del
                // entry, which always goes on to launch.
                if (program_path != "#Ctrl+Alt+Del" && handle.ToInt32() > 0)
                {
                    #region
                    if (app_title == "視窗切換")
                    {
                        // For the title 視窗切換, the found window is sent a fixed message id with
                        // WM_LBUTTONDOWN as the last argument, and nothing is launched.
                        Helper.WinCE.MessageHelp.WinApi.SendMessage(handle, 33287, 0, Helper.WinCE.MessageHelp.WinApi.WM_LBUTTONDOWN);
                        return;
                    }
                    #endregion
                    #region Desktop || Desk Top
                    else if (app_title == "Desktop" || app_title == "Desk Top")
                    {
                        //不處理
                    }
                    else
                    {
                        // Titles Desktop and Desk Top skip this and fall through to a normal
                        // launch. Any other found window is brought to the front instead of
                        // starting a second copy. The power-event timer tick is held off during
                        // the activation and the 50 ms pause.
                        Program._MainForm.m_bEnableTimerPowerEventTick = false;
                        WindowHelp.Active(handle);
                        Thread.Sleep(50);
                        Program._MainForm.m_bEnableTimerPowerEventTick = true;
                        return;
                    }
                    #endregion
                }
                #endregion

                #region 如果是.ahk檔
                //去掉右邊空白
                string file_extension = FileUtil.GetFileExtension(program_path);
                // TrimEnd plus ToLower makes ".AHK " match as well.
                if (file_extension.TrimEnd().ToLower() == ".ahk")
                {
                    // Runs the script through AutoHotkey.exe on the storage card; the item's own
                    // argument is not used. For the path \a.ahk, the argument string is `
                    // \"\a.ahk\"`.
                    handle = ProcessHelp.createApplication("\\Storage Card\\AutoHotkey.exe", @" \""" + program_path + @"\""");
                    if (handle == IntPtr.Zero)
                    {
                        MessageBox.Show(Program._LanguageAaction.getMessage("Application", "application_find_failed"), "Toy Manager");
                    }
                    // This return is taken whether or not the launch succeeded; the power timer
                    // flag is not changed on this path.
                    return;
                }
                #endregion

                #region 如果是命令執行
                // Here the extension is trimmed on both sides before it is compared with #cmd.
                if (file_extension.Trim().ToLower() == "#cmd")
                {
                    // The item's argument goes before the path. For argument dir and path x,
                    // cmd.exe receives "cmd /R dir \x \".
                    string program_arg = "cmd /R " + program_argument + @" \" + program_path + @" \";
                    handle = ProcessHelp.createApplication("cmd.exe", program_arg);
                    if (handle == IntPtr.Zero)
                    {
                        MessageBox.Show(Program._LanguageAaction.getMessage("Application", "application_find_failed"), "Toy Manager");
                    }
                    return;
                }
                #endregion

                // From here the power timer tick stays off until the launch call and the 80 ms
                // wait below are done.
                Program._MainForm.m_bEnableTimerPowerEventTick = false;

                #region 如果是指令,WINCE5.0的IExpress有問題
                if (program_path != null)
                {
                    // The match on IEXPLORE.EXE is case-sensitive, so a lowercase path skips the
                    // marker check and keeps its argument.
                    if (program_path.IndexOf("IEXPLORE.EXE") >= 0)
                    {
                        if (program_argument != null)
                        {
                            // The marker clears the argument wherever it appears, also at its start.
                            if (program_argument.IndexOf("PPCH532IEXP") >= 0)
                            {
                                program_argument = "";
                            }
                        }
                    }
                }
                #endregion

                // A return of IntPtr.Zero means the launch failed, as the check below treats it.
                handle = ProcessHelp.createApplication(program_path, program_argument);

                #region 如果執行失敗
                // A failure only shows the message; execution continues, so the timer flag is
                // still restored below.
                if (handle == IntPtr.Zero)
                {
                    MessageBox.Show(Program._LanguageAaction.getMessage("Application", "application_find_failed"), "Toy Manager");
                }
                #endregion

                Thread.Sleep(80);
                Program._MainForm.m_bEnableTimerPowerEventTick = true;
            }
        }
        /// <summary>
        /// 程式起始時執行應用程式
        /// </summary>
        public void ExecuteApplicationOnStart()
        {
            // Reads the AutoStart section; getApplicationItems marks every item from that tab with
            // Start set to true.
            List<ApplicationActionItem> app_list = this.getApplicationItems(DefineKey.enumTabBarID.AutoStart);
            if (app_list.Count == 0)
            {
                return;
            }
            foreach (ApplicationActionItem app_item in app_list)
            {
                this.ExecuteApplication(app_item);
                // Waits one second after each launch, so programs start one after another in
                // section order.
                Thread.Sleep(1000);
            }
        }
        #endregion

        #region 刪除
        /// <summary>
        /// 刪除應用程式
        /// </summary>
        public void removeApplicationActionItem(ApplicationActionItem app_item)
        {
            if (app_item == null)
            {
                throw new ArgumentNullException("app_item為NULL");
            }
            // Each remove overload narrows its input and passes it on: item to tab plus item, then
            // tab plus title.
            DefineKey.enumTabBarID tabBarID = app_item.TabBarID;
            this.removeApplicationActionItem(tabBarID, app_item);
        }
        /// <summary>
        /// 刪除應用程式
        /// </summary>
        public void removeApplicationActionItem(DefineKey.enumTabBarID tabBarID, ApplicationActionItem app_item)
        {
            if (app_item == null)
            {
                throw new ArgumentNullException("tabBarID : "+ tabBarID + ", app_item為NULL");
            }
            string title = app_item.Title;
            this.removeApplicationActionItem(tabBarID, title);
        }
        /// <summary>
        /// 刪除應用程式
        /// </summary>
        public void removeApplicationActionItem(DefineKey.enumTabBarID tabBarID, string title)
        {
            // A null or empty title removes nothing.
            if (title == null || title.Length == 0)
            {
                return;
            }
            string section = tabBarID.ToString();
            // Removes the suffixed keys for this title from this section only. A copy of the same
            // title in AutoStart has to be removed with a separate call that uses the AutoStart
            // tab.
            _ini.RemoveValue(section, title + "_PATH");
            _ini.RemoveValue(section, title + "_ARGS");
            _ini.RemoveValue(section, title + "_IMAGE_TYPE");
            _ini.RemoveValue(section, title + "_IMAGE_INDEX");
            _ini.RemoveValue(section, title + "_IMAGE_PATH");
            _ini.RemoveValue(section, title + "_START");
        }
        /// <summary>
        /// 刪除所有頁
        /// </summary>
        public void removeTabBarApplicationActionItems(DefineKey.enumTabBarID tabBarID)
        {
            string section = tabBarID.ToString();
            // Drops every entry of the tab at once and writes the file right away, unlike the
            // single-item removes.
            _ini.RemoveSection(section);
            _ini.Save();
        }
        #endregion
        
        #region 新增
        /// <summary>
        /// 新增應用程式
        /// </summary>
        public void addApplicationActionItem(ApplicationActionItem app_item)
        {
            if (app_item == null)
            {
                throw new ArgumentNullException("app_item為NULL");
            }
            DefineKey.enumTabBarID tabBarID = app_item.TabBarID;
            this.addApplicationActionItem(tabBarID, app_item);
        }
        /// <summary>
        /// 新增應用程式
        /// </summary>
        public void addApplicationActionItem(DefineKey.enumTabBarID tabBarID, ApplicationActionItem app_item)
        {
            if (app_item == null)
            {
                throw new ArgumentNullException("tabBarID : " + tabBarID + ", app_item為NULL");
            }
            string title = app_item.Title;
            string program_path = app_item.ProgramPath;
            string program_argument = app_item.ProgramArgument;
            ApplicationActionItem._IMAGE_TYPE image_type = app_item.ImageType;
            // A null ImageIndex gives 0; text that is not a number makes Convert.ToInt32 throw
            // FormatException.
            int image_index = Convert.ToInt32(app_item.ImageIndex);
            string image_path = app_item.ImagePath;
            bool startAuto = app_item.Start;
            this.addApplicationActionItem(tabBarID, title, program_path, program_argument, image_type, image_index, image_path, startAuto);
        }
        /// <summary>
        /// 新增應用程式
        /// </summary>
        public void addApplicationActionItem(DefineKey.enumTabBarID tabBarID
                                        , string title
                                        , string programPath
                                        , string programArgument
                                        , ApplicationActionItem._IMAGE_TYPE imageType
                                        , int imageIndex
                                        , string imagePath
                                        , bool start)
        {
            // Null path and title become empty strings, so the length checks below cannot fail on
            // null.
            if (programPath == null) programPath = "";
            if (title == null) title = "";
            //都無值
            if (programPath.Length == 0 && title.Length == 0)
            {
                // With both path and title empty, nothing is written, and the AutoStart section is
                // left as it was.
                return;
            }
            //本程式就不加入
            if (PathUtil.IsAppSelf(programPath) == true)
            {
                // A path to this program is never stored, in any section.
                return;
            }
            //如果Title無,則取檔名
            if (title.Length == 0)
            {
                // Without a title, the entry's keys are built from the file name that
                // FileUtil.GetFileName returns for the path.
                title = FileUtil.GetFileName(programPath);
            }
            
            if (programArgument == null) programArgument = "";
            if (imagePath == null) imagePath = "";

            //取出檔及
            string section = tabBarID.ToString();
            // Title Mail in the Programs tab writes Mail_PATH, Mail_ARGS, Mail_IMAGE_TYPE,
            // Mail_IMAGE_INDEX and Mail_IMAGE_PATH under Programs. Reusing a title overwrites the
            // earlier entry, so titles are unique within a section.
            _ini.SetValue(section, title + "_PATH", programPath);
            _ini.SetValue(section, title + "_ARGS", programArgument);
            _ini.SetValue(section, title + "_IMAGE_TYPE", imageType.ToString());
            _ini.SetValue(section, title + "_IMAGE_INDEX", Convert.ToString(imageIndex));
            _ini.SetValue(section, title + "_IMAGE_PATH", imagePath);
            #region 啟動時執行
            if (start == true)
            {
                // The same five keys are copied under AutoStart with the same title;
                // getApplicationItems later finds that copy to set Start.
                section = DefineKey.enumTabBarID.AutoStart.ToString();
                _ini.SetValue(section, title + "_PATH", programPath);
                _ini.SetValue(section, title + "_ARGS", programArgument);
                _ini.SetValue(section, title + "_IMAGE_TYPE", imageType.ToString());
                _ini.SetValue(section, title + "_IMAGE_INDEX", Convert.ToString(imageIndex));
                _ini.SetValue(section, title + "_IMAGE_PATH", imagePath);
            }
            else
            {
                // With start false, any AutoStart copy with this title is removed, so clearing the
                // flag takes the entry out of the startup list.
                removeApplicationActionItem(DefineKey.enumTabBarID.AutoStart, title);
            }
            #endregion
        }
        /// <summary>
        /// 新增應用程式: the CE Control list passes a location and then the executable path; the
        /// path is the fourth argument when it is given, else the third.
        /// </summary>
        public void addApplicationActionItem(DefineKey.enumTabBarID tabBarID
                                        , string title
                                        , string location
                                        , string programPath
                                        , ApplicationActionItem._IMAGE_TYPE imageType
                                        , int imageIndex)
        {
            // Added with no image path and not started automatically.
            if (String.IsNullOrEmpty(programPath)) programPath = location;
            // Because start is passed as false, the 8-argument overload also removes any AutoStart
            // entry with this title.
            this.addApplicationActionItem(tabBarID, title, programPath, "", imageType, imageIndex, null, false);
        }
        #endregion

        #region 查詢
        /// <summary>
        /// 是否存在
        /// </summary>
        public bool indexOf(DefineKey.enumTabBarID tabBarID, string title)
        {
            if (title == null)
            {
                return false;
            }
            string section = tabBarID.ToString();
            // The section's titles come from its _ARGS keys, so an entry counts as present only if
            // its _ARGS key exists.
            List<string> key_list = groupTitles(section);
            return indexOf(key_list, title);
        }
        /// <summary>
        /// 是否存在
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
            // List.IndexOf compares strings exactly, so a title that differs only in case is not
            // found.
            int index = list.IndexOf(title);
            if (index < 0)
            {
                return false;
            }
            return true;
        }
        #endregion

        #region 取得值
        /// <summary>
        /// 取得應用程式集合
        /// </summary>
        public List<ApplicationActionItem> getApplicationItems(DefineKey.enumTabBarID tabBarID)
        {
            List<ApplicationActionItem> list = new List<ApplicationActionItem>();

            string section = tabBarID.ToString();
            List<string> key_list = groupTitles(section);
            // The AutoStart titles are read once, before the loop, and looked up for every item.
            List<string> auto_key_list = groupTitles(DefineKey.enumTabBarID.AutoStart.ToString());
            
            ApplicationActionItem app_item = null;
            // Each title groupTitles returns for the section builds one item.
            foreach (string title in key_list)
            {
                app_item = this.getApplicationItem(tabBarID, title);
                #region
                // Start is derived as follows. Items read from AutoStart are always true.
                // Otherwise Start is true only when the AutoStart section has the same title; for
                // example, Programs item Mail is true when AutoStart holds Mail_ARGS.
                if (tabBarID == DefineKey.enumTabBarID.AutoStart)
                {
                    app_item.Start = true;
                }
                else if (auto_key_list.IndexOf(title) == -1)
                {
                    app_item.Start = false;
                }
                else
                {
                    app_item.Start = true;
                }
                #endregion
                list.Add(app_item);
            }
            return list;
        }
        /// <summary>
        /// 取得指定項目
        /// </summary>
        public ApplicationActionItem getApplicationItem(DefineKey.enumTabBarID tabBarID, string title)
        {
            string section = tabBarID.ToString();
            // A new item is built on each call, and Start is left at its default here;
            // getApplicationItems sets Start afterwards.
            ApplicationActionItem app_item = new ApplicationActionItem();
            app_item.TabBarID = tabBarID;
            app_item.Title = title;
            app_item.ProgramPath = _ini.GetValue(section, title + "_PATH");
            app_item.ProgramArgument = _ini.GetValue(section, title + "_ARGS");
            try
            {
                // The parse is case-sensitive. A missing or unknown value throws inside the try
                // and becomes Unknow.
                app_item.ImageType = (ApplicationActionItem._IMAGE_TYPE)Enum.Parse(typeof(ApplicationActionItem._IMAGE_TYPE), _ini.GetValue(section, title + "_IMAGE_TYPE"), false);
            }
            catch
            {
                app_item.ImageType = ApplicationActionItem._IMAGE_TYPE.Unknow;
            }
            // The index is kept as the stored text; it is converted to a number only when the item
            // is written again.
            app_item.ImageIndex = _ini.GetValue(section, title + "_IMAGE_INDEX");
            app_item.ImagePath = _ini.GetValue(section, title + "_IMAGE_PATH");
            return app_item;
        }
        /// <summary>
        /// 取得區段的標題: the writer above gives each item a title + "_ARGS" key, and no other key
        /// ends so.
        /// </summary>
        List<string> groupTitles(string section)
        {
            List<string> titles = new List<string>();
            foreach (string key in _ini.Keys(section))
            {
                if (key.EndsWith("_ARGS"))
                {
                    // Strips the suffix, so the key Mail_ARGS yields the title Mail.
                    titles.Add(key.Substring(0, key.Length - "_ARGS".Length));
                }
            }
            return titles;
        }
        #endregion

    }
}
