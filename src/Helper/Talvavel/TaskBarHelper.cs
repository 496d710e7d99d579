using AppLock.Helper.Talvavel.System2;
using Helper.Platform;

namespace Helper.TalvaVel
{
    public class TaskBarHelper
    {
        public TaskBarHelper()
        {
        }

        /// <summary>
        /// 設定是否隱藏工作列。
        /// </summary>
        /// <param name="hide"></param>
        /// <returns></returns>
        public static int SetTaskBarAlwaysHide(bool hide)
        {
            // Each wrapper passes its own flag on to SetTaskBarAlwaysHide: hide=true ends up
            // calling it with true, and hide=false with false.
            if (hide)
            {
                return TaskBarHelper.SetTaskBarAlwaysHideOn();
            }
            else
            {
                return TaskBarHelper.SetTaskBarAlwaysHideOff();
            }
        }

        
        /// <summary>
        /// 設定工作列"不卡"模式。
        /// </summary>
        public static int SetTaskBarAlwaysHideOff()
        {
            EPlatformID epid = Helper.Platform.PlatformInfoHelper.GetPlatformID();
            // Only the CE platform is handled; on every other platform -1 is returned and nothing
            // is changed.
            if (epid == EPlatformID.CE) {
                return TalvavelSystemDLL.GetSystemDLL().SetTaskBarAlwaysHide(false);
            }
            return -1;
        }


        /// <summary>
        /// 設定工作列"卡"模式。
        /// </summary>
        public static int SetTaskBarAlwaysHideOn()
        {
            EPlatformID epid = Helper.Platform.PlatformInfoHelper.GetPlatformID();
            if (epid == EPlatformID.CE) {
                return TalvavelSystemDLL.GetSystemDLL().SetTaskBarAlwaysHide(true);
            }
            return -1;
        }
    }
}
