/*
 * Keeps an INI file in memory as a list of sections, each holding its key/value entries in file
 * order, and writes the whole list back when asked. The public IniFile passes its calls to one
 * private IniFile_ object, which owns the resolved file path and the parsed data. The constructor
 * resolves the path and parses the file if it exists. Reads, writes and removals then change
 * memory only; nothing reaches disk until Save, Export or Import runs. Lookups add missing
 * sections and keys as they go, so a later Save writes those out too.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Reflection;

namespace Helper.Files
{
    public class IniFile
    {
        #region Constructor
        /// <summary>
        /// Uses the executing assembly's directory as the base. The name is given without
        /// extension, because ".ini" is always appended. Construction throws if the file exists but
        /// is malformed.
        /// </summary>
        public IniFile(string strFileName)
        {
            instance = new IniFile_(null, strFileName);
        }
        public IniFile(string strAppPath, string strFileName)
        {
            instance = new IniFile_(strAppPath, strFileName);
        }
        #endregion
        #region Public Functions
        /// <summary>
        /// With no default, a missing key is added with a null value, and Save later writes it as
        /// "key=".
        /// </summary>
        public string GetValue(string strSection, string strKey)
        {
            return instance.GetValue(strSection, strKey, null);
        }
        public string GetValue(string strSection, string strKey, string strDefault)
        {
            return instance.GetValue(strSection, strKey, strDefault);
        }
        /// <summary>
        /// The third argument becomes the key's stored value. It is held in memory until Save.
        /// </summary>
        public void SetValue(string strSection, string strKey, string strDefault)
        {
            instance.SetValue(strSection, strKey, strDefault);
        }
        public void RemoveValue(string strSection, string strKey)
        {
            instance.RemoveValue(strSection, strKey);
        }
        public void RemoveSection(string strSection)
        {
            instance.RemoveSection(strSection);
        }
        public List<string> Keys(string strSection)
        {
            return instance.Keys(strSection);
        }
        /// <summary>
        /// Takes the key list of the first section with this name and returns whatever
        /// DataUtils.GroupTitle makes of it.
        /// </summary>
        public List<string> GroupKeys(string strSection)
        {
            var list = instance.Keys(strSection);
            return DataUtils.GroupTitle(list);
        }
        public List<string> Sections()
        {
            return instance.Sections();
        }
        /// <summary>
        /// True only if the file existed and parsed when this object was built. Later Save or
        /// Import calls do not change it.
        /// </summary>
        public bool Exist()
        {
            return instance.Exist();
        }
        public void Save()
        {
            instance.Save();
        }
        public void Export(string file_path)
        {
            instance.Export(file_path);
        }
        public void Import(string file_path)
        {
            instance.Import(file_path);
        }
        ~IniFile()
        {
            instance = null;
        }
        #endregion
        #region private Cclass
        /// <summary>
        /// Both SectionData and DataStruct are structs stored boxed in ArrayLists. Entries are
        /// therefore replaced rather than edited in place, and list order is the order Save writes.
        /// </summary>
        class IniFile_
        {
            #region DefineConstants
            const string STR_FILE_ERROR = "Format error";
            const string STR_NO_EXIST = "No exist";
            const string STR_NULL = "Null";
            #endregion
            #region Private variableS
            /// <summary>
            /// Set only by the constructor, and only after a successful parse.
            /// </summary>
            bool blnExist = false;
            string strPath;
            /// <summary>
            /// Stays null until a file is loaded or GetValue/SetValue creates it. Every method
            /// treats null as "no data".
            /// </summary>
            ArrayList al_Data;
            #endregion
            #region Constructor
            /// <summary>
            /// strFileName must be non-empty, since its first character is read with Substring(0,
            /// 1), which throws on an empty string.
            /// </summary>
            public IniFile_(string basePath, string strFileName)
            {
                if (basePath == null || basePath.Trim().Length == 0)
                {
                    basePath = getDefaultPath();
                }
                // Any failure to create the directory is ignored here. It shows up only later,
                // when Save cannot open the file.
                try
                {
                    if (!Directory.Exists(basePath))
                    {
                        Directory.CreateDirectory(basePath);
                    }
                   
                }
                catch (Exception)
                {
                }
                // A name starting with Path.DirectorySeparatorChar is taken as a full path; otherwise
                // it is joined to basePath with that same character.
                if (strFileName.Substring(0, 1) != Path.DirectorySeparatorChar.ToString())
                {
                    // When basePath is the bare separator, such as the root "/", joining would
                    // double it. So "/" with "app" gives "/app.ini".
                    if (basePath == Path.DirectorySeparatorChar.ToString())
                    {
                        strPath = Path.DirectorySeparatorChar + strFileName + ".ini";
                    }
                    else
                    {
                        // For example, base "C:\data" and name "app" give "C:\data\app.ini". A
                        // drive-qualified name such as "D:\x" does not start with the separator,
                        // so it is joined to the base too.
                        strPath = basePath + Path.DirectorySeparatorChar + strFileName + ".ini";
                    }
                }
                else
                {
                    strPath = strFileName + ".ini";
                }
                // A missing file leaves al_Data null and blnExist false. A malformed file rethrows
                // the parse error, so construction fails.
                FileInfo fi = new FileInfo(strPath);
                if (fi.Exists)
                {
                    try
                    {
                        LoadIniFile(fi);
                        blnExist = true;
                    }
                    catch (Exception e)
                    {
                        fi = null;
                        blnExist = false;
                        throw e;
                    }
                }
                fi = null;
            }
            ~IniFile_()
            {
            }
            #endregion
            /// <summary>
            /// This is the directory part of the executing assembly's Location.
            /// </summary>
            static string getDefaultPath()
            {
                return Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            }
            #region public Functions
            /// <summary>
            /// LoadIniFile starts a new al_Data, so importing replaces all current data rather than
            /// merging. Parse errors are swallowed, which leaves the entries read before the bad
            /// line. The result is then saved to this object's own path, even when filepath does
            /// not exist.
            /// </summary>
            public void Import(string filepath)
            {
                FileInfo fi = new FileInfo(filepath);
                if (fi.Exists)
                {
                    try
                    {
                        LoadIniFile(fi);
                    }
                    catch 
                    {
                    }
                }
                fi = null;
                Save();
            }
            /// <summary>
            /// Writes the current data to filepath only. strPath is unchanged, so a later Save
            /// still targets the original file.
            /// </summary>
            public void Export(string filepath)
            {
                Save(filepath);
            }
            public bool Exist()
            {
                return blnExist;
            }
            /// <summary>
            /// Checks every section with this name in order and removes only the first entry whose
            /// key matches. Returning right after Remove means the foreach never advances over the
            /// changed list. A null section, a null key or no data changes nothing.
            /// </summary>
            public void RemoveValue(string strSection, string strKey)
            {
                if (strSection == null)
                {
                    return;
                }
                if (strKey == null)
                {
                    return;
                }
                if (al_Data == null)
                {
                    return;
                }
                foreach (SectionData sd in al_Data)
                {
                    if (sd.strSection == strSection)
                    {
                        foreach (DataStruct ds in sd.alData)
                        {
                            if (ds.strKey != null && ds.strKey == strKey)
                            {
                                sd.alData.Remove(ds);
                                return;
                            }
                        }
                    }
                }
            }
            /// <summary>
            /// Only the first section with this name is removed, and later duplicates stay. Remove
            /// compares the boxed struct by name and list reference, so it drops that exact
            /// section.
            /// </summary>
            public void RemoveSection(string strSection)
            {
                if (strSection == null)
                {
                    return;
                }
                if (al_Data == null)
                {
                    return;
                }
                if (al_Data.Count == 0)
                {
                    return;
                }
                int num = al_Data.Count;
                for (int i = 0; i < num; i++)
                {
                    object a = al_Data[i];
                    if (a != null)
                    {
                        SectionData sd = (SectionData)a;
                        if (sd.strSection == strSection)
                        {
                            al_Data.Remove(sd);
                            return;
                        }
                    }
                }
            }
            /// <summary>
            /// Lines are trimmed, and blank lines are skipped without being counted, so the row in
            /// an error message counts non-blank lines only. A line starting with '[' opens a
            /// section. A line with '=' is split at the first '=', with both sides trimmed, so "a =
            /// b=c" gives key "a" and value "b=c". Any other line is kept in the current section
            /// with a null key, which lookups, Keys and Save ignore.
            /// </summary>
            private void LoadIniFile(FileInfo fi)
            {
                al_Data = new ArrayList();
                TextReader tr = fi.OpenText();
                string temp = tr.ReadLine();
                DataStruct ds;
                SectionData sd;
                SectionData sdtemp;
                int linecount = 0;
                int pos;
                bool blSection = false;
                while (temp != null)
                {
                    temp = temp.Trim();
                    if (temp == "")
                    {
                        temp = tr.ReadLine();
                        continue;
                    }
                    linecount++;
                    if (temp.Substring(0, 1) == "[")
                    {
                        pos = temp.IndexOf("]");
                        // Rejects a header with no ']' (pos -1) and an empty "[]" (pos 1). Text
                        // after the first ']' is dropped, and "[ ]" passes with an empty name.
                        if (pos < 2)
                        {
                            // Produces messages such as "Format error:row=3;value=[]".
                            string strError = string.Format("{0}:row={1};value={2}", STR_FILE_ERROR, linecount, temp);
                            Exception e = new Exception(strError);
                            tr.Close();
                            throw e;
                        }
                        sd = new SectionData();
                        sd.strSection = temp.Substring(1, pos - 1).Trim();
                        // A name holding a second '[', as in "[a[b]", is rejected.
                        if (sd.strSection.IndexOf("[") != -1)
                        {
                            string strError = string.Format("{0}:row={1};value={2}", STR_FILE_ERROR, linecount, temp);
                            Exception e = new Exception(strError);
                            tr.Close();
                            throw e;
                        }
                        blSection = true;
                        sd.alData = new ArrayList();
                        al_Data.Add(sd);
                        temp = tr.ReadLine();
                        continue;
                    }
                    ds = new DataStruct();
                    pos = temp.IndexOf("=");
                    if (pos >= 0)
                    {
                        ds.strKey = temp.Substring(0, pos).Trim();
                        ds.strValue = temp.Substring(pos + 1, temp.Length - pos - 1).Trim();
                    }
                    // Before the first header, lines without '=' are skipped. A key line there,
                    // however, is a format error.
                    if (blSection == false && ds.strKey == null)
                    {
                        temp = tr.ReadLine();
                        continue;
                    }
                    if (blSection == false)
                    {
                        string strError = string.Format("{0}:row={1};value={2}", STR_FILE_ERROR, linecount, temp);
                        Exception e = new Exception(strError);
                        tr.Close();
                        throw e;
                    }
                    // The struct copy shares the section's ArrayList, so the entry lands in the
                    // last section. Removing and re-adding the copy keeps that section last, so
                    // order is unchanged.
                    sdtemp = (SectionData)al_Data[al_Data.Count - 1];//al_Data last one;
                    al_Data.RemoveAt(al_Data.Count - 1);
                    sdtemp.alData.Add(ds);
                    al_Data.Add(sdtemp);
                    temp = tr.ReadLine();
                }
                tr.Close();
                return;
            }
            /// <summary>
            /// Only the first section with this name is searched, and keys are compared
            /// case-sensitively. Every branch that changes a list returns at once, so no foreach
            /// continues over a modified list. All changes stay in memory until Save.
            /// </summary>
            public string GetValue(string strSection, string strKey, string strDefault)
            {
                if (al_Data == null)
                {
                    al_Data = new ArrayList();
                }
                string returnstring = null;
                foreach (SectionData sd in al_Data)
                {
                    if (sd.strSection == strSection)
                    {
                        foreach (DataStruct ds in sd.alData)
                        {
                            if (ds.strKey != null)
                            {
                                if (ds.strKey == strKey)
                                {
                                    // A null value appears only for keys added earlier with a null
                                    // default. It is replaced by the default, which may itself be
                                    // null.
                                    if (ds.strValue == null)
                                    {
                                        ModifyDataStruct(sd, ds, strDefault);
                                        returnstring = strDefault;
                                        return returnstring;
                                    }
                                    // For example, a stored "k=" with default "5" returns "5" and
                                    // stores it. With a null or all-blank default, the stored
                                    // blank value is returned unchanged.
                                    if (ds.strValue.Trim().Length == 0)
                                    {
                                        if (strDefault == null || strDefault.Trim().Length == 0)
                                        {
                                            returnstring = ds.strValue;
                                            return returnstring;
                                        }
                                        ModifyDataStruct(sd, ds, strDefault);
                                        returnstring = strDefault;
                                        return returnstring;
                                    }
                                    returnstring = ds.strValue;
                                    return returnstring;
                                }
                            }
                        }
                        // The key is missing from the first matching section, so it is appended
                        // there with the default. Later sections with the same name are not
                        // checked.
                        InsertDataStruct(sd, strKey, strDefault);
                        returnstring = strDefault;
                        return returnstring;
                    }
                }
                // No section has this name, so a new one holding just this key is appended at the
                // end.
                InsertSectionData(al_Data, strSection, strKey, strDefault);
                returnstring = strDefault;
                return returnstring;
            }
            /// <summary>
            /// Matches the first section and first key case-sensitively. An equal value leaves the
            /// list untouched, and a missing key or section is appended as in GetValue.
            /// </summary>
            public void SetValue(string strSection, string strKey, string strValue)
            {
                if (al_Data == null)
                {
                    al_Data = new ArrayList();
                }
                foreach (SectionData sd in al_Data)
                {
                    if (sd.strSection == strSection)
                    {
                        if (sd.alData != null)
                        {
                            foreach (DataStruct ds in sd.alData)
                            {
                                if (ds.strKey != null)
                                {
                                    if (ds.strKey == strKey)
                                    {
                                        if (ds.strValue != strValue)
                                        {
                                            ModifyDataStruct(sd, ds, strValue);
                                        }
                                        return;
                                    }
                                }
                            }
                            InsertDataStruct(sd, strKey, strValue);
                            return;
                        }
                    }
                }
                InsertSectionData(al_Data, strSection, strKey, strValue);
            }
            /// <summary>
            /// A boxed struct in the ArrayList cannot be edited, so a copy with the new value is
            /// inserted at the old entry's index and the old one is removed by value equality. For
            /// example, [k=1] set to 2 becomes [k=2, k=1] and then [k=2]. If the values are equal,
            /// the inserted copy is the one removed, which leaves the list as it was.
            /// </summary>
            private void ModifyDataStruct(SectionData sd, DataStruct ds, string strModValue)
            {
                DataStruct ds_new;
                ds_new = new DataStruct();
                ds_new.strKey = ds.strKey;
                ds_new.strValue = strModValue;
                int pos = sd.alData.IndexOf(ds);
                sd.alData.Insert(pos, ds_new);
                sd.alData.Remove(ds);
            }
            private void InsertDataStruct(SectionData sd, string strInsKey, string strInsValue)
            {
                DataStruct ds;
                ds = new DataStruct();
                ds.strKey = strInsKey;
                ds.strValue = strInsValue;
                sd.alData.Add(ds);
            }
            /// <summary>
            /// The al_Data parameter hides the field. Both callers pass the field, so the new
            /// section goes to the end of the live data.
            /// </summary>
            private void InsertSectionData(ArrayList al_Data, string tempSection, string tempKey, string tempValue)
            {
                SectionData sd;
                sd = new SectionData();
                sd.strSection = tempSection;
                sd.alData = new ArrayList();
                DataStruct ds;
                ds = new DataStruct();
                ds.strKey = tempKey;
                ds.strValue = tempValue;
                sd.alData.Add(ds);
                al_Data.Add(sd);
            }
            /// <summary>
            /// Returns the keys of the first section with this exact name, in file order, including
            /// duplicates. Null-key lines are left out. An unknown or null section name gives an
            /// empty list.
            /// </summary>
            public List<string> Keys(string strSection)
            {
                List<string> keys = new List<string>();
                if (al_Data == null)
                {
                    return keys;
                }
                foreach (SectionData sd in al_Data)
                {
                    if (sd.strSection != null)
                    {
                        if (sd.strSection.Equals(strSection))
                        {
                            foreach (DataStruct ds in sd.alData)
                            {
                                if (ds.strKey != null)
                                {
                                    keys.Add(ds.strKey);
                                };
                            }
                            return keys;
                        }
                    }
                }
                return keys;
            }
            /// <summary>
            /// Lists every named section in order, with duplicates. Sections created by
            /// GetValue/SetValue with a null name are skipped, as Save skips them.
            /// </summary>
            public List<string> Sections()
            {
                List<string> list = new List<string>();
                if (al_Data == null)
                {
                    return list;
                }
                foreach (SectionData sd in al_Data)
                {
                    if (sd.strSection != null)
                    {
                        list.Add(sd.strSection);
                    }
                }
                return list;
            }
            public string GetFilePath()
            {
                return strPath;
            }
            public void Save()
            {
                Save(strPath);
            }
            #endregion
            /// <summary>
            /// Overwrites savePath in UTF-16 (Encoding.Unicode) as "[name]" followed by "key=value"
            /// lines, with no blank lines between sections. Null values are written as empty, while
            /// null-key lines and unnamed sections are dropped. Null al_Data yields an empty file.
            /// Errors are rethrown to the caller.
            /// </summary>
            private void Save(string savePath)
            {
                try
                {
                    StreamWriter sw = new StreamWriter(savePath, false, Encoding.Unicode);
                    if (al_Data == null)
                    {
                        sw.Write("");
                        sw.Close();
                        return;
                    }
                    int num = al_Data.Count;
                    for (int i = 0; i < num; i++)
                    {
                        SectionData sd = (SectionData)al_Data[i];
                        if (sd.strSection != null)
                        {
                            string strSect = string.Format("[{0}]", sd.strSection);
                            sw.WriteLine(strSect);
                            foreach (DataStruct ds in sd.alData)
                            {
                                if (ds.strKey != null)
                                {
                                    string strValue;
                                    if (ds.strValue == null)
                                    {
                                        strValue = "";
                                    }
                                    else
                                    {
                                        strValue = ds.strValue;
                                    }
                                    string strx = string.Format("{0}={1}", ds.strKey, strValue);
                                    sw.WriteLine(strx);
                                }
                            }
                        }
                    }
                    sw.Close();
                }
                catch (Exception e)
                {
                    throw e;
                }
            }
            #region Define Struct
            /// <summary>
            /// alData is a reference, so every copy of a SectionData shares and changes the same
            /// entry list.
            /// </summary>
            struct SectionData
            {
                public string strSection;
                public ArrayList alData;
            }
            /// <summary>
            /// Boxed in an ArrayList, IndexOf and Remove match entries by equal key and value, not
            /// by identity.
            /// </summary>
            struct DataStruct
            {
                public string strKey;
                public string strValue;
            }
            #endregion
        }
        #endregion
        #region Field
        /// <summary>
        /// Created by the constructor and never replaced. Every public method works through it.
        /// </summary>
        private IniFile_ instance;
        #endregion
    }
}
