using System;

namespace Helper.Setting
{
    /// <summary>
    /// 設定檔字串的分隔符號 used by PropertyHelperXml: one "key=value" pair a line (either
    /// separator character splits), lines starting with the comment symbol skipped.
    /// </summary>
    public class CharEscapes
    {
        public const string EnterSymbolString = "\n";
        public const string Separator = ":=";
        public const string CommentSymbol = "#";
    }
}
