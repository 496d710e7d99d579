using System;
using Microsoft.Win32;
using System.IO;
using System.Reflection;
using Helper.Info;
using Helper.Platform;
using Licensing;

namespace Manager
{
    public class DefineKey
    {
        public const string DEFINE_PROJECT_NAME = "AppLock";
        public const string DEFINE_PROJECT_ID = "01";
        public const string DEFINE_INI_VERSION = "2.1";

        public const string DEFINE_MANAGE_USER_NAME = "manager";
        public const string DEFINE_MANAGE_USER_PWD = "<manager-password>";

        public const string DEFINE_ADMIN_USER_NAME = "";
        public const string DEFINE_ADMIN_USER_PWD = "";

        public const string REG_DESKTOP_DIRECTORY_KEY = "Desktop";
        public const string REG_PROGRAMS_DIRECTORY_KEY = "Programs";

        public const string DEFINE_SOFTWARE_ID = "3500022";

        public const string InitialDirectory = "\\My Documents";
        public const int DEFINE_ICON_INDEX = 21;

        public enum enumApplicationItemPath
        {
            Desktop = 0,
            Programs,
        }

		public enum enumTabBarID
		{
			Programs =0,Control,AutoStart
		}

		public enum enumToolBarID2
		{
			OK =0,Cancel
		}

        private static string _DefaultAppSettingsDirectory;
        public static string DefaultAppSettingsDirectory
        {
            get
            {
                if (String.IsNullOrEmpty(_DefaultAppSettingsDirectory))
                {
                    _DefaultAppSettingsDirectory = Path.Combine(StringTable.Get(18137), 
                        Assembly.GetExecutingAssembly().GetName().Name);
                }

                return _DefaultAppSettingsDirectory;
            }
        }


	    public static string getDirectoryFromRegistry(string key)
	    {
			   RegistryKey rk = Registry.LocalMachine;
		        if(PlatformInfoHelper.GetPlatformID() == EPlatformID.WM)
		        {
					if(key == StringTable.Get(18190))
					{
						rk = rk.OpenSubKey(StringTable.Get(18205));
						if(rk==null) return "";
						Object oResult = rk.GetValue(key);
						return Convert.ToString(oResult);
					}
					else if(key == StringTable.Get(822))
					{
						rk = rk.OpenSubKey(StringTable.Get(18264));
						
						if(rk==null) return "";
						Object oResult2 = rk.GetValue(StringTable.Get(18343));
						string desktopPath = Convert.ToString(oResult2);
						desktopPath = desktopPath.Substring(0,desktopPath.LastIndexOf(StringTable.Get(16254)));
						return desktopPath;
					}
					return "";
		        } 
		        else 
		        {
			        rk = rk.OpenSubKey(StringTable.Get(18205));
			        Object oResult = rk.GetValue(key);
			        return Convert.ToString(oResult);
		        }
		        

	    }

        public static string GetIniFileNameAndVersion(string name)
        {
            return StringTable.Get(18370) +name;
        }



    }
}
