using System;

namespace Helper.Talvavel
{
    /// <summary>
    /// 系統代碼 read by TalvavelCodeHelper.GetTalvavelCodeID.
    /// </summary>
    public enum TalvavelCodeIDEnum
    {
        UnKnow = 0, CLSWDIV6160
    }
}
