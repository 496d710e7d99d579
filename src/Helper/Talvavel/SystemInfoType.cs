using System.Xml.Serialization;

namespace Helper.Talvavel
{
    /// <summary>
    /// 電子秤 或 PDA 參數格式
    /// </summary>
    public class SystemInfoType
    {
        /// <summary>
        /// A plain data holder: every field starts as null, and no value is checked or converted
        /// when it is set.
        /// </summary>
        private string _SerialNum;
        /// <summary>
        /// 終端機 序號
        /// </summary>
        public string SerialNum
        {
            get { return _SerialNum; }
            set { _SerialNum = value; }
        }

        /// <summary>
        /// The model is kept as free text, so any format the terminal reports can be stored.
        /// </summary>
        private string _DevCFG;
        /// <summary>
        /// 終端機 機型
        /// </summary>
        public string DevCFG
        {
            get { return _DevCFG; }
            set { _DevCFG = value; }
        }
        /// <summary>
        /// The date is kept as a string, so it is never parsed or checked here.
        /// </summary>
        private string _ManuDate;
        /// <summary>
        /// 終端機 出產日期
        /// </summary>
        public string ManuDate
        {
            get { return _ManuDate; }
            set { _ManuDate = value; }
        }
        private string _OsVer;
        /// <summary>
        /// 終端機 作業系統版本
        /// </summary>
        public string OsVer
        {
            get { return _OsVer; }
            set { _OsVer = value; }
        }
        private string _DevDesc;
        /// <summary>
        /// 終端機 設備類型
        /// </summary>
        public string DevDesc
        {
            get { return _DevDesc; }
            set { _DevDesc = value; }
        }
        private string _Manufactory;
        /// <summary>
        /// 終端機 製造廠商
        /// </summary>
        public string Manufactory
        {
            get { return _Manufactory; }
            set { _Manufactory = value; }
        }
    }
}
