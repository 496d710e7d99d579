using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using AppLock.Helper.Talvavel.System2;
using AppLock.Manager.Forms;
using AppLock.Manager.Forms.DataGridX;
using AppLock.Manager.Setting;
using Helper.Setting;
using Helper.TalvaVel;
using Manager;
using Manager.Button;
using Manager.Forms;
using Manager.Setting;
using Xunit;

namespace AppLock.Tests
{
    /// <summary>
    /// Device jobs on the default stand-in device (CE 6.0 CP55): key lock (J11), export/import
    /// (J12), activation (J13), about (J14), battery/Wi-Fi indicators (J15), second start (J18).
    /// </summary>
    public class DeviceJobsTests
    {
        #region helpers
        /// <summary>
        /// Answers the next shown modal dialog whose class is named typeName (Mono's MessageBox is
        /// "MessageBoxForm") from a timer; dispose the returned timer to stop waiting.
        /// </summary>
        static Timer Answer(string typeName, Action<Form> answer)
        {
            return TestUtil.WhenShown<Form>(f => f.GetType().Name == typeName, answer);
        }

        /// <summary>Clicks a toolbar button by calling the form's toolbar handler.</summary>
        static void Click(object form, string handler, string button)
        {
            TestUtil.Call(form, handler, null, new ToolBarButtonClickEventArgs(TestUtil.Field<ToolBarButton>(form, button)));
        }

