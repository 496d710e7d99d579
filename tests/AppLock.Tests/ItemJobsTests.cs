using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Xml.Serialization;
using AppLock.Manager.Setting;
using Helper.Files;
using Helper.GUI;
using Helper.Platform;
using Manager;
using Manager.Actions;
using Manager.Forms;
using Xunit;

namespace AppLock.Tests
{
    /// <summary>
    /// J3-J9: the item jobs (view, add, edit, delete, refresh, launch, auto-start) through MainForm
    /// on the default stand-in device, and the rules they rest on.
    /// </summary>
    public class ItemJobsTests
    {
        #region jobs

        /// <summary>
        /// J3: View > Programs / Control Panel / AutoStart brings that list to the front.
        /// </summary>
        [Fact]
        public void ViewMenuSwitchesBetweenProgramsControlPanelAndAutoStart()
        {
            TestUtil.RunProgram(form =>
            {
                TestUtil.Call(form, "MainForm_ViewControlPanel", null, EventArgs.Empty);
                AssertFront(form, form.m_listViewControl, DefineKey.enumTabBarID.Control, "m_menuItemContextMenu2_View_ControlPanel");

                TestUtil.Call(form, "MainForm_ViewAutoStart", null, EventArgs.Empty);
                AssertFront(form, form.m_listViewAutoStart, DefineKey.enumTabBarID.AutoStart, "m_menuItemContextMenu2_View_AutoStart");

                TestUtil.Call(form, "MainForm_ViewPrograms", null, EventArgs.Empty);
                AssertFront(form, form.m_listViewPrograms, DefineKey.enumTabBarID.Programs, "m_menuItemContextMenu2_View_Programs");
                Assert.False(form.m_listViewAutoStart.Visible);
            });
        }

        /// <summary>
        /// J4: Add with a typed path and with a path picked in OpenFileDialog2; both are listed
        /// and saved in the app-list XML.
        /// </summary>
        [Fact]
        public void AddListsAndSavesItemsWithTypedAndPickedPaths()
        {
            string typed = MakeFile("Typed.exe");
            string picked = MakeFile("Picked.exe");
            KeepAppList(() => TestUtil.RunProgram(form =>
            {
                Add(form, dialog =>
                {
                    TestUtil.Field<TextBox>(dialog, "EditApplicationPath").Text = typed;
                    TestUtil.Field<TextBox>(dialog, "EditApplicationTitle").Text = "Typed";
                });
                Add(form, dialog =>
                {
                    using (When<OpenFileDialog2>(files =>
                    {
                        SetField(files, "fileName", picked);
                        SetField(files, "_DialogResult", DialogResult.OK);
                        files.Close();
                    }))
                    {
                        TestUtil.Call(dialog, "btnSelect_Click", null, EventArgs.Empty);
                    }
                    Assert.Equal(picked, TestUtil.Field<TextBox>(dialog, "EditApplicationPath").Text);
                    Assert.Equal("Picked", TestUtil.Field<TextBox>(dialog, "EditApplicationTitle").Text);
                });

                Assert.Contains("Typed", Titles(form.m_listViewPrograms));
                Assert.Contains("Picked", Titles(form.m_listViewPrograms));
                List<ProgramInfo> saved = SavedAppList().Applications;
                Assert.Contains(saved, p => p.Title == "Typed" && p.Path == typed);
                Assert.Contains(saved, p => p.Title == "Picked" && p.Path == picked);
            }));
        }

        /// <summary>
        /// J5: the title given in Edit is saved and is still shown after a restart.
        /// </summary>
        [Fact]
        public void EditedTitleIsSavedAndKeptAfterRestart()
        {
            KeepAppList(() =>
            {
                TestUtil.RunProgram(form =>
                {
                    Select(form.m_listViewPrograms, "Calculator");
                    using (When<ActionForm>(dialog =>
                    {
                        TestUtil.Field<TextBox>(dialog, "EditApplicationTitle").Text = "Calc Pro";
                        TestUtil.Call(dialog, "saveAndCloseWindows");
                    }))
                    {
                        TestUtil.Call(form, "doViewUpdate");
                    }
                    Assert.Contains("Calc Pro", Titles(form.m_listViewPrograms));
                    Assert.Contains(SavedAppList().Applications, p => p.Title == "Calc Pro");
                });
                TestUtil.RunProgram(form =>
                {
                    Assert.Contains("Calc Pro", Titles(form.m_listViewPrograms));
                    Assert.DoesNotContain("Calculator", Titles(form.m_listViewPrograms));
                });
            });
        }

