/*
 * Holds one shared multi-language XML file. The static field initializer runs the private
 * constructor once, which loads the configured language file from the settings directory, or
 * English.xml if that file is absent. Program._OptionAction must already be set when the class is
 * first touched.
 */
using System.IO;
using Helper.Files;

namespace Manager.Actions
{
    public class LanguageAction
    {
        /// <summary>
        /// Root element of a language file.
        /// </summary>
        public const string XML_TAG_GLOBAL = DefineKey.ROOT_ELEMENT_NAME_OF_APPLOCK_XML;

        private MultiLanguageFileXml m_multilangFile;

        private LanguageAction()
        {

            m_multilangFile = new MultiLanguageFileXml(
                Path.Combine(DefineKey.DefaultAppSettingsDirectory, 
                File.Exists(Path.Combine(DefineKey.DefaultAppSettingsDirectory, Program._OptionAction.LangFile)) ? 
                    Program._OptionAction.LangFile : "English.xml"));  //判断目录下是否有多语言文件， 如果没有则使用英文版本的.
        }
        /// <summary>
        /// Built by the static initializer, so getInstance never returns null and never builds a
        /// second instance.
        /// </summary>
        private static LanguageAction m_LanguageAction = new LanguageAction();
        /// <summary>
        /// 得到变更器。
        /// </summary>
        /// <returns></returns>
        public static LanguageAction getInstance()
        {
            return m_LanguageAction;
        }

        public MultiLanguageFileXml MultiLanguageFile { get { return m_multilangFile; }}
        
        /// <summary>
        /// Writes back to the file that was chosen at construction.
        /// </summary>
        public void Save()
        {
            this.m_multilangFile.Save();
        }
    }
}
