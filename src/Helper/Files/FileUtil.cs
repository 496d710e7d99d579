/*
 * Collects every file under a folder tree and splits full paths into a bare name or an extension.
 * GetFileOnPath walks the tree depth first through _GetFilesInfo, which appends each folder's
 * files before descending into its subfolders, then copies the untyped list into a FileInfo array.
 */
using System;
using System.Collections;
using System.IO;


namespace Helper.Files
{
    public class FileUtil
    {
        public static FileInfo[] GetFileOnPath(string path)
        {
            DirectoryInfo root = new DirectoryInfo(path);
            ArrayList fileInfo = new ArrayList();
            _GetFilesInfo(root, fileInfo);
            int fileCount = fileInfo.Count;
            // A path that does not exist or holds no files gives an empty array, not null.
            if (fileCount == 0)
            {
                return new FileInfo[0];
            }

            FileInfo[] arrFileInfo = new FileInfo[fileCount];

            for (int i = 0; i < fileCount; i++)
            {
                arrFileInfo[i] = (FileInfo)fileInfo[i];
            }


            return arrFileInfo;
        }

        private static void _GetFilesInfo(DirectoryInfo src, ArrayList listFile)
        {

            //如果指向路徑不存在,返回
            if (!src.Exists) return;

            FileInfo[] files = src.GetFiles();
            if (files != null)
            {
                foreach (FileInfo file in files)
                {
                    listFile.Add(file);
                }
            }


            DirectoryInfo[] dirs = src.GetDirectories();
            if (dirs != null)
            {
                foreach (DirectoryInfo dir in dirs)
                {
                    // Recursion shares one list, so the result order is the order of this
                    // depth-first walk.
                    _GetFilesInfo(dir, listFile);
                }
            }

        }


        /// <summary>
        /// Strips the folder and the last extension, for example "\Windows\a.b.exe" gives "a.b"
        /// (a '/' also ends the folder, as in the full names Mono gives).
        /// </summary>
        public static string GetFileName(string full_name)
        {
            int icut_index = full_name.LastIndexOfAny(new char[] { '\\', '/' });
            if (icut_index < 0)
            {
                icut_index = 0;
            }
            else
            {
                icut_index++;
            }
            int nameEnd = full_name.LastIndexOf('.');
            // A dot that lies in the folder part or is absent is ignored: for \dir.x\file the last
            // dot at index 4 is before the name start 7, so the whole name file is kept.
            if (nameEnd < icut_index)
            {
                nameEnd = full_name.Length;
            }
            int nameLength = nameEnd - icut_index;
            string str_name = full_name.Substring(icut_index, nameLength);

            icut_index = str_name.IndexOf('\\');
            if (icut_index > 0)
            {
                str_name = str_name.Substring(icut_index);
            }
            return str_name;
        }

        public static string GetFileExtension(string full_name)
        {
            if (full_name == null)
            {
                return "";
            }

            if (full_name.Length == 0)
            {
                return "";
            }

            int idx = full_name.LastIndexOf('.');
            // A dot at index 0 or no dot at all gives "", so .profile has no extension; otherwise
            // the dot is included, as a.txt gives .txt.
            if (idx <= 0)
            {
                return "";
            }

            return full_name.Substring(idx);
        }
    }
}
