using System.Security.Cryptography;

using AppLock.Manager.Activate.Impl;

namespace AppLock.Helper.EKey
{
    /// <summary>
    /// 读取激活key
    /// </summary>
    public class ActivateKey
    {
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
            WelsafenKey key = new WelsafenKey();
            return key.ReadMyActvKey(serial_no, sw_no);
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
            WelsafenKey key = new WelsafenKey();
            return key.ReadMyActvKeyFromFile(activate_file_path, serial_no, sw_no);
        }

        /// <summary>
        /// 从默认文件获取key
        /// </summary>
        /// <param name="serial_no"></param>
        /// <param name="sw_no"></param>
        /// <returns></returns>
        public string GetKeyFromDefaultFile(string serial_no, string sw_no)
        {
            WelsafenKey key = new WelsafenKey();
            return key.ReadMyActvKeyFromDefaultFile(serial_no, sw_no);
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
            WelsafenKey key = new WelsafenKey();
            return key.VerifyMyActvKey(activate_key, serial_no, sw_no);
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
            WelsafenKey key = new WelsafenKey();
            return key.VerifyMyActvKeyFromFile(activate_file_path, serial_no, sw_no);
        }

        /// <summary>
        /// 验证key
        /// </summary>
        /// <param name="serial_no"></param>
        /// <param name="sw_no"></param>
        /// <returns></returns>
        public bool VerifyKeyFromDefaultFile(string serial_no, string sw_no)
        {
            WelsafenKey key = new WelsafenKey();
            return key.VerifyMyActvKeyFromDefaultFile(serial_no, sw_no);
        }
    }
}
