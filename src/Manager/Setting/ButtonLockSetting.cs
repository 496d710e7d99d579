/*
 * Tells the generic AbstractSetting base which file name, folder and default content belong to the
 * button-lock settings. It also holds twelve bools, one for each device key, that say whether that
 * key is locked. The properties are plain get/set with no side effects: setting one only changes
 * this object and does not write anything out.
 */
using System;

namespace Manager.Setting
{
    public class ButtonLockSetting : Helper.Setting.AbstractSetting<ButtonLockSetting>
    {

        public ButtonLockSetting()
        { }
        public override String GetDefaultName()
        {
            // Uses the legacy INI file name from AppLockSetting, the same constant the INI
            // conversion refers to.
            return Setting.AppLockSetting.APPLOCK_BUTTON_SETTING_FILENAME;
        }
        public override String GetDefaultData()
        {
            // The default content comes from the embedded ButtonLockSetting resource, not from a
            // file on the device.
            return global::AppLock.Properties.Resources.ButtonLockSetting;
        }
        public override String GetDefaultPath()
        {
            return DefineKey.DefaultAppSettingsDirectory;
        }

        /// <summary>
        /// Like every flag below, this starts as false (unlocked) until something sets it.
        /// </summary>
        bool locked_left_scan;
        public bool LockedLeftScan { set { locked_left_scan = value; } get { return locked_left_scan; } }

        bool locked_right_scan;
        public bool LockedRightScan { set { locked_right_scan = value; } get { return locked_right_scan; } }

        bool locked_volume_up;
        public bool LockedVolumeUp { set { locked_volume_up = value; } get { return locked_volume_up; } }

        bool locked_volume_down;
        public bool LockedVolumeDown { set { locked_volume_down = value; } get { return locked_volume_down; } }

        bool locked_scan;
        public bool LockedScan { set { locked_scan = value; } get { return locked_scan; } }

        bool locked_camera;
        public bool LockedCamera { set { locked_camera = value; } get { return locked_camera; } }

        bool locked_application;
        public bool LockedApplication { set { locked_application = value; } get { return locked_application; } }

        bool locked_send;
        public bool LockedSend { set { locked_send = value; } get { return locked_send; } }

        bool locked_end;
        public bool LockedEnd { set { locked_end = value; } get { return locked_end; } }

        bool locked_fn;
        public bool LockedFn { set { locked_fn = value; } get { return locked_fn; } }

        bool locked_alpha;
        public bool LockedAlpha { set { locked_alpha = value; } get { return locked_alpha; } }

        bool locked_ok;
        public bool LockedOK { set { locked_ok = value; } get { return locked_ok; } }
    }

}
