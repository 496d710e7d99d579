using System.Collections.Generic;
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
    }
}
