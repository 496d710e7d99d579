/*
 * Converts settings text leniently. The number and boolean parsers catch any conversion error and
 * fall back to 0 or false, while ToEnum treats null or blank text as no value and returns null.
 */
using System;

namespace Helper
{
    public class ConvertHelper
    {
        public ConvertHelper()
        {
        }

        public static int ToInt32(string value)
        {
            try
            {
                return Convert.ToInt32(value);
            }
            catch
            {
                return 0;
            }
        }

        public static bool ToBool(string value)
        {
            try
            {
                return Convert.ToBoolean(value);
            }
            catch
            {
                return false;
            }
        }

        public static object ToEnum(Type type, string value)
        {
            if (value == null) return null;
            if (value.Trim().Length == 0) return null;
            // Names are matched case-sensitively, and unlike the other helpers an unknown name
            // throws here instead of yielding a default.
            return Enum.Parse(type, value, false);
        }

        public static string ToYesNoString(bool value)
        {
            if (value) return "Yes";
            return "No";
        }
    }
}
