/*
 * Builds the set of configurable hardware buttons for the running device and runs bulk load and
 * save operations over that set. GetButtonList asks PlatformInfoHelper for the product ID and
 * returns a new list of IButton entries, each wrapped through ButtonInfo.NewButtonInfo. Which
 * buttons appear depends on the product, and an unlisted product gets an empty list. The remaining
 * static methods take such a list and forward to each button's own methods. Those methods move
 * values between the stored settings, the button objects and the device.
 */
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using Helper.Platform;
using AppLock.Manager.Button.Impl;

namespace Manager.Button
{
    public class ButtonListHelper
    {
        #region Constructor
        public ButtonListHelper()
        {
        }
        #endregion

        #region Static Methods
        /// <summary>
        /// Each call constructs new button objects and a new list. The Add order within each case
        /// sets the order in which the bulk methods below visit the buttons.
        /// </summary>
        public static IList<IButton> GetButtonList()
        {
            ETalvavelProductID productID = PlatformInfoHelper.GetTalvavelProductID();

            IList<IButton> buttonList = new List<IButton>();

            // Product IDs that share hardware fall through to one case; for example, CP60WM and
            // CP60CE both get the same ten buttons.
            switch (productID)
            {
                case ETalvavelProductID.CPT9600CE:
                case ETalvavelProductID.CPT9300CE:
                case ETalvavelProductID.CP30:
                    // This group gets ten buttons and is the only one that includes OKButton.
                    buttonList.Add(ButtonInfo.NewButtonInfo<SendButton>(new SendButton()));
                    buttonList.Add(ButtonInfo.NewButtonInfo<EndButton>(new EndButton()));
                    buttonList.Add(ButtonInfo.NewButtonInfo<FnButton>(new FnButton()));
                    buttonList.Add(ButtonInfo.NewButtonInfo<AlphaButton>(new AlphaButton()));
                    buttonList.Add(ButtonInfo.NewButtonInfo<OKButton>(new OKButton()));
                    buttonList.Add(ButtonInfo.NewButtonInfo<ScanButton>(new ScanButton()));
                    buttonList.Add(ButtonInfo.NewButtonInfo<ScanLeftButton>(new ScanLeftButton()));
                    buttonList.Add(ButtonInfo.NewButtonInfo<ScanRightButton>(new ScanRightButton()));
                    buttonList.Add(ButtonInfo.NewButtonInfo<VolumeUpButton>(new VolumeUpButton()));
                    buttonList.Add(ButtonInfo.NewButtonInfo<VolumeDownButton>(new VolumeDownButton()));
                    break;

                case ETalvavelProductID.CP50:
                    // Also ten buttons, but CameraButton takes the place OKButton has in the first
                    // group, and it sits after ScanRightButton.
                    buttonList.Add(ButtonInfo.NewButtonInfo<SendButton>(new SendButton()));
                    buttonList.Add(ButtonInfo.NewButtonInfo<EndButton>(new EndButton()));
                    buttonList.Add(ButtonInfo.NewButtonInfo<FnButton>(new FnButton()));
                    buttonList.Add(ButtonInfo.NewButtonInfo<AlphaButton>(new AlphaButton()));
                    buttonList.Add(ButtonInfo.NewButtonInfo<ScanButton>(new ScanButton()));
                    buttonList.Add(ButtonInfo.NewButtonInfo<ScanLeftButton>(new ScanLeftButton()));
                    buttonList.Add(ButtonInfo.NewButtonInfo<ScanRightButton>(new ScanRightButton()));
                    buttonList.Add(ButtonInfo.NewButtonInfo<CameraButton>(new CameraButton()));
                    buttonList.Add(ButtonInfo.NewButtonInfo<VolumeUpButton>(new VolumeUpButton()));
                    buttonList.Add(ButtonInfo.NewButtonInfo<VolumeDownButton>(new VolumeDownButton()));
                    break;

                case ETalvavelProductID.CP60WM:
                case ETalvavelProductID.CP60CE:
                    // Ten buttons, with ApplicationButton after the scan buttons; the CP55 case
                    // below adds the same ten in the same order.
                    buttonList.Add(ButtonInfo.NewButtonInfo<SendButton>(new SendButton()));
                    buttonList.Add(ButtonInfo.NewButtonInfo<EndButton>(new EndButton()));
                    buttonList.Add(ButtonInfo.NewButtonInfo<FnButton>(new FnButton()));
                    buttonList.Add(ButtonInfo.NewButtonInfo<AlphaButton>(new AlphaButton()));
                    buttonList.Add(ButtonInfo.NewButtonInfo<ScanButton>(new ScanButton()));
                    buttonList.Add(ButtonInfo.NewButtonInfo<ScanLeftButton>(new ScanLeftButton()));
                    buttonList.Add(ButtonInfo.NewButtonInfo<ScanRightButton>(new ScanRightButton()));
                    buttonList.Add(ButtonInfo.NewButtonInfo<ApplicationButton>(new ApplicationButton()));
                    buttonList.Add(ButtonInfo.NewButtonInfo<VolumeUpButton>(new VolumeUpButton()));
                    buttonList.Add(ButtonInfo.NewButtonInfo<VolumeDownButton>(new VolumeDownButton()));
                    break;

                case ETalvavelProductID.HummingBird:
                    // Nine buttons: the same as the CP60 list but without ScanButton.
                    buttonList.Add(ButtonInfo.NewButtonInfo<SendButton>(new SendButton()));
                    buttonList.Add(ButtonInfo.NewButtonInfo<EndButton>(new EndButton()));
                    buttonList.Add(ButtonInfo.NewButtonInfo<FnButton>(new FnButton()));
                    buttonList.Add(ButtonInfo.NewButtonInfo<AlphaButton>(new AlphaButton()));

                    buttonList.Add(ButtonInfo.NewButtonInfo<ScanLeftButton>(new ScanLeftButton()));
                    buttonList.Add(ButtonInfo.NewButtonInfo<ScanRightButton>(new ScanRightButton()));

                    buttonList.Add(ButtonInfo.NewButtonInfo<ApplicationButton>(new ApplicationButton()));
                    buttonList.Add(ButtonInfo.NewButtonInfo<VolumeUpButton>(new VolumeUpButton()));
                    buttonList.Add(ButtonInfo.NewButtonInfo<VolumeDownButton>(new VolumeDownButton()));
                    break;

                case ETalvavelProductID.CP55:
                case ETalvavelProductID.CP55WM:
                    buttonList.Add(ButtonInfo.NewButtonInfo<SendButton>(new SendButton()));
                    buttonList.Add(ButtonInfo.NewButtonInfo<EndButton>(new EndButton()));
                    buttonList.Add(ButtonInfo.NewButtonInfo<FnButton>(new FnButton()));
                    buttonList.Add(ButtonInfo.NewButtonInfo<AlphaButton>(new AlphaButton()));
                    buttonList.Add(ButtonInfo.NewButtonInfo<ScanButton>(new ScanButton()));
                    buttonList.Add(ButtonInfo.NewButtonInfo<ScanLeftButton>(new ScanLeftButton()));
                    buttonList.Add(ButtonInfo.NewButtonInfo<ScanRightButton>(new ScanRightButton()));
                    buttonList.Add(ButtonInfo.NewButtonInfo<ApplicationButton>(new ApplicationButton()));
                    buttonList.Add(ButtonInfo.NewButtonInfo<VolumeUpButton>(new VolumeUpButton()));
                    buttonList.Add(ButtonInfo.NewButtonInfo<VolumeDownButton>(new VolumeDownButton()));
                    break;

                case ETalvavelProductID.Taurus:
                case ETalvavelProductID.TaurusWM:
                    // Only four buttons, with no Send, End, Fn or volume entries.
                    buttonList.Add(ButtonInfo.NewButtonInfo<AlphaButton>(new AlphaButton()));
                    buttonList.Add(ButtonInfo.NewButtonInfo<ScanButton>(new ScanButton()));
                    buttonList.Add(ButtonInfo.NewButtonInfo<ScanLeftButton>(new ScanLeftButton()));
                    buttonList.Add(ButtonInfo.NewButtonInfo<ScanRightButton>(new ScanRightButton()));
                    break;

                // CPT9400CE and every ID not listed yield an empty list, so each bulk method below
                // does nothing on those devices.
                case ETalvavelProductID.CPT9400CE:
                default:
                    break;
            }

            return buttonList;
        }
        /// <summary>
        /// For each button, calls UpdateToSetting and then UpdateToDevice before moving to the next
        /// one. A null list returns at once. An exception from one button propagates and leaves the
        /// later buttons unprocessed.
        /// </summary>
        public static void SaveToSetting(IList<IButton> list)
        {
            if (list == null) return;
            foreach (IButton a in list)
            {
                a.UpdateToSetting();
                a.UpdateToDevice();
            }
        }
        /// <summary>
        /// Calls only UpdateToDevice on each button and skips the UpdateToSetting step that
        /// SaveToSetting runs first; a null list is ignored.
        /// </summary>
        public static void UpdateToDevice(IList<IButton> list)
        {
            if (list == null) return;
            foreach (IButton a in list)
            {
                a.UpdateToDevice();
            }
        }
        /// <summary>
        /// Replaces each button's values with the stored settings. The device is not touched, so
        /// UpdateToDevice or SaveToSetting is needed to apply them.
        /// </summary>
        public static void ReloadButtonFromSetting(IList<IButton> list)
        {
            if (list == null) return;
            foreach (IButton a in list)
            {
                a.LoadFromSetting();
            }
        }
        /// <summary>
        /// Counterpart of ReloadButtonFromSetting that calls LoadFromDevice on each button in list
        /// order; a null list is ignored.
        /// </summary>
        public static void ReloadButtonFromDevice(IList<IButton> list)
        {
            if (list == null) return;
            foreach (IButton a in list)
            {
                a.LoadFromDevice();
            }
        }
        #endregion
    }
}
