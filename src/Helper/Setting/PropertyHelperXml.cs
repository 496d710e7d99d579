/*
 * Turns settings into string-keyed dictionaries and writes them back out. Default values arrive as
 * text and are parsed line by line by DataToProperties. Stored values come from a text file parsed
 * the same way (GetProperties), or from an XML file (xmlGetProperties). The XML file is
 * deserialized into one of two known settings types and flattened by reflection. SumUp merges
 * defaults and stored values so that stored values win on the same key, and SetProperties writes a
 * dictionary as one key:=value line per entry in UTF-16.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;

namespace Helper.Setting
{
    /// <summary>
    /// 屬性字串處理支援類別。
    /// </summary>
    public class PropertyHelperXml
    {
        public PropertyHelperXml()
        {
        }

        #region 讀取xml設定檔


        /// <summary>
        /// 讀取xml設定檔內容，並與指定預設值整合為鍵值集合回傳結果。
        /// </summary>
        /// <param name="classType">類別。</param>
        /// <param name="xmlPath">xml檔路徑。</param>
        /// <param name="default_data">預設值。</param>
        /// <returns>整合後結果。</returns>
        public static Dictionary<string, object> xmlGetProperties(string xmlPath, Type classType, string default_data)
        {
            // Stays null when default_data is null or blank. SumUp then returns the loaded
            // dictionary unchanged.
            Dictionary<string, object> data_defalut = null;
            bool isExist = false;
            if (!string.IsNullOrEmpty(xmlPath)) isExist = File.Exists(xmlPath);
            if (default_data != null)
            {
                if (default_data.Trim().Length > 0) //如果有預設值。
                {
                    data_defalut = PropertyHelperXml.DataToProperties(default_data);
                }
            }

            // With no path or no file, the defaults alone are returned, and these may be null.
            if (isExist == false)
            {
                return data_defalut;
            }

            // Null when the type is not one of the two supported settings types or when reading
            // fails. In that case SumUp returns the defaults.
            Dictionary<string, object> data_loaded = PropertyHelperXml.xmlDataToProperties(xmlPath, classType);
            // Order matters: file values are the second argument, so they override defaults with
            // the same key.
            Dictionary<string, object> data_summed = PropertyHelperXml.SumUp(data_defalut, data_loaded);

            data_defalut = null;
            data_loaded = null;
            default_data = null;

            return data_summed;
        }



        /// <summary>
        /// 讀取設定檔內容，並與指定預設值整合為鍵值集合回傳結果。
        /// </summary>
        /// <param name="ini_file_path">設定檔路徑。</param>
        /// <param name="default_data">預設值。</param>
        /// <returns>整合後結果。</returns>
        public static Dictionary<string, object> GetProperties(string ini_file_path, string default_data)
        {
            Dictionary<string, object> data_defalut = null;
            bool isExist = false;
            // A path of only whitespace is treated like null: no file lookup is made and only the
            // defaults are returned.
            if (ini_file_path != null && ini_file_path.Trim().Length > 0) isExist = File.Exists(ini_file_path);
            if (default_data != null)
            {
                if (default_data.Trim().Length > 0) //如果有預設值。
                {
                    data_defalut = PropertyHelperXml.DataToProperties(default_data);
                }
            }

            if (isExist == false)
            {
                return data_defalut;
            }

            // StreamReader detects byte order marks by default, so a file written by SetProperties
            // in UTF-16 is decoded correctly. Read errors are not caught and reach the caller.
            StreamReader sr = new StreamReader(ini_file_path);
            string filedata = sr.ReadToEnd();
            sr.Close();

            Dictionary<string, object> data_loaded = PropertyHelperXml.DataToProperties(filedata);
            Dictionary<string, object> data_summed = PropertyHelperXml.SumUp(data_defalut, data_loaded);

            data_defalut = null;
            data_loaded = null;
            default_data = null;
            filedata = null;

            return data_summed;
        }

        #endregion

        #region 資料整併

        /// <summary>
        /// 將2個屬性集中的項目合併到指定集合中。若有重複則以properties2為準。
        /// </summary>
        /// <param name="properties1">屬性集合1。</param>
        /// <param name="properties2">屬性集合2。</param>
        /// <returns>合併後的集合。</returns>
        public static Dictionary<string, object> SumUp(Dictionary<string, object> Properties1, Dictionary<string, object> Properties2)
        {
            // Null or empty inputs short-circuit. With no first set, the second is returned as is,
            // even if it is null.
            if (Properties1 == null || Properties1.Count == 0) return Properties2;
            if (Properties2 == null || Properties2.Count == 0) return Properties1;

            // Entries are copied into Properties2 itself, so the caller's second dictionary is
            // modified and returned rather than a new one. Example: {a:1, b:2} and {b:9} give
            // Properties2 = {b:9, a:1}.
            Dictionary<string, object>.Enumerator e1 = Properties1.GetEnumerator();
            while (e1.MoveNext())
            {
                string k;
                object v;

                k = e1.Current.Key;
                v = e1.Current.Value;
                if (Properties2.ContainsKey(k) == false)
                {
                    Properties2.Add(k, v);
                }
            }

            return Properties2;
        }
        #endregion

        #region 字串整理及轉換

        /// <summary>
        /// 讀取指定檔案路徑設定檔的內容。
        /// </summary>
        /// <param name="ini_file_path">設定檔路徑。</param>
        /// <returns>資料字串。</returns>
        public static string File2Data(string ini_file_path)
        {
            // Returns null for blank paths or missing files. Read errors on an existing file
            // propagate.
            if (ini_file_path == null || ini_file_path.Trim().Length == 0) return null;
            if (File.Exists(ini_file_path) == false) return null;

            StreamReader sr = new StreamReader(ini_file_path);
            string filedata = sr.ReadToEnd();
            sr.Close();
            return filedata;
        }

        /// <summary>
        /// 由設定檔字串轉換為屬性集合。
        /// </summary>
        /// <param name="fileData">設定檔字串。</param>
        /// <returns>轉料後的屬性集合。</returns>
        public static Dictionary<string, object> DataToProperties(string fileData)
        {
            // Returns null rather than an empty dictionary for null or whitespace input, and
            // callers treat that as no data.
            if (fileData == null || fileData.Trim().Length == 0) return null;

            Dictionary<string, object> properties = new Dictionary<string, object>();

            // Removing carriage returns first means no key or value can end with a stray '\r' from
            // CRLF text.
            fileData = fileData.Replace("\r", "");

            // Split treats each character of EnterSymbolString separately, so any one of them ends
            // a line.
            string[] properylines = fileData.Split(CharEscapes.EnterSymbolString.ToCharArray());
            foreach (string pline in properylines) //第一層分割(依換行區分)
            {
                if (pline == null) continue;
                if (pline.Trim().Length == 0) continue;

                string key = null;

                try
                {
                    // Separator is also split character by character. Only pieces 0 and 1 are kept
                    // and trimmed, so anything after a second separator character is dropped, and
                    // lines with no separator are skipped.
                    string[] pairs = pline.Split(CharEscapes.Separator.ToCharArray());
                    if (pairs == null) continue;
                    if (pairs.Length < 2) continue;
                    key = pairs[0].Trim();
                    object value = pairs[1].Trim();

                    if (key == null) continue;
                    if (key.Length == 0) continue;
                    // A key that starts with CommentSymbol marks a comment line. The symbol must
                    // be the first character after trimming.
                    if (key.IndexOf(CharEscapes.CommentSymbol) == 0) continue; //註解跳過

                    // Values stay strings. A repeated key makes Add throw, and the catch turns
                    // that into a skip, so the first occurrence of a key wins.
                    properties.Add(key, value);
                }
                catch (Exception)
                {
                    continue;
                }
            }
            fileData = null;
            properylines = null;
            return properties;
        }

        #endregion

        #region 透過xml讀取參數

        /// <summary>
        /// 由xml讀取參數。注意讀取xml的類別須與指定類別型態相同，且XmlElement須為正確XmlTag。
        /// </summary>
        /// <param name="xmlPath">讀取的xml路徑。</param>
        /// <param name="classType">欲讀取的類別型態。</param>
        /// <returns>結果。</returns>
        public static Dictionary<string, object> xmlDataToProperties(string xmlPath, Type classType)
        {
            // A null or empty path yields null without touching the file system.
            if (!string.IsNullOrEmpty(xmlPath))
            {
                Dictionary<string, object> properties = new Dictionary<string, object>();

                try
                {
                    object obj;

                    // Only these two settings types are supported. Any other type returns null
                    // before a file is opened.
                    if (classType == typeof(Manager.Setting.AppLockOptionXml))
                    {
                        System.Xml.Serialization.XmlSerializer _xsObj = new System.Xml.Serialization.XmlSerializer(typeof(Manager.Setting.AppLockOptionXml));
                        // The file is opened read-only with FileShare.Read and closed in finally,
                        // so it is released even if deserialization throws.
                        FileStream _fsObj = new FileStream(xmlPath, FileMode.Open, FileAccess.Read, FileShare.Read);
                        try
                        {
                            obj = _xsObj.Deserialize(_fsObj);
                        }
                        finally
                        {
                            _fsObj.Close();
                        }
                    }
                    else if (classType == typeof(Manager.Setting.ButtonLockSettingXml))
                    {
                        System.Xml.Serialization.XmlSerializer _xsObj = new System.Xml.Serialization.XmlSerializer(typeof(Manager.Setting.ButtonLockSettingXml));
                        FileStream _fsObj = new FileStream(xmlPath, FileMode.Open, FileAccess.Read, FileShare.Read);
                        try
                        {
                            obj = _xsObj.Deserialize(_fsObj);
                        }
                        finally
                        {
                            _fsObj.Close();
                        }
                    }
                    else
                    {
                        return null;
                    }

                    // Reads the deserialized object's public fields first, then its public
                    // properties. The values keep their declared types instead of being strings.
                    System.Type type = obj.GetType();

                    foreach (System.Reflection.FieldInfo fi in type.GetFields())
                    {
                        if (fi.Name != null)
                        {
                            object value = fi.GetValue(obj);
                            properties.Add(fi.Name, value);
                        }
                    }

                    foreach (System.Reflection.PropertyInfo pi in type.GetProperties())
                    {
                        if (type.GetProperty(pi.Name) != null)
                        {
                            object value = pi.GetValue(obj, null);
                            properties.Add(pi.Name, value);
                        }
                    }
                    return properties;
                }
                catch
                {
                }
            }
            // A missing file, malformed XML or any failure while reading members ends here with
            // null, never a partial dictionary.
            return null;
        }


        #endregion

        #region 設定屬性集合檔

        /// <summary>
        /// 將指定集合的屬性設定輸出到屬性設定檔。
        /// </summary>
        /// <param name="filePath"></param>
        /// <param name="Properties"></param>
        /// <returns></returns>
        public static bool SetProperties(string filePath, Dictionary<string, object> Properties)
        {
            try
            {
                // Creates a missing parent folder first, the part up to the last "\" or "/"; a
                // plain file name has none to create.
                if (System.IO.File.Exists(filePath) == false)
                {
                    // Example: for "cfg\app.ini", idx is 3 and filePath2 is "cfg\". For "app.ini",
                    // idx is -1, filePath2 is "" and the idx check skips folder creation.
                    int idx = filePath.LastIndexOfAny(@"\/".ToCharArray());
                    string filePath2 = filePath.Substring(0, idx + 1);
                    if (idx >= 0 && System.IO.Directory.Exists(filePath2) == false)
                    {
                        System.IO.Directory.CreateDirectory(filePath2);
                    }
                }
            }
            catch
            {
                // Any failure while preparing the folder, including a null path, returns false
                // before the file is touched.
                return false;
            }

            FileStream fs = null;
            StreamWriter sw = null;
            try
            {
                // FileMode.Create truncates an existing file, so its old contents are gone as soon
                // as this succeeds.
                fs = new FileStream(filePath, System.IO.FileMode.Create); //開啟指定的檔案
                sw = new StreamWriter(fs, Encoding.Unicode);   //sw 是一個在fs檔流開啟狀態下建立的一個檔案寫入器
            }
            catch (Exception eex)
            {
                if (fs != null) fs.Close();
                // Unlike the folder step, a failure to open the file is rethrown to the caller
                // rather than reported as false.
                throw eex;
            }

            foreach (KeyValuePair<string, object> itemObj in Properties)
            {
                // Each entry becomes key:=value using the value's ToString. A null value writes
                // nothing after the separator.
                sw.WriteLine("{0}:={1}", itemObj.Key, itemObj.Value); //寫入一行
            }

            try
            {
                // Closing flushes the buffered text and the underlying stream. A failure here
                // returns false.
                sw.Close(); //結束檔案的寫入
            }
            catch
            {
                return false;
            }

            return true;
        }

        #endregion
    }
}
