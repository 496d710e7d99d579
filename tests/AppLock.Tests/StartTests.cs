using System;
using System.Linq;
using System.Windows.Forms;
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
    }
}
