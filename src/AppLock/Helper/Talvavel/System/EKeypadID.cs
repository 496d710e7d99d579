using System;

namespace AppLock.Helper.Talvavel.System
{
    /// <summary>
    /// 鍵盤型態 of a device model.
    /// </summary>
    public enum EKeypadID
    {
        None = 0, Key28, Key29, Key43, Qwerty
    }
}
