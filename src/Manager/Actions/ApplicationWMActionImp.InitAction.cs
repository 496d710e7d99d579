/*
 * Fills the item lists of two tab bars: the Programs tab from a configured directory, and the
 * Control tab from fixed lists of string-table IDs chosen by product ID. init_action first builds
 * the _registryIconPaths table once, then clears the chosen tab and refills it. Each Control entry
 * goes through one of four small helpers that resolve IDs with text() and pass the strings to
 * addApplicationActionItem. The helpers differ in image type (ByREG, ByFile or FromImagelist) and
 * in which arguments they supply or leave null. The order of helper calls in each product case is
 * the order in which items are added.
 */
using System.Collections;
using Helper.Info;
using Helper.Platform;
using Manager.Actions;
using Microsoft.Win32;
using System.Windows.Forms;
using Microsoft.WindowsCE.Forms;





namespace Manager.Actions
{
    public partial class ApplicationWMActionImp : ApplicationAction
    {
        /// <summary>
        /// String-table ID whose text is the default group for Control items. addRegistryItem
        /// always uses it, and two addImageListItem calls pass text(CONTROL_GROUP) explicitly.
        /// addRegistryGroupItem and addFileItem put another string in that argument slot instead.
        /// </summary>
        private const int CONTROL_GROUP = 9190;

