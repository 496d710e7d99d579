using System;

namespace Helper.Files
{
    /// <summary>
    /// 語系變更事件 raised by MultiLanguageFile.
    /// </summary>
    public delegate void MultiLanguageCountryChange(object sender, string country);
}
