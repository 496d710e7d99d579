/*
 * Picks a keypad layout for a device from its product ID and the seventh character of its device
 * ID string. The product selects which digit table applies, and any product, digit or ID not
 * covered yields EKeypadID.None, so callers get None rather than an exception for unknown
 * hardware.
 */
using Helper;
using Helper.Platform;
using System;

namespace AppLock.Helper.Talvavel.System
{
    public class DeviceIDHelper
    {
        /// <summary>
        /// 根據產品類型和設備編號取得按鍵版型
        /// </summary>
        /// <param name="cpid">產品編號</param>
        /// <param name="deviceID">設備ID</param>
        /// <returns>傳回按鍵版型ID</returns>
        public static EKeypadID GetKeypadID(ETalvavelProductID cpid, string deviceID)
        {
            if (cpid == ETalvavelProductID.None)
            {
                return EKeypadID.None;
            }

            // The length check uses the trimmed string, but the character is read from the
            // untrimmed one; a trimmed length of at least 7 guarantees the raw string is long
            // enough too, so Substring cannot throw here.
            if (deviceID == null || deviceID.Trim().Length < 7)
            {
                return EKeypadID.None;
            }

            // Index 6 is the seventh character; for example "ABCDEF1" gives "1", which maps to
            // Key29 for the CP60 and Taurus group.
            string deviceIDHead = deviceID.Substring(6, 1);

            switch (cpid)
            {
                case ETalvavelProductID.CP60WM:
                //原本的 Case 漏了 既然是 CP60 系列也適用
                case ETalvavelProductID.CP60CE:

                // The CP60 cases have no body of their own, so they fall through and share this
                // digit table with Taurus.
                case ETalvavelProductID.Taurus:
                    {
                        if (deviceIDHead == "1")
                            return EKeypadID.Key29;
                        else if (deviceIDHead == "5")
                            return EKeypadID.Qwerty;
                        else
                            return EKeypadID.None;
                    }
                case ETalvavelProductID.CP50:
                    {
                        if (deviceIDHead == "3")
                            return EKeypadID.Key29;
                        else if (deviceIDHead == "5")
                            return EKeypadID.Qwerty;
                        else
                            return EKeypadID.None;
                    }
                case ETalvavelProductID.CP30:
                    {
                        if (deviceIDHead == "3")
                            return EKeypadID.Key28;
                        else
                            return EKeypadID.None;
                    }
                case ETalvavelProductID.CPT9600CE:
                    {
                        if (deviceIDHead == "3")
                            return EKeypadID.Key29;
                        else if (deviceIDHead == "1")
                            return EKeypadID.Key43;
                        else
                            return EKeypadID.None;
                    }
                case ETalvavelProductID.CPT9300CE:
                    {
                        if (deviceIDHead == "3")
                            return EKeypadID.Key29;
                        else if (deviceIDHead == "1")
                            return EKeypadID.Key43;
                        else
                            return EKeypadID.None;
                    }
            }

            // Reached for any product ID not listed in the switch.
            return EKeypadID.None;
        }
    }
}
