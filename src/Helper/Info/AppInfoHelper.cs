using System;
using System.IO;
using System.Reflection;

namespace Helper.Info
{
    public class AppInfoHelper
    {
        /// <summary>
        /// APP名稱
        /// </summary>
        static public string AppName
        {
            get
            {
                string value = AppDomain.CurrentDomain.FriendlyName;
                // Strips the extension from the domain name. If there is no '.', index is -1 and
                // Substring throws.
                int index = value.LastIndexOf('.');
                return value.Substring(0, index);
            }
        }

        /// <summary>
        /// APP本體所在路徑
        /// </summary>
        static public string AppPath
        {
            get
            {
                return Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);
            }
        }

        /// <summary>
        /// 判斷本程式是否存在(模擬判斷程式鎖定兩次執行)
        /// </summary>
        /// <returns>再次被執行時回傳true</returns>
        static private FileStream _Stream;
        /// <summary>
        /// Holds a file named after the program, next to its exe, open with no sharing, so a second
        /// copy fails to open it and sees true (the running exe itself can't be opened for writing).
        /// The stream is never closed; the lock lasts for the process lifetime.
        /// </summary>
        static public bool Exist()
        {
            // Later calls in the same process report true, because this copy already holds the
            // lock.
            if (_Stream != null)
                return true;

            try
            {
                string path = AppPath + "\\" + AppName + ".txt";
                // OpenOrCreate makes the file at the first start.
                _Stream = new FileStream(path, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.None, 100);
                return false;
            }
            catch
            {
                // Any failure counts as "another copy running", including errors that are not
                // sharing violations.
                _Stream = null;
                return true;
            }
        }

        /// <summary>
        /// APP版本
        /// </summary>
        static public string AppVersion
        {
            get
            {
                Version value = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;
                return value.ToString();
            }
        }
    }
}
