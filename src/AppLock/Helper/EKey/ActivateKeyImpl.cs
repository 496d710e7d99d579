/*
 * Derives an activation key from a serial number plus a software number, and looks up or checks
 * keys stored in a text file of "serial+sw=key" lines. GetKey seeds a byte buffer from strPDF,
 * stirs every byte once per input character using strPat1, then maps each byte into a character of
 * strPat2. The file methods do not call GetKey: VerifyKeyFromFile compares the stored text
 * returned by GetActivateKeyFromFile with the supplied key.
 */
using System;
using System.Text;

using System.IO;

namespace AppLock.Helper.EKey
{
    class ActivateKeyImpl
    {
        /// <summary>
        /// Both patterns hold 32 characters, which is why indexes into them are reduced modulo 32
        /// (0x20) below.
        /// </summary>
        private string strPat1 = "J2ZGYK7WNPS3HXA5VMB4RLC6DQ8ETF9U";
        private string strPat2 = "SMBUVE6DQ5J7W4RKLNPA9TF83CHX2ZGY";
        private string strPDF = "27V3MSJQ5238F6C";

        /// <summary>
        /// Working buffer for GetKey; it is rebuilt from strPDF at the start of every call, so
        /// earlier calls do not change the result.
        /// </summary>
        private byte[] ActKey;

        /// <summary>
        /// Returns null when either input is null or blank; otherwise the key has as many
        /// characters as strPDF.
        /// </summary>
        public string GetKey(string serial_no, string sw_no)
        {
            if ((serial_no == null) || (serial_no.Trim().Length == 0))
            {
                return null;
            }
            if ((sw_no == null) || (sw_no.Trim().Length == 0))
            {
                return null;
            }//if

            string strSN = serial_no + sw_no;
            int intResult = 0;
            int intLen = 0;
            string strPDFInfo = null;
            string strPat1Info = null;
            string strPat2Info = null;
            string strKeyChar = null;

            ActKey = Str2ByteArray(strPDF);
            

            strPat1Info = strPat1;
            strPat2Info = strPat2;
            // Only this string's length is used, and it equals the length of ActKey, so both loops
            // cover every buffer byte.
            strPDFInfo = ByteArray2Str(ActKey);
            intLen = Len(strSN);


            // The input is read from its last character to its first, and intResult is a running
            // sum, so every earlier character shifts the pattern offset used afterwards. For an
            // input ending in '1' (code 49), the first pass gives intResult 49, so byte 0 gets the
            // code of strPat1 at 0-based index 49 % 32 = 17 added to it, wrapping modulo 256.
            for (int inti = 0; inti < intLen; inti++)
            {
                intResult = (Asc(this.Mid(strSN, intLen - inti, 1)) + (inti * 3)) + intResult;
                for (int j = 0; j < Len(strPDFInfo); j++)
                {
                    strKeyChar = this.Mid(strPat1Info, ((intResult + j) % 0x20) + 1, 1);
                    int intKeyChar = Asc(strKeyChar) + j;

                    int intx = ((Convert.ToInt32(ActKey[j])) + intKeyChar) % 256;

                    ActKey[j] = Convert.ToByte(intx);
                }
            }//for (int inti = 0; inti < intLen; inti++)


            // Folds each byte into 0..31 and replaces it with that strPat2 character, so the key
            // uses only that pattern's characters.
            for (int i = 0; i < Len(strPDFInfo); i++)
            {
                int inti = ActKey[i] % 32;
                string str1 = this.Mid(strPat2Info, inti + 1, 1);
                
                int intVal = Asc(str1);

                ActKey[i] = Convert.ToByte(intVal);
            }

            return ByteArray2Str(ActKey);
        }

        /// <summary>
        /// Returns an empty string, not null, when an input is blank, the file is missing or no
        /// line matches.
        /// </summary>
        public string GetActivateKeyFromFile(string activate_file_path, string serial_no, string sw_no)
        {
            if ((activate_file_path == null) || (activate_file_path.Trim().Length == 0))
            {
                return "";
            }
            if ((serial_no == null) || (serial_no.Trim().Length == 0))
            {
                return "";
            }
            if ((sw_no == null) || (sw_no.Trim().Length == 0))
            {
                return "";
            }

            if (System.IO.File.Exists(activate_file_path) == false)
            {
                //File not exist
                return "";
            }

            System.IO.StreamReader file = System.IO.File.OpenText(activate_file_path);

            if (file == null)
            {
                //File open error
                return "";
            }
            string key = "";
            string serial_act_sw = serial_no + sw_no;

            string line;
            // Lines are matched exactly and case-sensitively on the text before the first '=', and
            // the first match wins; lines without '=' or starting with it are skipped. The key is
            // everything after that first '='.
            while ((line = file.ReadLine()) != null)
            {
                int separatorPos = line.IndexOf("=");
                if (separatorPos > 0)
                {
                    string serial_sw = line.Substring(0, separatorPos);
                    if (serial_act_sw == serial_sw)
                    {
                        //the key is found
                        key = line.Substring(separatorPos + 1);
                        break;
                    }
                    else
                    {
                        //the key is not found
                        continue;
                    }
                }
                else
                {
                    //activiate key line format error
                    continue;
                }
            }
            file.Close();
            return key;
        }

        /// <summary>
        /// False when either number is null or no non-blank key is stored; otherwise true only on
        /// an exact match, so a null activate_key gives false.
        /// </summary>
        public bool VerifyKeyFromFile(string activate_file_path, string activate_key, string serial_no, string sw_no)
        {
            if (serial_no == null)
            {
                return false;
            }
            if (sw_no == null)
            {
                return false;
            }
            string key = GetActivateKeyFromFile(activate_file_path, serial_no, sw_no);
            if ((key == null) || (key.Trim().Length == 0))
            {
                return false;
            }

            return key.Equals(activate_key);
        }

        private byte[] Str2ByteArray(string str)
        {
            ASCIIEncoding encoding = new ASCIIEncoding();
            return encoding.GetBytes(str);
        }

        private string ByteArray2Str(byte[] byteArray)
        {
            ASCIIEncoding encoding = new ASCIIEncoding();
            return encoding.GetString(byteArray, 0, byteArray.Length);
        }

        #region helper function

        /// <summary>
        /// 1-based substring: startIndex 1 is the first character; an out-of-range position throws
        /// from Substring.
        /// </summary>
        private string Mid(string s, int startIndex, int length)
        {
            if (s == null)
            {
                return null;
            }
            string result = s.Substring(startIndex - 1, length);
            
            return result;
        }

        private int Len(string s)
        {
            if (s == null)
            {
                return 0;
            }

            return s.Length;
        }

        /// <summary>
        /// Returns the ASCII code of a one-character string; any other length throws
        /// ApplicationException.
        /// </summary>
        private static int Asc(string character)
        {
            if (character.Length == 1)
            {
                System.Text.ASCIIEncoding asciiEncoding = new System.Text.ASCIIEncoding();
                int intAsciiCode = (int)asciiEncoding.GetBytes(character)[0];
                return (intAsciiCode);
            }
            else
            {
                throw new System.ApplicationException("Character is not valid.");
            }
        }
        #endregion//helper function

    }
}
