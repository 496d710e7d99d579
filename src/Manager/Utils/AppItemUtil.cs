/*
 * Turns a raw item title into a display title: null or empty gives "Unknow", three known raw
 * titles map to fixed names, and any other title is returned unchanged.
 */
using System;

namespace Manager.Utils
{
    public class AppItemUtil
    {
        public static string GetApplicationItemDefaultTitleName(string title)
        {
            if (title == null || title.Length == 0)
            {
                return "Unknow";
            }

            if (title.Equals("iexplore_dll"))
            {
                return "IE Browser";
            }
            else if (title.Equals("microsoft_poohtab"))
            {
                return "Microsoft Poohtab";
            }
            else if (title.Equals("手機項目編輯器")){
                return "ActiveSync";
            }
            
            return title;
        }
    }
}
