namespace Manager.Actions
{
    /// <summary>
    /// Registry names read when the WM program icons are collected.
    /// </summary>
    public class EnumRegistry
    {
        /// <summary>
        /// Key under HKEY_LOCAL_MACHINE whose leaf keys are walked.
        /// </summary>
        public const string Folders_ApplicationHKLM = "Software\\Classes\\";
        /// <summary>
        /// Value of each leaf key holding the path.
        /// </summary>
        public const string KeyNameApplicationHKLM_Execute = "IconKey";
    }
}
