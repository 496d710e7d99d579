using System;

namespace AppLock.Helper.Talvavel.System2.sys
{
    /// <summary>
    /// Taurus on CE. It locks keys like SYS_TaurusWM (the same button IDs and 997/998 key codes,
    /// the same system-info layout), but through SystemCE.dll as the other CE models do, which
    /// is what SYS_CP60CE already does.
    /// </summary>
    public class SYS_Taurus : SYS_CP60CE
    {
        public SYS_Taurus()
        { }

        /// <summary>
        /// 停止G-Sensor旋轉螢幕。
        /// </summary>
        public override void StopGSensorRotate()
        {
            // Callers must expect an exception here, because this device has no rotation control.
            throw new Exception("NotImplemented");
        }

        /// <summary>
        /// 重設G-Sensor旋轉螢幕。
        /// </summary>
        public override void ResetGSensorRotate()
        {
            throw new Exception("NotImplemented");
        }
    }
}