        /// <summary>
        /// J6: Delete removes the selected item and Delete all the whole view; both are saved.
        /// </summary>
        [Fact]
        public void DeleteOneAndDeleteAllAreSaved()
        {
            KeepAppList(() => TestUtil.RunProgram(form =>
            {
                Select(form.m_listViewPrograms, "Notes");
                TestUtil.Call(form, "doViewDelete");
                Assert.DoesNotContain("Notes", Titles(form.m_listViewPrograms));
                Assert.DoesNotContain(SavedAppList().Applications, p => p.Title == "Notes");
                Assert.Contains(SavedAppList().Applications, p => p.Title == "Calculator");

                TestUtil.Call(form, "doViewDeleteAll");
                Assert.Empty(form.m_listViewPrograms.Items);
                Assert.Empty(SavedAppList().Applications);
            }));
        }

        /// <summary>
        /// J6: an item removed by its tab and path alone (no arguments) is gone from that tab.
        /// </summary>
        [Fact]
        public void RemovingByTabAndPathRemovesTheItem()
        {
            KeepAppList(() =>
            {
                ApplicationCEActionImpXml list = new ApplicationCEActionImpXml();
                list.init();
                list.addApplicationActionItem(DefineKey.enumTabBarID.Programs, "Tool", @"\Windows\Tool.exe", null, ApplicationActionItem._IMAGE_TYPE.ByFile, 0, null, false);
                list.removeApplicationActionItem(DefineKey.enumTabBarID.Programs, @"\Windows\Tool.exe");
                Assert.False(list.containsProgram(DefineKey.enumTabBarID.Programs, @"\Windows\Tool.exe", ""));
            });
        }

        /// <summary>
        /// J7: Refresh rebuilds Programs from the programs folder (executables and shortcut
        /// targets) and Control Panel from the device model's list, and saves what it rebuilt.
        /// The Control Panel shows the entries whose program file exists.
        /// </summary>
        [Fact]
        public void RefreshRebuildsProgramsAndControlPanelAndSavesThem()
        {
            MakeFile(Path.Combine("Application", "iScan Manager", "SSD.exe"));
            MakeFile(Path.Combine("Application", "iScan Manager", "iTriggerTool.exe"));
            try
            {
                KeepAppList(() => TestUtil.RunProgram(form =>
                {
                    TestUtil.Call(form, "doViewDeleteAll");
                    Refresh(form);
                    Assert.Contains("Calculator", Titles(form.m_listViewPrograms));
                    Assert.Contains("Notes", Titles(form.m_listViewPrograms));
                    Assert.Contains("Word", Titles(form.m_listViewPrograms));
                    Assert.Contains(SavedAppList().Applications, p => p.Title == "Word" && p.Path == @"\Windows\pword.exe");

                    TestUtil.Call(form, "MainForm_ViewControlPanel", null, EventArgs.Empty);
                    Refresh(form);
                    Assert.Equal(2, Titles(form.m_listViewControl).Length);
                    Assert.Contains("SSD", Titles(form.m_listViewControl));
                    List<ProgramInfo> saved = SavedAppList().Settings;
                    Assert.Contains(saved, p => p.Title == "SSD" && p.Path == "Application/iScan Manager/SSD.exe");
                    // An entry given a location and then its executable is saved with that executable.
                    Assert.Contains(saved, p => p.Path == "Application/iScan Manager/iTriggerTool.exe" && p.Args == "");
                }));
            }
            finally
            {
                Directory.Delete("Application", true);
            }
        }

