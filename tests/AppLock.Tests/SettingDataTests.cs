/*
 * Tests the settings helpers one at a time. It covers the parser that turns key=value or key:value
 * text into a property map, and the legacy text writer and reader round trip into folders that
 * don't exist yet. It also checks ImportData on both the text-backed and XML-backed settings
 * bases, switching countries in an INI language file, and matching key shortcuts that carry
 * modifiers. The file tests delete the folders they create.
 */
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
            // The input mixes a comment line, a blank line, a colon separator and a line with no
            // separator. Only the two separated lines count, so the map holds exactly 2 entries,
            // and the values stay strings ("True", not a bool).
            Dictionary<string, object> p = PropertyHelperXml.DataToProperties("# comment\r\nLangFile=English.xml\r\n\r\nLoginOnExit:True\nno separator\n");
            Assert.Equal(2, p.Count);
            Assert.Equal("English.xml", p["LangFile"]);
            Assert.Equal("True", p["LoginOnExit"]);
            // Whitespace-only data gives null rather than an empty map, so callers must check for
            // null.
            Assert.Null(PropertyHelperXml.DataToProperties("  "));
        }

        /// <summary>
        /// Legacy key=value settings: a new file in a new folder is written, and a value holding
        /// "=" reads back whole.
        /// </summary>
        [Fact]
        public void KeyValueSettingsAreWrittenToANewFolderAndReadBackWhole()
        {
            // The folder is resolved against the current directory and is not created beforehand,
            // so SetProperties must create it.
            string dir = Path.GetFullPath("NewSettings");
            try
            {
                string file = Path.Combine(dir, "Options.txt");
                // The value "a=b" contains the separator itself, so reading it back unchanged
                // means the reader must not split the value at its own '='.
                Assert.True(PropertyHelper.SetProperties(file, new Dictionary<string, object> { { "LoginPWD", "a=b" } }));
                Assert.Equal("a=b", PropertyHelper.GetProperties(file, null)["LoginPWD"]);
                // By now the parent folder exists but Sub does not, and the map is empty, so the
                // XML writer must also create a missing folder for an empty file.
                Assert.True(PropertyHelperXml.SetProperties(Path.Combine(dir, "Sub", "Options.txt"), new Dictionary<string, object>()));
            }
            finally
            {
                if (Directory.Exists(dir)) Directory.Delete(dir, true);
            }
        }

        /// <summary>
        /// This is a minimal text-backed setting whose default data feeds Name and Level; Level
        /// comes back as an int, so the loader converts the text to the property type.
        /// </summary>
        public class ImportSetting : AbstractSetting<ImportSetting>
        {
            public override string GetDefaultName() { return "ImportSetting"; }
            /// <summary>
            /// These are two lines in the same key=value form that DataToProperties reads;
            /// ImportData starts from them.
            /// </summary>
            public override string GetDefaultData() { return "Name=default\r\nLevel=1\r\n"; }
            public override string GetDefaultPath() { return Directory.GetCurrentDirectory(); }
            public string Name { get; set; }
            public int Level { get; set; }
        }

        /// <summary>
        /// It has the same shape as ImportSetting over the XML-backed base, so both bases are held
        /// to the same ImportData result.
        /// </summary>
        public class ImportSettingXml : AbstractSettingXml<ImportSettingXml>
        {
            public override string GetDefaultName() { return "ImportSettingXml"; }
            public override string GetDefaultData() { return "Name=default\r\nLevel=1\r\n"; }
            public override string GetDefaultPath() { return Directory.GetCurrentDirectory(); }
            public string Name { get; set; }
            public int Level { get; set; }
        }

        /// <summary>
        /// ImportData applies the given data over the default data.
        /// </summary>
        [Fact]
        public void ImportedDataIsAppliedOverTheDefaults()
        {
            ImportSetting setting = AbstractSetting<ImportSetting>.GetInstance();
            setting.Name = "changed";
            // Only Level is imported, yet Name goes from "changed" back to "default": the import
            // starts again from GetDefaultData and lays "Level=7" over it, not over the current
            // values.
            Assert.True(setting.ImportData("Level=7"));
            Assert.Equal("default", setting.Name);
            Assert.Equal(7, setting.Level);

            ImportSettingXml xml = AbstractSettingXml<ImportSettingXml>.GetInstance();
            xml.Name = "changed";
            Assert.True(xml.ImportData("Level=7"));
            Assert.Equal("default", xml.Name);
            Assert.Equal(7, xml.Level);
        }

        [Fact]
        public void CountrySetIsTheOneMessagesAreReadIn()
        {
            // This makes a fresh, empty folder under the temp path, so lang.ini is the only file
            // in it.
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            // The Config section's Default Country picks the section read first; English and
            // French give different text for the same key, so a switch shows in the result.
            File.WriteAllText(Path.Combine(dir, "lang.ini"), "[Config]\r\nDefault Country=English\r\n[English]\r\nHello=Hello\r\n[French]\r\nHello=Bonjour\r\n");
            // The second argument is the name without its extension; the file written is lang.ini.
            MultiLanguageFile file = new MultiLanguageFile(dir, "lang");
            Assert.Equal("Hello", file.getMessage("Hello", null));
            // Setting Country changes the section getMessage reads, so the same key now gives
            // "Bonjour".
            file.Country = "French";
            Assert.Equal("Bonjour", file.getMessage("Hello", null));
            Directory.Delete(dir, true);
        }

        [Fact]
        public void CtrlShortcutsMatchWithControlHeld()
        {
            // Keys.A | Keys.Control packs the modifier into the key data, while KeyValue keeps
            // only the key code (A). That is why KeyObj takes the modifiers as its two flags:
            // Control first, then Alt.
            KeyEventArgs ctrl = new KeyEventArgs(Keys.A | Keys.Control);
            KeyEventArgs ctrlAlt = new KeyEventArgs(Keys.A | Keys.Control | Keys.Alt);
            Assert.True(KeyHelper.CheckedKey(new KeyObj(ctrl.KeyValue, true, false), ctrl));
            // With Control and Alt both held, both flags must be set for a match.
            Assert.True(KeyHelper.CheckedKey(new KeyObj(ctrlAlt.KeyValue, true, true), ctrlAlt));
        }
    }
}
