using System;
using System.Windows.Forms;

namespace Helper.GUI
{
    /// <summary>
    /// 將 checkState 轉成 string , checkState 轉成 boolean ... 等的 helper
    /// checkState enum 與 boolean 的對應如下
    /// boolean true  = checkState.checked
    /// boolean false = checkState.unchecked
    /// 
    /// 因為 haneld device cpt9500 在 2.0 之後不支援 true false , 只支援 checked unchecked
    /// 所以藉由此類別將 0&1 對應到 checkState 比較合理
    /// </summary>
    public class CheckStateConvert
    {
        public CheckStateConvert() { }

        /// <summary>
        /// 直接將 CheckState 轉成 string 
        /// </summary>
        public static String ToString(CheckState state)
        {
            // Gives the enum name, for example "Checked", which ToBool reads back ignoring case
            // and surrounding spaces.
            return state.ToString();
        }

        /// <summary>
        /// 直接將 string 轉成 CheckState
        /// </summary>
        public static CheckState ToCheckState(String value)
        {
            Boolean b = ToBool(value);
            return ToCheckState(b);
        }

        public static CheckState ToCheckState(Boolean value)
        {
            if (value == true)
            {
                return CheckState.Checked;
            }
            else
            {
                return CheckState.Unchecked;
            }
        }

        /// <summary>
        /// 轉換規則 : 如果 state是 checked , 則為 true , 如果 state 一定為 false 
        /// </summary>
        public static Boolean ToBool(String state)
        {
            // Null or empty text counts as unchecked.
            if (state == null || state.Length == 0)
            {
                return false;
            }

            // Only the word "checked" gives true. Text such as "true" or "1" gives false.
            if (state.ToLower().Trim().Equals( CheckState.Checked.ToString().ToLower()))
            {
                return true;
            }
            return false;
        }

        public static Boolean ToBool(CheckState state)
        {
            if (state == CheckState.Checked)
            {
                return true;
            }
            else
            {
                return false;
            }
        }


    }
}