        /// <summary>
        /// J8: activating an item asks the device to start it: an executable directly, a
        /// shortcut through peghelp.exe.
        /// </summary>
        [Fact]
        public void ActivatingAnItemLaunchesItOnTheDevice()
        {
            string link = MakeFile("Link.lnk", @"17#\Windows\pword.exe");
            KeepAppList(() => TestUtil.RunProgram(form =>
            {
                Select(form.m_listViewPrograms, "Word");
                string exe = NativeStderr(() => TestUtil.Call(form, "MainForm_LoadApplication", form.m_listViewPrograms, EventArgs.Empty));
                Assert.Contains("CreateProcess(lpApplicationName=winceStart, lpCommandLine=start --c /windows/peghelp.exe  \"\\Windows\\pword.exe\")", exe);

                Program._ApplicationAction.addApplicationActionItem(DefineKey.enumTabBarID.Programs, "Link", link, null, ApplicationActionItem._IMAGE_TYPE.ByFile, 0);
                TestUtil.Call(form, "init_ListView", DefineKey.enumTabBarID.Programs, false);
                Select(form.m_listViewPrograms, "Link");
                string lnk = NativeStderr(() => TestUtil.Call(form, "MainForm_LoadApplication", form.m_listViewPrograms, EventArgs.Empty));
                Assert.Contains("CreateProcess(lpApplicationName=\\windows\\peghelp.exe, lpCommandLine=\"" + link + "\")", lnk);
            }));
        }

        /// <summary>
        /// J9: items marked to start automatically are launched by the auto-start timer after
        /// start.
        /// </summary>
        [Fact]
        public void AutoStartItemsAreLaunchedAfterStart()
        {
            string auto = MakeFile("AutoTool.exe");
            KeepAppList(() =>
            {
                Program._ApplicationAction.init();
                Program._ApplicationAction.addApplicationActionItem(DefineKey.enumTabBarID.Programs, "AutoTool", auto, null, ApplicationActionItem._IMAGE_TYPE.ByFile, 0, null, true);
                Program._ApplicationAction.Save();

                string device = NativeStderr(() => TestUtil.RunProgram(form =>
                {
                    Assert.Contains("AutoTool", Titles(form.m_listViewAutoStart));
                    Timer autoStart = TestUtil.Field<Timer>(form, "mTimerAutoStart");
                    Pump(() => !autoStart.Enabled);
                }));
                Assert.Contains("CreateProcess(lpApplicationName=winceStart, lpCommandLine=start --c /windows/peghelp.exe  \"" + auto + "\")", device);
            });
        }

        /// <summary>
        /// The auto-start order dialog shows each listed program in a row of its own, where a tap
        /// selects it.
        /// </summary>
        [Fact]
        public void ReorderingShowsEachProgramInARow()
        {
            ListView list = new ListView();
            list.Items.Add("First");
            list.Items.Add("Second");
            AppLock.Manager.Forms.ReorderingForm form = new AppLock.Manager.Forms.ReorderingForm(list, null, -1);
            ListViewItem hit = null;
            using (When<AppLock.Manager.Forms.ReorderingForm>(f =>
            {
                ListView shown = TestUtil.Field<ListView>(f, "shortcutListView");
                hit = shown.GetItemAt(20, shown.Items[1].Bounds.Y + 2);
                f.Close();
            }))
            {
                form.ShowDialog();
            }
            Assert.Equal("Second", hit == null ? null : hit.Text);
        }

        #endregion

        #region rules

        /// <summary>
        /// ActionForm's checks refuse a blank path, a missing file, a blank title, a program
        /// already listed and a title already listed, each with its own message, and keep the
        /// dialog open.
        /// </summary>
        [Fact]
        public void AddChecksRefuseEachWithItsOwnMessage()
        {
            string file = MakeFile("Checked.exe");
            AppLockLanguageXml text = AppLockLanguageXml.GetInstance();
            TestUtil.RunProgram(form =>
            {
                Assert.Equal(text.ActionForm_MSG003, Refusal("", "Checked"));
                Assert.Equal(text.ActionForm_MSG005, Refusal(Path.Combine(Directory.GetCurrentDirectory(), "Missing.exe"), "Missing"));
                Assert.Equal(text.ActionForm_MSG001, Refusal(file, " "));
                Assert.Equal(text.ActionForm_MSG006, Refusal(@"\Windows\pword.exe", "Word 2"));
                Assert.Equal(text.ActionForm_MSG002, Refusal(file, "Calculator"));
            });
            Assert.Equal(5, new[] { text.ActionForm_MSG001, text.ActionForm_MSG002, text.ActionForm_MSG003, text.ActionForm_MSG005, text.ActionForm_MSG006 }.Distinct().Count());
        }

