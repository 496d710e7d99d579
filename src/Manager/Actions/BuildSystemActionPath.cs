namespace Manager.Actions
{
    /// <summary>
    /// Shortcut targets that are started without the shortcut's arguments.
    /// </summary>
    public class BuildSystemActionPath
    {
        /// <summary>
        /// Internet Explorer.
        /// </summary>
        public const string ckConst_Link_ie = @"\Windows\iexplore.exe";
        /// <summary>
        /// Windows explorer, which also takes a typed address.
        /// </summary>
        public const string ckConst_Link_Window = @"\Windows\explorer.exe";
    }
}