        #region Init_Action
        /// <summary>
        /// Rebuilds one tab's items. Only Programs and Control are handled. For any other tabBarID,
        /// only the lazy icon-table setup runs: no items are removed or added. Calling it again for
        /// a handled tab first removes that tab's existing items, so repeated calls replace the
        /// list rather than append to it.
        /// </summary>
        public override void init_action(DefineKey.enumTabBarID tabBarID)
        {
            // 註冊l行披的程式
            if (_registryIconPaths == null)
            {
               // Created on the first call, so the icon table is in place before any item in the
               // switch below is added.
               _registryIconPaths = new Hashtable();
                // initRegistryIconPaths fills the table it is given. Since it runs only while the
                // field is null, the table is not rebuilt on later calls.
                initRegistryIconPaths(_registryIconPaths);
            }

            // No default branch. An unlisted tab ID falls through the switch with no effect.
            switch (tabBarID)
            {
                // The removal must come before init_program so the directory scan does not add
                // items next to the ones left from an earlier call.
                case DefineKey.enumTabBarID.Programs:
                    {
                        //清除l有的F存工具
                        removeTabBarApplicationActionItems(tabBarID);

                        //搜索 \ 在已选目的^(其]新增的目)
                        string[] dir = new string[1];
                        // The directory is read from the options object on every call, so a
                        // changed ProgramsDirectory takes effect the next time this tab is
                        // initialised. The array always has exactly one element.
                        dir[0] = Program._OptionAction.ProgramsDirectory;

                        init_program(dir);
                    }
                    break;

                // Control entries are rebuilt from fixed lists rather than scanned. The removal
                // runs for every product, so a product with no case, or with an empty case, ends
                // with an empty Control tab.
                case DefineKey.enumTabBarID.Control:
                    {
                        //清除l有的F存工具
                        removeTabBarApplicationActionItems(tabBarID);

                        // Each case is a hand-ordered list. The same caption IDs recur across
                        // products, but sometimes with different exe, registry or helper choices.
                        // Copy a row between cases only after checking every argument.
                        switch (PlatformInfoHelper.GetTalvavelProductID())
                        {
                            // CP30 adds 32 entries, all through addRegistryItem with CONTROL_GROUP
                            // as their group.
                            case ETalvavelProductID.CP30:
                                // Worked trace for this row: caption = getMessage(text(22789),
                                // text(22854)), group = text(9190), exe = text(22873), icon path =
                                // getRegistryIconPath(text(22920)), image type ByREG, index 0.
                                addRegistryItem(22789, 22854, 22873, 22920);
                                addRegistryItem(22949, 23024, 23053, 23100);
                                addRegistryItem(23129, 23184, 9229, 23193);
                                addRegistryItem(23222, 23277, 9481, 23286);
                                addRegistryItem(10605, 10662, 10415, 23313);
                                addRegistryItem(23340, 23431, 11728, 23476);
                                addRegistryItem(23503, 23558, 11982, 23567);
                                addRegistryItem(23596, 23665, 23688, 23735);
                                addRegistryItem(23764, 23837, 12066, 23864);
                                addRegistryItem(23893, 23958, 23977, 24024);
                                addRegistryItem(11773, 11830, 24053, 24100);
                                addRegistryItem(13649, 13728, 24129, 24176);
                                addRegistryItem(24205, 24266, 9358, 24281);
                                addRegistryItem(24310, 24391, 9981, 24426);
                                addRegistryItem(24453, 24510, 24521, 24568);
                                addRegistryItem(24597, 24654, 10673, 24665);
                                addRegistryItem(24692, 24757, 11362, 24776);
                                addRegistryItem(9094, 9165, 24803, 24850);
                                addRegistryItem(24879, 24960, 24995, 25042);
                                addRegistryItem(25071, 25154, 25191, 25244);
                                addRegistryItem(25277, 25344, 25365, 25412);
                                addRegistryItem(15657, 15734, 25441, 25488);
                                addRegistryItem(25517, 25588, 25613, 25660);
                                addRegistryItem(13363, 13432, 25689, 25740);
                                addRegistryItem(25773, 25852, 25885, 25934);
                                addRegistryItem(25965, 26024, 10307, 26037);
                                addRegistryItem(10718, 10799, 26064, 26111);
                                addRegistryItem(10871, 10948, 9701, 26140);
                                addRegistryItem(26169, 26228, 9587, 26241);
                                addRegistryItem(26268, 26339, 26364, 26411);
                                addRegistryItem(26440, 26499, 26512, 26559);
                                addRegistryItem(26588, 26671, 26708, 26769);
                                break;

                            // CP50 matches the first 30 CP30 rows in the same order, with one
                            // group item inserted after the 13649 row. Its last three rows differ
                            // from CP30's last two.
                            case ETalvavelProductID.CP50:
                                addRegistryItem(22789, 22854, 22873, 22920);
                                addRegistryItem(22949, 23024, 23053, 23100);
                                addRegistryItem(23129, 23184, 9229, 23193);
                                addRegistryItem(23222, 23277, 9481, 23286);
                                addRegistryItem(10605, 10662, 10415, 23313);
                                addRegistryItem(23340, 23431, 11728, 23476);
                                addRegistryItem(23503, 23558, 11982, 23567);
                                addRegistryItem(23596, 23665, 23688, 23735);
                                addRegistryItem(23764, 23837, 12066, 23864);
                                addRegistryItem(23893, 23958, 23977, 24024);
                                addRegistryItem(11773, 11830, 24053, 24100);
                                addRegistryItem(13649, 13728, 24129, 24176);
                                // This group item reuses registry ID 24024, the same icon source
                                // as the 23893 row above. It takes its group from text(26812) and
                                // has no exe.
                                addRegistryGroupItem(14789, 14864, 26812, 24024);
                                addRegistryItem(24205, 24266, 9358, 24281);
                                addRegistryItem(24310, 24391, 9981, 24426);
                                addRegistryItem(24453, 24510, 24521, 24568);
                                addRegistryItem(24597, 24654, 10673, 24665);
                                addRegistryItem(24692, 24757, 11362, 24776);
                                addRegistryItem(9094, 9165, 24803, 24850);
                                addRegistryItem(24879, 24960, 24995, 25042);
                                addRegistryItem(25071, 25154, 25191, 25244);
                                addRegistryItem(25277, 25344, 25365, 25412);
                                addRegistryItem(15657, 15734, 25441, 25488);
                                addRegistryItem(25517, 25588, 25613, 25660);
                                addRegistryItem(13363, 13432, 25689, 25740);
                                addRegistryItem(25773, 25852, 25885, 25934);
                                addRegistryItem(25965, 26024, 10307, 26037);
                                addRegistryItem(10718, 10799, 26064, 26111);
                                addRegistryItem(10871, 10948, 9701, 26140);
                                addRegistryItem(26169, 26228, 9587, 26241);
                                addRegistryItem(26268, 26339, 26364, 26411);
                                addRegistryItem(12320, 12395, 26859, 26916);
                                addRegistryItem(26955, 27034, 27067, 27128);
                                addRegistryItem(27171, 27234, 27251, 27310);
                                break;

                            // CP60WM leaves out the 10605 row that CP30, CP50 and HummingBird
                            // start with. It adds several rows found only here.
                            case ETalvavelProductID.CP60WM:
                                addRegistryItem(22789, 22854, 22873, 22920);
                                addRegistryItem(22949, 23024, 23053, 23100);
                                addRegistryItem(23129, 23184, 9229, 23193);
                                addRegistryItem(23222, 23277, 9481, 23286);
                                addRegistryItem(23340, 23431, 11728, 23476);
                                addRegistryItem(23503, 23558, 11982, 23567);
                                addRegistryItem(23596, 23665, 23688, 23735);
                                addRegistryItem(23764, 23837, 12066, 23864);
                                addRegistryItem(23893, 23958, 23977, 24024);
                                // The exe and registry IDs (24053, 24100) are the ones the other
                                // products pair with caption 11773. Only the caption and key
                                // differ.
                                addRegistryItem(27351, 27424, 24053, 24100);
                                // The image comes from the image list at index 25, not from the
                                // registry. The group and exe are passed as already-resolved
                                // strings. TaurusWM makes the identical call.
                                addImageListItem(13987, 14040, text(CONTROL_GROUP), text(11841), 25);
                                addRegistryItem(13649, 13728, 24129, 24176);
                                addRegistryItem(24205, 24266, 9358, 24281);
                                addRegistryItem(24310, 24391, 9981, 24426);
                                addRegistryItem(24453, 24510, 24521, 24568);
                                addRegistryItem(27451, 27514, 10560, 27531);
                                addRegistryItem(24597, 24654, 10673, 24665);
                                addRegistryItem(9094, 9165, 24803, 24850);
                                addRegistryItem(24879, 24960, 24995, 25042);
                                addRegistryItem(25277, 25344, 25365, 25412);
                                addRegistryItem(15657, 15734, 25441, 25488);
                                addRegistryItem(25517, 25588, 25613, 25660);
                                addRegistryItem(25773, 25852, 25885, 25934);
                                addRegistryItem(25965, 26024, 10307, 26037);
                                addRegistryItem(10718, 10799, 26064, 26111);
                                addRegistryItem(10871, 10948, 9701, 26140);
                                addRegistryItem(26169, 26228, 9587, 26241);
                                addRegistryItem(26268, 26339, 26364, 26411);
                                addRegistryItem(13127, 13208, 27558, 27617);
                                addRegistryItem(12946, 13027, 27662, 27721);
                                addRegistryItem(12779, 12858, 27766, 27821);
                                addRegistryItem(13363, 13432, 27862, 27913);
                                addRegistryItem(27946, 28033, 15398, 28074);
                                addRegistryItem(28111, 28192, 28227, 28286);
                                addRegistryItem(13812, 13889, 28331, 28398);
                                addRegistryItem(14080, 14163, 28451, 28512);
                                addRegistryItem(14454, 14537, 28559, 28620);
                                addRegistryItem(28667, 28754, 28795, 28838);
                                // Same caption and registry IDs as the CP50 row, but the exe ID is
                                // 12424 here instead of 26859.
                                addRegistryItem(12320, 12395, 12424, 26916);
                                addRegistryItem(14267, 14352, 28867, 28930);
                                addRegistryItem(14789, 14864, 28979, 29032);
                                // The extra entry is added only when the second character of the
                                // device ID string is '1'. Indexing [1] needs an ID of at least
                                // two characters, or the string indexer throws
                                // IndexOutOfRangeException.
                                if (AppLock.Helper.Talvavel.System2.TalvavelSystemDLL.GetSystemDLL().GetDeviceID()[1] == '1')
                                {
                                    addRegistryItem(15215, 15304, 29071, 29136);
                                }
                                break;

                            // HummingBird follows the CP30 order for its first 15 rows. It then
                            // adds a group item and mixes in two image-list entries near the end.
                            case ETalvavelProductID.HummingBird:
                                addRegistryItem(22789, 22854, 22873, 22920);
                                addRegistryItem(22949, 23024, 23053, 23100);
                                addRegistryItem(23129, 23184, 9229, 23193);
                                addRegistryItem(23222, 23277, 9481, 23286);
                                addRegistryItem(10605, 10662, 10415, 23313);
                                addRegistryItem(23340, 23431, 11728, 23476);
                                addRegistryItem(23503, 23558, 11982, 23567);
                                addRegistryItem(23596, 23665, 23688, 23735);
                                addRegistryItem(23764, 23837, 12066, 23864);
                                addRegistryItem(23893, 23958, 23977, 24024);
                                addRegistryItem(11773, 11830, 24053, 24100);
                                addRegistryItem(13649, 13728, 24129, 24176);
                                addRegistryItem(24205, 24266, 9358, 24281);
                                addRegistryItem(24310, 24391, 9981, 24426);
                                addRegistryItem(24453, 24510, 24521, 24568);
                                // This group item reuses registry ID 24568, the icon source of the
                                // 24453 row just above. CP55WM makes the same call.
                                addRegistryGroupItem(29187, 29242, 29251, 24568);
                                addRegistryItem(24597, 24654, 10673, 24665);
                                addRegistryItem(29286, 29365, 11362, 24776);
                                addRegistryItem(9094, 9165, 24803, 24850);
                                addRegistryItem(24879, 24960, 24995, 25042);
                                addRegistryItem(14454, 14537, 25191, 25244);
                                addRegistryItem(25277, 25344, 25365, 25412);
                                addRegistryItem(15657, 15734, 25441, 25488);
                                addRegistryItem(25773, 25852, 25885, 25934);
                                addRegistryItem(25965, 26024, 10307, 26037);
                                addRegistryItem(10718, 10799, 26064, 26111);
                                addRegistryItem(10871, 10948, 9701, 26140);
                                addRegistryItem(26169, 26228, 9587, 26241);
                                addRegistryItem(26268, 26339, 26364, 26411);
                                addRegistryItem(25517, 25588, 25613, 25660);
                                addRegistryItem(26955, 27034, 26512, 26559);
                                addRegistryItem(13363, 13432, 25689, 25740);
                                addRegistryItem(27946, 28033, 29398, 29455);
                                addRegistryItem(15808, 15875, 29494, 29543);
                                // Both image-list entries pass a resolved group string and a null
                                // exe. Their icons come from image indices 38 and 31, not from the
                                // registry.
                                addImageListItem(28667, 28754, text(15504), null, 38);
                                addImageListItem(13127, 13208, text(29574), null, 31);
                                addRegistryItem(14789, 14864, 29615, 29664);
                                addRegistryItem(29699, 29788, 29831, 29884);
                                break;

                            // CP55WM has its own ordering and builds many entries with
                            // addFileItem, which sets image type ByFile and passes no registry
                            // icon path.
                            case ETalvavelProductID.CP55WM:
                                addRegistryItem(24597, 24654, 10673, 24665);
                                addRegistryItem(24692, 24757, 11362, 24776);
                                addRegistryItem(23503, 23558, 11982, 23567);
                                addRegistryItem(22789, 22854, 22873, 22920);
                                // The same caption IDs 13127/13208 are a registry item in CP60WM
                                // and an image-list item in HummingBird. Here they become a file
                                // item using text(13243).
                                addFileItem(13127, 13208, 13243);
                                addRegistryItem(24205, 24266, 9358, 24281);
                                addRegistryItem(9094, 9165, 24803, 24850);
                                addFileItem(15808, 15875, 15896);
                                addRegistryItem(22949, 23024, 23053, 23100);
                                addFileItem(12779, 12858, 29919);
                                addRegistryItem(23596, 23665, 23688, 23735);
                                addRegistryItem(24879, 24960, 24995, 25042);
                                addRegistryItem(23764, 23837, 12066, 23864);
                                addRegistryItem(25277, 25344, 25365, 25412);
                                addRegistryItem(15657, 15734, 25441, 25488);
                                addRegistryItem(25517, 25588, 25613, 25660);
                                addFileItem(13363, 13432, 13455);
                                addFileItem(15215, 15304, 15347);
                                addRegistryItem(23129, 23184, 9229, 23193);
                                addRegistryItem(23222, 23277, 9481, 23286);
                                addRegistryItem(25773, 25852, 25885, 25934);
                                addRegistryItem(25965, 26024, 10307, 26037);
                                addRegistryItem(29699, 29788, 29831, 29884);
                                addRegistryItem(24310, 24391, 9981, 24426);
                                addRegistryItem(24453, 24510, 24521, 24568);
                                addRegistryItem(10605, 10662, 10415, 23313);
                                addRegistryItem(27946, 28033, 29398, 29455);
                                addRegistryItem(10718, 10799, 26064, 26111);
                                addRegistryItem(10871, 10948, 9701, 26140);
                                addRegistryItem(26169, 26228, 9587, 26241);
                                addFileItem(13812, 13889, 15449);
                                addFileItem(15941, 16026, 16065);
                                addRegistryItem(23340, 23431, 11728, 23476);
                                addFileItem(14267, 14352, 14391);
                                addFileItem(14454, 14537, 14574);
                                addRegistryItem(26268, 26339, 26364, 26411);
                                // String ID 15504 fills the same argument slot that HummingBird's
                                // image-list entry for this caption fills with text(15504) as its
                                // group.
                                addFileItem(28667, 28754, 15504);
                                addFileItem(14789, 14864, 15547);
                                addRegistryItem(23893, 23958, 23977, 24024);
                                addRegistryGroupItem(29187, 29242, 29251, 24568);
                                addRegistryItem(11773, 11830, 24053, 24100);
                                addFileItem(29974, 30049, 30078);
                                addRegistryItem(13649, 13728, 24129, 24176);
                                break;

                            // TaurusWM mirrors much of the CP55WM order but uses addRegistryItem
                            // for most rows that CP55WM builds as file items.
                            case ETalvavelProductID.TaurusWM:
                                addRegistryItem(24597, 24654, 10673, 24665);
                                addRegistryItem(24692, 24757, 11362, 24776);
                                addRegistryItem(23503, 23558, 11982, 23567);
                                addRegistryItem(22789, 22854, 22873, 22920);
                                addFileItem(13127, 13208, 13243);
                                addRegistryItem(24205, 24266, 9358, 24281);
                                addRegistryItem(9094, 9165, 24803, 24850);
                                addRegistryItem(22949, 23024, 23053, 23100);
                                addRegistryItem(23596, 23665, 23688, 23735);
                                addRegistryItem(27451, 27514, 10560, 27531);
                                addRegistryItem(24879, 24960, 24995, 25042);
                                addRegistryItem(23764, 23837, 12066, 23864);
                                addRegistryItem(25277, 25344, 25365, 25412);
                                addRegistryItem(15657, 15734, 25441, 25488);
                                addRegistryItem(25517, 25588, 25613, 25660);
                                addRegistryItem(23129, 23184, 9229, 23193);
                                addRegistryItem(23222, 23277, 9481, 23286);
                                addRegistryItem(25773, 25852, 25885, 25934);
                                addRegistryItem(25965, 26024, 10307, 26037);
                                addRegistryItem(24310, 24391, 9981, 24426);
                                addRegistryItem(24453, 24510, 24521, 24568);
                                addRegistryItem(10605, 10662, 10415, 23313);
                                // Every other product adds caption 27946 through addRegistryItem.
                                // TaurusWM adds it as a file item with text(13598).
                                addFileItem(27946, 28033, 13598);
                                addRegistryItem(10718, 10799, 26064, 26111);
                                addRegistryItem(10871, 10948, 9701, 26140);
                                addRegistryItem(26169, 26228, 9587, 26241);
                                addImageListItem(13987, 14040, text(CONTROL_GROUP), text(11841), 25);
                                addRegistryItem(23340, 23431, 11728, 23476);
                                addRegistryItem(26268, 26339, 26364, 26411);
                                addRegistryItem(23893, 23958, 23977, 24024);
                                addRegistryItem(11773, 11830, 24053, 24100);
                                addRegistryItem(13649, 13728, 24129, 24176);
                                break;

                            // These three products get no Control entries. After the removal
                            // above, their Control tab stays empty.
                            case ETalvavelProductID.CP60CE:
                            case ETalvavelProductID.CP55:
                            case ETalvavelProductID.Taurus:
                                break;
                        }
                    }
                    break;
            }
        }

