/*
 * Fills two tabs of the application list with launch entries through addApplicationActionItem,
 * which is inherited from ApplicationAction; the class itself declares no fields. init_action is
 * the entry point, and for both tabs it handles it runs removeTabBarApplicationActionItems before
 * adding anything. The Programs tab is filled by init_program, which reads the files of configured
 * directories and turns .link descriptors and .exe or .lnk files into entries. The Control tab is
 * filled from hard-coded lists, and the device product ID chooses the list. Every entry carries a
 * title, a location, an argument string, an image source and an image index.
 */
using System;
using System.IO;
using Microsoft.WindowsCE.Forms;
using Manager.Utils;
using Helper.Files;

namespace Manager.Actions
{
    /// <summary>
    /// Extends ApplicationAction by overriding init_action and adding the public init_program scan.
    /// Storing and removing entries is done only through inherited members
    /// (addApplicationActionItem and removeTabBarApplicationActionItems), so this class adds no
    /// state of its own.
    /// </summary>
    public class ApplicationCEActionImp : ApplicationAction
    {
        /// <summary>
        /// Does no setup of its own and only chains to the base constructor. Whatever the base
        /// constructor prepares is therefore in place before init_action or init_program can run on
        /// the instance.
        /// </summary>
        public ApplicationCEActionImp()
            : base()
        {
        }

