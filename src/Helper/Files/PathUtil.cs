/*
 * Resolves the running assembly's file name, directory and friendly name, and builds file paths
 * from them with a backslash separator. IsAppSelf compares the last segment of a path with the
 * assembly's file name. The makeFilePath overloads fill in a missing directory and name from
 * getApplicationPath and getApplicationName.
 */
using System;
using System.Reflection;

namespace Helper.Files
{
    public class PathUtil
    {
        public PathUtil()
        {

        }

        /// <summary>
        /// Returns true when the path names the application's own executable. Null and blank
        /// paths return false.
        /// </summary>
        public static bool IsAppSelf(String path)
        {
            if (path == null)
            {
                return false;
            }
            if (path.Trim().Length == 0)
            {
                return false;
            }
            // Keeps the text after the last backslash or slash; with neither present,
            // LastIndexOfAny gives -1, so the whole string is kept. Example: "\Program
            // Files\Foo.EXE" gives "Foo.EXE", which the case-insensitive compare below matches
            // against "foo.exe".
            string fileName = path.Substring(path.LastIndexOfAny(new char[] { '\\', '/' }) + 1);
            if (String.Compare(fileName, System.IO.Path.GetFileName(Assembly.GetExecutingAssembly().Location), true) == 0)
            {
                //應用程式自己不算入
                return true;
            }
            return false;
        }
        public static String GetAppSelfPath()
        {
            return System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);
        }
        public static String getApplicationName()
        {
            String strAppFN = System.AppDomain.CurrentDomain.FriendlyName;
            // Cuts the friendly name at its last dot, so "Foo.exe" becomes "Foo".
            int iAppNameLen = strAppFN.LastIndexOf('.');
            String strAppName = strAppFN.Substring(0, iAppNameLen);
            return strAppName;
        }
        public static String getApplicationPath()
        {
            return System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().GetModules()[0].FullyQualifiedName);
        }
        public static String makeFilePath(String file_path, String file_name, String file_type)
        {
            // Example: ("\Data", "log", "txt") gives "\Data\log.txt".
            return file_path + @"\" + file_name + "." + file_type;
        }
        public static String makeFilePath(String file_name, String file_type)
        {
            String file_path = getApplicationPath();
            return makeFilePath(file_path, file_name, file_type);
        }
        public static String makeFilePath(String file_type)
        {
            String file_path = getApplicationPath();
            String file_name = getApplicationName();
            return makeFilePath(file_path, file_name, file_type);
        }
    }
}
