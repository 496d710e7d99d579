/*
 * Provides one cached, file-backed settings object per derived settings type. GetInstance builds
 * that object on the first call, loads it from the type's XML file path together with its default
 * data, stores it in a static table and then calls Init. Reload, Import, ImportData,
 * ResetToDefault, Export and Save all look up that cached object instead of using this, so they
 * act only after GetInstance has run; before that they return false or do nothing. Derived types
 * supply the file name, default data and directory through three abstract methods, and Save can
 * raise OnSettingUpdated to listeners.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Collections;
using System.IO;
using Helper.Info;
using Licensing;

namespace Helper.Setting
{
    /// <summary>
    /// T is expected to be the deriving class itself: GetInstance casts the new T to
    /// AbstractSettingXml&lt;T&gt;, and the instance methods look up the cache by GetType(), which
    /// matches typeof(T) only when the object's runtime type is T.
    /// </summary>
    public abstract class AbstractSettingXml<T> where T : new() 
    {
        #region フィールド
        
        /// <summary>
        /// As a static field of a generic class there is one table per closed type T; it maps a
        /// Type to its loaded settings object and stays null until SaveInstance creates it on the
        /// first GetInstance.
        /// </summary>
        protected static Hashtable _instanceList;
        private string _LanguageName;
        
        //更新イベント
        private event EventHandler OnSettingUpdatedFunction; 
        /// <summary>
        /// Add and remove are synchronized so handlers can be attached from several threads; the
        /// event is raised only by Save when it is called with fireUpdated true.
        /// </summary>
        public event EventHandler OnSettingUpdated
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { OnSettingUpdatedFunction += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { OnSettingUpdatedFunction -= value; }
        }

        #endregion

        #region 初期化メソッド
        /// <summary>
        /// Hook that runs after GetInstance loads, after ResetToDefault and after every Save; the
        /// base version does nothing.
        /// </summary>
        public virtual void Init()
        {

        }


        protected string LanguageName
        {
            get
            {
                return _LanguageName;
            }

            set
            {
                _LanguageName = value;
            }
        }


        /// <summary>
        /// 設定保持インスタンス取得
        /// </summary>
        /// <returns></returns>
        public static T GetInstance()
        {
            Type typ = typeof(T);
            // A cached object is returned as is, so the file is read only once per type unless
            // Reload, Import or ImportData later reads it again.
            object instance = FindSavedInstance(typ);

            //保持インスタンスが無い場合は、CreateInstanceを呼ぶ。
            if (instance == null)
            {
                
                    // For a reference type T, default(T) is null, so this branch always creates a
                    // fresh T with its parameterless constructor.
                    instance = (default(T) != null) ? (default(T)) : (Activator.CreateInstance<T>());
                

                AbstractSettingXml<T> setting = (AbstractSettingXml<T>)instance;

                // The path is built from the derived type's GetDefaultPath and GetDefaultName; a
                // null path stops here before any file is read.
                string path = setting.GetLocalFile();
                if (path == null)
                    throw new NullReferenceException(StringTable.Get(16379));

                string default_data = setting.GetDefaultData();

                //設定読込
                instance = PropertyObjHelperXml.Load(((T)instance), path, default_data);

                //インスタンスを保存
                SaveInstance(typ, (AbstractSettingXml<T>)instance);

                // Init runs only after the object is cached, so a GetInstance call made from
                // inside Init finds the cache entry instead of starting another load.
                setting.Init();
            }

            return (T)instance;
        }

        /// <summary>
        /// A null or whitespace-only directory from GetDefaultPath falls back to the application
        /// path; SettingHelper then combines the directory, a string-table entry and the default
        /// name.
        /// </summary>
        public string GetLocalFile()
        {
            string dir = this.GetDefaultPath();
            if(null == dir || 0 == dir.Trim().Length)
                dir =  AppInfoHelper.AppPath;

            return SettingHelper.GetLocalFile<T>(
                dir, 
                null, 
                StringTable.Get(18395), 
                this.GetDefaultName());
        }

        /// <summary>
        /// Re-reads the standard settings file into the cached object; it returns false if
        /// GetInstance has not created that object yet.
        /// </summary>
        public bool Reload()
        {
            string file_path = GetLocalFile();
            return Import(file_path);
        }

        /// <summary>
        /// Loads the given file into the existing cached object in place, passing no default data,
        /// and neither calls Init nor raises the update event.
        /// </summary>
        public bool Import(string in_file_path)
        {
            if (in_file_path == null)
                return false;

            object myInstance = FindSavedInstance(base.GetType());
            if (myInstance == null)
                return false;

            PropertyObjHelperXml.Load(((T)myInstance), in_file_path, null);

            return true;
        }

        /// <summary>
        /// Sets the cached object to its defaults first and then loads the XML text over them, so
        /// any value absent from data ends up at its default rather than keeping the old value.
        /// </summary>
        public bool ImportData(string data)
        {
            if (data == null)
                return false;

            Type typ = typeof(T);
            object instance = FindSavedInstance(typ);
            if (instance == null)
                return false;

            AbstractSettingXml<T> setting = (AbstractSettingXml<T>)instance;
            if (setting.GetDefaultData() == null)
                throw new NullReferenceException(StringTable.Get(16429));

            PropertyObjHelperXml.SetDefault(((T)instance), GetDefaultData(), true);
            PropertyObjHelperXml.Load(((T)instance), null, data);

            //インスタンスを保存
            SaveInstanceDirect(typ, (AbstractSettingXml<T>)instance);

            return true;
        }

        /// <summary>
        /// Writes the cached object to any path; an existing file is deleted first and a failed
        /// delete is ignored, so the result is whatever PropertyObjHelperXml.Save reports.
        /// </summary>
        public bool Export(string out_file_path)
        {
            if (out_file_path == null) 
                return false;


	        object myInstance = FindSavedInstance(base.GetType());			
	        if (myInstance == null) 
		        return false;		
	        

            try
            {
                File.Delete(out_file_path);
            }
            catch
            {
                //ファイルの削除
            }

	        return PropertyObjHelperXml.Save(out_file_path, (T)myInstance);	
        }

        /// <summary>
        /// Stores whatever SetDefault returns as the new cache entry and runs Init; it does nothing
        /// before GetInstance and throws when the type has no default data.
        /// </summary>
        public void ResetToDefault()
        {
            Type typ = typeof(T);
            object myInstance = FindSavedInstance(typ);
            if (myInstance == null) return;

            AbstractSettingXml<T> setting = (AbstractSettingXml<T>)myInstance;
            if (setting.GetDefaultData() == null)
                throw new NullReferenceException(StringTable.Get(16429));

            myInstance = PropertyObjHelperXml.SetDefault(((T)myInstance), GetDefaultData(), true);

            //インスタンスを保存
            SaveInstanceDirect(typ, (AbstractSettingXml<T>)myInstance);

            Init();

        }

        /// <summary>
        /// Saves to the standard path, then runs Init, then optionally raises OnSettingUpdated, so
        /// listeners see the state after Init.
        /// </summary>
        public bool Save(bool fireUpdated)
        {
            object myInstance = FindSavedInstance(base.GetType());
            if (myInstance == null)
                return false;

            string path = GetLocalFile();

            try
            {
                // Writing an empty string creates or truncates the file before the real save; any
                // exception here is swallowed and the save below still runs.
                StreamWriter wtr = new StreamWriter(path);
                wtr.Write("");
                wtr.Close();
                }
                catch
                {
                //ファイルの削除
                }


            bool ret =  PropertyObjHelperXml.Save(path, (T)myInstance);

            this.Init();

            if (fireUpdated)
                FireSettingUpdated();

            return ret;
        }

        /// <summary>
        /// Removes only the standard settings file and ignores any error; the cached object is left
        /// unchanged.
        /// </summary>
        public void DeleteLocalFile()
        {
            try
            {
                string path = GetLocalFile();
                File.Delete(path);
            }
            catch
            {
                //ファイルの削除
            }
        }

        public bool Exists()
        {
            string path = GetLocalFile();
            return File.Exists(path);
        }

        public abstract string GetDefaultName();
        public abstract string GetDefaultData();
        public abstract string GetDefaultPath();

        /// <summary>
        /// Returns null both when nothing is cached and when the lookup throws; the Hashtable
        /// indexer itself gives null for a missing key.
        /// </summary>
        private static object FindSavedInstance(Type typ)
        {
            if (_instanceList == null)
                return null;

            try
            {
                return _instanceList[typ];
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Removes any existing entry first because Hashtable.Add throws on a duplicate key;
        /// failures are swallowed here, whereas SaveInstanceDirect lets them propagate.
        /// </summary>
        private static void SaveInstance(Type typ , AbstractSettingXml<T> instance)
        {
            if (_instanceList == null)
                _instanceList = new Hashtable();

            try
            {
                object tmp = FindSavedInstance(typ);
                if (tmp != null)
                    _instanceList.Remove(typ);

                _instanceList.Add(typ, instance);
            }
            catch
            {

            }
        }

        private static void SaveInstanceDirect(Type typ, AbstractSettingXml<T> instance)
        {
            if (_instanceList == null)
                _instanceList = new Hashtable();

            object tmp = FindSavedInstance(typ);
            if (tmp != null)
                _instanceList.Remove(typ);

            _instanceList.Add(typ, instance);
        }

        #endregion

        #region イベントメソッド
        /// <summary>
        /// The sender is this object and the event args are null, so handlers must not read e.
        /// </summary>
        private void FireSettingUpdated()
        {
            if (this.OnSettingUpdatedFunction != null)
            {
                OnSettingUpdatedFunction(this, null);
            }
        }
        #endregion

    }
}