        /// <summary>
        /// The folder scan lists executables by file name and shortcuts by their target (CE
        /// shortcut text "count#target"); shortcuts to data files are left out.
        /// </summary>
        [Fact]
        public void FolderScanListsExecutablesAndShortcutTargets()
        {
            string dir = Path.Combine(Directory.GetCurrentDirectory(), "ScanFolder");
            string target = MakeFile(Path.Combine("ScanFolder", "Sub", "Target.exe"));
            MakeFile(Path.Combine("ScanFolder", "Tool.exe"));
            MakeFile(Path.Combine("ScanFolder", "Readme.txt"));
            MakeFile(Path.Combine("ScanFolder", "Pocket Word.lnk"), @"17#\Windows\pword.exe");
            MakeFile(Path.Combine("ScanFolder", "Target Link.lnk"), "22#\"" + target.Replace('/', '\\') + "\"");
            MakeFile(Path.Combine("ScanFolder", "Notes Link.lnk"), @"19#\My Documents\notes.txt");
            try
            {
                LinkFileInfo word = LinkFileInfo.getLinkFileInfo(new FileInfo(Path.Combine(dir, "Pocket Word.lnk")));
                Assert.Equal(@"\Windows\pword.exe", word.Location);
                Assert.Equal(".exe", word.LocationExtension);
                Assert.Null(LinkFileInfo.getLinkFileInfo(new FileInfo(Path.Combine(dir, "Notes Link.lnk"))).LocationExtension);

                KeepAppList(() =>
                {
                    ApplicationCEActionImpXml action = new ApplicationCEActionImpXml();
                    action.init();
                    action.removeTabBarApplicationActionItems(DefineKey.enumTabBarID.Programs);
                    action.init_program(new string[] { dir });
                    List<ApplicationActionItem> items = action.getApplicationItems(DefineKey.enumTabBarID.Programs);
                    Assert.Equal(new[] { "Pocket Word", "Target", "Target Link", "Tool" }, items.Select(i => i.Title).OrderBy(t => t));
                    Assert.Equal(@"\Windows\pword.exe", items.Single(i => i.Title == "Pocket Word").ProgramPath);
                    Assert.Equal(target.Replace('/', '\\'), items.Single(i => i.Title == "Target Link").ProgramPath);
                    Assert.Equal(target, items.Single(i => i.Title == "Target").ProgramPath);
                });
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }

        /// <summary>
        /// The saved list reads back as saved (title, path, arguments, auto-start list); on
        /// reading, entries whose program file is gone are dropped.
        /// </summary>
        [Fact]
        public void SavedListReadsBackAndDropsProgramsThatAreGone()
        {
            string kept = MakeFile("Kept.exe");
            string gone = MakeFile("Gone.exe");
            string file = Path.GetTempFileName();
            try
            {
                KeepAppList(() =>
                {
                    ApplicationCEActionImpXml writer = new ApplicationCEActionImpXml();
                    writer.init();
                    writer.addApplicationActionItem(DefineKey.enumTabBarID.Programs, "Kept", kept, "-a b", ApplicationActionItem._IMAGE_TYPE.ByFile, 0, null, true);
                    writer.addApplicationActionItem(DefineKey.enumTabBarID.Programs, "Gone", gone, null, ApplicationActionItem._IMAGE_TYPE.ByFile, 0);
                    writer.Export(file);
                    File.Delete(gone);

                    ApplicationCEActionImpXml reader = new ApplicationCEActionImpXml();
                    reader.init();
                    reader.Import(file);
                    List<ApplicationActionItem> programs = reader.getApplicationItems(DefineKey.enumTabBarID.Programs);
                    ApplicationActionItem item = programs.Single(i => i.Title == "Kept");
                    Assert.Equal(kept, item.ProgramPath);
                    Assert.Equal("-a b", item.ProgramArgument);
                    Assert.DoesNotContain(programs, i => i.Title == "Gone");
                    Assert.Equal(new[] { "Kept" }, reader.getApplicationItems(DefineKey.enumTabBarID.AutoStart).Select(i => i.Title));
                });
            }
            finally
            {
                File.Delete(file);
            }
        }

        /// <summary>
        /// getInstance gives back the one list the program loaded, not a new empty one.
        /// </summary>
        [Fact]
        public void GetInstanceGivesTheLoadedList()
        {
            Assert.Same(Program._ApplicationAction, ApplicationActionXml.getInstance());
        }

        /// <summary>
        /// On a Windows Mobile CP55WM the Control Panel list is built from the WM list (hidden
        /// strings, so its entries carry ids) without throwing.
        /// </summary>
        [Fact]
        public void WindowsMobileControlListIsBuilt()
        {
            string file = Path.GetTempFileName();
            try
            {
                TestUtil.WithStatic(typeof(PlatformInfoHelper), "_PlatformIDTemp", EPlatformID.WM, () =>
                TestUtil.WithStatic(typeof(PlatformInfoHelper), "_TalvavelProductID", ETalvavelProductID.CP55WM, () =>
                KeepAppList(() =>
                {
                    ApplicationWMActionImpXml action = new ApplicationWMActionImpXml();
                    action.init();
                    action.init_action(DefineKey.enumTabBarID.Control);
                    action.Export(file);
                })));
                List<ProgramInfo> settings = Read(file).Settings;
                Assert.NotEmpty(settings);
                Assert.All(settings, p => Assert.True(p.Title.All(char.IsDigit), p.Title));
            }
            finally
            {
                File.Delete(file);
            }
        }

        /// <summary>
        /// On a Windows Mobile VGA screen (the tests' 480x640) the lists get 150 px between icons
        /// across and 110 down: LVM_SETICONSPACING (0x1035) carries the width in lParam's low word.
        /// </summary>
        [Fact]
        public void WindowsMobileListsGetTheirIconSpacing()
        {
            using (ListView view = new ListView())
            {
                string device = NativeStderrOnWindowsMobile(() => ListViewHelper.InitListView(view));
                Assert.Contains("msg=0x1035, wParam=0, lParam=" + (110 * 65536 + 150) + ")", device);
            }
        }

        /// <summary>
        /// On Windows Mobile a window sized for the screen is put on top and shown: SetWindowPos
        /// gets no insert-after window and SWP_SHOWWINDOW (0x40) as its flags.
        /// </summary>
        [Fact]
        public void WindowsMobileWindowIsPlacedOnTopAndShown()
        {
            using (Form form = new Form())
            {
                string device = NativeStderrOnWindowsMobile(() => MobileUIHelper.SetWindowSizeForMobile(form, MobileUIHelper.WINDOW_SITE.SHOW_ALL));
                Assert.Matches(@"SetWindowPos\(hWnd=\S+, hWndInsertAfter=0, .*, uFlags=0x40\)", device);
            }
        }

        #endregion

        #region helpers

        static void AssertFront(MainForm form, ListView view, DefineKey.enumTabBarID id, string menuItem)
        {
            Assert.True(view.Visible);
            Assert.Equal(0, view.Parent.Controls.GetChildIndex(view));
            Assert.Equal(id, TestUtil.Field<DefineKey.enumTabBarID>(form, "m_tabBarID"));
            Assert.True(TestUtil.Field<MenuItem>(form, menuItem).Checked);
        }

        /// <summary>
        /// MainForm's Add with the ActionForm filled by fill and then accepted.
        /// </summary>
        static void Add(MainForm form, Action<ActionForm> fill)
        {
            using (When<ActionForm>(dialog =>
            {
                fill(dialog);
                TestUtil.Call(dialog, "saveAndCloseWindows");
            }))
            {
                TestUtil.Call(form, "doViewAdd");
            }
        }

        /// <summary>
        /// MainForm's Refresh of the current view, confirmed.
        /// </summary>
        static void Refresh(MainForm form)
        {
            using (When<AppLock.Manager.Forms.MessageForm>(confirm =>
            {
                ToolBar bar = TestUtil.Field<ToolBar>(confirm, "toolBar1");
                TestUtil.Call(confirm, "toolBar1_ButtonClick", bar, new ToolBarButtonClickEventArgs(bar.Buttons[0]));
            }))
            {
                TestUtil.Call(form, "doViewInitView");
            }
        }

        /// <summary>
        /// The message ActionForm's OK shows for this path and title (closing it), when the entry
        /// is refused.
        /// </summary>
        static string Refusal(string path, string title)
        {
            ActionForm dialog = new ActionForm(DefineKey.enumTabBarID.Programs, false);
            TestUtil.Field<TextBox>(dialog, "EditApplicationPath").Text = path;
            TestUtil.Field<TextBox>(dialog, "EditApplicationTitle").Text = title;
            string message = null;
            using (When<Form>(box => box.GetType().Name == "MessageBoxForm", box =>
            {
                message = TestUtil.Field<string>(box, "msgbox_text");
                box.Close();
            }))
            {
                TestUtil.Call(dialog, "saveAndCloseWindows");
            }
            Assert.Equal(DialogResult.Cancel, TestUtil.Field<DialogResult>(dialog, "m_ReturnResult"));
            dialog.Dispose();
            return message;
        }

        static IDisposable When<T>(Action<T> act) where T : Form
        {
            return When<T>(form => true, act);
        }

        static IDisposable When<T>(Func<T, bool> match, Action<T> act) where T : Form
        {
            return TestUtil.WhenShown(match, act);
        }

        /// <summary>
        /// Handles events until done, for at most 10 s.
        /// </summary>
        static void Pump(Func<bool> done)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!done() && watch.Elapsed.TotalSeconds < 10)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
            Assert.True(done());
        }