        /// <summary>
        /// Rebuilds the entries of the tab named by tabBarID. Only Programs and Control are
        /// handled. For each of them the removal call comes first and the adds follow, so a second
        /// call for the same tab repeats the removal before adding again. Programs entries depend
        /// on the files found at call time. Control entries depend only on the product ID and the
        /// configured option values the lists reference.
        /// </summary>
        public override void init_action(DefineKey.enumTabBarID tabBarID)
        {
            // The switch has no default branch, so a tab ID other than Programs or Control falls
            // through. This call then removes nothing and adds nothing for that tab.
            switch (tabBarID)
            {
                // Programs is the only tab whose entries come from the file system. Running this
                // case again can give a different list if files were added or deleted in between.
                case DefineKey.enumTabBarID.Programs:
                    // Runs before init_program so the removal precedes every add from the scan. If
                    // the two lines were swapped, the removal would act on the tab after the
                    // freshly scanned entries were already in it.
                    removeTabBarApplicationActionItems(tabBarID);

                    // Wraps the single configured directory in a one-element array because
                    // init_program takes a list of paths. If ProgramsDirectory is an empty string,
                    // init_program skips it and this call adds no entries to the tab. A null value
                    // would throw a NullReferenceException at path.Length inside init_program.
                    init_program(new String[]{Program._OptionAction.ProgramsDirectory});
                    break;

                // Control entries are not discovered on disk. They are written out per device
                // model below, so changing what a model shows means editing the matching case.
                case DefineKey.enumTabBarID.Control:
                    // As in the Programs case, the removal runs first, and then the model-specific
                    // adds follow.
                    removeTabBarApplicationActionItems(tabBarID);

                    // The product ID is read on every build of the Control tab rather than cached
                    // here. Six IDs have cases. Any other value matches none, and because there is
                    // no default, the Control tab receives no entries after the removal above.
                    switch (Helper.Platform.PlatformInfoHelper.GetTalvavelProductID())
                    {
                        // CPT9300CE list of 20 calls. It uses image indexes 1 to 7, then 20, then
                        // 9 to 19 and 25, so index 8 is not used in this case.
                        case Helper.Platform.ETalvavelProductID.CPT9300CE:
                            // Every call in this file uses the same argument order: tab, title,
                            // location, argument, image source, image index. In init_program the
                            // resolved program path goes third and its arguments fourth. By that
                            // layout, this entry has DefineKey.PlatformCE_ControlPanel as its
                            // location, and the executable path sits in the argument slot. Most
                            // titles come from _LanguageAaction.getMessage, which receives a
                            // message key and an English label.
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage("_App_Terminal_Setup", "OS Setting Manager"), DefineKey.PlatformCE_ControlPanel, @"\Windows\explorer.exe", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 1);
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage("_App_File_Explorer", "File Explorer"), DefineKey.PlatformCE_ControlPanel, @"\Windows\AGC.exe", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 2);
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage("_App_Task_Manager", "Task Manager"), DefineKey.PlatformCE_ControlPanel, @"\Windows\TaskMgr.exe", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 3);
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage("_App_Wireless_Manager", "Wireless Manager"), DefineKey.PlatformCE_ControlPanel, @"\Windows\Wlancfg.exe", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 4);
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage("_App_Heartbeat", "Heartbeat"), DefineKey.PlatformCE_ControlPanel, @"\Windows\taskbar.exe", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 5);
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage("_App_Backlight", "Backlight"), DefineKey.PlatformCE_ControlPanel, @"\Windows\Backlight.exe", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 6);
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage("_App_Battery_Manager", "Battery Manager"), DefineKey.PlatformCE_ControlPanel, @"\Windows\Power.exe", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 7);
                            // Unlike the surrounding entries, whose argument paths are under
                            // \Windows, this argument path points under a separate storage root.
                            // Its image index, 20, sits between 7 and 9 in this list.
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage("_App_Battery_Monitor", "Battery Monitor"), DefineKey.PlatformCE_ControlPanel, @"\CIPLAB_DISK\Acer_Utility\Battery_Life\BTMonitor.exe", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 20);
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage("_App_Configurator", "Configurator"), DefineKey.PlatformCE_ControlPanel, @"\Windows\snporfig.exe", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 9);
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage("_App_Synchronization", "Synchronization"), DefineKey.PlatformCE_ControlPanel, @"\Windows\RapiCfg.exe", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 10);
                            // The argument here is not a literal in this file but
                            // Program._OptionAction.KeyboardManager, so the entry's argument comes
                            // from program options. An empty or changed option value changes this
                            // entry without any edit to this file.
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage("_App_Input_Keyboard", "Input Keyboard"), DefineKey.PlatformCE_ControlPanel, Program._OptionAction.KeyboardManager, ApplicationActionItem._IMAGE_TYPE.FromImagelist, 11);
                            // The argument slot holds a command line here, an executable path
                            // followed by the switch /IM. Argument strings in these lists are
                            // therefore not limited to a bare path, and splitting them is left to
                            // whoever consumes the entry.
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage("_App_Input_VirtualKeyboard", "Input Virtual Keyboard"), DefineKey.PlatformCE_ControlPanel, @"\Windows\CEShell.exe /IM", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 12);
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage("_App_Mouse_Properties", "Mouse Properties"), DefineKey.PlatformCE_ControlPanel, @"\Windows\MouseCE.exe", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 13);
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage("_App_Audio_Manager", "Audio Manager"), DefineKey.PlatformCE_ControlPanel, @"\Windows\Heartbeat.exe", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 14);
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage("_App_Person_Setting", "Person Setting"), DefineKey.PlatformCE_ControlPanel, @"\Windows\PersonalSetting.exe", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 15);
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage("_App_RFID_Configer", "RFID Configer"), DefineKey.PlatformCE_ControlPanel, @"\Windows\rfid_ce.exe", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 16);
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage("_App_Shutdown", "Device Shut Down"), DefineKey.PlatformCE_ControlPanel, @"\Windows\ShutDown.exe", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 17);
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage("_App_Reset", "Device Cold Reset"), DefineKey.PlatformCE_ControlPanel, @"\Windows\Restore.exe", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 18);
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage("_App_Taskbar", "Task Bar"), DefineKey.PlatformCE_ControlPanel, @"\Windows\RFIDConfiger.exe", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 19);
                            // Closes the CPT9300CE list. Its argument is another option value,
                            // Program._OptionAction.KeypadTester, and it uses image 25.
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage("_App_Scan_Keypad_Tester", "Scan Keypad Tester"), DefineKey.PlatformCE_ControlPanel, Program._OptionAction.KeypadTester, ApplicationActionItem._IMAGE_TYPE.FromImagelist, 25);
                            break;
                        // CPT9400CE list of 23 calls. This is the only case that contains the
                        // literal-titled USB entry.
                        case Helper.Platform.ETalvavelProductID.CPT9400CE:
                            // Uses the control-panel location with an empty argument string. Its
                            // image index, 0, is used by no other FromImagelist entry in this
                            // case.
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage("_App_WinCE_Setup", "OS Setting Manager"), DefineKey.PlatformCE_ControlPanel, "", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 0);
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage("_App_Person_Setting", "Person Setting"), DefineKey.PlatformCE_ControlPanel, @"\Windows\PersonalSetting.exe", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 15);
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage("_App_Reset", "Device Cold Reset"), DefineKey.PlatformCE_ControlPanel, @"\Windows\Restore.exe", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 18);
                            // Differs from its neighbours in three ways. The title "USB" is a
                            // literal and is not passed through getMessage, so it is not
                            // localized. The location is a bare file name with no directory. The
                            // argument is null rather than an empty string. It uses image 21.
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control, "USB", "usbMan.exe", null, ApplicationActionItem._IMAGE_TYPE.FromImagelist, 21);
                            // From here on the list follows the CPT9300CE pattern: control-panel
                            // location with a \Windows path as the argument. The argument paths
                            // and image numbers do not match CPT9300CE one for one.
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage("_App_Terminal_Setup", "OS Setting Manager"), DefineKey.PlatformCE_ControlPanel, @"\Windows\settings.exe", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 1);
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage("_App_File_Explorer", "File Explorer"), DefineKey.PlatformCE_ControlPanel, @"\Windows\explorer.exe", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 2);
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage("_App_Task_Manager", "Task Manager"), DefineKey.PlatformCE_ControlPanel, @"\Windows\TaskMgr.exe", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 3);
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage("_App_Wireless_Manager", "Wireless Manager"), DefineKey.PlatformCE_ControlPanel, @"\Windows\Wlancfg.exe", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 4);
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage("_App_Heartbeat", "Heartbeat"), DefineKey.PlatformCE_ControlPanel, @"\Windows\Heartbeat.exe", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 5);
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage("_App_Backlight", "Backlight"), DefineKey.PlatformCE_ControlPanel, @"\Windows\Backlight.exe", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 6);
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage("_App_Battery_Manager", "Battery Manager"), DefineKey.PlatformCE_ControlPanel, @"\Windows\Power.exe", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 7);
                            // Uses image index 8 with the _App_RFID_Reader key. This key appears
                            // only in the CPT9400CE case.
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage("_App_RFID_Reader", "RFID Reader"), DefineKey.PlatformCE_ControlPanel, @"\Windows\rfid_ce.exe", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 8);
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage("_App_Battery_Monitor", "Battery Monitor"), DefineKey.PlatformCE_ControlPanel, @"\CIPLAB_DISK\Acer_Utility\Battery_Life\BTMonitor.exe", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 20);
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage("_App_Configurator", "Configurator"), DefineKey.PlatformCE_ControlPanel, @"\Windows\snporfig.exe", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 9);
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage("_App_Synchronization", "Synchronization"), DefineKey.PlatformCE_ControlPanel, @"\Windows\RapiCfg.exe", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 10);
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage("_App_Input_Keyboard", "Input Keyboard"), DefineKey.PlatformCE_ControlPanel, Program._OptionAction.KeyboardManager, ApplicationActionItem._IMAGE_TYPE.FromImagelist, 11);
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage("_App_Input_VirtualKeyboard", "Input Virtual Keyboard"), DefineKey.PlatformCE_ControlPanel, @"\Windows\CEShell.exe /IM", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 12);
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage("_App_Mouse_Properties", "Mouse Properties"), DefineKey.PlatformCE_ControlPanel, @"\Windows\MouseCE.exe", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 13);
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage("_App_Audio_Manager", "Audio Manager"), DefineKey.PlatformCE_ControlPanel, @"\Windows\AGC.exe", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 14);
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage("_App_RFID_Configer", "RFID Configer"), DefineKey.PlatformCE_ControlPanel, @"\Windows\RFIDConfiger.exe", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 16);
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage("_App_Shutdown", "Device Shut Down"), DefineKey.PlatformCE_ControlPanel, @"\Windows\ShutDown.exe", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 17);
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage("_App_Reset", "Device Cold Reset"), DefineKey.PlatformCE_ControlPanel, @"\Windows\Restore.exe", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 18);
                            // Closes the CPT9400CE list. It has no KeypadTester entry, so the
                            // image 25 tester entry of the neighbouring cases is absent on this
                            // model.
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage("_App_Taskbar", "Task Bar"), DefineKey.PlatformCE_ControlPanel, @"\Windows\taskbar.exe", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 19);
                            break;
                        // CPT9600CE list of 25 calls. Images 28, 29 and 30 appear only in this
                        // case. Every entry here uses the control-panel location with the program
                        // in the argument slot.
                        case Helper.Platform.ETalvavelProductID.CPT9600CE:
                            // Opens the list with an argument path under the separate storage root
                            // rather than under \Windows, using image 29.
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage("_App_WinCE_Setup", "OS Setting Manager"), DefineKey.PlatformCE_ControlPanel, @"\CIPLAB_DISK\Acer_Utility\Settings.exe", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 29);
                            // The title key is _App_Input_IM and the argument is the TaskMgr.exe
                            // path, with image 30. In the CP60CE, Taurus and CP55 cases the
                            // _App_Input_IM key (where present) is paired with a different program
                            // path as the location.
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage("_App_Input_IM", "Input IM"), DefineKey.PlatformCE_ControlPanel, @"\Windows\TaskMgr.exe", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 30);
                            // Image 26 is used here and in the CP60CE and Taurus cases with the
                            // same title key and argument path.
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage("_App_Task_Manager", "Task Manager"), DefineKey.PlatformCE_ControlPanel, @"\Windows\TaskMgr.exe", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 26);
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage("_App_Terminal_Setup", "OS Setting Manager"), DefineKey.PlatformCE_ControlPanel, @"\Windows\settings.exe", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 1);
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage("_App_File_Explorer", "File Explorer"), DefineKey.PlatformCE_ControlPanel, @"\Windows\explorer.exe", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 2);
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage("_App_Task_Manager", "Task Manager"), DefineKey.PlatformCE_ControlPanel, @"\Windows\TaskMgr.exe", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 3);
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage("_App_Wireless_Manager", "Wireless Manager"), DefineKey.PlatformCE_ControlPanel, @"\Windows\Wlancfg.exe", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 4);
                            // Image 27 appears with a _App_Heartbeat title here. In the CP60CE
                            // case, index 27 is used by the Scan Keypad Tester entry instead.
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage("_App_Heartbeat", "Heartbeat"), DefineKey.PlatformCE_ControlPanel, @"\Windows\Heartbeat.exe", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 27);
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage("_App_Heartbeat", "Heartbeat"), DefineKey.PlatformCE_ControlPanel, @"\Windows\Heartbeat.exe", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 5);
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage("_App_Backlight", "Backlight"), DefineKey.PlatformCE_ControlPanel, @"\Windows\Backlight.exe", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 6);
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage("_App_Battery_Manager", "Battery Manager"), DefineKey.PlatformCE_ControlPanel, @"\Windows\Power.exe", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 7);
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage("_App_Battery_Monitor", "Battery Monitor"), DefineKey.PlatformCE_ControlPanel, @"\CIPLAB_DISK\Acer_Utility\Battery_Life\BTMonitor.exe", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 20);
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage("_App_Configurator", "Configurator"), DefineKey.PlatformCE_ControlPanel, @"\Windows\snporfig.exe", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 9);
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage("_App_Synchronization", "Synchronization"), DefineKey.PlatformCE_ControlPanel, @"\Windows\RapiCfg.exe", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 10);
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage("_App_Input_Keyboard", "Input Keyboard"), DefineKey.PlatformCE_ControlPanel, Program._OptionAction.KeyboardManager, ApplicationActionItem._IMAGE_TYPE.FromImagelist, 11);
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage("_App_Input_VirtualKeyboard", "Input Virtual Keyboard"), DefineKey.PlatformCE_ControlPanel, @"\Windows\CEShell.exe /IM", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 12);
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage("_App_Mouse_Properties", "Mouse Properties"), DefineKey.PlatformCE_ControlPanel, @"\Windows\MouseCE.exe", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 13);
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage("_App_Audio_Manager", "Audio Manager"), DefineKey.PlatformCE_ControlPanel, @"\Windows\AGC.exe", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 14);
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage("_App_Person_Setting", "Person Setting"), DefineKey.PlatformCE_ControlPanel, @"\Windows\PersonalSetting.exe", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 15);
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage("_App_RFID_Configer", "RFID Configer"), DefineKey.PlatformCE_ControlPanel, @"\Windows\RFIDConfiger.exe", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 16);
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage("_App_Shutdown", "Device Shut Down"), DefineKey.PlatformCE_ControlPanel, @"\Windows\ShutDown.exe", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 17);
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage("_App_Reset", "Device Cold Reset"), DefineKey.PlatformCE_ControlPanel, @"\Windows\Restore.exe", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 18);
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage("_App_Taskbar", "Task Bar"), DefineKey.PlatformCE_ControlPanel, @"\Windows\taskbar.exe", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 19);
                            // As in CPT9300CE, Program._OptionAction.KeypadTester goes in the
                            // argument slot with image 25.
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage("_App_Scan_Keypad_Tester", "Scan Keypad Tester"), DefineKey.PlatformCE_ControlPanel, Program._OptionAction.KeypadTester, ApplicationActionItem._IMAGE_TYPE.FromImagelist, 25);
                            // Last CPT9600CE entry, using the only occurrence of image index 28.
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage("_App_Backlight", "Backlight"), DefineKey.PlatformCE_ControlPanel, @"\Windows\Backlight.exe", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 28);
                            break;
                        // CP60CE list of 34 calls. It mixes two layouts. One is the control-panel
                        // location with the program in the argument slot. The other puts the
                        // program path or an option value in the location slot and leaves the
                        // argument as an empty string.
                        case Helper.Platform.ETalvavelProductID.CP60CE:
                            // Both location and argument are empty strings, so this entry names no
                            // program at all. Image 40 is used with this title key here and in the
                            // Taurus and CP55 cases.
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage("_App_WinCE_Setup", "OS Setting Manager"), "", "", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 40);
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage("_App_Task_Manager", "Task Manager"), DefineKey.PlatformCE_ControlPanel, @"\Windows\TaskMgr.exe", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 26);
                            // Uses the second layout: Program._OptionAction.KeyboardManager is the
                            // location, the argument is empty, and the image is 31. A later call
                            // in this case passes the same option value in the argument slot,
                            // behind the control-panel location, with image 11.
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage("_App_Input_Keyboard", "Input Keyboard"), Program._OptionAction.KeyboardManager, "", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 31);
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage("_App_Terminal_Setup", "OS Setting Manager"), DefineKey.PlatformCE_ControlPanel, @"\Windows\settings.exe", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 1);
                            // Program path as location with an empty argument, image 33. The same
                            // title key appears again later in this case with the control-panel
                            // layout and image 6.
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage("_App_Backlight", "Backlight"), @"\Windows\Backlight.exe", "", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 33);
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage("_App_File_Explorer", "File Explorer"), DefineKey.PlatformCE_ControlPanel, @"\Windows\explorer.exe", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 2);
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage("_App_Task_Manager", "Task Manager"), DefineKey.PlatformCE_ControlPanel, @"\Windows\TaskMgr.exe", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 3);
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage("_App_Wireless_Manager", "Wireless Manager"), DefineKey.PlatformCE_ControlPanel, @"\Windows\Wlancfg.exe", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 4);
                            // Location holds a whole command line, executable plus the /IM switch,
                            // and the argument is empty, with image 34. The CPT cases instead
                            // place this command line in the argument slot.
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage("_App_Input_VirtualKeyboard", "Input Virtual Keyboard"), @"\Windows\CEShell.exe /IM", "", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 34);
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage("_App_Heartbeat", "Heartbeat"), DefineKey.PlatformCE_ControlPanel, @"\Windows\Heartbeat.exe", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 5);
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage("_App_Backlight", "Backlight"), DefineKey.PlatformCE_ControlPanel, @"\Windows\Backlight.exe", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 6);
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage("_App_Battery_Manager", "Battery Manager"), DefineKey.PlatformCE_ControlPanel, @"\Windows\Power.exe", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 7);
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage("_App_Battery_Monitor", "Battery Monitor"), DefineKey.PlatformCE_ControlPanel, @"\CIPLAB_DISK\Acer_Utility\Battery_Life\BTMonitor.exe", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 20);
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage("_App_Configurator", "Configurator"), DefineKey.PlatformCE_ControlPanel, @"\Windows\snporfig.exe", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 9);
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage("_App_Synchronization", "Synchronization"), DefineKey.PlatformCE_ControlPanel, @"\Windows\RapiCfg.exe", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 10);
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage("_App_Input_Keyboard", "Input Keyboard"), DefineKey.PlatformCE_ControlPanel, Program._OptionAction.KeyboardManager, ApplicationActionItem._IMAGE_TYPE.FromImagelist, 11);
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage("_App_Input_VirtualKeyboard", "Input Virtual Keyboard"), DefineKey.PlatformCE_ControlPanel, @"\Windows\CEShell.exe /IM", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 12);
                            // The location layout for this title key, with image 32. The CP55 case
                            // keeps image 32 but uses the control-panel layout.
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage("_App_Heartbeat", "Heartbeat"), @"\Windows\Heartbeat.exe", "", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 32);
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage("_App_Mouse_Properties", "Mouse Properties"), DefineKey.PlatformCE_ControlPanel, @"\Windows\MouseCE.exe", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 13);
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage("_App_Audio_Manager", "Audio Manager"), DefineKey.PlatformCE_ControlPanel, @"\Windows\AGC.exe", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 14);
                            // Program._OptionAction.TerminalInfo is the location, so this entry's
                            // target comes from program options. It uses image 43, which appears
                            // only in the CP60CE and Taurus cases.
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage("_App_Terminal_Info", "Device Information"), Program._OptionAction.TerminalInfo, "", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 43);
                            // Location is a \Windows program path with an empty argument, image
                            // 35. This layout is shared by the matching entries in Taurus and
                            // CP55.
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage("_App_AccessPointManager", "Access Point Manager"), @"\Windows\APManager.exe", "", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 35);
                            // The ByFile image source with index 0, like every ByFile entry in
                            // this file. Both location and argument are empty strings.
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage("_App_DeCo", "Enterprise Configuration"), "", "", ApplicationActionItem._IMAGE_TYPE.ByFile, 0);
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage("_App_Solutions_Tester", "Solutions Tester"), @"\Windows\SolutionsTester.exe", "", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 36);
                            // Empty location and argument, like the first entry of this case, with
                            // image 41. The title alone identifies the entry.
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage("_App_Security_Management", "Security Management"), "", "", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 41);
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage("_App_RFID_Configer", "RFID Configer"), DefineKey.PlatformCE_ControlPanel, @"\Windows\RFIDConfiger.exe", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 16);
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage("_App_Shutdown", "Device Shut Down"), DefineKey.PlatformCE_ControlPanel, @"\Windows\ShutDown.exe", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 17);
                            // The same title key and program path as an earlier call in this case,
                            // but in the location layout with image 37 instead of the
                            // control-panel layout with image 10.
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage("_App_Synchronization", "Synchronization"), @"\Windows\RapiCfg.exe", "", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 37);
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage("_App_Reset", "Device Cold Reset"), DefineKey.PlatformCE_ControlPanel, @"\Windows\Restore.exe", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 18);
                            // Pairs with the control-panel entry just above: same title key and
                            // program path, but the path is the location and the image is 38.
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage("_App_Reset", "Device Cold Reset"), @"\Windows\Restore.exe", "", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 38);
                            // Location-layout entry with image 42, shared by the Taurus and CP55
                            // cases.
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage("_App_Ipconfig", "Ipconfig"), @"\Windows\ipconfig.exe", "", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 42);
                            // Here _App_Input_IM points at its own \Windows program as the
                            // location, with image 39.
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage("_App_Input_IM", "Input IM"), @"\Windows\im.exe", "", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 39);
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage("_App_Taskbar", "Task Bar"), DefineKey.PlatformCE_ControlPanel, @"\Windows\taskbar.exe", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 19);
                            // Last CP60CE entry. KeypadTester is the location with an empty
                            // argument and image 27. The CPT9300CE and CPT9600CE cases instead
                            // pass it in the argument slot with image 25.
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage("_App_Scan_Keypad_Tester", "Scan Keypad Tester"), Program._OptionAction.KeypadTester, "", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 27);
                            break;
                        // Taurus list of 32 calls. It matches the CP60CE list call for call and in
                        // the same order, except that it has neither the location-layout Input
                        // Virtual Keyboard entry with image 34 nor the closing Scan Keypad Tester
                        // entry. An edit meant for both models has to be made in both cases.
                        case Helper.Platform.ETalvavelProductID.Taurus:
                            // Same empty location and argument and image 40 as the first CP60CE
                            // entry.
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage("_App_WinCE_Setup", "OS Setting Manager"), "", "", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 40);
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage("_App_Task_Manager", "Task Manager"), DefineKey.PlatformCE_ControlPanel, @"\Windows\TaskMgr.exe", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 26);
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage("_App_Input_Keyboard", "Input Keyboard"), Program._OptionAction.KeyboardManager, "", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 31);
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage("_App_Terminal_Setup", "OS Setting Manager"), DefineKey.PlatformCE_ControlPanel, @"\Windows\settings.exe", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 1);
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage("_App_Backlight", "Backlight"), @"\Windows\Backlight.exe", "", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 33);
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage("_App_File_Explorer", "File Explorer"), DefineKey.PlatformCE_ControlPanel, @"\Windows\explorer.exe", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 2);
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage("_App_Task_Manager", "Task Manager"), DefineKey.PlatformCE_ControlPanel, @"\Windows\TaskMgr.exe", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 3);
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage("_App_Wireless_Manager", "Wireless Manager"), DefineKey.PlatformCE_ControlPanel, @"\Windows\Wlancfg.exe", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 4);
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage("_App_Heartbeat", "Heartbeat"), DefineKey.PlatformCE_ControlPanel, @"\Windows\Heartbeat.exe", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 5);
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage("_App_Backlight", "Backlight"), DefineKey.PlatformCE_ControlPanel, @"\Windows\Backlight.exe", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 6);
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage("_App_Battery_Manager", "Battery Manager"), DefineKey.PlatformCE_ControlPanel, @"\Windows\Power.exe", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 7);
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage("_App_Battery_Monitor", "Battery Monitor"), DefineKey.PlatformCE_ControlPanel, @"\CIPLAB_DISK\Acer_Utility\Battery_Life\BTMonitor.exe", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 20);
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage("_App_Configurator", "Configurator"), DefineKey.PlatformCE_ControlPanel, @"\Windows\snporfig.exe", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 9);
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage("_App_Synchronization", "Synchronization"), DefineKey.PlatformCE_ControlPanel, @"\Windows\RapiCfg.exe", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 10);
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage("_App_Input_Keyboard", "Input Keyboard"), DefineKey.PlatformCE_ControlPanel, Program._OptionAction.KeyboardManager, ApplicationActionItem._IMAGE_TYPE.FromImagelist, 11);
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage("_App_Input_VirtualKeyboard", "Input Virtual Keyboard"), DefineKey.PlatformCE_ControlPanel, @"\Windows\CEShell.exe /IM", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 12);
                            // The location-layout form with image 32, as in CP60CE. The
                            // control-panel form of the same title with image 5 appears earlier in
                            // this case.
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage("_App_Heartbeat", "Heartbeat"), @"\Windows\Heartbeat.exe", "", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 32);
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage("_App_Mouse_Properties", "Mouse Properties"), DefineKey.PlatformCE_ControlPanel, @"\Windows\MouseCE.exe", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 13);
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage("_App_Audio_Manager", "Audio Manager"), DefineKey.PlatformCE_ControlPanel, @"\Windows\AGC.exe", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 14);
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage("_App_Terminal_Info", "Device Information"), Program._OptionAction.TerminalInfo, "", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 43);
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage("_App_AccessPointManager", "Access Point Manager"), @"\Windows\APManager.exe", "", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 35);
                            // ByFile with index 0 and empty location and argument, identical to
                            // the matching CP60CE call.
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage("_App_DeCo", "Enterprise Configuration"), "", "", ApplicationActionItem._IMAGE_TYPE.ByFile, 0);
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage("_App_Solutions_Tester", "Solutions Tester"), @"\Windows\SolutionsTester.exe", "", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 36);
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage("_App_Security_Management", "Security Management"), "", "", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 41);
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage("_App_RFID_Configer", "RFID Configer"), DefineKey.PlatformCE_ControlPanel, @"\Windows\RFIDConfiger.exe", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 16);
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage("_App_Shutdown", "Device Shut Down"), DefineKey.PlatformCE_ControlPanel, @"\Windows\ShutDown.exe", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 17);
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage("_App_Synchronization", "Synchronization"), @"\Windows\RapiCfg.exe", "", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 37);
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage("_App_Reset", "Device Cold Reset"), DefineKey.PlatformCE_ControlPanel, @"\Windows\Restore.exe", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 18);
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage("_App_Reset", "Device Cold Reset"), @"\Windows\Restore.exe", "", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 38);
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage("_App_Ipconfig", "Ipconfig"), @"\Windows\ipconfig.exe", "", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 42);
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage("_App_Input_IM", "Input IM"), @"\Windows\im.exe", "", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 39);
                            // Last Taurus entry. The list ends with the taskbar entry and has no
                            // KeypadTester entry.
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage("_App_Taskbar", "Task Bar"), DefineKey.PlatformCE_ControlPanel, @"\Windows\taskbar.exe", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 19);
                            break;

                        // CP55 list of 32 calls. It mixes both layouts and holds four ByFile
                        // entries, all with index 0, more than any other case.
                        case Helper.Platform.ETalvavelProductID.CP55:
                            // Starts like CP60CE and Taurus with the empty-location entry and
                            // image 40, but has no image-26 Task Manager entry after it.
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage("_App_WinCE_Setup", "OS Setting Manager"), "", "", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 40);
                            // KeyboardManager as the location with image 31, as in CP60CE and
                            // Taurus.
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage("_App_Input_Keyboard", "Input Keyboard"), Program._OptionAction.KeyboardManager, "", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 31);
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage("_App_Terminal_Setup", "OS Setting Manager"), DefineKey.PlatformCE_ControlPanel, @"\Windows\settings.exe", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 1);
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage("_App_File_Explorer", "File Explorer"), DefineKey.PlatformCE_ControlPanel, @"\Windows\explorer.exe", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 2);
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage("_App_Task_Manager", "Task Manager"), DefineKey.PlatformCE_ControlPanel, @"\Windows\TaskMgr.exe", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 3);
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage("_App_Wireless_Manager", "Wireless Manager"), DefineKey.PlatformCE_ControlPanel, @"\Windows\Wlancfg.exe", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 4);
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage("_App_Input_VirtualKeyboard", "Input Virtual Keyboard"), @"\Windows\CEShell.exe /IM", "", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 34);
                            // A program path as the location with image source ByFile and index 0,
                            // whereas the control-panel entry with the same title key a few calls
                            // earlier uses image 1.
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage("_App_Terminal_Setup", "OS Setting Manager"), @"\Windows\settings.exe", "", ApplicationActionItem._IMAGE_TYPE.ByFile, 0);
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage("_App_Heartbeat", "Heartbeat"), DefineKey.PlatformCE_ControlPanel, @"\Windows\Heartbeat.exe", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 5);
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage("_App_Backlight", "Backlight"), DefineKey.PlatformCE_ControlPanel, @"\Windows\Backlight.exe", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 6);
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage("_App_Battery_Manager", "Battery Manager"), DefineKey.PlatformCE_ControlPanel, @"\Windows\Power.exe", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 7);
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage("_App_Battery_Monitor", "Battery Monitor"), DefineKey.PlatformCE_ControlPanel, @"\CIPLAB_DISK\Acer_Utility\Battery_Life\BTMonitor.exe", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 20);
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage("_App_Configurator", "Configurator"), DefineKey.PlatformCE_ControlPanel, @"\Windows\snporfig.exe", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 9);
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage("_App_Synchronization", "Synchronization"), DefineKey.PlatformCE_ControlPanel, @"\Windows\RapiCfg.exe", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 10);
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage("_App_Input_Keyboard", "Input Keyboard"), DefineKey.PlatformCE_ControlPanel, Program._OptionAction.KeyboardManager, ApplicationActionItem._IMAGE_TYPE.FromImagelist, 11);
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage("_App_Input_VirtualKeyboard", "Input Virtual Keyboard"), DefineKey.PlatformCE_ControlPanel, @"\Windows\CEShell.exe /IM", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 12);
                            // Keeps image 32 for this title key but uses the control-panel layout,
                            // with the program path in the argument slot, unlike CP60CE and
                            // Taurus.
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage("_App_Heartbeat", "Heartbeat"), DefineKey.PlatformCE_ControlPanel, @"\Windows\Heartbeat.exe", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 32);
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage("_App_Mouse_Properties", "Mouse Properties"), DefineKey.PlatformCE_ControlPanel, @"\Windows\MouseCE.exe", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 13);
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage("_App_Audio_Manager", "Audio Manager"), DefineKey.PlatformCE_ControlPanel, @"\Windows\AGC.exe", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 14);
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage("_App_AccessPointManager", "Access Point Manager"), @"\Windows\APManager.exe", "", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 35);
                            // Empty location and argument with image 41, as in CP60CE and Taurus.
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage("_App_Security_Management", "Security Management"), "", "", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 41);
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage("_App_RFID_Configer", "RFID Configer"), DefineKey.PlatformCE_ControlPanel, @"\Windows\RFIDConfiger.exe", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 16);
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage("_App_Shutdown", "Device Shut Down"), DefineKey.PlatformCE_ControlPanel, @"\Windows\ShutDown.exe", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 17);
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage("_App_Synchronization", "Synchronization"), @"\Windows\RapiCfg.exe", "", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 37);
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage("_App_Reset", "Device Cold Reset"), DefineKey.PlatformCE_ControlPanel, @"\Windows\Restore.exe", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 18);
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage("_App_Reset", "Device Cold Reset"), @"\Windows\Restore.exe", "", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 38);
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage("_App_Ipconfig", "Ipconfig"), @"\Windows\ipconfig.exe", "", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 42);
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage("_App_Taskbar", "Task Bar"), DefineKey.PlatformCE_ControlPanel, @"\Windows\taskbar.exe", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 19);
                            // TerminalInfo is the location, as in CP60CE and Taurus, but with
                            // ByFile and index 0 instead of image 43.
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage("_App_Terminal_Info", "Device Information"), Program._OptionAction.TerminalInfo, "", ApplicationActionItem._IMAGE_TYPE.ByFile, 0);
                            // The argument holds a command line with two switches, /IMHidden and
                            // /IMCancelHide, after the executable, with image 24. Image 24 appears
                            // only in the CP55 case.
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage("_App_Input_VirtualKeyboard", "Input Virtual Keyboard"), DefineKey.PlatformCE_ControlPanel, @"\Windows\CEShell.exe /IMHidden /IMCancelHide", ApplicationActionItem._IMAGE_TYPE.FromImagelist, 24);
                            // One of the ByFile entries: a \Windows program path as the location,
                            // an empty argument, and index 0.
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage("_App_AirBEAM_SmartClient_Control", "AirBEAM SmartClient Control"), @"\Windows\sceregSP.exe", "", ApplicationActionItem._IMAGE_TYPE.ByFile, 0);
                            // The _App_Wireless_Manager key here is paired with a different
                            // program than the Wlancfg.exe entry earlier in this case. It uses the
                            // location layout with ByFile and index 0.
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage("_App_Wireless_Manager", "Wireless Manager"), @"\Windows\ZD_Manager.exe", "", ApplicationActionItem._IMAGE_TYPE.ByFile, 0);
                            // Ends the CP55 list. An ID that matches none of the six cases skips
                            // straight past this switch.
                            break;
                    }
                    // Leaves the Control case. It is reached for every product ID, so the removal
                    // above always happens for Control even when no list matched.
                    break;
            }
        }

        /// <summary>
        /// Adds one Programs entry for each usable file found in the given directories, in the
        /// order FileUtil.GetFileOnPath returns them. It calls no removal itself, since init_action
        /// does that first. A null paths array throws in the foreach, and a null element throws at
        /// path.Length. Files that pass the type check but for which PathUtil.IsAppSelf returns
        /// true are left out, as are .link descriptors with a null LocationExtension.
        /// </summary>
        public void init_program(String[] paths)
        {
            // Directories are handled in array order, and all entries for one directory are added
            // before the next directory is listed.
            foreach (String path in paths)
            {
                // An empty string is skipped, so a blank configured directory produces no listing
                // call and no entries.
                if (path.Length == 0)
                    continue;

                // Only Extension, Name and FullName of the returned FileInfo objects are used
                // below. The listing itself, including which files it contains, comes from
                // FileUtil.GetFileOnPath.
                FileInfo[] files = FileUtil.GetFileOnPath(path);

                // Files are sorted by FileInfo.Extension, which includes the leading dot and keeps
                // the file's own casing: "Scanner.exe" gives ".exe", while "SCANNER.EXE" gives
                // ".EXE". The == comparisons below are ordinal and case-sensitive, so the second
                // file matches no branch and gets no entry. Files with any other extension are
                // passed over the same way.
                foreach (FileInfo info in files)
                {
                    // A .link file is read as a descriptor, and the entry's target and arguments
                    // come from its content. A .lnk file is handled in the branch below by its own
                    // path, without reading its content.
                    if (info.Extension == ".link")
                    {
                        // Parses the descriptor with Helper.Files.LinkFileInfo.getLinkFileInfo.
                        // Name, Location, LocationArgument and LocationExtension of the result are
                        // all used below. A null result would throw at the next line.
                        Helper.Files.LinkFileInfo link = Helper.Files.LinkFileInfo.getLinkFileInfo(info);

                        // Only descriptors with a non-null LocationExtension produce an entry. Any
                        // other descriptor is dropped without an entry, even if its Location is
                        // set.
                        if (link.LocationExtension != null)
                        {
                            // The title starts from the descriptor's Name passed through
                            // FileUtil.GetFileName. It is not taken from the name of the .link
                            // file on disk.
                            String name = FileUtil.GetFileName(link.Name);
                            String location = link.Location;
                            // The descriptor's LocationArgument goes into the argument slot
                            // unchanged. This is the only path by which scanned entries get an
                            // argument string.
                            String arguments = link.LocationArgument;

                            // PathUtil.IsAppSelf is checked against the target location, not the
                            // descriptor file. A descriptor in the scanned folder whose target
                            // makes IsAppSelf return true is therefore skipped.
                            if (PathUtil.IsAppSelf(location) == false)
                            {
                                // The title is rewritten by
                                // AppItemUtil.GetApplicationItemDefaultTitleName only after the
                                // IsAppSelf check, so skipped files never reach it.
                                name = AppItemUtil.GetApplicationItemDefaultTitleName(name);
                                // Scanned entries go to the Programs tab with ByFile and index 0,
                                // the same pairing that every ByFile entry in the Control lists
                                // uses.
                                this.addApplicationActionItem(DefineKey.enumTabBarID.Programs, name, location, arguments, ApplicationActionItem._IMAGE_TYPE.ByFile, 0);
                            }
                        }
                    }
                    else if (info.Extension == ".exe" || info.Extension == ".lnk")
                    {
                        // For .exe and .lnk files the title comes from the scanned file's own Name
                        // through FileUtil.GetFileName. No content is read, unlike the .link
                        // branch.
                        String name = FileUtil.GetFileName(info.Name);
                        // FullName, the complete path of the scanned file, becomes the location.
                        // For a .lnk file the entry therefore points at the .lnk file itself, not
                        // at anything it refers to.
                        String location = info.FullName;

                        // The same IsAppSelf rule as in the descriptor branch, here applied to the
                        // file's own full path.
                        if (PathUtil.IsAppSelf(location) == false)
                        {
                            // The same title rewriting as for descriptors, so both kinds of files
                            // get titles through AppItemUtil.GetApplicationItemDefaultTitleName.
                            name = AppItemUtil.GetApplicationItemDefaultTitleName(name);
                            // The argument is null because a plain file supplies no argument
                            // string. Only .link descriptors pass one through LocationArgument.
                            this.addApplicationActionItem(DefineKey.enumTabBarID.Programs, name, location, null, ApplicationActionItem._IMAGE_TYPE.ByFile, 0);
                        }
                    }
                }
            }
        }

    }
}
