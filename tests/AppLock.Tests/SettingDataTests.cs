using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Helper.Files;
using Helper.GUI;
using Helper.Setting;
using Xunit;

namespace AppLock.Tests
{
    public class SettingDataTests
    {
        [Fact]
        public void DefaultDataLinesBecomeProperties_CommentsAndBlankLinesSkipped()
        {
            Dictionary<string, object> p = PropertyHelperXml.DataToProperties("# comment\r\nLangFile=English.xml\r\n\r\nLoginOnExit:True\nno separator\n");
            Assert.Equal(2, p.Count);
            Assert.Equal("English.xml", p["LangFile"]);
            Assert.Equal("True", p["LoginOnExit"]);
            Assert.Null(PropertyHelperXml.DataToProperties("  "));
        }

        [Fact]
        public void CountrySetIsTheOneMessagesAreReadIn()
        {
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            File.WriteAllText(Path.Combine(dir, "lang.ini"), "[Config]\r\nDefault Country=English\r\n[English]\r\nHello=Hello\r\n[French]\r\nHello=Bonjour\r\n");
            MultiLanguageFile file = new MultiLanguageFile(dir, "lang");
            Assert.Equal("Hello", file.getMessage("Hello", null));
            file.Country = "French";
            Assert.Equal("Bonjour", file.getMessage("Hello", null));
            Directory.Delete(dir, true);
        }

        [Fact]
        public void CtrlShortcutsMatchWithControlHeld()
        {
            KeyEventArgs ctrl = new KeyEventArgs(Keys.A | Keys.Control);
            KeyEventArgs ctrlAlt = new KeyEventArgs(Keys.A | Keys.Control | Keys.Alt);
            Assert.True(KeyHelper.CheckedKey(new KeyObj(ctrl.KeyValue, true, false), ctrl));
            Assert.True(KeyHelper.CheckedKey(new KeyObj(ctrlAlt.KeyValue, true, true), ctrlAlt));
        }
    }
}
