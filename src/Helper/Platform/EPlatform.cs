using System;

namespace Helper.Platform
{
    /// <summary>
    /// 產品代碼. The names are the product names (ToString() is shown and compared), and UnKnow
    /// must stay 0: PlatformInfoHelper treats the default value as "not yet computed".
    /// </summary>
    public enum ETalvavelProductID
    {
        UnKnow = 0, None, NonTalvavel,
        CP30, CP50, CP55, CP55WM, CP60CE, CP60WM,
        CPT9300CE, CPT9400CE, CPT9500CE, CPT9600CE,
        HummingBird, Taurus, TaurusWM
    }

    /// <summary>
    /// 螢幕型態
    /// </summary>
    public enum EVGA_Type
    {
        UnKnow = 0, QVGA, VGA, WQVGA
    }

    /// <summary>
    /// 平台類別
    /// </summary>
    public enum EPlatformID
    {
        UnKnow = 0, CE, WM
    }

    /// <summary>
    /// 平台更詳細類別
    /// </summary>
    public enum EPlatformExID
    {
        UnKnow = 0, CE_5_0, CE_6_0, CE_7_0, WM_6_1, WM_6_5
    }
}
