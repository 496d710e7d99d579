/*
 * Checks and looks up the product activation key against the device serial number and a software
 * number. Each method first rejects a null or blank software number, reads the serial from the
 * system DLL wrapper and gives up when the serial is missing. The key verification and the
 * key-file reading are left to ActivateKey.
 */
using System;
using AppLock.Helper.Talvavel.System2;
using AppLock.Helper.EKey;
using System.Windows.Forms;

namespace Helper.TalvaVel
{
    /// <summary>
    /// 處理 license / key 的問題
    /// </summary>
    public class ActivationKeyHelper
    {
        public ActivationKeyHelper() { }

        /// <summary>
        /// Returns false for a null or whitespace-only key or software number, and for a null
        /// serial. A serial that is empty but not null is still passed on to VerifyKey.
        /// </summary>
        public static Boolean CheckProductKey(string activate_key , string sw_no)
        {
            if (activate_key == null || activate_key.Trim().Length <= 0)
            {
                return false;
            }

            if (sw_no == null || sw_no.Trim().Length <= 0)
            {
                return false;
            }


            // Because the serial comes from the device, a key is checked against the hardware it
            // runs on.
            String cpt9500_sn = TalvavelSystemDLL.GetSystemDLL().GetSerialNum();
            if (cpt9500_sn == null)
            {
                return false;
            }

            // generate key for verify
            ActivateKey ek = new ActivateKey();
            return ek.VerifyKey(activate_key, cpt9500_sn, sw_no);
        }


        /// <summary>
        /// Lets the user pick a .key.info file and returns ActivateKey's result for it. Returns
        /// null for a blank software number, a null or blank serial, or a dialog closed without OK.
        /// </summary>
        public static String GetKeyFromFile(String sw_no)
        {
            // if sw_no is invalid , do nothing
            if (sw_no == null || sw_no.Trim().Length == 0)
            {
                return null;
            }

            // if device id is invalid , do nothing
            String cpt9500_sn = TalvavelSystemDLL.GetSystemDLL().GetSerialNum();
            if (cpt9500_sn == null || cpt9500_sn.Trim().Length == 0)
            {
                return null;
            }


            // use open file dialog to get activation.key
            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            openFileDialog1.InitialDirectory = @"\My Documents\";
            openFileDialog1.FileName = "";
            openFileDialog1.Filter = "";
            openFileDialog1.Filter = "Activation Key Files (*.key.info)|*.key.info";
            // ShowDialog blocks until the user closes the dialog, so this must run on the UI
            // thread.
            DialogResult dr = openFileDialog1.ShowDialog();
            if (dr == DialogResult.OK)
            {
                string key_file_name = openFileDialog1.FileName;
                ActivateKey ek = new ActivateKey();
                return ek.GetKeyFromFile(key_file_name , cpt9500_sn , sw_no);
            }

            return null;
        }


        /// <summary>
        /// Runs the same input checks as GetKeyFromFile without showing a dialog; ActivateKey reads
        /// its own default file instead.
        /// </summary>
        public static String GetKeyFromDefaultFile(String sw_no)
        {
            // if sw_no is invalid , do nothing.
            if (sw_no == null || sw_no.Trim().Length == 0)
            {
                return null;
            }

            // if device id is invalid , do nothing
            String cpt9500_sn = TalvavelSystemDLL.GetSystemDLL().GetSerialNum();
            if (cpt9500_sn == null || cpt9500_sn.Trim().Length == 0)
            {
                return null;
            }
            
            // get from default key file (activation.key.info) 
            ActivateKey ek = new ActivateKey();
            return ek.GetKeyFromDefaultFile(cpt9500_sn, sw_no);
        }

        
    }
}
