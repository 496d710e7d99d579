using System;

namespace AppLock.Helper.Talvavel.System2.sys
{
    /// <summary>
    /// Result code a driver reports for a call it accepts; 0 like the other drivers' success.
    /// </summary>
    public enum EResult
    {
        OK = 0
    }
}
