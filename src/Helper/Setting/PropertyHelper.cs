/*
 * Reads and writes settings as lines of name=value text and maps them onto an object's public
 * properties by reflection. PropertyHelper parses text into a dictionary of string values, merges
 * default text with a file's text so that file values win, and writes a dictionary back as UTF-16
 * lines. PropertyObjHelper builds on it. Load and SetDefault copy dictionary values into readable
 * and writable properties, parsing enums by name and other types with Convert.ChangeType. Save
 * turns an object's property values into a dictionary and writes it out. SettingHelper builds the
 * names used: an embedded resource name for default text and a settings file path.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;

using System.ComponentModel;
using System.Reflection;

namespace Helper.Setting
{
    /// <summary>
    /// 設定處理小幫手 --》物件屬性檔相關處理
    /// </summary>
    public class SettingHelper
    {
        #region 建構式
        /// <summary>  
        /// 建構式  
        /// </summary> 
        public SettingHelper()
        {

        }
        #endregion

        #region 相關方法
        /// <summary>
        /// 取得預設資料
        /// </summary>
        /// <param name="resource_name"></param>
        /// <param name="language_name"></param>
        /// <returns></returns>
        public static string GetDefaultData(string resource_name, string language_name)
        {
            //驗證檔名
            if (resource_name == null || resource_name.Trim().Length == 0) { return null; }

            //檔名組合
            string Default_File_Name = resource_name;

            // The language is appended with a dot only when it is not blank. Resource "Settings"
            // with language "en" is therefore looked up as "Settings.en".
            if (language_name != null)
            {
                if (language_name.Trim().Length > 0)
                {
                    Default_File_Name = Default_File_Name + "." + language_name;
                }
            }

            //讀取該方案執行檔
            System.Reflection.Assembly localAssembly = System.Reflection.Assembly.GetExecutingAssembly();

            //實際讀檔案
            Stream s1 = localAssembly.GetManifestResourceStream(Default_File_Name);
            // When the running assembly has no resource by that name, the result is null, as it is
            // for a blank resource name.
            if (s1 == null) { return null; }
            // The text is decoded by StreamReader's default rules (UTF-8 unless a byte order mark
            // says otherwise) and returned whole.
            StreamReader sr1 = new StreamReader(s1);
            return sr1.ReadToEnd();
        }

        /// <summary>
        /// Builds only a path string and does not check that the file exists. The base name is
        /// default_Name, or the type name of T when default_Name is blank, followed by the optional
        /// language. For example, folder "Data", no default name, T named Config and language "en"
        /// give "Data\Config.en" on Windows.
        /// </summary>
        public static string GetLocalFile<T>(string app_data_path, string language_name, string extension_name, string default_Name)
        {
            //組檔名字
            if (app_data_path == null)
            {
                // Without a folder there is no path. The other parts may be null.
                return null;
            }
            string File_Path = app_data_path;

            //檔名, joined with the platform's separator (\ on the device; under Mono a \ here would
            // keep File.Exists from finding the file in a relative settings folder)
            if (default_Name == null || default_Name.Trim().Length == 0)
            {
                File_Path = File_Path + Path.DirectorySeparatorChar + typeof(T).Name;
            }
            else
            {
                File_Path = File_Path + Path.DirectorySeparatorChar + default_Name;
            }


            if (language_name != null)
            {
                if (language_name.Trim().Length > 0)
                {
                    File_Path = File_Path + "." + language_name;
                }
            }
            if (extension_name != null)
            {
                if (extension_name.Trim().Length > 0)
                {
                    File_Path = File_Path + ".xml" + extension_name;
                }
            }

            return File_Path;

        }
        #endregion




    }// end public class  

    /// <summary>
    /// 設定處理小幫手 --》物件屬性檔相關處理
    /// </summary>
    public class PropertyObjHelper
    { 
        #region 建構式
        /// <summary>  
        /// 建構式  
        /// </summary> 
        public PropertyObjHelper()
        {

        }
        #endregion

        #region Load 方法
        /// <summary>  
        /// Load 方法  
        /// target 目標物件
        /// settingFilePath 屬性檔位置
        /// default_data 預設資料
        /// </summary>  
        public static T Load<T>(T target, string settingFilePath, string default_data)
        {
            //取屬性檔
            Dictionary<string, object> Properties = PropertyHelper.GetProperties(settingFilePath, default_data);
            //取物件型態
            Type fileType = typeof(T);

            // Properties is null when neither the default text nor the file yields any entry, and
            // the target is then returned unchanged.
            if (Properties == null) { return target; }


            //取得字典
            PropertyInfo[] propertyInfos = fileType.GetProperties();
            #region 依據字典設定物件屬性 只能針對 weite read public屬性 
            // Each public property is looked up by name. A name with no entry makes the dictionary
            // indexer throw, the catch skips that property, and it keeps its current value.
            foreach (PropertyInfo info in propertyInfos)
            {
                try
                { 
                    Type propertyType = info.PropertyType;
                    string PropertyName = info.Name;

                    // Only properties that can be both written and read are filled, so read-only
                    // values that Save writes out are ignored here.
                    if (!info.CanWrite) { continue; }
                    if (!info.CanRead) { continue; }

                    object obj = Properties[PropertyName];

                    if (propertyType.IsEnum)
                    {
                        // The text must match a member name with exact case, because ignoreCase is
                        // false. Enum.Parse also accepts a numeric string.
                        object enum_Value = Enum.Parse(propertyType, (string)obj, false);
                        info.SetValue(target, enum_Value, null);
                    }
                    else
                    {
                        // Values are stored as strings, so Convert.ChangeType parses them into the
                        // property type (a nullable one's underlying type). Text that cannot be
                        // parsed leaves the property unchanged.
                        info.SetValue(target, Convert.ChangeType(obj, Nullable.GetUnderlyingType(propertyType) ?? propertyType, null), null);
                    }

                }
                catch (Exception)
                {
                    //解析屬性有誤
                    continue;
                }
            }
            #endregion
            //reset
            if (Properties != null) { Properties.Clear(); }
            Properties = null;

            return target;
        }
        #endregion

        #region  SetDefault 方法
        /// <summary>  
        /// SetDefault 方法  
        /// target 目標物件
        /// default_data 預設資料 
        /// over  true 強制覆寫  false 只有未設定的寫入 
        /// </summary> 
        public static T SetDefault<T>(T target, string default_data, bool over)
        {
            //取屬性檔
            Dictionary<string, object> Properties = PropertyHelper.DataToProperties(default_data);
            //取物件型態
            Type fileType = typeof(T);

            // Defaults come from the given text only; no file is read.
            if (Properties == null) { return target; }


            //取得字典
            PropertyInfo[] propertyInfos = fileType.GetProperties();
            #region 依據字典設定物件屬性 只能針對 weite read public屬性 
            object obj = null;
            foreach (PropertyInfo info in propertyInfos)
            {
                try
                {
                    Type propertyType = info.PropertyType;
                    string PropertyName = info.Name;
                    if (!info.CanRead) { continue; }
                    if (!info.CanWrite) { continue; }

                    obj = null;
                    try
                    {
                        // A value-type property always reads as a non-null boxed value. With over
                        // false, only null reference or Nullable properties therefore receive a
                        // default.
                        obj = info.GetValue(target, null);
                    }
                    catch (Exception) { }
                    //非強迫覆蓋 而該值有值則略過
                    if (!over && obj != null)
                    {
                        continue;
                    }


                    // obj is reused across iterations; it is cleared first, so if GetValue throws,
                    // the check above sees null, not the value from the previous property.
                    obj = Properties[PropertyName];
                    if (propertyType.IsEnum)
                    {
                        object enum_Value = Enum.Parse(propertyType, (string)obj, false);
                        info.SetValue(target, enum_Value, null);
                    }
                    else
                    {
                        // Converts straight to the property type. A value that does not convert
                        // throws, and the property keeps its value.
                        info.SetValue(target, Convert.ChangeType(obj, propertyType, null), null);
                    }
                    

                }
                catch (Exception)
                {
                    //解析屬性有誤
                    continue;
                }
                
            }
            #endregion
            //reset
            if (Properties != null) { Properties.Clear(); }
            Properties = null;

            return target;
        }

        #endregion

        #region Save 方法 
        /// <summary>  
        /// Save 方法  
        /// 把物體樹立屬性寫入檔案  
        /// </summary>  
        public static bool Save<T>(string filePath, T source)
        {

            // Collects every property TypeDescriptor reports, read-only ones included. A getter
            // that throws, or a repeated name, is skipped by the catch.
            Dictionary<string, object> Properties = new Dictionary<string, object>(); ;
            
            //取得字典
            PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(source);

            int i = 0;
            #region 依據物件屬性建字典
            for (i = 0; i < properties.Count; i++)
            {

                try
                {
                    // Values stay objects here and become text only when written, through their
                    // ToString. A null value is written as an empty value, as in "Name=".
                    Properties.Add(properties[i].Name, properties[i].GetValue(source));
                }
                catch { continue; }
            }
            #endregion

            
            // SetProperties returns false when the folder cannot be made or the writer fails to
            // close. It throws when the file cannot be opened.
            bool result = PropertyHelper.SetProperties(filePath, Properties);

            //reset
            if (Properties != null) { Properties.Clear(); }
            properties = null;
            Properties = null;

            return result;
        }

        #endregion
         
         
    }// end public class 

    /// <summary>
    /// 設定處理小幫手 --》屬性檔讀取
    /// </summary>
    public class PropertyHelper
    {
        #region 建構式
        /// <summary>  
        /// 建構式  
        /// </summary> 
        public PropertyHelper()
        {

        }
        #endregion

        #region 讀取屬性檔
        /// <summary>  
        /// GetProperties 方法  
        /// ini_file_path 屬性檔路徑
        /// default_data default 資料容器
        /// </summary>  
        public static Dictionary<string, object> GetProperties(string ini_file_path, string default_data)
        {
            // Default text is parsed first. A missing file gives the defaults alone, an existing
            // file gives its entries merged over the defaults, and having neither gives null.
            Dictionary<string, object> Properties = null;
            bool IsFileExist = false;

            #region 驗證
            //驗證ini檔路徑是否存在
            if (ini_file_path != null)
            {
                // A null or blank path counts as missing, so File.Exists is never called with it.
                if (ini_file_path.Trim().Length > 0)
                {
                    //也只是路徑存在
                    IsFileExist = File.Exists(ini_file_path);
                }
            }
            //驗證是否有預設值
            if (default_data != null && default_data.Trim().Length > 0)
            {
                Properties = DataToProperties(default_data);
            }
            #endregion

            if (!IsFileExist)
            {
                return Properties;
            }



            // Reading by path uses StreamReader's byte-order-mark detection, so the UTF-16 text
            // written by SetProperties is read back as UTF-16.
            StreamReader s1 = new StreamReader(ini_file_path);
            string FileData = s1.ReadToEnd();
            s1.Close();
            Dictionary<string, object> Properties2 = DataToProperties(FileData);
            // A key found in both keeps the file's value. Defaults fill only the keys the file
            // lacks.
            Dictionary<string, object> PropertiesResult = SumUp(Properties, Properties2);



            //reset
            Properties = null;
            Properties2 = null;
            default_data = null;
            FileData = null;

            return PropertiesResult;
        }

        /// <summary> 
        /// SumUp 方法  
        /// 合併字典檔 
        /// 以Properties2為主 Properties1為副 互不覆蓋
        /// </summary>  
        public static Dictionary<string, object> SumUp(Dictionary<string, object> Properties1, Dictionary<string, object> Properties2)
        {
            // A null or empty side returns the other side as it is, so the result is null when
            // both are null.
            if (Properties1 == null || Properties1.Count == 0)
            {
                return Properties2;
            }

            if (Properties2 == null || Properties2.Count == 0)
            {
                return Properties1;
            }

            // Entries are copied into Properties2 itself rather than into a new dictionary. With
            // Properties1 {A=1, B=2} and Properties2 {B=3}, Properties2 becomes {B=3, A=1} and is
            // returned.
            Dictionary<string, object>.Enumerator myEnumerator = Properties1.GetEnumerator();
            while (myEnumerator.MoveNext())
            {
                string Key = myEnumerator.Current.Key;
                object Value = myEnumerator.Current.Value;
                if (!Properties2.ContainsKey(Key))
                {
                    Properties2.Add(Key, Value);
                }

            }

            return Properties2;
        }

        /// <summary> 
        /// File2Data 方法  
        /// 檔案轉字串
        /// </summary>  
        public static string File2Data(string ini_file_path)
        {
            // A null, blank or missing path gives null rather than an exception.
            if (ini_file_path == null || ini_file_path.Trim().Length == 0) { return null; }
            if (!File.Exists(ini_file_path)) { return null; }
            //取檔案資料
            StreamReader s1 = new StreamReader(ini_file_path);
            string FileData = s1.ReadToEnd();
            s1.Close();

            return FileData;
        }

        /// <summary> 
        /// DataToProperties 方法  
        /// 字串轉字典
        /// </summary>  
        public static Dictionary<string, object> DataToProperties(string fileData)
        {
            Dictionary<string, object> Properties = null;


            // Blank text gives null, not an empty dictionary. Text holding only comments or blank
            // lines gives an empty dictionary.
            if (fileData == null || fileData.Trim().Length == 0) { return null; }

            Properties = new Dictionary<string, object>();

            // NUL characters are removed before splitting, so none end up inside names or values.
            fileData = fileData.Replace(((char)0).ToString(), "");
            String[] strs;
            // Splits on each newline character separately. On Windows, "\r\n" leaves an empty
            // entry between the two characters, which the blank-line check then skips.
            string[] metadatas = fileData.Split(Environment.NewLine.ToCharArray());
            string PropertyName;
            object PropertyValue;
            foreach (var item in metadatas)
            {

                if (item == null) { continue; }
                if (item.Trim().Length == 0) { continue; }
                PropertyName = null;
                try
                {
                    // The line is split at its first "=" only, so "a=b=c" stores "b=c". A line
                    // without "=" is ignored.
                    strs = item.Split("=".ToCharArray(), 2);
                    if (strs == null) { continue; }
                    if (strs.Length < 2) { continue; }
                    // Name and value are trimmed, so the line " Width = 10 " stores Width with
                    // "10". Values stay strings for Load and SetDefault to convert.
                    PropertyName = strs[0].Trim();
                    PropertyValue = strs[1].Trim();

                    //屬性不得為空字串
                    if (PropertyName == null || PropertyName.Length == 0) { continue; }
                    //如果有 ### 開頭視為註解
                    if (PropertyName.IndexOf("###") == 0) { continue; }
                    // A repeated name makes Add throw and the catch skips that line, so the first
                    // line with a given name wins.
                    Properties.Add(PropertyName, PropertyValue);//解析錯誤不寫入
                }
                catch (Exception)
                {

                    continue;
                }


            }

            //reset
            fileData = null;
            strs = null;
            metadatas = null;

            return Properties;
        }
        #endregion

        #region SetProperties
        /// <summary> 
        /// SetProperties 方法  
        /// 寫入字典檔
        /// </summary>  
        public static bool SetProperties(string filePath, Dictionary<string, object> Properties)
        {

            #region 驗證檔案是否存在.不存在需先建立目錄與檔案
            try
            {
                // Creates the parent folder for a new file, the part up to the last "\" or "/";
                // a plain file name has none to create.
                if (!File.Exists(filePath))
                {
                    // For "Data\Config.en" the separator is at 4 and path is "Data\". For a bare
                    // file name the index is -1, path is empty, and no folder is created.
                    int separatorIndex = filePath.LastIndexOfAny("\\/".ToCharArray());
                    string path = filePath.Substring(0, separatorIndex + 1);
                    if (separatorIndex >= 0 && !System.IO.Directory.Exists(path))
                    {
                        System.IO.Directory.CreateDirectory(path);
                    }
                }
            }
            catch { return false; }
            #endregion
            FileStream fsSetting = null;
            StreamWriter swSetting = null;
            #region 開檔
            try
            {
                // FileMode.Create truncates an existing file, so the file ends up holding only the
                // entries written below.
                fsSetting = new FileStream(filePath, System.IO.FileMode.Create);
                // Encoding.Unicode writes UTF-16 with a byte order mark, which lets the
                // StreamReader in GetProperties and File2Data detect the encoding.
                swSetting = new StreamWriter(fsSetting, Encoding.Unicode);//utf-16
            }
            catch (Exception ex)
            {
                // On an open failure, the stream is closed if it was made and the exception is
                // rethrown, so callers see an exception here rather than false.
                if (fsSetting != null) { fsSetting.Close(); }
                throw ex;
            }
            #endregion

            #region 寫入檔案
            foreach (KeyValuePair<string, object> item in Properties)
            {
                // Writes each entry as Key=Value, the form DataToProperties parses back.
                swSetting.WriteLine("{0}={1}", item.Key, item.Value);
            }
            #endregion

            try
            {
                // Close flushes the buffered text. A failure there returns false.
                swSetting.Close();
            }
            catch
            {
                return false;
            }
             

            return true;
        }
        #endregion
         
    }// end public class 


}// end namespace
