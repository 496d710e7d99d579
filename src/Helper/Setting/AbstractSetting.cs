/*
 * Keeps one shared settings object per settings type and loads it from, and saves it to, a local
 * file. GetInstance builds T on first use and loads it through PropertyObjHelper from
 * GetLocalFile's path, with GetDefaultData as fallback text. It stores the result in the static
 * _instanceList under typeof(T), then calls Init. The other methods look that stored object up
 * again to reload, overwrite, reset or export it. Before GetInstance has run they find nothing and
 * return false or do nothing.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace Helper.Setting
{
    /// <summary>
    /// T must derive from AbstractSetting&lt;T&gt;, since GetInstance casts the new T to it; being
    /// generic, each T gets its own static _instanceList.
    /// </summary>
    public abstract class AbstractSetting<T> where T : new()
    {
        public abstract String GetDefaultName();
        public abstract String GetDefaultData();
        public abstract String GetDefaultPath();

        protected AbstractSetting()
        {

        }

        public virtual void Init()
        {

        }
        /// <summary>
        /// Synchronized makes the event's add and remove accessors lock, so handlers can be
        /// attached from several threads.
        /// </summary>
        [method: MethodImpl(MethodImplOptions.Synchronized)]
        public event EventHandler OnSettingUpdated;
        protected string LanguageName { get; set; }

        protected static Hashtable _instanceList;
        public static T GetInstance()
        {
            // The entry is keyed by typeof(T), while Import, Export and Save look up
            // this.GetType(), so they find it only when the object's runtime type is T itself.
            Type type = typeof(T);
            Object instance = getSettingInstance(type);
            if (instance == null)
            {
                instance = (new T());
                AbstractSetting<T> as_instance = (AbstractSetting<T>)instance;
                String _file = as_instance.GetLocalFile();
                if (_file == null)
                {
                    throw new NullReferenceException(global::Helper.Info.StringTable.Get(16379));
                }
                String _defaultdata = as_instance.GetDefaultData();
                instance = PropertyObjHelper.Load<T>(((T)instance), _file, _defaultdata);
                setSettingInstance(type, (AbstractSetting<T>)instance);
                // Init runs only after the instance is stored, so a GetInstance call made from
                // Init finds it instead of building another.
                as_instance.Init();
            }
            return (T)instance;
        }

        public String GetLocalFile()
        {
            String _dirname = GetDefaultPath();
            // A null, empty or whitespace-only path falls back to the application's directory.
            if (_dirname == null || _dirname.Trim().Length == 0)
            {
                _dirname = Helper.Info.AppInfoHelper.AppPath;
            }
            return SettingHelper.GetLocalFile<T>(_dirname, LanguageName, global::Helper.Info.StringTable.Get(16422), GetDefaultName());
        }

        public Boolean Reload()
        {
            String _file = GetLocalFile();
            return Import(_file);
        }

        public Boolean Import(String in_file_path)
        {
            if (in_file_path == null)
            {
                return false;
            }
            Object instance = getSettingInstance(this.GetType());
            if (instance == null)
            {
                return false;
            }
            // The file is loaded into the stored object in place, with no default text, and the
            // table entry is left unchanged.
            PropertyObjHelper.Load<T>((T)instance, in_file_path, null);

            return true;
        }

        public Boolean ImportData(string data)
        {
            if (data == null)
            {
                return false;
            }
            Type type = typeof(T);
            Object instance = getSettingInstance(type);
            if (instance == null)
            {
                return false;
            }
            AbstractSetting<T> as_inst = (AbstractSetting<T>)instance;
            // Default text is required because the object is reset to defaults before data is
            // loaded into it with no file.
            if (as_inst.GetDefaultData() == null)
            {
                throw new NullReferenceException(global::Helper.Info.StringTable.Get(16429));
            }
            PropertyObjHelper.SetDefault<T>((T)instance, GetDefaultData(), true);
            PropertyObjHelper.Load<T>((T)instance, null, data);
            // updateSettingInstance removes any old entry first because Hashtable.Add throws on a
            // duplicate key.
            updateSettingInstance(type, (AbstractSetting<T>)instance);
            return true;
        }


        public Boolean Export(String out_file_path)
        {
            if (out_file_path == null)
            {
                return false;
            }
            Object instance = getSettingInstance(this.GetType());
            if (instance == null)
            {
                return false;
            }
            // A failed delete is ignored so the save is still attempted.
            try
            {
                System.IO.File.Delete(out_file_path);
            }
            catch
            { }
            Boolean res = PropertyObjHelper.Save<T>(out_file_path, (T)instance);

            return res;
        }

        public void ResetToDefault()
        {
            Type type = typeof(T);
            Object instance = getSettingInstance(type);
            if (instance == null)
            {
                return;
            }
            AbstractSetting<T> as_inst = (AbstractSetting<T>)instance;
            if (as_inst.GetDefaultData() == null)
            {
                throw new NullReferenceException(global::Helper.Info.StringTable.Get(16429));
            }
            // SetDefault's return value replaces the stored entry, and Init then runs again on
            // this object.
            instance = PropertyObjHelper.SetDefault<T>((T)instance, GetDefaultData(), true);
            updateSettingInstance(type, (AbstractSetting<T>)instance);
            Init();
        }

        public bool Save(bool fireUpdated)
        {
            Object instance = getSettingInstance(this.GetType());
            if (instance == null)
            {
                return false;
            }
            String _file = GetLocalFile();
            // The StreamWriter truncates the file to empty before PropertyObjHelper.Save writes
            // it; a failure here, such as a missing directory, is ignored and the save still runs.
            try
            {
                System.IO.StreamWriter sw = new System.IO.StreamWriter(_file);
                sw.Write("");
                sw.Close();
            }
            catch (Exception)
            {

            }
            Boolean res = PropertyObjHelper.Save<T>(_file, (T)instance);
            // Init runs after every save, whether it succeeded or not; the event fires only when
            // fireUpdated is true, with null event arguments.
            Init();
            if (fireUpdated)
            {
                _fireSettingUpdated();
            }
            return res;
        }

        public void DeleteLocalFile()
        {
            // Any failure while resolving or deleting the file is swallowed, so this never throws.
            try
            {
                String _fileName = GetLocalFile();
                System.IO.File.Delete(_fileName);
            }
            catch
            { }
        }

        public Boolean Exists()
        {
            String _fileName = GetLocalFile();
            return System.IO.File.Exists(_fileName);
        }

        private static Object getSettingInstance(Type type)
        {
            if (_instanceList == null)
            {
                return null;
            }
            try
            {
                // Hashtable returns null for an absent key, and the catch turns any lookup
                // exception into null too.
                return _instanceList[type];
            }
            catch
            {
                return null;
            }
        }

        private static void setSettingInstance(Type type, AbstractSetting<T> instance)
        {
            if (_instanceList == null)
            {
                _instanceList = new Hashtable();
            }
            // Unlike updateSettingInstance, errors here are swallowed, so after a failed store
            // GetInstance builds a fresh object on its next call.
            try
            {
                object objTemp = getSettingInstance(type);
                if (objTemp != null)
                {
                    _instanceList.Remove(type);
                }

                _instanceList.Add(type, instance);
            }
            catch { }
        }

        private static void updateSettingInstance(Type type, AbstractSetting<T> instance)
        {
            if (_instanceList == null)
            {
                _instanceList = new Hashtable();
            }
            object objTemp = getSettingInstance(type);
            if (objTemp != null)
            {
                _instanceList.Remove(type);
            }

            _instanceList.Add(type, instance);
        }

        private void _fireSettingUpdated()
        {
            if (OnSettingUpdated != null)
            {
                OnSettingUpdated(this, null);
            }
        }



    }
}
