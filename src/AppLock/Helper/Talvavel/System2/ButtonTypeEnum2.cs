using System;

namespace AppLock.Helper.Talvavel.System2
{
    /// <summary>
    /// 按鍵類別 that the key lock can lock.
    /// </summary>
    public enum ButtonTypeEnum2
    {
        Alpha, Application, Camera, End, Fn, LeftScan, OK, RightScan, Scan, Send, VolumeDown, VolumeUp
    }
}
