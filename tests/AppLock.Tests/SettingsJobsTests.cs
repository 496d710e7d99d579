/*
 * Drives the program's settings flows end to end. Most tests start the main window with
 * TestUtil.RunProgram, reach private controls and handlers by name through TestUtil.Field and
 * TestUtil.Call, and use WhenShown to act inside a modal dialog from a timer before the call that
 * opened it returns. Results are checked in the options instance, in files reloaded with
 * PropertyObjHelperXml.Load, and in registry values. Tests that change many options take a
 * snapshot with Copy first and put it back with Restore in a finally block, which also saves it to
 * the options file; the key lock settings are kept and written back the same way.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using AppLock.Helper.Talvavel.System2;
using AppLock.Helper.Talvavel.System2.sys;
using AppLock.Manager.Button.Impl;
using AppLock.Manager.Setting;
using Helper.Files;
using Helper.Setting;
using Helper.TalvaVel;
using Manager;
using Manager.Actions;
using Manager.Forms;
using Manager.Setting;
using Microsoft.Win32;
using Xunit;

namespace AppLock.Tests
{
    /// <summary>
    /// Settings jobs: login (J2), options (J10), exit (J16), INI conversion (J17), start on boot
    /// (J19), taskbar and USB auto-connect (J20). Every option changed here is put back.
    /// </summary>
    public class SettingsJobsTests
    {
        /// <summary>
        /// Reads through GetInstance on each use rather than caching the object in a field.
        /// </summary>
        static AppLockOptionXml Options
        {
            get { return AbstractSettingXml<AppLockOptionXml>.GetInstance(); }
        }

        #region J2 login / logout
        /// <summary>
        /// J2: the login dialog refuses a wrong and an empty password and stays open; the stored
        /// password unlocks editing; the Login/Logout item then locks again.
        /// </summary>
        [Fact]
        public void LoginWithTheStoredPasswordUnlocksEditing_WrongOrEmptyIsRefused_LogoutLocks()
        {
            // Copy takes every readable and writable property before anything is changed, so
            // Restore can put them all back even when an assert fails.
            AppLockOptionXml saved = Copy(Options);
            Options.LoginPWD = "1234";
            try
            {
                TestUtil.RunProgram(form =>
                {
                    // Fetched before login so its Enabled state can be compared before and after;
                    // the test uses it as the sign that editing is unlocked.
                    MenuItem add = TestUtil.Field<MenuItem>(form, "m_menuItemContextMenu2_Add");
                    // Registered before MainForm_Login is called, because that call does not
                    // return while the modal login dialog is open; the timer callback does the
                    // typing inside it.
                    Action done = WhenShown<LoginForm>(login =>
                    {
                        // "12" is a prefix of the stored password and "" is empty; both must be
                        // refused.
                        foreach (string wrong in new[] { "12", "" })
                        {
                            // A refusal shows a message box over the login dialog, and this
                            // watcher closes it so that Submit can return.
                            Action closed = WhenShown<Form>(IsMessageBox, box => box.Close());
                            Submit(login, wrong);
                            // Fails if no message box appeared, which is how the refusal itself is
                            // checked.
                            closed();
                            Assert.True(login.Visible);
                            // After a refusal the password box is emptied for the next try.
                            Assert.Equal("", TestUtil.Field<TextBox>(login, "textBoxPassword").Text);
                        }
                        // The right password closes the dialog, which lets MainForm_Login return.
                        Submit(login, "1234");
                    });
                    TestUtil.Call(form, "MainForm_Login", form, EventArgs.Empty);
                    // Rethrows any assert that failed inside the dialog and checks that the dialog
                    // really opened.
                    done();
                    Assert.True(add.Enabled);
                    // After login, the same menu item shows the Logout text of the current
                    // language.
                    Assert.Equal(AppLockLanguageXml.GetInstance().MainForm_Logout, TestUtil.Field<MenuItem>(form, "mm_login").Text);

                    // Called again while logged in, the handler logs out without showing a dialog;
                    // no watcher is set here, so a dialog would block the test.
                    TestUtil.Call(form, "MainForm_Login", form, EventArgs.Empty);
                    Assert.False(add.Enabled);
                    Assert.Equal(AppLockLanguageXml.GetInstance().MainForm_Login, TestUtil.Field<MenuItem>(form, "mm_login").Text);
                });
            }
            finally
            {
                Restore(saved);
            }
        }

        /// <summary>
        /// The login check: only the stored password passes; with none stored (a new device) the
        /// empty password is the stored one.
        /// </summary>
        [Fact]
        public void LoginAcceptsOnlyTheStoredPassword()
        {
            // Only the password is kept, since this test changes nothing else and opens no form.
            string saved = Options.LoginPWD;
            try
            {
                Options.LoginPWD = "1234";
                // login is called directly, with null as its first argument and no form open.
                Assert.True(Program._OptionAction.login(null, "1234"));
                Assert.False(Program._OptionAction.login(null, ""));
                // "12345" extends the stored password by one character; only an exact match
                // passes.
                Assert.False(Program._OptionAction.login(null, "12345"));

                Options.LoginPWD = null;
                Assert.True(Program._OptionAction.login(null, ""));
                Assert.False(Program._OptionAction.login(null, "1234"));
            }
            finally
            {
                Options.LoginPWD = saved;
            }
        }
        #endregion

        #region J10 options
        /// <summary>
        /// J10: the Options dialog opens on its four tabs with the saved values; Cancel changes
        /// nothing; OK saves every changed value, which a new start reads back, and the language
        /// chosen from the list is found again at the next start.
        /// </summary>
        [Fact]
        public void OptionsOpenWithSavedValues_CancelChangesNothing_OkSavesForTheNextStart()
        {
            AppLockOptionXml saved = Copy(Options);
            // The file is placed in the settings folder, which is where the Options language list
            // looks and where the stored LangFile name is resolved.
            string language = Path.Combine(DefineKey.DefaultAppSettingsDirectory, "Job9Test.xml");
            // Written as an 8x8 bitmap and used as both the background image path and the logo
            // image path.
            string image = Path.GetFullPath("job9-test.bmp");
            try
            {
                TestUtil.RunProgram(form =>
                {
                    // Export writes out the current language; the regex then renames its display
                    // name to Job9Test, so the list entry can be found by its text.
                    Program._LanguageAaction.Export(language);
                    File.WriteAllText(language, Regex.Replace(File.ReadAllText(language),
                        "<LanguageDisplayName>[^<]*</LanguageDisplayName>", "<LanguageDisplayName>Job9Test</LanguageDisplayName>"));
                    // The using block disposes the bitmap right after saving, so the file is not
                    // held while the dialog uses the path.
                    using (Bitmap bitmap = new Bitmap(8, 8)) bitmap.Save(image, ImageFormat.Bmp);
                    string file = Options.GetLocalFile();
                    // This is the raw text before the Cancel run, kept to prove that Cancel writes
                    // nothing.
                    string before = File.ReadAllText(file);

                    ShowOptions(form, options =>
                    {
                        TabControl tabs = TestUtil.Field<TabControl>(options, "TabControl1");
                        Assert.Equal(4, tabs.TabPages.Count);
                        // Each of the four tabs is selected in turn before the values are read.
                        for (int i = 0; i < 4; i++) tabs.SelectedIndex = i;
                        Assert.Equal(Options.ProgramsPath, Text(options, "TB_Programs"));
                        // With no stored password the box shows empty text.
                        Assert.Equal(Options.LoginPWD ?? "", Text(options, "txtPWD"));
                        Assert.Equal(Options.LogoImageHeight, (int)TestUtil.Field<NumericUpDown>(options, "NumLogoHeight").Value);
                        Assert.Equal(Options.ShowTaskbar, Check(options, "chkShowTaskbar").Checked);
                        Assert.Equal(Options.ShowBatteryIndicator, Check(options, "chkBatteryShow").Checked);
                        TestUtil.Field<TextBox>(options, "txtPWD").Text = "changed";
                        Check(options, "chkShowTaskbar").Checked = !Options.ShowTaskbar;
                        TestUtil.Field<TextBox>(options, "TB_Programs").Text = "";
                        // After the programs path is emptied, Reset fills in the default
                        // \Windows\Programs.
                        TestUtil.Call(options, "BTN_Reset_Click", options, EventArgs.Empty);
                        Assert.Equal(@"\Windows\Programs", Text(options, "TB_Programs"));
                        // Cancel: the password, taskbar and path changes above must reach neither
                        // the options nor the file.
                        Press(options, 1);
                    });
                    // The file text is identical, so Cancel did not save.
                    Assert.Equal(before, File.ReadAllText(file));
                    Assert.Equal(saved.LoginPWD, Options.LoginPWD);
                    Assert.Equal(saved.ShowTaskbar, Options.ShowTaskbar);

                    // Computed outside the dialog, so the asserts after OK compare against the
                    // same flipped value.
                    bool showTaskbar = !Options.ShowTaskbar;
                    ShowOptions(form, options =>
                    {
                        TestUtil.Field<TextBox>(options, "txtPWD").Text = "4321";
                        Check(options, "CB_ShowPWD").Checked = true;
                        // This box is stored as LoginOnExit, a name that doesn't match the box's
                        // name.
                        Check(options, "chkLogoutIfClosedOnDesktop").Checked = true;
                        Check(options, "chkShowTaskbar").Checked = showTaskbar;
                        TestUtil.Field<TextBox>(options, "TB_Programs").Text = @"\My Documents";
                        Check(options, "chkUseBackgroundImage").Checked = true;
                        TestUtil.Field<TextBox>(options, "TB_BgImgFile").Text = image;
                        Check(options, "chkUserLogo").Checked = true;
                        TestUtil.Field<TextBox>(options, "TB_LogoImgFile").Text = image;
                        TestUtil.Field<NumericUpDown>(options, "NumLogoHeight").Value = 40;
                        Check(options, "chkEnableControlPanel").Checked = true;
                        Check(options, "chkEnableVerticalPanel").Checked = true;
                        Check(options, "chkSortViewItems").Checked = true;
                        Check(options, "chkBatteryShow").Checked = true;
                        Check(options, "chkBatteryUpdateInterval").Checked = true;
                        Check(options, "chkLowBatteryAlert").Checked = true;
                        // Combo indexes map to stored values, read back below: this index 1 gives
                        // a BatteryStatusUpdateInterval of 3, index 0 of CB_BatteryAlert gives 10,
                        // index 4 of the WiFi interval gives 30, and index 1 of the WiFi alert
                        // gives 20.
                        TestUtil.Field<ComboBox>(options, "CB_MS_ModifyInterfaceInterval").SelectedIndex = 1;
                        TestUtil.Field<ComboBox>(options, "CB_BatteryAlert").SelectedIndex = 0;
                        Check(options, "chkWiFi").Checked = true;
                        Check(options, "chkWiFiUpdateInterval").Checked = true;
                        Check(options, "chkLowWiFiSignalAlert").Checked = true;
                        TestUtil.Field<ComboBox>(options, "CB_MS_WiFiModifyInterfaceInterval").SelectedIndex = 4;
                        TestUtil.Field<ComboBox>(options, "cbLowWiFiSignalAlertAtPercent").SelectedIndex = 1;
                        ComboBox languages = TestUtil.Field<ComboBox>(options, "CB_Language");
                        // FindIndex returns -1 if no entry reads Job9Test; that clears the
                        // selection, and the LangFile check below then fails.
                        languages.SelectedIndex = languages.Items.Cast<object>().ToList().FindIndex(item => item.ToString() == "Job9Test");
                        Press(options, 0);
                    });

                    // A new start loads the options file as GetInstance does.
                    AppLockOptionXml next = PropertyObjHelperXml.Load(new AppLockOptionXml(), file, Options.GetDefaultData());
                    // A fresh instance is filled from the file, so every assert below reads what
                    // OK wrote rather than the in-memory options.
                    Assert.Equal("4321", next.LoginPWD);
                    Assert.True(next.ShowPWD);
                    Assert.True(next.LoginOnExit);
                    Assert.Equal(showTaskbar, next.ShowTaskbar);
                    Assert.Equal(@"\My Documents", next.ProgramsPath);
                    Assert.True(next.EnableBackgroundImage);
                    Assert.Equal(image, next.BackgroundImagePath);
                    Assert.True(next.EnableLogoImage);
                    Assert.Equal(image, next.LogoImagePath);
                    Assert.Equal(40, next.LogoImageHeight);
                    Assert.True(next.EnableControlPanel && next.EnableVerticalPanel && next.SortViewItems);
                    Assert.True(next.ShowBatteryIndicator && next.EnableBatteryStatusUpdateInterval && next.EnableLowBatteryAlert);
                    Assert.Equal(3, next.BatteryStatusUpdateInterval);
                    Assert.Equal(10, next.LowBatteryAlertAtPercent);
                    Assert.True(next.ShowWiFiIndicator && next.EnableWiFiStatusUpdateInterval && next.EnableLowWiFiSignalAlert);
                    Assert.Equal(30, next.WiFiStatusUpdateInterval);
                    Assert.Equal(20, next.LowWiFiSignalAlertAtPercent);
                    // Only the file name is stored, not the folder.
                    Assert.Equal("Job9Test.xml", next.LangFile);
                    // The logo setting already shows on the main window after OK, not only at the
                    // next start.
                    Assert.True(form.m_panelLogo.Visible);

                    // Reopened, the boxes that depend on a ticked box are enabled with their values.
                    ShowOptions(form, options =>
                    {
                        // Each of these combos depends on a box ticked above, and is enabled on
                        // reopening only because those ticks were saved.
                        foreach (string name in new[] { "CB_MS_ModifyInterfaceInterval", "CB_BatteryAlert", "CB_MS_WiFiModifyInterfaceInterval", "cbLowWiFiSignalAlertAtPercent" })
                            Assert.True(TestUtil.Field<ComboBox>(options, name).Enabled, name);
                        Assert.True(Check(options, "chkLowBatteryAlert").Enabled && Check(options, "chkLowWiFiSignalAlert").Enabled);
                        // SelectedItem is compared as an object with the int 10, which passes only
                        // if the items are ints and not strings.
                        Assert.Equal(10, TestUtil.Field<ComboBox>(options, "CB_BatteryAlert").SelectedItem);
                        Assert.True(TestUtil.Field<TextBox>(options, "TB_LogoImgFile").Enabled && Check(options, "chkEnableVerticalPanel").Enabled);
                        // A PasswordChar of '\0' means no masking, which shows that the saved
                        // ShowPWD tick came back.
                        Assert.Equal('\0', TestUtil.Field<TextBox>(options, "txtPWD").PasswordChar);
                        Press(options, 1);
                    });

                    // The next start's language choice (LanguageAction) finds the chosen file.
                    Activator.CreateInstance(typeof(LanguageAction), true);
                    // This display name exists only in the exported and renamed file, so it shows
                    // that this file was loaded.
                    Assert.Equal("Job9Test", AppLockLanguageXml.GetInstance().LanguageDisplayName);
                });
            }
            finally
            {
                Restore(saved);
                // After Restore puts back the old LangFile, the language is switched back to it,
                // so later code sees the original texts.
                Program._LanguageAaction.ChangeLanguage(Path.Combine(DefineKey.DefaultAppSettingsDirectory, Options.LangFile));
                // Deleted only after the program has switched away from it.
                File.Delete(language);
                File.Delete(image);
            }
        }

        /// <summary>
        /// A language file that is too old or doesn't parse is let go after the start reads it, so
        /// it can be written again.
        /// </summary>
        [Fact]
        public void OldOrBrokenLanguageFileIsClosedAfterReading()
        {
            string language = Path.Combine(DefineKey.DefaultAppSettingsDirectory, "Job16Old.xml");
            try
            {
                // The test starts from a valid exported file, so in the first case only the
                // version attribute differs.
                Program._LanguageAaction.Export(language);
                // The two cases are the same file with its version attribute set to "0", and text
                // that is not well-formed XML.
                string old = File.ReadAllText(language).Replace("version=\"1\"", "version=\"0\"");
                foreach (string text in new[] { old, "<broken" })
                {
                    File.WriteAllText(language, text);
                    // The constructor reads the file; an exception from it would fail the test, so
                    // both cases must be handled inside it.
                    new MultiLanguageFileXml(language);
                    // Opening for writing fails while another handle without write sharing is
                    // still open; Close releases it again for the next turn of the loop.
                    new FileStream(language, FileMode.Open, FileAccess.Write).Close();
                }
            }
            finally
            {
                Program._LanguageAaction.ChangeLanguage(Path.Combine(DefineKey.DefaultAppSettingsDirectory, Options.LangFile));
                File.Delete(language);
            }
        }
        #endregion

        #region J16 exit
        /// <summary>
        /// J16: with "login on exit" set, a wrong password keeps the program running; the right one
        /// restores USB auto-connect, unlocks the keys, saves and closes the main window.
        /// </summary>
        [Fact]
        public void ExitAsksForThePassword_WrongKeepsRunning_RightUnlocksKeysSavesAndCloses()
        {
            AppLockOptionXml saved = Copy(Options);
            ButtonLockSettingXml keys = AbstractSettingXml<ButtonLockSettingXml>.GetInstance();
            // The original scan lock, written back and saved in the finally block.
            bool scanLocked = keys.LockedScan;
            Options.LoginOnExit = true;
            Options.LoginPWD = "1234";
            // Turned off before start, so the registry reads 0 while the program runs and the 1
            // read after exit comes from the exit step.
            Options.EnableAutoUsbConnection = false;
            // Locked before start, so the device's scan key is locked while the program runs.
            keys.LockedScan = true;
            try
            {
                TestUtil.RunProgram(form =>
                {
                    // A fresh button reads the lock state from the device, separately from the
                    // settings instance.
                    ScanButton scan = new ScanButton();
                    scan.LoadFromDevice();
                    Assert.True(scan.Locked);
                    Assert.Equal(0, UsbAutoConnect());

                    Action done = WhenShown<LoginForm>(login =>
                    {
                        // A wrong password brings up a message box; once that is closed, the
                        // second toolbar button leaves the login dialog without exiting.
                        Action closed = WhenShown<Form>(IsMessageBox, box => box.Close());
                        Submit(login, "12");
                        closed();
                        TestUtil.Call(login, "toolBar1_ButtonClick", login, new ToolBarButtonClickEventArgs(TestUtil.Field<ToolBar>(login, "toolBar1").Buttons[1]));
                    });
                    TestUtil.Call(form, "mm_exit_Click", form, EventArgs.Empty);
                    done();
                    // Still visible, so the exit was called off.
                    Assert.True(form.Visible);

                    // An unsaved in-memory change; reading 77 back from the file after exit proves
                    // that the exit path saved the options.
                    Options.LogoImageHeight = 77;
                    done = WhenShown<LoginForm>(login => Submit(login, "1234"));
                    TestUtil.Call(form, "mm_exit_Click", form, EventArgs.Empty);
                    done();
                    // IsDisposed means the main window was closed, not merely hidden.
                    Assert.True(form.IsDisposed);
                    Assert.Equal(1, UsbAutoConnect());
                    // Reads the device again after exit.
                    scan.LoadFromDevice();
                    Assert.False(scan.Locked);
                    Assert.Equal(77, PropertyObjHelperXml.Load(new AppLockOptionXml(), Options.GetLocalFile(), null).LogoImageHeight);
                });
            }
            finally
            {
                keys.LockedScan = scanLocked;
                keys.Save(false);
                Restore(saved);
            }
        }
        #endregion

        #region J17 INI conversion
        /// <summary>
        /// J17: legacy INI options and key locks found at start are converted to the XML settings
        /// the program reads; once the XML exists the next start does not convert again.
        /// </summary>
        [Fact]
        public void LegacyIniSettingsAreConvertedToXmlOnce()
        {
            AppLockOptionXml saved = Copy(Options);
            ButtonLockSettingXml keys = AbstractSettingXml<ButtonLockSettingXml>.GetInstance();
            // A full copy is taken because the XML key file is deleted below.
            ButtonLockSettingXml savedKeys = Copy(keys);
            // These legacy types give the INI paths the converters read.
            string optionsIni = new AppLockOption().GetLocalFile();
            string keysIni = new ButtonLockSetting().GetLocalFile();
            try
            {
                Directory.CreateDirectory(DefineKey.DefaultAppSettingsDirectory);
                // With the XML files deleted, both converters have work to do and return true.
                File.Delete(Options.GetLocalFile());
                File.Delete(keys.GetLocalFile());
                // DisableControlPanelSelectionFromTheMenu=True has no XML property of the same
                // name; it comes out inverted, as EnableControlPanel false.
                File.WriteAllText(optionsIni, "LoginPWD=ini-pwd\r\nShowTaskbar=True\r\nLogoImageHeight=33\r\nDisableControlPanelSelectionFromTheMenu=True\r\n");
                // Only two locks are set, so any other lock, such as LockedOK, must come out
                // unlocked.
                File.WriteAllText(keysIni, "LockedScan=True\r\nLockedFn=True\r\n");

                Assert.True(Ini2Xml.Options());
                Assert.True(Ini2Xml.ButtonLock());
                AppLockOptionXml options = PropertyObjHelperXml.Load(new AppLockOptionXml(), Options.GetLocalFile(), null);
                Assert.Equal("ini-pwd", options.LoginPWD);
                Assert.True(options.ShowTaskbar);
                Assert.Equal(33, options.LogoImageHeight);
                Assert.False(options.EnableControlPanel);
                ButtonLockSettingXml locks = PropertyObjHelperXml.Load(new ButtonLockSettingXml(), keys.GetLocalFile(), null);
                Assert.True(locks.LockedScan && locks.LockedFn && !locks.LockedOK);

                Assert.False(Ini2Xml.Options());
                Assert.False(Ini2Xml.ButtonLock());
            }
            finally
            {
                // The legacy files are removed, and the key settings are copied back from the
                // snapshot and saved over the converted XML.
                File.Delete(optionsIni);
                File.Delete(keysIni);
                CopyProperties(savedKeys, keys);
                keys.Save(false);
                Restore(saved);
            }
        }

        /// <summary>
        /// J17: a legacy INI that isn't there lists no sections and no keys.
        /// </summary>
        [Fact]
        public void MissingIniListsNoSectionsOrKeys()
        {
            // Assert.Empty also fails on null, so for a name with no file both calls must return
            // empty collections rather than null.
            IniFile ini = new IniFile(DefineKey.DefaultAppSettingsDirectory, "Job17Missing");
            Assert.Empty(ini.Sections());
            Assert.Empty(ini.Keys("Programs"));
        }

        /// <summary>
        /// J17: a legacy programs INI written by ApplicationAction's own writer is converted to the
        /// XML program list with each item's values and AutoStart mark, once.
        /// </summary>
        [Fact]
        public void LegacyIniProgramsAreConvertedToTheXmlListOnce()
        {
            // The legacy writer: addApplicationActionItem followed by Save produces the INI that
            // the converter reads.
            ApplicationAction ini = ApplicationAction.getInstance();
            ItemJobsTests.KeepAppList(() =>
            {
                try
                {
                    // With the XML program list deleted, Ini2Xml.Applications has something to
                    // convert.
                    File.Delete(ItemJobsTests.AppListFile);
                    // Programs tab, image taken from the image list at index 3, and a last
                    // argument of true; this item is the one later found among the AutoRunApps.
                    ini.addApplicationActionItem(DefineKey.enumTabBarID.Programs, "My_Scan", @"\Windows\Scan.exe", "-a", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 3, "", true);
                    // Control tab, with an icon file and false as the last argument; it lands in
                    // Settings, not in Applications.
                    ini.addApplicationActionItem(DefineKey.enumTabBarID.Control, "Tool", @"\Windows\Tool.exe", "", ApplicationActionItem._IMAGE_TYPE.ByFile, 0, @"\Windows\Tool.ico", false);
                    ini.Save();

                    Assert.True(Ini2Xml.Applications());
                    ProgramContainer programs = ItemJobsTests.SavedAppList();
                    ProgramInfo scan = Assert.Single(programs.Applications);
                    // The arrays are compared element by element, so all five values are checked
                    // in one assert.
                    Assert.Equal(new object[] { "My_Scan", @"\Windows\Scan.exe", "-a", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 3 }, new object[] { scan.Title, scan.Path, scan.Args, scan.ImgType, scan.ImgIndex });
                    ProgramInfo tool = Assert.Single(programs.Settings);
                    Assert.Equal(new object[] { "Tool", ApplicationActionItem._IMAGE_TYPE.ByFile, @"\Windows\Tool.ico" }, new object[] { tool.Title, tool.ImgType, tool.ImgPath });
                    // Only the item added with true as its last argument appears among the
                    // AutoRunApps.
                    Assert.Equal("My_Scan", Assert.Single(programs.AutoRunApps).Title);

                    Assert.False(Ini2Xml.Applications());
                }
                finally
                {
                    // Removes the legacy programs INI written above; its folder is built from
                    // AppConfigPath and the INI file constant, and its name is the versioned name
                    // plus ".ini".
                    File.Delete(Path.Combine(@"\" + Program.AppConfigPath + ApplicationInfo._INI_FILE, DefineKey.GetIniFileNameAndVersion(ApplicationInfo._INI_FILE_NAME) + ".ini"));
                }
            });
        }
        #endregion

        #region J19 start on boot, J20 taskbar and USB
        /// <summary>
        /// J19: ticking "Start AppLock on Startup" in Options writes the registry Run value with
        /// the program's path; clearing it empties the value.
        /// </summary>
        [Fact]
        public void StartOnBootOptionWritesAndClearsTheRunValue()
        {
            AppLockOptionXml saved = Copy(Options);
            try
            {
                TestUtil.RunProgram(form =>
                {
                    ShowOptions(form, options => { Check(options, "chkStartAppLockOnStartup").Checked = true; Press(options, 0); });
                    // After OK with the box ticked, the Run value ends with the executable's name.
                    Assert.EndsWith("AppLock.exe", RunValue());

                    ShowOptions(form, options => { Check(options, "chkStartAppLockOnStartup").Checked = false; Press(options, 0); });
                    // After unticking, the value is still there but empty; a deleted value would
                    // read as null, not "".
                    Assert.Equal("", RunValue());
                });
            }
            finally
            {
                Restore(saved);
                // Restore writes only the options instance and file; the Run value changed above
                // is left to this call.
                Program._OptionAction.Check_StartAppLockOnStartup();
            }
        }

        /// <summary>
        /// J20: on the CE model whose driver hides the task bar (CPT9300CE, 9300CE_SYS.dll),
        /// TaskBarHelper's hide request reaches the device as SetTaskBarAlwaysHide(1), show as 0.
        /// </summary>
        [Fact]
        public void TaskBarHideRequestReachesTheDeviceAsAsked()
        {
            // WithStatic puts a SYS_CE9300 in TaskBarHelper's static _SystemDLL field while the
            // action runs, so the calls go to that implementation.
            TestUtil.WithStatic(typeof(TalvavelSystemDLL), "_SystemDLL", new SYS_CE9300(), () =>
            {
                // NativeStderr captures what the native side prints during the call; the printed
                // argument shows the value that reached it.
                Assert.Contains("SetTaskBarAlwaysHide(enable=1)", ItemJobsTests.NativeStderr(() => TaskBarHelper.SetTaskBarAlwaysHide(true)));
                Assert.Contains("SetTaskBarAlwaysHide(enable=0)", ItemJobsTests.NativeStderr(() => TaskBarHelper.SetTaskBarAlwaysHide(false)));
            });
        }

        /// <summary>
        /// J20: the USB auto-connect option is written to the device registry at start and again
        /// when changed in Options (the taskbar calls show on the device stand-in's stderr).
        /// </summary>
        [Fact]
        public void UsbAutoConnectIsAppliedAtStartAndOnChange()
        {
            AppLockOptionXml saved = Copy(Options);
            Options.EnableAutoUsbConnection = true;
            // The registry is first set for the unchecked state, so the 1 read once the program
            // runs must have been written at start.
            Program._OptionAction.do_EnableAutoUSBConnection(CheckState.Unchecked);
            try
            {
                TestUtil.RunProgram(form =>
                {
                    Assert.Equal(1, UsbAutoConnect());
                    // Unticking the box and pressing OK writes 0 while the program is still
                    // running.
                    ShowOptions(form, options => { Check(options, "chkAutoConnectUSB").Checked = false; Press(options, 0); });
                    Assert.Equal(0, UsbAutoConnect());
                });
            }
            finally
            {
                Restore(saved);
            }
        }
        #endregion

        #region helpers
        /// <summary>
        /// A missing value reads as 0, because Convert.ToInt32(null) is 0; a missing key makes
        /// GetValue throw NullReferenceException.
        /// </summary>
        static int UsbAutoConnect()
        {
            return Convert.ToInt32(Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\ActiveSync").GetValue("UsbAutoConnect"));
        }

        /// <summary>
        /// Returns null when the AppLock value is absent; the cast of null to string is allowed.
        /// </summary>
        static string RunValue()
        {
            return (string)Registry.LocalMachine.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\Run").GetValue("AppLock");
        }

        /// <summary>
        /// A shallow copy through public read-write properties: reference-typed values stay shared
        /// with the source.
        /// </summary>
        static T Copy<T>(T source) where T : new()
        {
            T copy = new T();
            CopyProperties(source, copy);
            return copy;
        }

        /// <summary>
        /// Properties come from the source's runtime type, so the target must be of that type, or
        /// SetValue throws; read-only and write-only properties are skipped.
        /// </summary>
        static void CopyProperties(object from, object to)
        {
            foreach (PropertyInfo p in from.GetType().GetProperties())
            {
                if (p.CanRead && p.CanWrite) p.SetValue(to, p.GetValue(from, null), null);
            }
        }

        /// <summary>
        /// Puts the saved options back in the shared instance and in the options file.
        /// </summary>
        static void Restore(AppLockOptionXml saved)
        {
            // Copying into the existing instance, rather than replacing it, keeps the object that
            // GetInstance returns holding the restored values.
            CopyProperties(saved, Options);
            Options.Save(false);
        }

        static bool IsMessageBox(Form form)
        {
            // The message box form is matched by its type name only.
            return form.GetType().Name == "MessageBoxForm";
        }

        /// <summary>
        /// Runs the action once when a form of type T is shown (a modal dialog
        /// the next call opens). The returned action rethrows a failure of it and fails if the
        /// form never opened.
        /// </summary>
        static Action WhenShown<T>(Action<T> act) where T : Form
        {
            // Matches any shown form of type T.
            return WhenShown<T>(form => true, act);
        }

        static Action WhenShown<T>(Func<T, bool> match, Action<T> act) where T : Form
        {
            // These captured locals are written in the timer callback and read by the returned
            // delegate; the Windows Forms timer ticks on the UI thread, so there is no race.
            bool ran = false;
            Exception failure = null;
            Timer timer = TestUtil.WhenShown<T>(match, form =>
            {
                ran = true;
                // Closing the form on failure lets the blocked opening call return, so the failure
                // comes out of the returned delegate instead of hanging the test.
                try { act(form); }
                catch (Exception e) { failure = e; form.Close(); }
            });
            return delegate
            {
                // The timer is disposed before the checks, so it cannot act on a later form of the
                // same type.
                timer.Dispose();
                if (failure != null) throw new Exception("dialog check failed", failure);
                // ran stays false if the dialog never opened before the opening call returned.
                Assert.True(ran, typeof(T).Name + " was not shown");
            };
        }

        static void Submit(LoginForm login, string password)
        {
            TestUtil.Field<TextBox>(login, "textBoxPassword").Text = password;
            // The first toolbar button submits; its handler is called directly with a click event
            // for that button.
            TestUtil.Call(login, "toolBar1_ButtonClick", login, new ToolBarButtonClickEventArgs(TestUtil.Field<ToolBar>(login, "toolBar1").Buttons[0]));
        }

        /// <summary>
        /// Opens Options from the main window's menu handler and runs the action on the dialog.
        /// </summary>
        static void ShowOptions(MainForm form, Action<OptionsForm> act)
        {
            // The watcher must be set before the menu handler, which blocks while the modal dialog
            // is open.
            Action done = WhenShown(act);
            TestUtil.Call(form, "mm_Options_Click", form, EventArgs.Empty);
            done();
        }

        /// <summary>
        /// Presses a button of the Options toolbar: 0 OK, 1 Cancel.
        /// </summary>
        static void Press(OptionsForm options, int index)
        {
            ToolBar bar = TestUtil.Field<ToolBar>(options, "TB_Menu");
            // The toolbar itself is passed as the sender, as in a real click.
            TestUtil.Call(options, "TB_Menu_ButtonClick", bar, new ToolBarButtonClickEventArgs(bar.Buttons[index]));
        }

        static CheckBox Check(Form form, string name)
        {
            return TestUtil.Field<CheckBox>(form, name);
        }

        static string Text(Form form, string name)
        {
            return TestUtil.Field<TextBox>(form, name).Text;
        }
        #endregion
    }
}