        #endregion

        /// <summary>
        /// Shared ID-to-string lookup for all the helpers. Every int argument in the lists above
        /// passes through here before it reaches addApplicationActionItem.
        /// </summary>
        private static string text(int id)
        {
            return StringTable.Get(id);
        }

        /// <summary>
        /// Adds a Control entry with image type ByREG and image index 0. The caption comes from
        /// getMessage with the looked-up caption and key strings. The group is always
        /// text(CONTROL_GROUP), the exe is text(exeId), and the icon path comes from
        /// getRegistryIconPath applied to text(regId).
        /// </summary>
        private void addRegistryItem(int captionId, int keyId, int exeId, int regId)
        {
            addApplicationActionItem(DefineKey.enumTabBarID.Control,
                Program._LanguageAaction.getMessage(text(captionId), text(keyId)),
                text(CONTROL_GROUP),
                text(exeId),
                ApplicationActionItem._IMAGE_TYPE.ByREG,
                0,
                getRegistryIconPath(text(regId)),
                false);
        }

        /// <summary>
        /// Same as addRegistryItem, except the group string comes from groupId instead of
        /// CONTROL_GROUP and the exe argument is null. Several product lists pass a regId already
        /// used by a neighbouring row, so both entries share one icon lookup.
        /// </summary>
        private void addRegistryGroupItem(int captionId, int keyId, int groupId, int regId)
        {
            addApplicationActionItem(DefineKey.enumTabBarID.Control,
                Program._LanguageAaction.getMessage(text(captionId), text(keyId)),
                text(groupId),
                null,
                ApplicationActionItem._IMAGE_TYPE.ByREG,
                0,
                getRegistryIconPath(text(regId)),
                false);
        }

        /// <summary>
        /// ByFile entry: text(fileId) goes into the argument slot the other helpers use for the
        /// group. The exe and registry icon path are both null, and the image index is 0.
        /// </summary>
        private void addFileItem(int captionId, int keyId, int fileId)
        {
            addApplicationActionItem(DefineKey.enumTabBarID.Control,
                Program._LanguageAaction.getMessage(text(captionId), text(keyId)),
                text(fileId),
                null,
                ApplicationActionItem._IMAGE_TYPE.ByFile,
                0,
                null,
                false);
        }

        /// <summary>
        /// Unlike the other helpers, this one takes group and exeName as finished strings. Callers
        /// can therefore pass null for exeName or reuse text(CONTROL_GROUP). The caller also
        /// chooses imageIndex, and the icon path is null because the image comes from the image
        /// list.
        /// </summary>
        private void addImageListItem(int captionId, int keyId, string group, string exeName, int imageIndex)
        {
            addApplicationActionItem(DefineKey.enumTabBarID.Control,
                Program._LanguageAaction.getMessage(text(captionId), text(keyId)),
                group,
                exeName,
                ApplicationActionItem._IMAGE_TYPE.FromImagelist,
                imageIndex,
                null,
                false);
        }
    }
}
