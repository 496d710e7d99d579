using System;

namespace AppLock.Helper.Talvavel.System2.sys
{
    /// <summary>
    /// Driver for the CP50 (WM). It makes the same SystemMobile.dll calls as SYS_CP30: keys are
    /// locked by keypad-lock bit (the camera key by reassignment) and not read back, which is why
    /// CP50 is listed with CP30 among the models that restart to unlock. The keypad type still
    /// follows this model's own product ID.
    /// </summary>
    public class SYS_CP50 : SYS_CP30
    {
        #region Constructor
        public SYS_CP50()
        { }
        #endregion
    }
}
