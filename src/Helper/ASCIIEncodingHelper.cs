/*
 * Turns byte buffers into strings. The ASCII path stops at the first zero byte, so
 * {0x41,0x42,0,0x43} gives "AB". The Unicode path decodes the whole buffer as UTF-16 and trims
 * only the trailing NUL characters.
 */
using System;
using System.Text;

namespace Helper
{
    public class ASCIIEncodingHelper
    {
        public ASCIIEncodingHelper()
        {
        }
        public static String ASCIIString(Byte[] str)
        {
            // A buffer with no zero byte uses its full length, and a buffer that starts with zero
            // returns an empty string.
            Int32 p = ASCIIStringLength(str);
            if (p == 0) { return ""; }
            return System.Text.Encoding.ASCII.GetString(str, 0, p);
        }
        public static Int32 ASCIIStringLength(Byte[] str)
        {
            Int32 i = 0;
            foreach (Byte b in str)
            {
                if (b == 0) { return i; }
                i++;
            }
            return i;
        }
        public static string UnicodeString(byte[] bytes)
        {
            if (bytes.Length == 0) return "";
            string strUnicode = System.Text.Encoding.Unicode.GetString(bytes, 0, bytes.Length);
            // NULs in the middle of the text survive; only those at the end are removed.
            return strUnicode.TrimEnd('\0');
        }
        public static int UnicodeStringLength(byte[] bytes)
        {
            return UnicodeString(bytes).Length;
        }

    }
}
