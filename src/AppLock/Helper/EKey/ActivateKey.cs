using System.Security.Cryptography;

namespace AppLock.Helper.EKey
{
    /// <summary>
    /// 读取激活key
    /// </summary>
    public class ActivateKey
    {
        /// <summary>
        /// Default key file (activation.key.info), in the folder the key file dialog opens on.
        /// </summary>
        private const string DEFAULT_KEY_FILE = @"\My Documents\activation.key.info";

        public ActivateKey()
        {
        }


        /// <summary>
        /// 获取key
        /// </summary>
        /// <param name="serial_no"></param>
        /// <param name="sw_no"></param>
        /// <returns></returns>
        public string GetKey(string serial_no, string sw_no)
        {
            ActivateKeyImpl key = new ActivateKeyImpl();
            return key.GetKey(serial_no, sw_no);
        }


        /// <summary>
        /// 从文件获取key
        /// </summary>
        /// <param name="activate_file_path"></param>
        /// <param name="serial_no"></param>
        /// <param name="sw_no"></param>
        /// <returns></returns>
        public string GetKeyFromFile(string activate_file_path, string serial_no, string sw_no)
        {
            ActivateKeyImpl key = new ActivateKeyImpl();
            return key.GetActivateKeyFromFile(activate_file_path, serial_no, sw_no);
        }

        /// <summary>
        /// 从默认文件获取key
        /// </summary>
        /// <param name="serial_no"></param>
        /// <param name="sw_no"></param>
        /// <returns></returns>
        public string GetKeyFromDefaultFile(string serial_no, string sw_no)
        {
            ActivateKeyImpl key = new ActivateKeyImpl();
            return key.GetActivateKeyFromFile(DEFAULT_KEY_FILE, serial_no, sw_no);
        }

        /// <summary>
        /// 验证key
        /// </summary>
        /// <param name="activate_key"></param>
        /// <param name="serial_no"></param>
        /// <param name="sw_no"></param>
        /// <returns></returns>
        public bool VerifyKey(string activate_key, string serial_no, string sw_no)
        {
            ActivateKeyImpl key = new ActivateKeyImpl();
            string generated_key = key.GetKey(serial_no, sw_no);
            return (generated_key != null) && generated_key.Equals(activate_key);
        }

        /// <summary>
        /// 验证key
        /// </summary>
        /// <param name="activate_file_path"></param>
        /// <param name="serial_no"></param>
        /// <param name="sw_no"></param>
        /// <returns></returns>
        public bool VerifyKeyFromFile(string activate_file_path, string serial_no, string sw_no)
        {
            ActivateKeyImpl key = new ActivateKeyImpl();
            return key.VerifyKeyFromFile(activate_file_path, key.GetKey(serial_no, sw_no), serial_no, sw_no);
        }

        /// <summary>
        /// 验证key
        /// </summary>
        /// <param name="serial_no"></param>
        /// <param name="sw_no"></param>
        /// <returns></returns>
        public bool VerifyKeyFromDefaultFile(string serial_no, string sw_no)
        {
            ActivateKeyImpl key = new ActivateKeyImpl();
            return key.VerifyKeyFromFile(DEFAULT_KEY_FILE, key.GetKey(serial_no, sw_no), serial_no, sw_no);
        }
    }
}