        static void Select(ListView view, string title)
        {
            view.Items.Cast<ListViewItem>().Single(i => i.Text == title).Selected = true;
        }

        static string[] Titles(ListView view)
        {
            return view.Items.Cast<ListViewItem>().Select(i => i.Text).ToArray();
        }

        static void SetField(object target, string name, object value)
        {
            target.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(target, value);
        }

        /// <summary>
        /// Full path of a file made under the current (device) folder.
        /// </summary>
        static string MakeFile(string name, string content = "")
        {
            string path = Path.Combine(Directory.GetCurrentDirectory(), name);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, content);
            return path;
        }

        internal static string AppListFile
        {
            get { return Path.Combine(DefineKey.DefaultAppSettingsDirectory, DefineKey.GetIniFileNameAndVersion(DefineKey.APPLICATION_LIST_FILENAME) + ".xml"); }
        }

        static ProgramContainer Read(string file)
        {
            using (FileStream stream = File.OpenRead(file))
            {
                return (ProgramContainer)new XmlSerializer(typeof(ProgramContainer)).Deserialize(stream);
            }
        }

        internal static ProgramContainer SavedAppList()
        {
            return Read(AppListFile);
        }

        /// <summary>
        /// Runs body and then puts the saved app list back as it was (the next start reads it).
        /// </summary>
        internal static void KeepAppList(Action body)
        {
            byte[] saved = File.Exists(AppListFile) ? File.ReadAllBytes(AppListFile) : null;
            try
            {
                body();
            }
            finally
            {
                if (saved != null) File.WriteAllBytes(AppListFile, saved);
                else File.Delete(AppListFile);
            }
        }

        [DllImport("libc")] static extern int dup(int fd);
        [DllImport("libc")] static extern int dup2(int fd, int fd2);
        [DllImport("libc")] static extern int open(string path, int flags, int mode);
        [DllImport("libc")] static extern int close(int fd);

        /// <summary>
        /// What the device stand-in printed (native stderr) while body ran.
        /// </summary>
        internal static string NativeStderr(Action body)
        {
            string file = Path.GetTempFileName();
            int saved = dup(2);
            int fd = open(file, 1 | 0x200, 0);   // O_WRONLY | O_TRUNC
            dup2(fd, 2);
            close(fd);
            try
            {
                body();
            }
            finally
            {
                dup2(saved, 2);
                close(saved);
            }
            string text = File.ReadAllText(file);
            File.Delete(file);
            return text;
        }

        /// <summary>
        /// NativeStderr with the platform PlatformInfoHelper keeps set to Windows Mobile meanwhile.
        /// </summary>
        static string NativeStderrOnWindowsMobile(Action body)
        {
            string text = null;
            TestUtil.WithStatic(typeof(PlatformInfoHelper), "_PlatformIDTemp", EPlatformID.WM, () => text = NativeStderr(body));
            return text;
        }

        #endregion
    }
}
