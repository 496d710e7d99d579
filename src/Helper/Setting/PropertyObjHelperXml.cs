/*
 * Applies settings dictionaries to objects through reflection and saves objects as XML. Load asks
 * PropertyHelperXml for the merged default and stored values of T and copies each one into the
 * matching public property of the target. SetDefault does the same from default text alone,
 * optionally only for properties that are still null. Each property is handled on its own: any
 * failure, such as a missing key or an unconvertible value, skips that property and leaves its
 * current value. Save serializes the object with XmlSerializer and reports success as a bool.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Xml.Serialization;

namespace Helper.Setting
{
    /// <summary>
    /// 屬性物件處理支援類別。
    /// </summary>
    public class PropertyObjHelperXml
    {
        public PropertyObjHelperXml()
        {
        }

        #region 讀取設定檔指定屬性到物件。


        /// <summary>
        /// 讀取設定檔資料到指定類別型式的物件。
        /// </summary>
        /// <typeparam name="T">類別T。</typeparam>
        /// <param name="target">欲轉換寫入的類別物件。</param>
        /// <param name="settingFilePath">來源設定檔路徑。</param>
        /// <param name="default_data">預設值。</param>
        /// <returns>完成後的物件。</returns>
        public static T Load<T>(T target, string settingFilePath, string default_data)
        {
            // Uses typeof(T), not the runtime type of target, both to pick the XML settings type
            // and to list the properties.
            Dictionary<string, object> dicProperties = PropertyHelperXml.xmlGetProperties(settingFilePath, typeof(T), default_data);
            Type myType = typeof(T);

            // With neither defaults nor stored data, the target is returned untouched.
            if (dicProperties == null)
            {
                return target;
            }

            PropertyInfo[] pTargets = myType.GetProperties();
            Type pType = null;
            string pName;
            object pValue;

            foreach (PropertyInfo pInfo in pTargets)
            {
                try
                {
                    pType = pInfo.PropertyType;
                    pName = pInfo.Name;
                    // Only properties with both a getter and a setter are filled.
                    if (!pInfo.CanWrite) continue;
                    if (!pInfo.CanRead) continue;

                    // The indexer throws KeyNotFoundException for a property with no key, and the
                    // catch turns that into a skip.
                    pValue = dicProperties[pName];

                    if (pType.IsEnum)
                    {
                        // Enum names are matched case-sensitively. The value must be a string;
                        // otherwise the cast throws and the property is skipped.
                        object enumValue = Enum.Parse(pType, (string)pValue, false);
                        pInfo.SetValue(target, enumValue, null);
                    }
                    else
                    {
                        // Other types go through Convert.ChangeType with a null provider, so a
                        // string such as "5" becomes the int 5 under current culture rules.
                        pInfo.SetValue(target,
                            Convert.ChangeType(pValue, pType, null), null);
                    }
                }
                catch (Exception)
                {
                    continue;
                }
            }

            if (dicProperties != null)
            {
                dicProperties.Clear();
            }
            dicProperties = null;

            return target;
        }


        /// <summary>
        /// 設定物件上的屬性為default值。
        /// </summary>
        /// <typeparam name="T">類別T。</typeparam>
        /// <param name="target">欲轉換寫入的類別物件。</param>
        /// <param name="default_data">預設值。</param>
        /// <param name="over">是否強制用default覆蓋。</param>
        /// <returns>完成後的物件。</returns>
        public static T SetDefault<T>(T target, string default_data, bool over)
        {
            Dictionary<string, object> dicProperties = PropertyHelperXml.DataToProperties(default_data);
            Type myType = typeof(T);

            if (dicProperties == null)
            {
                return target;
            }

            PropertyInfo[] pTargets = myType.GetProperties();
            Type pType = null;
            string pName;
            object pValue = null;

            foreach (PropertyInfo pInfo in pTargets)
            {
                try
                {
                    pType = pInfo.PropertyType;
                    pName = pInfo.Name;
                    if (!pInfo.CanRead) continue;
                    if (!pInfo.CanWrite) continue;

                    // Cleared first, so a getter that throws leaves null here, not the previous
                    // property's value.
                    pValue = null;
                    try
                    {
                        pValue = pInfo.GetValue(target, null);
                    }
                    catch (Exception)
                    {
                    }

                    // With over false, only properties whose current value is null get a default.
                    // Value-type properties are boxed and never null, so they are filled only when
                    // over is true; for example, an int property left at 0 keeps 0.
                    if (!over && pValue != null) continue;

                    // Only the default text is consulted here, never the settings file.
                    pValue = dicProperties[pName];

                    if (pType.IsEnum)
                    {
                        object enumValue = Enum.Parse(pType, (string)pValue, false);
                        pInfo.SetValue(target, enumValue, null);
                    }
                    else
                    {
                        pInfo.SetValue(target,
                            Convert.ChangeType(pValue, pType, null), null);
                    }
                }
                catch (Exception)
                {
                    continue;
                }
            }

            if (dicProperties != null)
            {
                dicProperties.Clear();
            }
            dicProperties = null;

            return target;
        }
        #endregion

        public static bool Save<T>(string filePath, T source)
        {
            Dictionary<string, object> properties = new Dictionary<string, object>();

            // Stays false when anything throws, including creating the writer or serializing.
            bool success = false;
            System.IO.TextWriter writer = null;
            try
            {
                // Uses the runtime type of source, not T, so a derived object is written with its
                // own members. A null source or a type the serializer rejects fails here, before
                // the file is opened.
                XmlSerializer serializer = new XmlSerializer(source.GetType());
                // Serialize the source and store it in the specified file
                writer = new System.IO.StreamWriter(filePath);
                serializer.Serialize(writer, source);
                success = true;
            }
            catch
            { }
            finally
            {
                if (writer != null)
                {
                    // The writer is closed in finally, so the file handle is released on success
                    // and failure alike.
                    writer.Close();
                }
            }
            return success;
        }
    }
}
