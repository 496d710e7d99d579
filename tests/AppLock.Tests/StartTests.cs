using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Helper.Files;
using Manager;
using Xunit;

namespace AppLock.Tests
{
    public class StartTests
    {
        /// <summary>
        /// J1: Main's start path on the default stand-in device (CE 6.0 CP55): the main window
        /// shows, locked, with the Programs list filled from the programs folder.
        /// </summary>
        [Fact]
        public void StartShowsLockedMainWindowWithProgramsFromTheFolder()
        {
            TestUtil.RunProgram(form =>
            {
                Assert.True(form.Visible);
                Assert.False(TestUtil.Field<MenuItem>(form, "m_menuItemContextMenu2_Add").Enabled);
                Assert.Contains(form.m_listViewPrograms.Items.Cast<ListViewItem>(), i => i.Text == "Calculator");
                Assert.Contains(form.m_listViewPrograms.Items.Cast<ListViewItem>(), i => i.Text == "Notes");
            });
        }

        /// <summary>
        /// J1 on CE: a missing Find shortcut in the programs folder is written with the program's
        /// path, once, after Find's own argument.
        /// </summary>
        [Fact]
        public void MissingFindShortcutIsWrittenWithTheProgramPath()
        {
            string link = DefineKey.getDirectoryFromRegistry("Programs") + "\\ApplockFind.lnk";
            File.Delete(link);
            new Program().MakeApplicationShortcutOnColdBoot();
            Assert.Equal("\\Windows\\Find.exe AppLock " + PathUtil.getApplicationPath() + "\\AppLock.exe", File.ReadAllText(link));
        }
    }
}