        /// <summary>A new empty folder of the test's own (under the temp folder).</summary>
        static string NewFolder()
        {
            return Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "applock-test-" + Guid.NewGuid().ToString("N"))).FullName;
        }

        static string MessageBoxText(Form box)
        {
            return TestUtil.Field<string>(box, "msgbox_text");
        }

        static ButtonLockSettingXml ButtonLock
        {
            get { return AbstractSettingXml<ButtonLockSettingXml>.GetInstance(); }
        }
        #endregion

        /// <summary>
        /// J11: KeyLockForm lists the CP55's ten keys with icons; a key toggled in the grid and OK
        /// is saved to the button-lock XML, sent to the device, and shown locked on reopening.
        /// </summary>
        [Fact]
        public void KeyLock_ToggledKeyIsSavedSentToDeviceAndShownOnReopen()
        {
            TestUtil.RunProgram(main =>
            {
                try
                {
                    KeyLockForm form = new KeyLockForm();
                    TestUtil.Call(form, "KeyLockForm_Load", form, EventArgs.Empty);
                    DataGridUserControl grid = TestUtil.Field<DataGridUserControl>(form, "dataGridUserControl");
                    IList<IButton> keys = grid.GetButtonItemList();
                    Assert.Equal(10, keys.Count);
                    Assert.All(keys, k => Assert.NotNull(k.Icon));
                    Assert.All(keys, k => Assert.False(k.Locked));

                    // Escape toggles the current row, the first key (Send); OK saves on the CP55.
                    TestUtil.Call(grid, "DG_Main_KeyPress", grid, new KeyPressEventArgs((char)27));
                    TestUtil.Call(form, "LockButton_Action");

                    Assert.True(ButtonLock.LockedSend);
                    Assert.Contains("<LockedSend>true</LockedSend>", File.ReadAllText(ButtonLock.GetLocalFile()));
                    bool locked = false;
                    TalvavelSystemDLL.GetSystemDLL().GetLockedButton(ButtonTypeEnum2.Send, ref locked);
                    Assert.True(locked);

                    KeyLockForm reopened = new KeyLockForm();
                    TestUtil.Call(reopened, "KeyLockForm_Load", reopened, EventArgs.Empty);
                    IList<IButton> shown = TestUtil.Field<DataGridUserControl>(reopened, "dataGridUserControl").GetButtonItemList();
                    Assert.True(shown[0].Locked);
                    Assert.False(shown[1].Locked);
                }
                finally
                {
                    ButtonLock.LockedSend = false;
                    ButtonLock.Save(false);
                    TalvavelSystemDLL.GetSystemDLL().SetLockedButton(ButtonTypeEnum2.Send, false);
                }
            });
        }

        /// <summary>
        /// Escape in a key grid with no rows (a model with no keys listed) does nothing.
        /// </summary>
        [Fact]
        public void KeyLock_EscapeInAnEmptyGridDoesNothing()
        {
            DataGridUserControl grid = new DataGridUserControl();
            TestUtil.Call(grid, "DG_Main_KeyPress", grid, new KeyPressEventArgs((char)27));
            Assert.Empty(grid.GetButtonItemList());
        }

        /// <summary>
        /// The key states saved from a key list are what the settings reload from the file.
        /// </summary>
        [Fact]
        public void ButtonLock_SavedKeyStatesReloadFromTheFile()
        {
            IList<IButton> keys = ButtonListHelper.GetButtonList();
            ButtonListHelper.ReloadButtonFromSetting(keys);
            try
            {
                keys.First(k => k.Text == AppLockLanguageXml.GetInstance().KeyLockForm_KeyFn).Locked = true;
                keys.First(k => k.Text == AppLockLanguageXml.GetInstance().KeyLockForm_KeyVolumeDown).Locked = true;
                ButtonListHelper.SaveToSetting(keys);
                ButtonLock.Save(false);

                ButtonLock.LockedFn = false;
                ButtonLock.Reload();
                Assert.True(ButtonLock.LockedFn);
                Assert.True(ButtonLock.LockedVolumeDown);
                Assert.False(ButtonLock.LockedSend);
            }
            finally
            {
                ButtonLock.LockedFn = false;
                ButtonLock.LockedVolumeDown = false;
                ButtonLock.Save(false);
                global::Manager.Utils.KeyLockUtil.GetInstance().UnLockAllKey();
            }
        }

        /// <summary>
        /// J12: Export's folder button opens BrowseForFolderDialog, whose New Folder asks
        /// FolderNameForm for a name and creates it; OK exports the four settings files there.
        /// </summary>
        [Fact]
        public void Export_WritesTheSettingsFilesIntoANewFolderPickedInTheFolderDialog()
        {
            string parent = NewFolder();
            TestUtil.RunProgram(main =>
            {
                XmlFileSettingForm form = new XmlFileSettingForm();
                form.FileSettingType = FileSettingType.Export;
                Answer("BrowseForFolderDialog", browse =>
                {
                    // The tree starts at the device root; the test's own folder is added to it.
                    TreeView tree = TestUtil.Field<TreeView>(browse, "treeView1");
                    TreeNode node = tree.Nodes[0].Nodes.Add(Path.GetFileName(parent));
                    node.Tag = new DirectoryInfo(parent);
                    tree.SelectedNode = node;
                    Answer("FolderNameForm", names =>
                    {
                        TestUtil.Field<TextBox>(names, "tbx_Name").Text = "settings";
                        Click(names, "toolBarMain_ButtonClick", "toolBarButton_OK");
                    });
                    Click(browse, "toolBar1_ButtonClick", "toolBarButton2");
                    Click(browse, "toolBar1_ButtonClick", "toolBarIconOK");
                });
                TestUtil.Call(form, "TextBox_Folder_Click", null, EventArgs.Empty);
                Click(form, "menu_Setting_ButtonClick", "toolBarButtonOk");

                string folder = Path.Combine(parent, "settings");
                Assert.Equal(folder, TestUtil.Field<TextBox>(form, "TextBox_Folder").Text);
                Assert.Equal(new[] { "AppLockLanguageXml", "AppLockOptionXml", "ButtonLockSettingXml", "ProgramContainer" },
                    Directory.GetFiles(folder).Select(f => XDocument.Load(f).Root.Name.LocalName).OrderBy(n => n));
            });
            Directory.Delete(parent, true);
        }

        /// <summary>
        /// The INI export dialog puts each file in \My Device by default; a file browsed in a
        /// folder moves another ticked file into that folder, also one sitting at the root.
        /// </summary>
        [Fact]
        public void IniExport_DefaultPathsAndBrowsedFolderKeepTheFileNames()
        {
            FileSettingForm form = new FileSettingForm();
            Answer("FileSettingForm", f => f.Close());
            form.ShowDialog(FileSettingType.Export);
            TextBox option = TestUtil.Field<TextBox>(form, "txtPath_Option");
            Assert.Equal("\\My Device\\AppLock_2.1_Option.ini", option.Text);
            TestUtil.Call(form, "replaceDirectoryName", "\\Storage", option);
            Assert.Equal("\\Storage\\AppLock_2.1_Option.ini", option.Text);
            option.Text = "\\AppLock_2.1_Option.ini";
            TestUtil.Call(form, "replaceDirectoryName", "\\Storage", option);
            Assert.Equal("\\Storage\\AppLock_2.1_Option.ini", option.Text);
        }

        /// <summary>
        /// Import reads back what Export wrote, recognising each file by its root element (not its
        /// name, and skipping other XML), and applies it to the settings after the confirmation.
        /// </summary>
        [Fact]
        public void ExportThenImport_RestoresTheSettingsFromFilesRecognisedByTheirRootElement()
        {
            string folder = NewFolder();
            TestUtil.RunProgram(main =>
            {
                bool sort = Program._OptionAction.SortViewItems;
                try
                {
                    XmlFileSettingForm export = new XmlFileSettingForm();
                    export.FileSettingType = FileSettingType.Export;
                    TestUtil.Field<TextBox>(export, "TextBox_Folder").Text = folder;
                    Click(export, "menu_Setting_ButtonClick", "toolBarButtonOk");

                    string keys = Directory.GetFiles(folder).Single(f => XDocument.Load(f).Root.Name.LocalName == "ButtonLockSettingXml");
                    File.Move(keys, Path.Combine(folder, "keys.xml"));
                    File.WriteAllText(Path.Combine(folder, "other.xml"), "<Other><LockedAlpha>true</LockedAlpha></Other>");
                    ButtonLock.LockedAlpha = true;
                    Program._OptionAction.SortViewItems = !sort;

                    XmlFileSettingForm import = new XmlFileSettingForm();
                    import.FileSettingType = FileSettingType.Import;
                    TestUtil.Field<TextBox>(import, "TextBox_Folder").Text = folder;
                    Answer("MessageForm", confirm => Click(confirm, "toolBar1_ButtonClick", "toolBarButtonOK"));
                    Click(import, "menu_Setting_ButtonClick", "toolBarButtonOk");

                    Assert.False(ButtonLock.LockedAlpha);
                    Assert.Equal(sort, Program._OptionAction.SortViewItems);
                }
                finally
                {
                    ButtonLock.LockedAlpha = false;
                    Program._OptionAction.SortViewItems = sort;
                }
            });
            Directory.Delete(folder, true);
        }

        /// <summary>
        /// FolderNameForm refuses an empty name and a name that exists in the folder, each with its
        /// message, and stays open without a name.
        /// </summary>
        [Fact]
        public void FolderName_EmptyOrExistingNameIsRefusedWithItsMessage()
        {
            string parent = NewFolder();
            Directory.CreateDirectory(Path.Combine(parent, "taken"));
            AppLockLanguageXml lang = AppLockLanguageXml.GetInstance();
            FolderNameForm form = new FolderNameForm(parent);
            foreach (KeyValuePair<string, string> refused in new Dictionary<string, string> {
                { "", lang.MSG_InputFolderName + DefineKey.FIRST_SPACE },
                { "taken", string.Format(lang.MSG_FolderAlreadyExist, "taken") } })
            {
                TestUtil.Field<TextBox>(form, "tbx_Name").Text = refused.Key;
                string shown = null;
                Answer("MessageBoxForm", box => { shown = MessageBoxText(box); box.Close(); });
                Click(form, "toolBarMain_ButtonClick", "toolBarButton_OK");
                Assert.Equal(refused.Value, shown);
                Assert.Null(form.FolderName);
                Assert.NotEqual(DialogResult.OK, form.DialogResult);
            }
            Directory.Delete(parent, true);
        }

        /// <summary>
        /// J13: an unactivated CP55 starts the 20-minute reminder timer; its tick shows the
        /// activation reminder and turns the timer on again.
        /// </summary>
        [Fact]
        public void UnactivatedStart_ShowsTheActivationReminderEvery20Minutes()
        {
            TestUtil.RunProgram(main =>
            {
                Timer trial = TestUtil.Field<Timer>(main, "mTimerTrial");
                Assert.True(TestUtil.Field<MenuItem>(main, "mm_OnlineDemo").Enabled);
                Assert.True(trial.Enabled);
                Assert.Equal(20 * 60 * 1000, trial.Interval);

                bool timerOnWhileShown = true;
                Answer("ActivationMessageForm", reminder =>
                {
                    timerOnWhileShown = trial.Enabled;
                    Click(reminder, "_MyToolBar_ButtonClick", "toolBarButton1");
                });
                TestUtil.Call(main, "ProductVersionExpired", trial, EventArgs.Empty);
                Assert.False(timerOnWhileShown);
                Assert.True(trial.Enabled);
            });
        }

        /// <summary>
        /// The key check refuses a wrong or empty key, and the Activation key screen refuses a
        /// wrong key with its message, stays open and stores nothing.
        /// </summary>
        [Fact]
        public void ActivationKey_WrongKeyIsRefused()
        {
            Assert.False(ActivationKeyHelper.CheckProductKey("ABCDEFGHJKLMNPQ", AppLockOptionXml.ProductName));
            Assert.False(ActivationKeyHelper.CheckProductKey("", AppLockOptionXml.ProductName));

            string stored = Program._OptionAction.ActivationKey;
            ActivationForm form = new ActivationForm();
            TestUtil.Field<TextBox>(form, "textBoxKey").Text = "ABCDEFGHJKLMNPQ";
            string shown = null;
            Answer("MessageBoxForm", box => { shown = MessageBoxText(box); box.Close(); });
            Click(form, "toolBar1_ButtonClick", "toolBarButtonOK");
            Assert.Equal(AppLockLanguageXml.GetInstance().ActivationForm_MSG002, shown);
            Assert.NotEqual(DialogResult.OK, form.DialogResult);
            Assert.Equal(stored, Program._OptionAction.ActivationKey);
        }

        /// <summary>
        /// J14: About opens from the main window with the application's name and version and
        /// closes on OK.
        /// </summary>
        [Fact]
        public void About_ShowsNameAndVersionAndClosesOnOK()
        {
            TestUtil.RunProgram(main =>
            {
                string name = null, version = null;
                Form about = null;
                Answer("AboutForm", form =>
                {
                    about = form;
                    name = TestUtil.Field<Label>(form, "labelName").Text;
                    version = TestUtil.Field<Label>(form, "labelVersion").Text;
                    Click(form, "toolBar1_ButtonClick", "toolBarButtonOK");
                });
                TestUtil.Call(main, "doViewAbout");
                Assert.Equal("AppLock", name);
                Assert.Equal("Version " + typeof(Program).Assembly.GetName().Version, version);
                Assert.Equal(DialogResult.OK, about.DialogResult);
                Assert.False(about.Visible);
            });
        }

        /// <summary>
        /// J15: the battery and Wi-Fi buttons show the levels the device stand-in reports
        /// (APPLOCK_BATTERY, default 80; registry WIFI_Strength -60 dBm, which is 77%) and set the
        /// matching icons.
        /// </summary>
        [Fact]
        public void BatteryAndWiFiButtons_ShowTheDeviceLevels()
        {
            int battery = int.Parse(Environment.GetEnvironmentVariable("APPLOCK_BATTERY") ?? "80");
            AppLockLanguageXml lang = AppLockLanguageXml.GetInstance();
            TestUtil.RunProgram(main =>
            {
                Assert.Equal(lang.MainForm_BatteryLevel + "\n\n" + battery + "%", ButtonMessage(main, "mt_TaskbarBattery"));
                Assert.Equal(5 + battery / 25, TestUtil.Field<ToolBarButton>(main, "mt_TaskbarBattery").ImageIndex);
                Assert.Equal(lang.MainForm_WiFiSignalStrength + "\n\n77%", ButtonMessage(main, "mt_TaskbarWiFi"));
                Assert.Equal(10 + 77 / 25, TestUtil.Field<ToolBarButton>(main, "mt_TaskbarWiFi").ImageIndex);
            });
        }

        static string ButtonMessage(MainForm main, string button)
        {
            string shown = null;
            Answer("MessageForm", box =>
            {
                shown = ((AppLock.Manager.Forms.MessageForm)box).Message;
                Click(box, "toolBar1_ButtonClick", "toolBarButtonOK");
            });
            Click(main, "toolBarMainAction_ButtonClick", button);
            return shown;
        }

        /// <summary>
        /// The polling timers show the low battery / Wi-Fi alert when the level is at or below the
        /// alert level, and nothing above it.
        /// </summary>
        [Fact]
        public void LowLevelAlert_ShowsOnlyAtOrBelowTheAlertLevel()
        {
            int battery = int.Parse(Environment.GetEnvironmentVariable("APPLOCK_BATTERY") ?? "80");
            TestUtil.RunProgram(main =>
            {
                bool batteryAlert = Program._OptionAction.EnableLowBatteryAlert, wifiAlert = Program._OptionAction.EnableLowWiFiSignalAlert;
                int batteryLevel = Program._OptionAction.LowBatteryAlertAtPercent, wifiLevel = Program._OptionAction.LowWiFiSignalAlertAtPercent;
                try
                {
                    Program._OptionAction.EnableLowBatteryAlert = true;
                    Program._OptionAction.EnableLowWiFiSignalAlert = true;
                    Program._OptionAction.LowBatteryAlertAtPercent = battery;
                    Program._OptionAction.LowWiFiSignalAlertAtPercent = 77;
                    Assert.True(AlertShown(main, "mm_tCheckBatteryStatus_Tick"));
                    Assert.True(AlertShown(main, "mm_tCheckWiFiStatus_Tick"));
                    Program._OptionAction.LowBatteryAlertAtPercent = battery - 1;
                    Program._OptionAction.LowWiFiSignalAlertAtPercent = 76;
                    Assert.False(AlertShown(main, "mm_tCheckBatteryStatus_Tick"));
                    Assert.False(AlertShown(main, "mm_tCheckWiFiStatus_Tick"));
                }
                finally
                {
                    Program._OptionAction.EnableLowBatteryAlert = batteryAlert;
                    Program._OptionAction.EnableLowWiFiSignalAlert = wifiAlert;
                    Program._OptionAction.LowBatteryAlertAtPercent = batteryLevel;
                    Program._OptionAction.LowWiFiSignalAlertAtPercent = wifiLevel;
                }
            });
        }

        static bool AlertShown(MainForm main, string tick)
        {
            bool shown = false;
            using (Answer("MessageForm", box => { shown = true; Click(box, "toolBar1_ButtonClick", "toolBarButtonOK"); }))
            {
                TestUtil.Call(main, tick, null, EventArgs.Empty);
            }
            return shown;
        }

        /// <summary>
        /// J18: while the first instance (here the test process) holds the lock file
        /// (\Windows\AppLock.txt), a second start of the program is refused the file and ends by
        /// itself at once, without changing the device.
        /// </summary>
        [Fact]
        public void SecondStart_EndsAtOnceWithoutChangingTheDevice()
        {
            FieldInfo lockFile = typeof(Program).GetField("fs", BindingFlags.NonPublic | BindingFlags.Static);
            Assert.False((bool)TestUtil.Call(typeof(Program), "CheckFileIsOpen"));
            ProcessStartInfo start = new ProcessStartInfo("mono", "\"" + typeof(Program).Assembly.Location + "\"");
            start.UseShellExecute = false;
            start.RedirectStandardError = true;
            using (Process second = Process.Start(start))
            {
                bool ended = second.WaitForExit(10000);
                if (!ended) second.Kill();
                ((FileStream)lockFile.GetValue(null)).Close();
                lockFile.SetValue(null, null);
                Assert.True(ended);
                // The device stand-ins print a line for each call that changes the device.
                Assert.DoesNotContain(".dll: ", second.StandardError.ReadToEnd());
            }
        }
    }
}
