/*
 * Builds the Programs tab's application items from shortcut, executable, library and batch files
 * found in the given folders. Shortcuts are resolved to their targets, and an icon path is looked
 * up by the shortcut's lower-cased name in _registryIconPaths, which needs to be assigned before
 * init_program runs. initRegistryIconPaths fills a caller-supplied table of that shape by walking
 * a registry folder under HKLM. Items with a registry icon are added with the ByREG image type,
 * and all others with ByFile.
 */
using System;
using System.Collections.Generic;
using Helper.Files;
using System.IO;
using System.Collections;
using Helper.Platform;
using Manager.Utils;

namespace Manager.Actions
{
    public partial class ApplicationWMActionImp : ApplicationAction
    {
        /// <summary>
        /// Maps lower-cased registry key names to icon file paths; null until assigned.
        /// </summary>
        private Hashtable _registryIconPaths = null;

        /// <summary>
        /// Returns "" when the name has no entry, the stored path when that file exists, and null
        /// when the file is missing or the path cannot be checked; init_program treats "" and null
        /// alike.
        /// </summary>
        private string getRegistryIconPath(string exe_file_name)
        {
            exe_file_name = exe_file_name.ToLower();
            object exe_icon = this._registryIconPaths[exe_file_name];
            if (exe_icon == null)
            {
                return "";
            }
            try
            {
                FileInfo has_exe_icon_file = new FileInfo((String)exe_icon);
                if (has_exe_icon_file.Exists)
                {
                    return (String)exe_icon;
                }
            }
            catch
            { }
            return null;
        }

        private void initRegistryIconPaths(Hashtable preLoadExe)
        {
            // Each subkey of the application folder key is walked recursively, and the table
            // receives one entry per leaf key.
            Microsoft.Win32.RegistryKey HKCR = Microsoft.Win32.Registry.LocalMachine;
            HKCR = HKCR.OpenSubKey(EnumRegistry.Folders_ApplicationHKLM);
            String[] names = HKCR.GetSubKeyNames();
            foreach (String item in names)
            {
                _initFetchExeIconPath(HKCR, item, preLoadExe);
            }
            HKCR.Close();
        }
        private void _initFetchExeIconPath(Microsoft.Win32.RegistryKey parentKey, string keyName, Hashtable preLoadExe)
        {
            // parentKey is replaced by the opened child, so the Close at the end releases that
            // child and leaves the caller's key open.
            parentKey = parentKey.OpenSubKey(keyName);
            String[] names = parentKey.GetSubKeyNames();
            if (names == null || names.Length == 0)
            {
                // A key with no subkeys is a leaf: its lower-cased name maps to its execute value.
                // A name seen twice makes Add throw, after which the entry is replaced, so the
                // last key read wins.
                String iconKeyValue = (String)parentKey.GetValue(EnumRegistry.KeyNameApplicationHKLM_Execute);
                keyName = keyName.ToLower();
                try
                {
                    preLoadExe.Add(keyName, iconKeyValue);
                }
                catch
                {
                    preLoadExe.Remove(keyName);
                    preLoadExe.Add(keyName, iconKeyValue);
                }

            }
            else
            {
                foreach (String item in names)
                {
                    _initFetchExeIconPath(parentKey, item, preLoadExe);
                }
            }
            parentKey.Close();
        }

        public  void init_program(String[] paths)
        {
            foreach (String path in paths)
            {
                

                if (path.Length == 0)
                {
                    continue;
                }
                FileInfo[] files = FileUtil.GetFileOnPath(path);
                foreach (FileInfo item in files)
                {
                    
                    // Extension comparisons are case-sensitive, so ".LNK" or ".EXE" files match
                    // neither branch.
                    if (item.Extension == ".lnk")
                    {

                        Helper.Files.LinkFileInfo linkInfo = Helper.Files.LinkFileInfo.getLinkFileInfo(item);
                        if (linkInfo.LocationExtension == null)
                        {
                            continue;
                        }
                        String linkName = item.Name;
                        String location = linkInfo.Location;
                        String locationArgurment = linkInfo.LocationArgument;
                        if (location == null || location.Length == 0)
                        {
                            continue;
                        }
                        if (location.Length != 0)
                        {
                            if (!PathUtil.IsAppSelf(location))
                            {
                                // These two targets lose their shortcut arguments; the comparisons
                                // are exact and case-sensitive.
                                if (location.Equals(@"\windows\ClearKeys.exe"))
                                {
                                    locationArgurment = "";
                                }
                                if (location.Equals(@"\windows\prefrmt.exe"))
                                {
                                    locationArgurment = "";
                                }

                                // Shortcuts whose target contains \Windows\explorer.exe after the
                                // first character are skipped.
                                if (location.IndexOf(@"\Windows\explorer.exe") > 0)
                                {
                                    continue;
                                }


                                // Replace drops every ".lnk" occurrence, so "My.lnk.lnk" becomes
                                // "My"; the same stripped name is the registry lookup key.
                                linkName = linkName.Replace(".lnk", "");
                                String fileName = item.Name;
                                fileName = fileName.Replace(".lnk", "");
                                String exeIconPath = getRegistryIconPath(fileName);
                                if (exeIconPath == null || exeIconPath.Length == 0)
                                {
                                    addApplicationActionItem(DefineKey.enumTabBarID.Programs, linkName, location, locationArgurment, ApplicationActionItem._IMAGE_TYPE.ByFile, 0, null, false);
                                }
                                else
                                {
                                    addApplicationActionItem(DefineKey.enumTabBarID.Programs, linkName, location, locationArgurment, ApplicationActionItem._IMAGE_TYPE.ByREG, 0, exeIconPath, false);
                                }


                            }
                        }


                    }
                    else if (item.Extension == ".dll"
                        || item.Extension == ".exe" 
                        || item.Extension == ".bat" )
                    {
                        // Plain files get a title from AppItemUtil, the full path as target, no
                        // argument and the file-based icon; the application's own executable is
                        // left out.
                        String fileName = Helper.Files.FileUtil.GetFileName(item.Name);
                        String filePath = item.FullName;
                        if (!Helper.Files.PathUtil.IsAppSelf(filePath))
                        {
                            fileName = AppItemUtil.GetApplicationItemDefaultTitleName(fileName);
                            addApplicationActionItem(DefineKey.enumTabBarID.Programs, fileName, filePath, null,
                            ApplicationActionItem._IMAGE_TYPE.ByFile, 0, null, false);
                        }


                    }

                }

            }
        }
    }

}
