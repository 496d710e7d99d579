/*
 * Builds the launcher entries for two tabs and then saves the option data. For the Programs tab it
 * scans the configured programs folder and adds one entry for each usable shortcut or executable
 * it finds there. For the Control tab it reads the platform product ID and adds a fixed,
 * hand-written list of tool entries for that product. Each rebuild follows the same order: clear
 * the tab's current entries, add the new ones, then call Program._OptionAction.Save. The entry
 * store and the add and remove helpers belong to the ApplicationActionXml base class, so this
 * class only decides which entries a tab gets.
 */
using System;
using System.IO;
using Manager.Utils;
using Helper.Files;
using AppLock.Helper.Talvavel.System2;

namespace Manager.Actions
{
    /// <summary>
    /// 物件動作管理XML - CE實作
    /// 描述：CE實作
    /// </summary>
    public class ApplicationCEActionImpXml : ApplicationActionXml
    {
        /// <summary>
        /// 初始化動作
        /// </summary>
        public ApplicationCEActionImpXml()
            : base()
        {
        }

        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="tabBarID">標籤ID</param>
        public override void init_action(DefineKey.enumTabBarID tabBarID)
        {
            // Only two tab IDs are handled. Any other enumTabBarID value falls through both cases
            // and changes nothing, but control still reaches the Save call after the switch, so
            // the option data is written even when no entry was touched.
            switch (tabBarID)
            {
                // The Programs tab is built from the file system rather than from a fixed list, so
                // its contents depend on what sits in the configured programs folder when this
                // runs.
                case DefineKey.enumTabBarID.Programs:

                    // Clears the tab before refilling it. The add calls that follow never check
                    // what the tab already holds, so skipping this step would leave the old
                    // entries in place alongside the new ones each time the tab is rebuilt.
                    this.removeTabBarApplicationActionItems(tabBarID);
                    // The single configured folder is wrapped in a one-element array because
                    // init_program takes a list of folders. If the setting is an empty string,
                    // init_program skips it, and the Programs tab is left empty after the removal
                    // above.
                    init_program(new string[] { Program._OptionAction.ProgramsDirectory });
                    // Leaves the outer switch; the Save call after the switch still runs for this
                    // tab.
                    break;
                // The Control tab gets a fixed set of tool entries. Which set it gets depends only
                // on the product ID read below, not on which files are present on the device.
                case DefineKey.enumTabBarID.Control:

                    // Clears the Control tab first, as for Programs. If the product ID matches
                    // none of the inner cases, this removal is the only change, and the tab is
                    // saved with no entries at all.
                    this.removeTabBarApplicationActionItems(tabBarID);
                    // The product ID is read once and used only to pick one of the inner cases.
                    // Nothing else in this method depends on it, so the device type alone decides
                    // the Control tab list.
                    Helper.Platform.ETalvavelProductID productId = Helper.Platform.PlatformInfoHelper.GetTalvavelProductID();
                    // The inner switch has no default branch. A product ID outside the six cases
                    // below adds nothing, so supporting a new device means adding a case here with
                    // its own complete list of entries.
                    switch (productId)
                    {
                        // This case adds 20 entries. Every one uses the same six-argument layout:
                        // tab, localized title, a shared location string, a relative executable
                        // path, FromImagelist, and a number. The titles come from
                        // Program._LanguageAaction.getMessage with EConstMText, so the displayed
                        // text follows the current language setting, not these source lines.
                        case Helper.Platform.ETalvavelProductID.CPT9300CE:

                            // Judging by the call in init_program, whose arguments are (tab, name,
                            // location, argument, image type, number), this layout puts the shared
                            // string in the location slot and the relative .exe path in the
                            // argument slot. Other cases also use a second layout that reverses
                            // this: the path goes in the location slot and the argument is empty.
                            // Keep to the layout that nearby entries of the same tool use when
                            // adding one.
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control,
                                    Program._LanguageAaction.getMessage(DefineKey.enumMessageLanguage.SETUP_CPT9300CE, DefineKey.enumMessageType.EConstMText), "iScan Manager",
                                    @"Application/iScan Manager/iScanSetupCPT9300.exe",
                                ApplicationActionItem._IMAGE_TYPE.FromImagelist, 1);
                            // The trailing numbers in this case count up by one from the entry
                            // above, except for the touch-panel entry further down, which uses 20,
                            // and the last entry, which uses 25. The numbers are written out by
                            // hand, so they stay fixed if entries are moved or reordered.
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control,
                                Program._LanguageAaction.getMessage(DefineKey.enumMessageLanguage.SCAN_DECODE, DefineKey.enumMessageType.EConstMText), "iScan Manager",
                                @"Application/iScan Manager/iScanECLDialogCPT9300.exe", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 2);
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control,
                                Program._LanguageAaction.getMessage(DefineKey.enumMessageLanguage.SIP_UTILITY, DefineKey.enumMessageType.EConstMText), "iScan Manager",
                                @"Application/iScan Manager/SIPUtilityCPT9300.exe", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 3);
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control,
                                Program._LanguageAaction.getMessage(DefineKey.enumMessageLanguage.GPRS_MODEM, DefineKey.enumMessageType.EConstMText), "iScan Manager",
                                @"Application/iScan Manager/iGPRSTestTool.exe", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 4);
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control,
                                Program._LanguageAaction.getMessage(DefineKey.enumMessageLanguage.SCAN_SETTING, DefineKey.enumMessageType.EConstMText), "iScan Manager",
                                @"Application/iScan Manager/iScanSetting.exe", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 5);
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control,
                                Program._LanguageAaction.getMessage(DefineKey.enumMessageLanguage.BARCODE_SETTING, DefineKey.enumMessageType.EConstMText), "iScan Manager",
                                @"Application/iScan Manager/iScanBarcodeSetting.exe", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 6);
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control,
                                Program._LanguageAaction.getMessage(DefineKey.enumMessageLanguage.APP_LOCK, DefineKey.enumMessageType.EConstMText), "iScan Manager",
                                @"Application/iScan Manager/AppLock.exe", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 7);
                            // Uses 20 while its neighbours use 7 and 9. The same title and path
                            // get 20 in every case that lists this tool, so changing the number
                            // here alone would make this product differ from the others.
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control,
                                Program._LanguageAaction.getMessage(DefineKey.enumMessageLanguage.TOUCH_PANEL_CALI, DefineKey.enumMessageType.EConstMText), "iScan Manager",
                                @"Application/iScan Manager/iTouchPanelCali.exe", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 20);
                            // Number 9 follows the entry that uses 20. Entries are matched to
                            // numbers by hand, not by their position in the list.
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control,
                                Program._LanguageAaction.getMessage(DefineKey.enumMessageLanguage.UPDATE_ROM_TOOL, DefineKey.enumMessageType.EConstMText), "iScan Manager",
                                @"Application/iScan Manager/iROMupdateTool.exe", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 9);
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control,
                                Program._LanguageAaction.getMessage(DefineKey.enumMessageLanguage.INPUT_METHOD, DefineKey.enumMessageType.EConstMText), "iScan Manager",
                                @"Application/iScan Manager/InputMethod.exe", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 10);
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control,
                                Program._LanguageAaction.getMessage(DefineKey.enumMessageLanguage.SUBMIT_BUTTON, DefineKey.enumMessageType.EConstMText), "iScan Manager",
                                @"Application/iScan Manager/submitButton.exe", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 11);
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control,
                                Program._LanguageAaction.getMessage(DefineKey.enumMessageLanguage.MSP_TOOL, DefineKey.enumMessageType.EConstMText), "iScan Manager",
                                @"Application/iScan Manager/iMSPTool.exe", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 12);
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control,
                                Program._LanguageAaction.getMessage(DefineKey.enumMessageLanguage.RFID_TOOL, DefineKey.enumMessageType.EConstMText), "iScan Manager",
                                @"Application/iScan Manager/rfidTool.exe", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 13);
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control,
                                Program._LanguageAaction.getMessage(DefineKey.enumMessageLanguage.FINGERPRINT_TOOL, DefineKey.enumMessageType.EConstMText), "iScan Manager",
                                @"Application/iScan Manager/iFPTool.exe", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 14);
                            // This OTG entry, the IAP entry and the wireless-charging entry below
                            // reappear with the same title, path and number in several later
                            // cases. Editing one copy does not update the others.
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control,
                                Program._LanguageAaction.getMessage(DefineKey.enumMessageLanguage.OTG_TOOL, DefineKey.enumMessageType.EConstMText), "iScan Manager",
                                @"Application/iScan Manager/iOTGTool.exe", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 15);
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control,
                                Program._LanguageAaction.getMessage(DefineKey.enumMessageLanguage.QUICKEY_TOOL, DefineKey.enumMessageType.EConstMText), "iScan Manager",
                                @"Application/iScan Manager/iQSTool.exe", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 16);
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control,
                                Program._LanguageAaction.getMessage(DefineKey.enumMessageLanguage.IAP_TOOL, DefineKey.enumMessageType.EConstMText), "iScan Manager",
                                @"Application/iScan Manager/iIAPTool.exe", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 17);
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control,
                                Program._LanguageAaction.getMessage(DefineKey.enumMessageLanguage.WIRELESS_CHARGING, DefineKey.enumMessageType.EConstMText), "iScan Manager",
                                @"Application/iScan Manager/WirelessCharging.exe", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 18);
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control,
                                Program._LanguageAaction.getMessage(DefineKey.enumMessageLanguage.LED_MENU, DefineKey.enumMessageType.EConstMText), "iScan Manager",
                                @"Application/iScan Manager/iLEDMenu.exe", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 19);
                            // Last entry for this product, with number 25. The same title, path
                            // and number appear again only at the end of the third case.
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control,
                                Program._LanguageAaction.getMessage(DefineKey.enumMessageLanguage.IBUTTON_TOOL, DefineKey.enumMessageType.EConstMText), "iScan Manager",
                                @"Application/iScan Manager/iBtnTool3.exe", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 25);

                            // Leaves the inner switch; control then reaches the outer break and
                            // Save.
                            break;
                        // This case adds 23 entries. It opens with one entry from the
                        // Application/NA10 folder and one entry with a fixed, untranslated title,
                        // then continues with the same kind of list as the previous case. Several
                        // of its titles point to executables different from the ones the same
                        // titles launch in the previous case.
                        case Helper.Platform.ETalvavelProductID.CPT9400CE:

                            // This path lies under Application/NA10, not the iScan Manager folder
                            // that most entries use. It still uses the shared location string and
                            // FromImagelist, this time with number 0.
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control,
                                Program._LanguageAaction.getMessage(DefineKey.enumMessageLanguage.RFID_CENTER, DefineKey.enumMessageType.EConstMText), "iScan Manager",
                                @"Application/NA10/CrsRFIDCenter9K.exe", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 0);
                            // OTG and wireless charging are listed near the top here, and wireless
                            // charging is added again later in this case with the same title, path
                            // and number. Nothing in this method removes repeated entries, so both
                            // calls reach the base class.
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control,
                                Program._LanguageAaction.getMessage(DefineKey.enumMessageLanguage.OTG_TOOL, DefineKey.enumMessageType.EConstMText), "iScan Manager",
                                @"Application/iScan Manager/iOTGTool.exe", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 15);
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control,
                                Program._LanguageAaction.getMessage(DefineKey.enumMessageLanguage.WIRELESS_CHARGING, DefineKey.enumMessageType.EConstMText), "iScan Manager",
                                @"Application/iScan Manager/WirelessCharging.exe", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 18);
                            // The title is a literal string, so it is not translated by
                            // getMessage. This call uses the second layout: the relative path sits
                            // in the location slot, and the argument is null rather than an empty
                            // string, as in most other entries of that layout.
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control, "Show Balloon", @"Application/NA10/Testshowballoon.exe", null, ApplicationActionItem._IMAGE_TYPE.FromImagelist, 21);
                            // This entry and the next one both pass the same relative path; they
                            // differ only in title and number. Changing the path of one leaves the
                            // other as it is.
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control,
                                Program._LanguageAaction.getMessage(DefineKey.enumMessageLanguage.SETUP_CPT9300CE, DefineKey.enumMessageType.EConstMText), "iScan Manager",
                                @"Application/iScan Manager/iScanSetupCPT9300.exe", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 1);
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control,
                                     Program._LanguageAaction.getMessage(DefineKey.enumMessageLanguage.SCAN_DECODE, DefineKey.enumMessageType.EConstMText), "iScan Manager",
                                    @"Application/iScan Manager/iScanSetupCPT9300.exe", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 2);
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control,
                                Program._LanguageAaction.getMessage(DefineKey.enumMessageLanguage.SIP_UTILITY, DefineKey.enumMessageType.EConstMText), "iScan Manager",
                                @"Application/iScan Manager/SIPUtilityCPT9300.exe", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 3);
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control,
                                Program._LanguageAaction.getMessage(DefineKey.enumMessageLanguage.GPRS_MODEM, DefineKey.enumMessageType.EConstMText), "iScan Manager",
                                @"Application/iScan Manager/iGPRSTestTool.exe", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 4);
                            // In this case, and in every later case, the SCAN_SETTING title is
                            // paired with the iFPTool path. The first case pairs that title with a
                            // different executable, so the same title can launch different files
                            // on different products.
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control,
                                Program._LanguageAaction.getMessage(DefineKey.enumMessageLanguage.SCAN_SETTING, DefineKey.enumMessageType.EConstMText), "iScan Manager",
                                @"Application/iScan Manager/iFPTool.exe", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 5);
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control,
                                Program._LanguageAaction.getMessage(DefineKey.enumMessageLanguage.BARCODE_SETTING, DefineKey.enumMessageType.EConstMText), "iScan Manager",
                                @"Application/iScan Manager/iScanBarcodeSetting.exe", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 6);
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control,
                                Program._LanguageAaction.getMessage(DefineKey.enumMessageLanguage.APP_LOCK, DefineKey.enumMessageType.EConstMText), "iScan Manager",
                                @"Application/iScan Manager/AppLock.exe", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 7);
                            // Number 8 appears only on this line in the whole method, and this
                            // title is used by no other case.
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control,
                                Program._LanguageAaction.getMessage(DefineKey.enumMessageLanguage.TWO_D_RFID_TOOL, DefineKey.enumMessageType.EConstMText), "iScan Manager",
                                @"Application/iScan Manager/iQSTool.exe", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 8);
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control,
                                Program._LanguageAaction.getMessage(DefineKey.enumMessageLanguage.TOUCH_PANEL_CALI, DefineKey.enumMessageType.EConstMText), "iScan Manager",
                                @"Application/iScan Manager/iTouchPanelCali.exe", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 20);
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control,
                                Program._LanguageAaction.getMessage(DefineKey.enumMessageLanguage.UPDATE_ROM_TOOL, DefineKey.enumMessageType.EConstMText), "iScan Manager",
                                @"Application/iScan Manager/iROMupdateTool.exe", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 9);
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control,
                                Program._LanguageAaction.getMessage(DefineKey.enumMessageLanguage.INPUT_METHOD, DefineKey.enumMessageType.EConstMText), "iScan Manager",
                                @"Application/iScan Manager/InputMethod.exe", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 10);
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control,
                                Program._LanguageAaction.getMessage(DefineKey.enumMessageLanguage.SUBMIT_BUTTON, DefineKey.enumMessageType.EConstMText), "iScan Manager",
                                @"Application/iScan Manager/submitButton.exe", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 11);
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control,
                                Program._LanguageAaction.getMessage(DefineKey.enumMessageLanguage.MSP_TOOL, DefineKey.enumMessageType.EConstMText), "iScan Manager",
                                @"Application/iScan Manager/iMSPTool.exe", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 12);
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control,
                                Program._LanguageAaction.getMessage(DefineKey.enumMessageLanguage.RFID_TOOL, DefineKey.enumMessageType.EConstMText), "iScan Manager",
                                @"Application/iScan Manager/rfidTool.exe", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 13);
                            // The FINGERPRINT_TOOL title is paired here with the dialog
                            // executable. The first case pairs it with iFPTool, so a fingerprint
                            // entry's target depends on the product case.
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control,
                                Program._LanguageAaction.getMessage(DefineKey.enumMessageLanguage.FINGERPRINT_TOOL, DefineKey.enumMessageType.EConstMText), "iScan Manager",
                                @"Application/iScan Manager/iScanECLDialogCPT9300.exe", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 14);
                            // QUICKEY_TOOL is paired with the LED menu executable in this case and
                            // in the later cases. Only the first case gives it a path of its own.
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control,
                                Program._LanguageAaction.getMessage(DefineKey.enumMessageLanguage.QUICKEY_TOOL, DefineKey.enumMessageType.EConstMText), "iScan Manager",
                                @"Application/iScan Manager/iLEDMenu.exe", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 16);
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control,
                                Program._LanguageAaction.getMessage(DefineKey.enumMessageLanguage.IAP_TOOL, DefineKey.enumMessageType.EConstMText), "iScan Manager",
                                @"Application/iScan Manager/iIAPTool.exe", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 17);
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control,
                                Program._LanguageAaction.getMessage(DefineKey.enumMessageLanguage.WIRELESS_CHARGING, DefineKey.enumMessageType.EConstMText), "iScan Manager",
                                @"Application/iScan Manager/WirelessCharging.exe", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 18);
                            // The LED_MENU title launches the scan-setting executable with number
                            // 19 in this case and in the cases that follow.
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control,
                                Program._LanguageAaction.getMessage(DefineKey.enumMessageLanguage.LED_MENU, DefineKey.enumMessageType.EConstMText), "iScan Manager",
                                @"Application/iScan Manager/iScanSetting.exe", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 19);

                            // Ends this product's list.
                            break;
                        // This case adds 25 entries. It starts with three NFC and config entries,
                        // then runs the shared run of setup, scan, lock, calibration and update
                        // tools. It also adds two single-line entries: one with number 27 and, at
                        // the end, one with a path one folder deeper.
                        case Helper.Platform.ETalvavelProductID.CPT9600CE:

                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control,
                                Program._LanguageAaction.getMessage(DefineKey.enumMessageLanguage.NFC_CENTER, DefineKey.enumMessageType.EConstMText), "iScan Manager",
                                @"Application/NA10/CPT9600FZ10.exe", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 29);
                            // The CONFIG_PACK_TOOL title here launches the same NA10 executable
                            // that the second case lists first. The fourth and sixth cases pair
                            // this title with a separate editor executable in the second layout.
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control,
                                Program._LanguageAaction.getMessage(DefineKey.enumMessageLanguage.CONFIG_PACK_TOOL, DefineKey.enumMessageType.EConstMText), "iScan Manager",
                                @"Application/NA10/CrsRFIDCenter9K.exe", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 30);
                            // Numbers 26 and, two lines up, 29 and 30 are not used by the earlier
                            // cases. Number 26 with this title and path appears again in the
                            // fourth and sixth cases.
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control,
                                Program._LanguageAaction.getMessage(DefineKey.enumMessageLanguage.NFC_2D_TOOL, DefineKey.enumMessageType.EConstMText), "iScan Manager",
                                @"Application/iScan Manager/CrsRFIDCenter9KPY10.exe", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 26);
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control,
                                Program._LanguageAaction.getMessage(DefineKey.enumMessageLanguage.SETUP_CPT9300CE, DefineKey.enumMessageType.EConstMText), "iScan Manager",
                                    @"Application/iScan Manager/iScanSetupCPT9300.exe", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 1);
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control,
                                Program._LanguageAaction.getMessage(DefineKey.enumMessageLanguage.SCAN_DECODE, DefineKey.enumMessageType.EConstMText), "iScan Manager",
                                @"Application/iScan Manager/iScanSetupCPT9300.exe", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 2);
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control,
                                Program._LanguageAaction.getMessage(DefineKey.enumMessageLanguage.SIP_UTILITY, DefineKey.enumMessageType.EConstMText), "iScan Manager",
                                @"Application/iScan Manager/SIPUtilityCPT9300.exe", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 3);
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control,
                                Program._LanguageAaction.getMessage(DefineKey.enumMessageLanguage.GPRS_MODEM, DefineKey.enumMessageType.EConstMText), "iScan Manager",
                                @"Application/iScan Manager/iGPRSTestTool.exe", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 4);
                            // Written on one line, but it uses the same six-argument layout as its
                            // neighbours. Number 27 is also passed by the last entry of the fourth
                            // case under a different title.
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(DefineKey.enumMessageLanguage.SCSETUP_TOOL, DefineKey.enumMessageType.EConstMText), "iScan Manager", @"Application/iScan Manager/iScanSetting.exe", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 27);
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control,
                                Program._LanguageAaction.getMessage(DefineKey.enumMessageLanguage.SCAN_SETTING, DefineKey.enumMessageType.EConstMText), "iScan Manager",
                                @"Application/iScan Manager/iFPTool.exe", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 5);
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control,
                                Program._LanguageAaction.getMessage(DefineKey.enumMessageLanguage.BARCODE_SETTING, DefineKey.enumMessageType.EConstMText), "iScan Manager",
                                @"Application/iScan Manager/iScanBarcodeSetting.exe", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 6);
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control,
                                Program._LanguageAaction.getMessage(DefineKey.enumMessageLanguage.APP_LOCK, DefineKey.enumMessageType.EConstMText), "iScan Manager",
                                @"Application/iScan Manager/AppLock.exe", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 7);
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control,
                                Program._LanguageAaction.getMessage(DefineKey.enumMessageLanguage.TOUCH_PANEL_CALI, DefineKey.enumMessageType.EConstMText), "iScan Manager",
                                @"Application/iScan Manager/iTouchPanelCali.exe", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 20);
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control,
                                Program._LanguageAaction.getMessage(DefineKey.enumMessageLanguage.UPDATE_ROM_TOOL, DefineKey.enumMessageType.EConstMText), "iScan Manager",
                                @"Application/iScan Manager/iROMupdateTool.exe", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 9);
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control,
                                Program._LanguageAaction.getMessage(DefineKey.enumMessageLanguage.INPUT_METHOD, DefineKey.enumMessageType.EConstMText), "iScan Manager",
                                @"Application/iScan Manager/InputMethod.exe", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 10);
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control,
                                Program._LanguageAaction.getMessage(DefineKey.enumMessageLanguage.SUBMIT_BUTTON, DefineKey.enumMessageType.EConstMText), "iScan Manager",
                                @"Application/iScan Manager/submitButton.exe", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 11);
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control,
                                Program._LanguageAaction.getMessage(DefineKey.enumMessageLanguage.MSP_TOOL, DefineKey.enumMessageType.EConstMText), "iScan Manager",
                                @"Application/iScan Manager/iMSPTool.exe", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 12);
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control,
                                Program._LanguageAaction.getMessage(DefineKey.enumMessageLanguage.RFID_TOOL, DefineKey.enumMessageType.EConstMText), "iScan Manager",
                                @"Application/iScan Manager/rfidTool.exe", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 13);
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control,
                                Program._LanguageAaction.getMessage(DefineKey.enumMessageLanguage.FINGERPRINT_TOOL, DefineKey.enumMessageType.EConstMText), "iScan Manager",
                                @"Application/iScan Manager/iScanECLDialogCPT9300.exe", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 14);
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control,
                                Program._LanguageAaction.getMessage(DefineKey.enumMessageLanguage.OTG_TOOL, DefineKey.enumMessageType.EConstMText), "iScan Manager",
                                @"Application/iScan Manager/iOTGTool.exe", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 15);
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control,
                                Program._LanguageAaction.getMessage(DefineKey.enumMessageLanguage.QUICKEY_TOOL, DefineKey.enumMessageType.EConstMText), "iScan Manager",
                                @"Application/iScan Manager/iLEDMenu.exe", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 16);
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control,
                                Program._LanguageAaction.getMessage(DefineKey.enumMessageLanguage.IAP_TOOL, DefineKey.enumMessageType.EConstMText), "iScan Manager",
                                @"Application/iScan Manager/iIAPTool.exe", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 17);
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control,
                                Program._LanguageAaction.getMessage(DefineKey.enumMessageLanguage.WIRELESS_CHARGING, DefineKey.enumMessageType.EConstMText), "iScan Manager",
                                @"Application/iScan Manager/WirelessCharging.exe", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 18);
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control,
                                Program._LanguageAaction.getMessage(DefineKey.enumMessageLanguage.LED_MENU, DefineKey.enumMessageType.EConstMText), "iScan Manager",
                                @"Application/iScan Manager/iScanSetting.exe", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 19);
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control,
                                Program._LanguageAaction.getMessage(DefineKey.enumMessageLanguage.IBUTTON_TOOL, DefineKey.enumMessageType.EConstMText), "iScan Manager",
                                @"Application/iScan Manager/iBtnTool3.exe", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 25);
                            // The executable lives one folder deeper, under a CPT9600FZ subfolder.
                            // The path is passed as written, so that folder structure must exist
                            // on the device for this entry to point at a file.
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(DefineKey.enumMessageLanguage.NFC_CONFIG, DefineKey.enumMessageType.EConstMText), "iScan Manager", @"Application/iScan Manager/CPT9600FZ/CrsRFIDtool.exe", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 28);

                            // Ends this product's list.
                            break;
                        // This case adds 34 entries and mixes both argument layouts. Older tools
                        // keep the shared location string with the path as the argument; newer
                        // ones pass the path as the location with an empty argument. It also uses
                        // an eight-argument form for entries whose paths come from DefineKey
                        // constants, and one ByFile entry.
                        case Helper.Platform.ETalvavelProductID.CP60CE:
                            // Second layout: the relative executable path is the location and the
                            // argument is an empty string. The shared location string is not
                            // passed, so this entry is tied directly to SSD.exe.
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control,
                                Program._LanguageAaction.getMessage(DefineKey.enumMessageLanguage.SSD, DefineKey.enumMessageType.EConstMText),
                                @"Application/iScan Manager/SSD.exe", "", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 40);
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(DefineKey.enumMessageLanguage.NFC_2D_TOOL, DefineKey.enumMessageType.EConstMText), "iScan Manager",
                                @"Application/iScan Manager/CrsRFIDCenter9KPY10.exe", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 26);
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(DefineKey.enumMessageLanguage.CRS_INSTALLER, DefineKey.enumMessageType.EConstMText),
                                @"Application/iScan Manager/ScanSettingTools.exe", "", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 31);
                            // From here to the GPRS entry, the setup, decode, SIP and GPRS entries
                            // match the earlier cases exactly, apart from an NFC configuration
                            // entry placed between the first two.
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control,
                                Program._LanguageAaction.getMessage(DefineKey.enumMessageLanguage.SETUP_CPT9300CE, DefineKey.enumMessageType.EConstMText), "iScan Manager",
                                @"Application/iScan Manager/iScanSetupCPT9300.exe", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 1);
                            // Second layout on one line. In this case, and in the sixth, the
                            // NFC_CONFIG title launches NFCSAMEnroll.exe with number 33, while the
                            // third case gives that title a different path and number 28.
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(DefineKey.enumMessageLanguage.NFC_CONFIG, DefineKey.enumMessageType.EConstMText), @"Application/iScan Manager/NFCSAMEnroll.exe", "", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 33);
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control,
                                Program._LanguageAaction.getMessage(DefineKey.enumMessageLanguage.SCAN_DECODE, DefineKey.enumMessageType.EConstMText), "iScan Manager",
                                @"Application/iScan Manager/iScanSetupCPT9300.exe", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 2);
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control,
                                Program._LanguageAaction.getMessage(DefineKey.enumMessageLanguage.SIP_UTILITY, DefineKey.enumMessageType.EConstMText), "iScan Manager",
                                @"Application/iScan Manager/SIPUtilityCPT9300.exe", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 3);
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control,
                                Program._LanguageAaction.getMessage(DefineKey.enumMessageLanguage.GPRS_MODEM, DefineKey.enumMessageType.EConstMText), "iScan Manager",
                                @"Application/iScan Manager/iGPRSTestTool.exe", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 4);
                            // Path under the CPT9600FZ subfolder, second layout, number 34. The
                            // fifth case has this same entry; the sixth case does not.
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(DefineKey.enumMessageLanguage.NFC_TOOL, DefineKey.enumMessageType.EConstMText), @"Application/iScan Manager/CPT9600FZ/NFCTestTool.exe", "", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 34);
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(DefineKey.enumMessageLanguage.SCAN_SETTING, DefineKey.enumMessageType.EConstMText), "iScan Manager", @"Application/iScan Manager/iFPTool.exe", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 5);
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(DefineKey.enumMessageLanguage.BARCODE_SETTING, DefineKey.enumMessageType.EConstMText), "iScan Manager", @"Application/iScan Manager/iScanBarcodeSetting.exe", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 6);
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(DefineKey.enumMessageLanguage.APP_LOCK, DefineKey.enumMessageType.EConstMText), "iScan Manager", @"Application/iScan Manager/AppLock.exe", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 7);
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(DefineKey.enumMessageLanguage.TOUCH_PANEL_CALI, DefineKey.enumMessageType.EConstMText), "iScan Manager", @"Application/iScan Manager/iTouchPanelCali.exe", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 20);
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(DefineKey.enumMessageLanguage.UPDATE_ROM_TOOL, DefineKey.enumMessageType.EConstMText), "iScan Manager", @"Application/iScan Manager/iROMupdateTool.exe", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 9);
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(DefineKey.enumMessageLanguage.INPUT_METHOD, DefineKey.enumMessageType.EConstMText), "iScan Manager", @"Application/iScan Manager/InputMethod.exe", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 10);
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(DefineKey.enumMessageLanguage.SUBMIT_BUTTON, DefineKey.enumMessageType.EConstMText), "iScan Manager", @"Application/iScan Manager/submitButton.exe", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 11);
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(DefineKey.enumMessageLanguage.MSP_TOOL, DefineKey.enumMessageType.EConstMText), "iScan Manager", @"Application/iScan Manager/iMSPTool.exe", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 12);
                            // Second layout, with cs900cmd.exe as the location. The fifth case
                            // lists the same title with the shared location string and a different
                            // executable.
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(DefineKey.enumMessageLanguage.CS900_CMD, DefineKey.enumMessageType.EConstMText), @"Application/iScan Manager/cs900cmd.exe", "", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 32);
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control,
                                Program._LanguageAaction.getMessage(DefineKey.enumMessageLanguage.RFID_TOOL, DefineKey.enumMessageType.EConstMText), "iScan Manager",
                                @"Application/iScan Manager/rfidTool.exe", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 13);
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control,
                                Program._LanguageAaction.getMessage(DefineKey.enumMessageLanguage.FINGERPRINT_TOOL, DefineKey.enumMessageType.EConstMText), "iScan Manager",
                                @"Application/iScan Manager/iScanECLDialogCPT9300.exe", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 14);
                            // Eight-argument form: the location comes from a DefineKey constant
                            // rather than a literal, and two extra values, null and false, are
                            // passed after the number. Their effect is set by the base class
                            // overload, so copy them unchanged when adding a similar entry.
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(DefineKey.enumMessageLanguage.RFID_PRO, DefineKey.enumMessageType.EConstMText), DefineKey.PROGRAM_TalvaVelRFIDDiagTool, "", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 43, null, false);
                            // Number 35 for the ESL entry; the fifth and sixth cases repeat this
                            // line exactly.
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(DefineKey.enumMessageLanguage.ESL_3IN1, DefineKey.enumMessageType.EConstMText), @"Application/iScan Manager/CP60_3In1.exe", "", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 35);
                            // The location is the folder Application/RFID, not an executable, and
                            // the argument is empty. ByFile is paired with 0, the same pairing
                            // that init_program uses for every entry it builds from a file.
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control,
                                Program._LanguageAaction.getMessage(DefineKey.enumMessageLanguage.MIFARE, DefineKey.enumMessageType.EConstMText), "Application/RFID",
                                @"", ApplicationActionItem._IMAGE_TYPE.ByFile, 0);
                            // Second layout again. From here on, the numbers for the entries with
                            // no shared location string keep rising (36, 37, 38, 39) and are not
                            // reused by entries in the first layout.
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(DefineKey.enumMessageLanguage.SWI_EXCLUSION, DefineKey.enumMessageType.EConstMText), @"Application/iScan Manager/DataImport_exe.exe", "", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 36);
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(DefineKey.enumMessageLanguage.OTG_KEYBOARD_TEST, DefineKey.enumMessageType.EConstMText),
                                @"Application/iScan Manager/OTG_KB_Test.exe", "", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 41);
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(DefineKey.enumMessageLanguage.QUICKEY_TOOL, DefineKey.enumMessageType.EConstMText), "iScan Manager", @"Application/iScan Manager/iLEDMenu.exe", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 16);
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(DefineKey.enumMessageLanguage.IAP_TOOL, DefineKey.enumMessageType.EConstMText), "iScan Manager", @"Application/iScan Manager/iIAPTool.exe", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 17);
                            // Numbers 37 and, on the next second-layout line, 38 are used only by
                            // the fourth, fifth and sixth cases.
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(DefineKey.enumMessageLanguage.I7400D_MSP, DefineKey.enumMessageType.EConstMText), @"Application/iScan Manager/I7400D_MSP430.exe", "", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 37);
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(DefineKey.enumMessageLanguage.WIRELESS_CHARGING, DefineKey.enumMessageType.EConstMText), "iScan Manager", @"Application/iScan Manager/WirelessCharging.exe", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 18);
                            // Eight-argument form. Unlike its neighbours, it passes the literal
                            // "Application" as the argument instead of an empty string, so this
                            // tool is started with that value.
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(DefineKey.enumMessageLanguage.TWO_D_PRO, DefineKey.enumMessageType.EConstMText), DefineKey.PROGRAM_CP60_SDK_DiagTool, "Application", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 38, null, false);
                            // The location comes from a DefineKey constant whose name carries
                            // digits. The same constant is used in the fifth and sixth cases, so
                            // changing it there affects all three.
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(DefineKey.enumMessageLanguage.NFC_PRO, DefineKey.enumMessageType.EConstMText), DefineKey.PROGRAM_NFC_ReadWriteTestTool_2_2_0_19_1, "", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 42, null, false);
                            // Second layout, number 39. The sixth case contains this same line;
                            // this case and the sixth are the only ones that list this executable.
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(DefineKey.enumMessageLanguage.CONFIG_PACK_TOOL, DefineKey.enumMessageType.EConstMText), @"Application/iScan Manager/ConfigPackEditor.exe", "", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 39);
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(DefineKey.enumMessageLanguage.LED_MENU, DefineKey.enumMessageType.EConstMText), "iScan Manager", @"Application/iScan Manager/iScanSetting.exe", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 19);
                            // Last entry of this case and the only use of the SSD_SETUP title. Its
                            // number, 27, is also used by the third case for a different title.
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(DefineKey.enumMessageLanguage.SSD_SETUP, DefineKey.enumMessageType.EConstMText),
                                @"Application/iScan Manager/iMelrizaCp24Ff10PdNail.exe", "", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 27);

                            // Ends this product's list.
                            break;
                        // This case adds 31 entries, plus one more that depends on the device ID.
                        // It follows the fourth case in broad order, but it omits some entries and
                        // adds a trigger tool, a frame-setting entry and an SDK demo. It also uses
                        // a different constant for the diagnostic tool and ByFile for several
                        // entries.
                        case Helper.Platform.ETalvavelProductID.CP55:
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(DefineKey.enumMessageLanguage.SSD, DefineKey.enumMessageType.EConstMText),
                                @"Application/iScan Manager/SSD.exe", "", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 40);
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(DefineKey.enumMessageLanguage.CRS_INSTALLER, DefineKey.enumMessageType.EConstMText),
                                @"Application/iScan Manager/ScanSettingTools.exe", "", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 31);
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control,
                                Program._LanguageAaction.getMessage(DefineKey.enumMessageLanguage.SETUP_CPT9300CE, DefineKey.enumMessageType.EConstMText), "iScan Manager",
                                @"Application/iScan Manager/iScanSetupCPT9300.exe", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 1);
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control,
                                Program._LanguageAaction.getMessage(DefineKey.enumMessageLanguage.SCAN_DECODE, DefineKey.enumMessageType.EConstMText), "iScan Manager",
                                @"Application/iScan Manager/iScanSetupCPT9300.exe", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 2);
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control,
                                Program._LanguageAaction.getMessage(DefineKey.enumMessageLanguage.SIP_UTILITY, DefineKey.enumMessageType.EConstMText), "iScan Manager",
                                @"Application/iScan Manager/SIPUtilityCPT9300.exe", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 3);
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control,
                                Program._LanguageAaction.getMessage(DefineKey.enumMessageLanguage.GPRS_MODEM, DefineKey.enumMessageType.EConstMText), "iScan Manager",
                                @"Application/iScan Manager/iGPRSTestTool.exe", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 4);
                            // Copied from the fourth case: second layout, CPT9600FZ subfolder,
                            // number 34.
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(DefineKey.enumMessageLanguage.NFC_TOOL, DefineKey.enumMessageType.EConstMText), @"Application/iScan Manager/CPT9600FZ/NFCTestTool.exe", "", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 34);
                            // The MIFARE entry is added only when the second character of the
                            // device ID (index 1) equals the character '1'. The device ID is read
                            // again on each call; if it has fewer than two characters, indexing it
                            // throws and the rest of the Control list is not built.
                            if (TalvavelSystemDLL.GetSystemDLL().GetDeviceID()[1].Equals('1')) {
                                // Same MIFARE entry as in the fourth and sixth cases: folder as
                                // the location, empty argument, ByFile with 0. Here it is
                                // conditional, so its position in the list shifts the entries
                                // after it only on matching devices.
                                this.addApplicationActionItem(DefineKey.enumTabBarID.Control,
                                    Program._LanguageAaction.getMessage(DefineKey.enumMessageLanguage.MIFARE, DefineKey.enumMessageType.EConstMText), "Application/RFID",
                                    @"", ApplicationActionItem._IMAGE_TYPE.ByFile, 0);
                            }
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control,
                                Program._LanguageAaction.getMessage(DefineKey.enumMessageLanguage.SCAN_SETTING, DefineKey.enumMessageType.EConstMText), "iScan Manager",
                                @"Application/iScan Manager/iFPTool.exe", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 5);
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control,
                                Program._LanguageAaction.getMessage(DefineKey.enumMessageLanguage.BARCODE_SETTING, DefineKey.enumMessageType.EConstMText), "iScan Manager",
                                @"Application/iScan Manager/iScanBarcodeSetting.exe", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 6);
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control,
                                Program._LanguageAaction.getMessage(DefineKey.enumMessageLanguage.APP_LOCK, DefineKey.enumMessageType.EConstMText), "iScan Manager",
                                @"Application/iScan Manager/AppLock.exe", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 7);
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control,
                                Program._LanguageAaction.getMessage(DefineKey.enumMessageLanguage.TOUCH_PANEL_CALI, DefineKey.enumMessageType.EConstMText), "iScan Manager",
                                @"Application/iScan Manager/iTouchPanelCali.exe", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 20);
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control,
                                Program._LanguageAaction.getMessage(DefineKey.enumMessageLanguage.UPDATE_ROM_TOOL, DefineKey.enumMessageType.EConstMText), "iScan Manager",
                                @"Application/iScan Manager/iROMupdateTool.exe", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 9);
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control,
                                Program._LanguageAaction.getMessage(DefineKey.enumMessageLanguage.INPUT_METHOD, DefineKey.enumMessageType.EConstMText), "iScan Manager",
                                @"Application/iScan Manager/InputMethod.exe", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 10);
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control,
                                Program._LanguageAaction.getMessage(DefineKey.enumMessageLanguage.SUBMIT_BUTTON, DefineKey.enumMessageType.EConstMText), "iScan Manager",
                                @"Application/iScan Manager/submitButton.exe", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 11);
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control,
                                Program._LanguageAaction.getMessage(DefineKey.enumMessageLanguage.MSP_TOOL, DefineKey.enumMessageType.EConstMText), "iScan Manager",
                                @"Application/iScan Manager/iMSPTool.exe", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 12);
                            // Same CS900_CMD title as in the fourth case, but here it uses the
                            // first layout with the scan-setting executable and keeps number 32.
                            // The entry at the end of this case that uses the LED_MENU title
                            // launches that same executable too.
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control,
                                Program._LanguageAaction.getMessage(DefineKey.enumMessageLanguage.CS900_CMD, DefineKey.enumMessageType.EConstMText), "iScan Manager",
                                @"Application/iScan Manager/iScanSetting.exe", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 32);
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control,
                                Program._LanguageAaction.getMessage(DefineKey.enumMessageLanguage.RFID_TOOL, DefineKey.enumMessageType.EConstMText), "iScan Manager",
                                @"Application/iScan Manager/rfidTool.exe", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 13);
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control,
                                Program._LanguageAaction.getMessage(DefineKey.enumMessageLanguage.FINGERPRINT_TOOL, DefineKey.enumMessageType.EConstMText), "iScan Manager",
                                @"Application/iScan Manager/iScanECLDialogCPT9300.exe", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 14);
                            // Second-layout entries for ESL and OTG keyboard test, identical to
                            // their lines in the fourth case.
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(DefineKey.enumMessageLanguage.ESL_3IN1, DefineKey.enumMessageType.EConstMText), @"Application/iScan Manager/CP60_3In1.exe", "", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 35);
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(DefineKey.enumMessageLanguage.OTG_KEYBOARD_TEST, DefineKey.enumMessageType.EConstMText),
                                @"Application/iScan Manager/OTG_KB_Test.exe", "", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 41);
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control,
                                Program._LanguageAaction.getMessage(DefineKey.enumMessageLanguage.QUICKEY_TOOL, DefineKey.enumMessageType.EConstMText), "iScan Manager",
                                @"Application/iScan Manager/iLEDMenu.exe", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 16);
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control,
                                Program._LanguageAaction.getMessage(DefineKey.enumMessageLanguage.IAP_TOOL, DefineKey.enumMessageType.EConstMText), "iScan Manager",
                                @"Application/iScan Manager/iIAPTool.exe", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 17);
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(DefineKey.enumMessageLanguage.I7400D_MSP, DefineKey.enumMessageType.EConstMText), @"Application/iScan Manager/I7400D_MSP430.exe", "", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 37);
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control,
                                Program._LanguageAaction.getMessage(DefineKey.enumMessageLanguage.WIRELESS_CHARGING, DefineKey.enumMessageType.EConstMText), "iScan Manager",
                                @"Application/iScan Manager/WirelessCharging.exe", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 18);
                            // Eight-argument form, but with PROGRAM_SDK_DiagTool, a different
                            // constant from the one the fourth and sixth cases pass for the same
                            // title. The argument "Application" matches theirs.
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(DefineKey.enumMessageLanguage.TWO_D_PRO, DefineKey.enumMessageType.EConstMText), DefineKey.PROGRAM_SDK_DiagTool, "Application", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 38, null, false);
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(DefineKey.enumMessageLanguage.NFC_PRO, DefineKey.enumMessageType.EConstMText), DefineKey.PROGRAM_NFC_ReadWriteTestTool_2_2_0_19_1, "", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 42, null, false);
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control,
                                Program._LanguageAaction.getMessage(DefineKey.enumMessageLanguage.LED_MENU, DefineKey.enumMessageType.EConstMText), "iScan Manager",
                                @"Application/iScan Manager/iScanSetting.exe", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 19);
                            // Same title and constant as the RFID_PRO entry in the fourth case,
                            // but with ByFile and 0 instead of FromImagelist and 43.
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(DefineKey.enumMessageLanguage.RFID_PRO, DefineKey.enumMessageType.EConstMText), DefineKey.PROGRAM_TalvaVelRFIDDiagTool, "", ApplicationActionItem._IMAGE_TYPE.ByFile, 0, null, false);
                            // Number 24 and this title appear only in this case.
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control,
                                Program._LanguageAaction.getMessage(DefineKey.enumMessageLanguage.TWO_D_TRIGGER_TOOL, DefineKey.enumMessageType.EConstMText), "iScan Manager",
                                @"Application/iScan Manager/iTriggerTool.exe", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 24);
                            // Second layout with ByFile and 0. Only in this case does this title
                            // appear; it uses the six-argument form, without the extra null and
                            // false.
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(DefineKey.enumMessageLanguage.FRAME_SETTING, DefineKey.enumMessageType.EConstMText), @"Application/iScan Manager/INP_PGM_FINGER.exe", "", ApplicationActionItem._IMAGE_TYPE.ByFile, 0);
                            // The path is built by plain string concatenation, which inserts no
                            // separator. Whether the result is a valid path depends on how DIR_SDK
                            // ends. For example, a value ending in "/" gives DIR_SDK +
                            // "iSDKDemoForCP60/iSDKDemoForCP60.exe" with exactly one slash between
                            // the parts.
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(DefineKey.enumMessageLanguage.SDK_TEST, DefineKey.enumMessageType.EConstMText), DefineKey.DIR_SDK + "iSDKDemoForCP60/iSDKDemoForCP60.exe", "", ApplicationActionItem._IMAGE_TYPE.ByFile, 0, null, false);
                            // Ends this product's list.
                            break;
                        // This case adds 32 entries. It matches the fourth case entry for entry,
                        // in the same order and with the same arguments, except that it has
                        // neither the NFC_TOOL entry nor the final SSD_SETUP entry. A change to
                        // one of these two lists usually needs the same change in the other.
                        case Helper.Platform.ETalvavelProductID.Taurus:
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control,
                                Program._LanguageAaction.getMessage(DefineKey.enumMessageLanguage.SSD, DefineKey.enumMessageType.EConstMText),
                                @"Application/iScan Manager/SSD.exe", "", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 40);
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(DefineKey.enumMessageLanguage.NFC_2D_TOOL, DefineKey.enumMessageType.EConstMText), "iScan Manager",
                               @"Application/iScan Manager/CrsRFIDCenter9KPY10.exe", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 26);
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(DefineKey.enumMessageLanguage.CRS_INSTALLER, DefineKey.enumMessageType.EConstMText),
                                @"Application/iScan Manager/ScanSettingTools.exe", "", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 31);
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control,
                                Program._LanguageAaction.getMessage(DefineKey.enumMessageLanguage.SETUP_CPT9300CE, DefineKey.enumMessageType.EConstMText), "iScan Manager",
                                @"Application/iScan Manager/iScanSetupCPT9300.exe", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 1);
                            // NFC configuration via NFCSAMEnroll.exe, second layout, number 33, as
                            // in the fourth case.
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(DefineKey.enumMessageLanguage.NFC_CONFIG, DefineKey.enumMessageType.EConstMText), @"Application/iScan Manager/NFCSAMEnroll.exe", "", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 33);
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control,
                                Program._LanguageAaction.getMessage(DefineKey.enumMessageLanguage.SCAN_DECODE, DefineKey.enumMessageType.EConstMText), "iScan Manager",
                                @"Application/iScan Manager/iScanSetupCPT9300.exe", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 2);
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control,
                                Program._LanguageAaction.getMessage(DefineKey.enumMessageLanguage.SIP_UTILITY, DefineKey.enumMessageType.EConstMText), "iScan Manager",
                                @"Application/iScan Manager/SIPUtilityCPT9300.exe", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 3);
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control,
                                Program._LanguageAaction.getMessage(DefineKey.enumMessageLanguage.GPRS_MODEM, DefineKey.enumMessageType.EConstMText), "iScan Manager",
                                @"Application/iScan Manager/iGPRSTestTool.exe", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 4);
                            // Like the other later cases, this pairs the SCAN_SETTING title with
                            // the iFPTool path and number 5.
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control,
                                Program._LanguageAaction.getMessage(DefineKey.enumMessageLanguage.SCAN_SETTING, DefineKey.enumMessageType.EConstMText), "iScan Manager",
                               @"Application/iScan Manager/iFPTool.exe", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 5);
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control,
                                Program._LanguageAaction.getMessage(DefineKey.enumMessageLanguage.BARCODE_SETTING, DefineKey.enumMessageType.EConstMText), "iScan Manager",
                                @"Application/iScan Manager/iScanBarcodeSetting.exe", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 6);
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control,
                                Program._LanguageAaction.getMessage(DefineKey.enumMessageLanguage.APP_LOCK, DefineKey.enumMessageType.EConstMText), "iScan Manager",
                                @"Application/iScan Manager/AppLock.exe", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 7);
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control,
                                Program._LanguageAaction.getMessage(DefineKey.enumMessageLanguage.TOUCH_PANEL_CALI, DefineKey.enumMessageType.EConstMText), "iScan Manager",
                                @"Application/iScan Manager/iTouchPanelCali.exe", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 20);
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control,
                                Program._LanguageAaction.getMessage(DefineKey.enumMessageLanguage.UPDATE_ROM_TOOL, DefineKey.enumMessageType.EConstMText), "iScan Manager",
                                @"Application/iScan Manager/iROMupdateTool.exe", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 9);
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control,
                                Program._LanguageAaction.getMessage(DefineKey.enumMessageLanguage.INPUT_METHOD, DefineKey.enumMessageType.EConstMText), "iScan Manager",
                                @"Application/iScan Manager/InputMethod.exe", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 10);
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control,
                                Program._LanguageAaction.getMessage(DefineKey.enumMessageLanguage.SUBMIT_BUTTON, DefineKey.enumMessageType.EConstMText), "iScan Manager",
                                @"Application/iScan Manager/submitButton.exe", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 11);
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control,
                                Program._LanguageAaction.getMessage(DefineKey.enumMessageLanguage.MSP_TOOL, DefineKey.enumMessageType.EConstMText), "iScan Manager",
                                @"Application/iScan Manager/iMSPTool.exe", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 12);
                            // Second layout with cs900cmd.exe, as in the fourth case, not the
                            // first-layout form the fifth case uses.
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(DefineKey.enumMessageLanguage.CS900_CMD, DefineKey.enumMessageType.EConstMText), @"Application/iScan Manager/cs900cmd.exe", "", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 32);
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control,
                                Program._LanguageAaction.getMessage(DefineKey.enumMessageLanguage.RFID_TOOL, DefineKey.enumMessageType.EConstMText), "iScan Manager",
                                @"Application/iScan Manager/rfidTool.exe", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 13);
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control,
                                Program._LanguageAaction.getMessage(DefineKey.enumMessageLanguage.FINGERPRINT_TOOL, DefineKey.enumMessageType.EConstMText), "iScan Manager",
                                @"Application/iScan Manager/iScanECLDialogCPT9300.exe", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 14);
                            // Eight-argument form with FromImagelist and 43, matching the fourth
                            // case rather than the ByFile form of the fifth.
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(DefineKey.enumMessageLanguage.RFID_PRO, DefineKey.enumMessageType.EConstMText), DefineKey.PROGRAM_TalvaVelRFIDDiagTool, "", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 43, null, false);
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(DefineKey.enumMessageLanguage.ESL_3IN1, DefineKey.enumMessageType.EConstMText), @"Application/iScan Manager/CP60_3In1.exe", "", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 35);
                            // Unconditional MIFARE entry, as in the fourth case; only the fifth
                            // case checks the device ID first.
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control,
                                Program._LanguageAaction.getMessage(DefineKey.enumMessageLanguage.MIFARE, DefineKey.enumMessageType.EConstMText), "Application/RFID",
                                @"", ApplicationActionItem._IMAGE_TYPE.ByFile, 0);
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(DefineKey.enumMessageLanguage.SWI_EXCLUSION, DefineKey.enumMessageType.EConstMText), @"Application/iScan Manager/DataImport_exe.exe", "", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 36);
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(DefineKey.enumMessageLanguage.OTG_KEYBOARD_TEST, DefineKey.enumMessageType.EConstMText),
                                @"Application/iScan Manager/OTG_KB_Test.exe", "", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 41);
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control,
                                Program._LanguageAaction.getMessage(DefineKey.enumMessageLanguage.QUICKEY_TOOL, DefineKey.enumMessageType.EConstMText), "iScan Manager",
                                @"Application/iScan Manager/iLEDMenu.exe", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 16);
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control,
                                Program._LanguageAaction.getMessage(DefineKey.enumMessageLanguage.IAP_TOOL, DefineKey.enumMessageType.EConstMText), "iScan Manager",
                                @"Application/iScan Manager/iIAPTool.exe", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 17);
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(DefineKey.enumMessageLanguage.I7400D_MSP, DefineKey.enumMessageType.EConstMText), @"Application/iScan Manager/I7400D_MSP430.exe", "", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 37);
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control,
                                Program._LanguageAaction.getMessage(DefineKey.enumMessageLanguage.WIRELESS_CHARGING, DefineKey.enumMessageType.EConstMText), "iScan Manager",
                                @"Application/iScan Manager/WirelessCharging.exe", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 18);
                            // Uses the same diagnostic constant as the fourth case, not the one
                            // the fifth case passes.
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(DefineKey.enumMessageLanguage.TWO_D_PRO, DefineKey.enumMessageType.EConstMText), DefineKey.PROGRAM_CP60_SDK_DiagTool, "Application", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 38, null, false);
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(DefineKey.enumMessageLanguage.NFC_PRO, DefineKey.enumMessageType.EConstMText), DefineKey.PROGRAM_NFC_ReadWriteTestTool_2_2_0_19_1, "", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 42, null, false);
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(DefineKey.enumMessageLanguage.CONFIG_PACK_TOOL, DefineKey.enumMessageType.EConstMText), @"Application/iScan Manager/ConfigPackEditor.exe", "", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 39);
                            // Last entry for this product; the list ends here without the
                            // SSD_SETUP entry that closes the fourth case.
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control,
                                Program._LanguageAaction.getMessage(DefineKey.enumMessageLanguage.LED_MENU, DefineKey.enumMessageType.EConstMText), "iScan Manager",
                                @"Application/iScan Manager/iScanSetting.exe", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 19);

                            // Ends this product's list.
                            break;
                    }
                    // Leaves the outer switch after building the Control tab, whichever product
                    // case matched, including no match at all.
                    break;
            }

            // Runs after any branch of the switch, including a tab ID that matched no case, so the
            // option data is saved on every call of this method. It comes after the adds, so a
            // Save placed earlier would not include the entries added in this pass.
            Program._OptionAction.Save();
        }

        /// <summary>
        /// 初始化程式捷徑
        /// </summary>
        public void init_program(string[] paths)
        {
            // Folders are handled in array order, and files within a folder in the order
            // FileUtil.GetFileOnPath returns them. The entries are added in that same order.
            foreach (string path in paths)
            {
                // Skips empty folder strings, so an unset programs folder adds nothing. A null
                // element would throw here, because .Length is read without a null check.
                if (path.Length != 0)
                {
                    // Collects the files in the folder. This loop does not filter them; the
                    // extension checks below decide which files become entries.
                    FileInfo[] fileInfos = FileUtil.GetFileOnPath(path);

                    // Each file becomes at most one entry. Files whose extension matches none of
                    // the checks are skipped without any message.
                    foreach (FileInfo fileInfo in fileInfos)
                    {
                        // The comparison is exact and case-sensitive, so a shortcut named
                        // "Tool.LNK" fails this check and is skipped. The executable check below
                        // accepts ".exe" and ".EXE" but not mixed case such as ".Exe", and accepts
                        // ".bat" but not ".BAT". For example, "run.BAT" adds no entry.
                        if (fileInfo.Extension == ".lnk")
                        {
                            // Reads the shortcut's target through LinkFileInfo. Only the target's
                            // location, argument and extension are used below; the shortcut file's
                            // own path is not stored in the entry.
                            LinkFileInfo linkFileInfo = LinkFileInfo.getLinkFileInfo(fileInfo);
                            // Shortcuts whose LocationExtension is null add no entry. For those,
                            // the location and argument lines below never run.
                            if (linkFileInfo.LocationExtension != null)
                            {
                                //提出檔案名稱
                                string name = FileUtil.GetFileName(linkFileInfo.Name);
                                // The shortcut's target, not the .lnk file itself, becomes the
                                // entry's location. So the tool starts directly, and the entry
                                // still works only while that target path exists.
                                string location = linkFileInfo.Location;
                                // The shortcut's own argument string is carried into the entry, so
                                // a tool started from this tab gets the same arguments as when
                                // started through its shortcut.
                                string argument = linkFileInfo.LocationArgument;
                                // Targets for which PathUtil.IsAppSelf returns true are left out.
                                // The shortcut case checks the target path, while the executable
                                // case below checks the file's own full path.
                                if (!PathUtil.IsAppSelf(location))
                                {
                                    //設定顯示定名稱
                                    name = AppItemUtil.GetApplicationItemDefaultTitleName(name);
                                    // Programs entries always use ByFile with 0, unlike the
                                    // Control tab, whose entries mostly pass FromImagelist with a
                                    // hand-chosen number.
                                    addApplicationActionItem(DefineKey.enumTabBarID.Programs, name, location, argument
                                        , ApplicationActionItem._IMAGE_TYPE.ByFile
                                        , 0);
                                }

                            }
                        }
                        else if (fileInfo.Extension == ".exe" || fileInfo.Extension == ".EXE" || fileInfo.Extension == ".bat")
                        {
                            //提出檔案名稱
                            string name = FileUtil.GetFileName(fileInfo.Name);
                            // The full path of the .exe or .bat file itself is used as the
                            // location, so an entry points at the exact file found in the folder.
                            string fullPath = fileInfo.FullName;
                            // The same IsAppSelf exclusion as for shortcuts, here applied to the
                            // file's own full path.
                            if (!PathUtil.IsAppSelf(fullPath))
                            {
                                //設定顯示定名稱
                                name = AppItemUtil.GetApplicationItemDefaultTitleName(name);
                                // The argument is null for executables found directly in the
                                // folder, so they start with no arguments. Only entries built from
                                // shortcuts can carry an argument string.
                                addApplicationActionItem(DefineKey.enumTabBarID.Programs, name, fullPath, null
                                    , ApplicationActionItem._IMAGE_TYPE.ByFile
                                    , 0);
                            }
                        }
                    }

                }
            }
        }
    }
}
