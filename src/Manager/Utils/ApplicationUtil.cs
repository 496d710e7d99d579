using System.Collections.Generic;

namespace Manager.Utils
{
    public class ApplicationUtil
    {
        /// <summary>
        /// File paths in the order they were first asked for.
        /// </summary>
        private static List<string> _comboFileList = new List<string>();

        /// <summary>
        /// Position of the path in the combo file list; a path not listed yet is added at the end.
        /// </summary>
        public static int IndexOfFilePathInComboFileList(string filePath)
        {
            int index = _comboFileList.IndexOf(filePath);
            if (index < 0)
            {
                _comboFileList.Add(filePath);
                index = _comboFileList.Count - 1;
            }
            return index;
        }
    }
}
