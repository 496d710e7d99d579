/*
 * Reads localized messages from an INI file whose sections are country names, plus a Config
 * section that stores the chosen country. Country is read from Config on first use and cached.
 * Setting Country writes the Config entry and raises MultiLanguageCountryChangeEvent. getMessage
 * looks a key up in the current country's section and fills placeholders with the caller's
 * arguments in order. Save, Export and Import pass straight through to the IniFile.
 */
using System;
using System.Collections.Generic;

namespace Helper.Files
{
    public class MultiLanguageFile
    {
        #region Public Constant
        public const String DEFAULT_COUNTRY = "Default";
        #endregion
        #region Private Constant
        private const String IniFile_Section_Config = "Config";
        private const String IniFile_Key_Default_Country = "Default Country";
        #endregion
        #region Private Member Variable
        private IniFile ini_file;
        #endregion
        #region Constructor
        public MultiLanguageFile(String path_name, String file_name)
        {
            ini_file = new IniFile(path_name, file_name);
        }

        public MultiLanguageFile(String file_name)
        {
            ini_file = new IniFile(file_name);
        }

        public MultiLanguageFile(IniFile ini_file)
        {
            this.ini_file = ini_file;
        }
        #endregion
        #region Multi Language Country Change event
        public event MultiLanguageCountryChange MultiLanguageCountryChangeEvent;
        #endregion
        #region Public Method

        public List<String> getCountrys()
        {
            List<String> sections = ini_file.Sections();
            // Config holds settings and is not a language, so it is dropped from the section list
            // before the rest are returned as country names.
            bool result = sections.Remove(IniFile_Section_Config);

            return sections;
        }

        public List<string> getMessageKeys(string country)
        {
            List<string> message_key = ini_file.Keys(country);

            return message_key;
        }

        private String country = null;
        public String Country
        {
            get
            {
                // The value is cached after the first read, so later Config changes made outside
                // this setter are not seen. DEFAULT_COUNTRY is passed as the default value for the
                // lookup.
                if (this.country == null)
                    this.country = ini_file.GetValue(IniFile_Section_Config, IniFile_Key_Default_Country, DEFAULT_COUNTRY);

                return this.country;
            }
            set
            {
                // Null and empty values are rejected before anything is written, so a bad value
                // never reaches the file, the cache or the event handlers.
                if (value == null)
                    throw new ArgumentNullException();
                if (value.Length == 0)
                    throw new ArgumentException("Country must not be empty.");

                // 기본언어 설정값 쓰기
                ini_file.SetValue(IniFile_Section_Config, IniFile_Key_Default_Country, value);
                this.country = value;

                // The event is raised after the cached field is updated, so handlers that read
                // Country get the new value.
                if (MultiLanguageCountryChangeEvent != null)
                    MultiLanguageCountryChangeEvent(this, value);
            }
        }

        public String getMessage(String key, String default_value, String[] message_argument)
        {
            String value = ini_file.GetValue(this.Country, key, default_value); ;
            // A missing or empty message returns the key itself, so the caller shows the key
            // rather than blank text.
            if (value == null)
                return key;

            if (value.Length == 0)
                return key;

            return replaceMessageArgument(value, message_argument);
        }

        public String getMessage(String key, String default_value)
        {
            return this.getMessage(key, default_value, null);
        }

        public Boolean Exist()
        {
            return ini_file.Exist();
        }

        public void Save()
        {
            ini_file.Save();
        }

        public void Export(String file_path)
        {
            ini_file.Export(file_path);
        }

        public void Import(String file_path)
        {
            ini_file.Import(file_path);
        }
        #endregion
        #region Private Method
        private String replaceMessageArgument(String value, String[] message_argument)
        {
            if (value == null)
                return value;
            if (value.Length == 0)
                return value;
            if (message_argument == null)
                return value;
            if (message_argument.Length == 0)
                return value;

            // Each pass takes the first remaining placeholder, removes one character at its
            // position and puts in the next argument. For example, a message with two placeholders
            // and arguments {"3","5"} gets "3" in the first and "5" in the second. A third
            // placeholder would stay, because the arguments have run out. An argument that itself
            // contains the placeholder is searched again on the next pass.
            for (int i = 0; ; i++)
            {
                int index = value.IndexOf(global::Manager.DefineKey.CHARACTER_REPLACE_STRING);
                if (index < 0)
                    break;

                if (i >= message_argument.Length)
                    break;

                value = value.Substring(0, index) + message_argument[i] + value.Substring(index + 1);
            }

            return value;
        }
        #endregion
    }
}
