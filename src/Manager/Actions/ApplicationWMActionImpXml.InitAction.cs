/*
 * Rebuilds the item list of one tab when asked for it. The Programs tab is filled from a single
 * directory through init_program. The Control tab is filled by one fixed run of
 * addApplicationActionItem calls, picked by the product ID that PlatformInfoHelper reports. Before
 * either tab is handled, a Hashtable of registry icon paths is built once and then kept in the
 * registryIconPaths field across calls. Each Control item combines a getMessage result, built from
 * two StringTable strings, with more StringTable values and one image source: a Reg2Img result, an
 * image list index or a file. Two branches add one extra item, but only when the device ID passes
 * a test.
 */
using System;
using System.Collections;
using Helper.Info;
using Helper.Platform;
using System.Windows.Forms;
using AppLock.Helper.Talvavel.System2;

namespace Manager.Actions
{
    public partial class ApplicationWMActionImpXml : ApplicationActionXml
    {
        /// <summary>
        /// Returns nothing and reports no outcome, so the caller sees the result only in the tab's
        /// items. tabBarID chooses at most one of two branches, Programs or Control. Any other
        /// value only triggers the one-time icon table setup and then returns with no tab touched.
        /// Inside Control, a second value read at call time, the product ID, chooses the item list.
        /// The same tabBarID can therefore produce different lists when the reported product
        /// differs.
        /// </summary>
        public override void init_action(DefineKey.enumTabBarID tabBarID)
        {
            // registryIconPaths is created only on the first call, and every later call reuses it
            // whichever tab is asked for. The field is assigned before initRegistryIconPaths fills it.
            // If that call throws, the field is already non-null, so later calls skip the fill and
            // keep the partly filled table.
            if (registryIconPaths == null)
            {
                registryIconPaths = new Hashtable();
                // initRegistryIconPaths receives the Hashtable object that was just stored in the
                // field, so whatever it adds goes straight into registryIconPaths and nothing
                // needs to be copied back. The fill runs ahead of the tab switch, so the table is
                // in place before the first Reg2Img call of any Control branch, whichever tab is
                // requested first.
                initRegistryIconPaths(registryIconPaths);
            }
            // The switch has no default. A tab ID other than Programs or Control leaves it with
            // nothing removed and nothing added. Both handled cases call
            // removeTabBarApplicationActionItems for this tabBarID before building any new
            // content. Within a single call, that removal therefore always comes before the first
            // addition to the tab.
            switch (tabBarID)
            {
                case DefineKey.enumTabBarID.Programs:
                    // The removal comes before init_program, so init_program starts from whatever
                    // state the removal leaves for Programs. If the removal were placed after
                    // init_program, it would act on the tab that init_program had just produced.
                    removeTabBarApplicationActionItems(tabBarID);
                    // init_program gets a new one-element string array holding
                    // Program._OptionAction.ProgramsDirectory, read at the moment of this call. A
                    // change to that value therefore takes effect the next time init_action runs
                    // for Programs. Unlike the Control case, this call passes no tabBarID, and the
                    // product ID is not consulted for this tab.
                    init_program(new String[]{Program._OptionAction.ProgramsDirectory});
                    break;
                case DefineKey.enumTabBarID.Control:
                    // The removal runs for every product ID, including ones the inner switch does
                    // not list. For an unlisted product, the Control tab ends with whatever the
                    // removal leaves and gets no new entries.
                    removeTabBarApplicationActionItems(tabBarID);
                    // The product ID is fetched anew on every Control rebuild and is not stored.
                    // It is the only input that chooses among the six lists below: CP30, CP50,
                    // CP60WM, HummingBird, CP55WM and TaurusWM.
                    ETalvavelProductID productId = PlatformInfoHelper.GetTalvavelProductID();
                    // Every call below passes, in order: Control as the tab, a getMessage result
                    // built from a pair of StringTable strings, two more arguments, an image type,
                    // an integer, an image and false. Three shapes occur: ByREG with 0 and a
                    // Reg2Img result, FromImagelist with a nonzero index and a null image, and
                    // ByFile with 0 and a null image. Call order is the order in which items are
                    // handed over, so moving a line moves that item relative to its neighbours.
                    switch (productId)
                    {
                        // The CP30 branch adds 32 items. Every one is ByREG, passes
                        // StringTable.Get(9190) as the third argument and passes another
                        // StringTable value as the fourth. Its first 30 calls reappear in the CP50
                        // branch in the same order with identical arguments. A change to one of
                        // those shared entries has to be made in both branches to keep them
                        // matching.
                        case ETalvavelProductID.CP30:
                            // Arguments are evaluated before each call runs, so Reg2Img is called
                            // once per ByREG item on every rebuild: 32 times for CP30. If
                            // StringTable.Get, getMessage or Reg2Img throws for one item, the
                            // branch stops there. The removal has already happened, so the tab
                            // keeps only the items added before the failing one.
                            addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(StringTable.Get(22789), StringTable.Get(22854)), StringTable.Get(9190), StringTable.Get(22873), ApplicationActionItem._IMAGE_TYPE.ByREG, 0, Reg2Img(StringTable.Get(22920)), false);
                            addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(StringTable.Get(22949), StringTable.Get(23024)), StringTable.Get(9190), StringTable.Get(23053), ApplicationActionItem._IMAGE_TYPE.ByREG, 0, Reg2Img(StringTable.Get(23100)), false);
                            addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(StringTable.Get(23129), StringTable.Get(23184)), StringTable.Get(9190), StringTable.Get(9229), ApplicationActionItem._IMAGE_TYPE.ByREG, 0, Reg2Img(StringTable.Get(23193)), false);
                            addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(StringTable.Get(23222), StringTable.Get(23277)), StringTable.Get(9190), StringTable.Get(9481), ApplicationActionItem._IMAGE_TYPE.ByREG, 0, Reg2Img(StringTable.Get(23286)), false);
                            addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(StringTable.Get(10605), StringTable.Get(10662)), StringTable.Get(9190), StringTable.Get(10415), ApplicationActionItem._IMAGE_TYPE.ByREG, 0, Reg2Img(StringTable.Get(23313)), false);
                            addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(StringTable.Get(23340), StringTable.Get(23431)), StringTable.Get(9190), StringTable.Get(11728), ApplicationActionItem._IMAGE_TYPE.ByREG, 0, Reg2Img(StringTable.Get(23476)), false);
                            addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(StringTable.Get(23503), StringTable.Get(23558)), StringTable.Get(9190), StringTable.Get(11982), ApplicationActionItem._IMAGE_TYPE.ByREG, 0, Reg2Img(StringTable.Get(23567)), false);
                            addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(StringTable.Get(23596), StringTable.Get(23665)), StringTable.Get(9190), StringTable.Get(23688), ApplicationActionItem._IMAGE_TYPE.ByREG, 0, Reg2Img(StringTable.Get(23735)), false);
                            addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(StringTable.Get(23764), StringTable.Get(23837)), StringTable.Get(9190), StringTable.Get(12066), ApplicationActionItem._IMAGE_TYPE.ByREG, 0, Reg2Img(StringTable.Get(23864)), false);
                            addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(StringTable.Get(23893), StringTable.Get(23958)), StringTable.Get(9190), StringTable.Get(23977), ApplicationActionItem._IMAGE_TYPE.ByREG, 0, Reg2Img(StringTable.Get(24024)), false);
                            // Five branches build this slot identically from the 11773 label pair
                            // with 24053 and the 24100 image. CP60WM keeps the same fourth
                            // argument and image but uses the 27351 pair instead.
                            addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(StringTable.Get(11773), StringTable.Get(11830)), StringTable.Get(9190), StringTable.Get(24053), ApplicationActionItem._IMAGE_TYPE.ByREG, 0, Reg2Img(StringTable.Get(24100)), false);
                            // The 13649 entry occurs with these exact arguments in all six
                            // branches. It is the one item every product's Control list shares
                            // unchanged.
                            addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(StringTable.Get(13649), StringTable.Get(13728)), StringTable.Get(9190), StringTable.Get(24129), ApplicationActionItem._IMAGE_TYPE.ByREG, 0, Reg2Img(StringTable.Get(24176)), false);
                            addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(StringTable.Get(24205), StringTable.Get(24266)), StringTable.Get(9190), StringTable.Get(9358), ApplicationActionItem._IMAGE_TYPE.ByREG, 0, Reg2Img(StringTable.Get(24281)), false);
                            addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(StringTable.Get(24310), StringTable.Get(24391)), StringTable.Get(9190), StringTable.Get(9981), ApplicationActionItem._IMAGE_TYPE.ByREG, 0, Reg2Img(StringTable.Get(24426)), false);
                            addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(StringTable.Get(24453), StringTable.Get(24510)), StringTable.Get(9190), StringTable.Get(24521), ApplicationActionItem._IMAGE_TYPE.ByREG, 0, Reg2Img(StringTable.Get(24568)), false);
                            addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(StringTable.Get(24597), StringTable.Get(24654)), StringTable.Get(9190), StringTable.Get(10673), ApplicationActionItem._IMAGE_TYPE.ByREG, 0, Reg2Img(StringTable.Get(24665)), false);
                            // The fourth argument 11362 and image 24776 return under other label
                            // pairs in HummingBird (29286) and TaurusWM (12946). CP50 and CP55WM
                            // keep them with this 24692 pair. CP60WM has no entry with these
                            // arguments.
                            addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(StringTable.Get(24692), StringTable.Get(24757)), StringTable.Get(9190), StringTable.Get(11362), ApplicationActionItem._IMAGE_TYPE.ByREG, 0, Reg2Img(StringTable.Get(24776)), false);
                            addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(StringTable.Get(9094), StringTable.Get(9165)), StringTable.Get(9190), StringTable.Get(24803), ApplicationActionItem._IMAGE_TYPE.ByREG, 0, Reg2Img(StringTable.Get(24850)), false);
                            addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(StringTable.Get(24879), StringTable.Get(24960)), StringTable.Get(9190), StringTable.Get(24995), ApplicationActionItem._IMAGE_TYPE.ByREG, 0, Reg2Img(StringTable.Get(25042)), false);
                            // The 25191 argument and 25244 image are also used by HummingBird, but
                            // there they sit under the 14454 label pair. CP60WM, CP55WM and
                            // TaurusWM have no 25071 entry.
                            addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(StringTable.Get(25071), StringTable.Get(25154)), StringTable.Get(9190), StringTable.Get(25191), ApplicationActionItem._IMAGE_TYPE.ByREG, 0, Reg2Img(StringTable.Get(25244)), false);
                            addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(StringTable.Get(25277), StringTable.Get(25344)), StringTable.Get(9190), StringTable.Get(25365), ApplicationActionItem._IMAGE_TYPE.ByREG, 0, Reg2Img(StringTable.Get(25412)), false);
                            addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(StringTable.Get(15657), StringTable.Get(15734)), StringTable.Get(9190), StringTable.Get(25441), ApplicationActionItem._IMAGE_TYPE.ByREG, 0, Reg2Img(StringTable.Get(25488)), false);
                            addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(StringTable.Get(25517), StringTable.Get(25588)), StringTable.Get(9190), StringTable.Get(25613), ApplicationActionItem._IMAGE_TYPE.ByREG, 0, Reg2Img(StringTable.Get(25660)), false);
                            // The 13363 label pair appears in every branch except TaurusWM, but
                            // with different arguments after it. CP30, CP50 and HummingBird pass
                            // 25689 and the 25740 image, CP60WM passes 27862 and 27913, and CP55WM
                            // builds a ByFile item with 13455.
                            addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(StringTable.Get(13363), StringTable.Get(13432)), StringTable.Get(9190), StringTable.Get(25689), ApplicationActionItem._IMAGE_TYPE.ByREG, 0, Reg2Img(StringTable.Get(25740)), false);
                            addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(StringTable.Get(25773), StringTable.Get(25852)), StringTable.Get(9190), StringTable.Get(25885), ApplicationActionItem._IMAGE_TYPE.ByREG, 0, Reg2Img(StringTable.Get(25934)), false);
                            addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(StringTable.Get(25965), StringTable.Get(26024)), StringTable.Get(9190), StringTable.Get(10307), ApplicationActionItem._IMAGE_TYPE.ByREG, 0, Reg2Img(StringTable.Get(26037)), false);
                            addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(StringTable.Get(10718), StringTable.Get(10799)), StringTable.Get(9190), StringTable.Get(26064), ApplicationActionItem._IMAGE_TYPE.ByREG, 0, Reg2Img(StringTable.Get(26111)), false);
                            addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(StringTable.Get(10871), StringTable.Get(10948)), StringTable.Get(9190), StringTable.Get(9701), ApplicationActionItem._IMAGE_TYPE.ByREG, 0, Reg2Img(StringTable.Get(26140)), false);
                            addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(StringTable.Get(26169), StringTable.Get(26228)), StringTable.Get(9190), StringTable.Get(9587), ApplicationActionItem._IMAGE_TYPE.ByREG, 0, Reg2Img(StringTable.Get(26241)), false);
                            addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(StringTable.Get(26268), StringTable.Get(26339)), StringTable.Get(9190), StringTable.Get(26364), ApplicationActionItem._IMAGE_TYPE.ByREG, 0, Reg2Img(StringTable.Get(26411)), false);
                            // The last two CP30 entries, built from the 26440 and 26588 label
                            // pairs, are the ones CP50 does not carry. Neither pair occurs
                            // anywhere else in this method. The 26512 argument and 26559 image of
                            // the first return in HummingBird under the 26955 pair.
                            addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(StringTable.Get(26440), StringTable.Get(26499)), StringTable.Get(9190), StringTable.Get(26512), ApplicationActionItem._IMAGE_TYPE.ByREG, 0, Reg2Img(StringTable.Get(26559)), false);
                            addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(StringTable.Get(26588), StringTable.Get(26671)), StringTable.Get(9190), StringTable.Get(26708), ApplicationActionItem._IMAGE_TYPE.ByREG, 0, Reg2Img(StringTable.Get(26769)), false);
                            // This break ends only the inner product switch. Control then reaches
                            // the break after it, which ends the Control case. No branch falls
                            // into the next, so each product gets exactly one list.
                            break;
                        // The CP50 branch adds 34 items, all ByREG. These are CP30's first 30 in
                        // the same order, one extra entry after the 13649 entry, and three entries
                        // at the end that CP30 lacks.
                        case ETalvavelProductID.CP50:
                            addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(StringTable.Get(22789), StringTable.Get(22854)), StringTable.Get(9190), StringTable.Get(22873), ApplicationActionItem._IMAGE_TYPE.ByREG, 0, Reg2Img(StringTable.Get(22920)), false);
                            addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(StringTable.Get(22949), StringTable.Get(23024)), StringTable.Get(9190), StringTable.Get(23053), ApplicationActionItem._IMAGE_TYPE.ByREG, 0, Reg2Img(StringTable.Get(23100)), false);
                            addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(StringTable.Get(23129), StringTable.Get(23184)), StringTable.Get(9190), StringTable.Get(9229), ApplicationActionItem._IMAGE_TYPE.ByREG, 0, Reg2Img(StringTable.Get(23193)), false);
                            addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(StringTable.Get(23222), StringTable.Get(23277)), StringTable.Get(9190), StringTable.Get(9481), ApplicationActionItem._IMAGE_TYPE.ByREG, 0, Reg2Img(StringTable.Get(23286)), false);
                            addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(StringTable.Get(10605), StringTable.Get(10662)), StringTable.Get(9190), StringTable.Get(10415), ApplicationActionItem._IMAGE_TYPE.ByREG, 0, Reg2Img(StringTable.Get(23313)), false);
                            addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(StringTable.Get(23340), StringTable.Get(23431)), StringTable.Get(9190), StringTable.Get(11728), ApplicationActionItem._IMAGE_TYPE.ByREG, 0, Reg2Img(StringTable.Get(23476)), false);
                            addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(StringTable.Get(23503), StringTable.Get(23558)), StringTable.Get(9190), StringTable.Get(11982), ApplicationActionItem._IMAGE_TYPE.ByREG, 0, Reg2Img(StringTable.Get(23567)), false);
                            addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(StringTable.Get(23596), StringTable.Get(23665)), StringTable.Get(9190), StringTable.Get(23688), ApplicationActionItem._IMAGE_TYPE.ByREG, 0, Reg2Img(StringTable.Get(23735)), false);
                            addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(StringTable.Get(23764), StringTable.Get(23837)), StringTable.Get(9190), StringTable.Get(12066), ApplicationActionItem._IMAGE_TYPE.ByREG, 0, Reg2Img(StringTable.Get(23864)), false);
                            addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(StringTable.Get(23893), StringTable.Get(23958)), StringTable.Get(9190), StringTable.Get(23977), ApplicationActionItem._IMAGE_TYPE.ByREG, 0, Reg2Img(StringTable.Get(24024)), false);
                            addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(StringTable.Get(11773), StringTable.Get(11830)), StringTable.Get(9190), StringTable.Get(24053), ApplicationActionItem._IMAGE_TYPE.ByREG, 0, Reg2Img(StringTable.Get(24100)), false);
                            addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(StringTable.Get(13649), StringTable.Get(13728)), StringTable.Get(9190), StringTable.Get(24129), ApplicationActionItem._IMAGE_TYPE.ByREG, 0, Reg2Img(StringTable.Get(24176)), false);
                            // This is the only CP50 entry whose third argument is not
                            // StringTable.Get(9190). Like every such call in this method, it
                            // passes a literal null as the fourth argument; every call that does
                            // pass 9190 supplies a StringTable value there. It also reuses
                            // Reg2Img(StringTable.Get(24024)), the image argument of the 23893
                            // entry a few items earlier.
                            addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(StringTable.Get(14789), StringTable.Get(14864)), StringTable.Get(26812), null, ApplicationActionItem._IMAGE_TYPE.ByREG, 0, Reg2Img(StringTable.Get(24024)), false);
                            addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(StringTable.Get(24205), StringTable.Get(24266)), StringTable.Get(9190), StringTable.Get(9358), ApplicationActionItem._IMAGE_TYPE.ByREG, 0, Reg2Img(StringTable.Get(24281)), false);
                            addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(StringTable.Get(24310), StringTable.Get(24391)), StringTable.Get(9190), StringTable.Get(9981), ApplicationActionItem._IMAGE_TYPE.ByREG, 0, Reg2Img(StringTable.Get(24426)), false);
                            addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(StringTable.Get(24453), StringTable.Get(24510)), StringTable.Get(9190), StringTable.Get(24521), ApplicationActionItem._IMAGE_TYPE.ByREG, 0, Reg2Img(StringTable.Get(24568)), false);
                            addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(StringTable.Get(24597), StringTable.Get(24654)), StringTable.Get(9190), StringTable.Get(10673), ApplicationActionItem._IMAGE_TYPE.ByREG, 0, Reg2Img(StringTable.Get(24665)), false);
                            addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(StringTable.Get(24692), StringTable.Get(24757)), StringTable.Get(9190), StringTable.Get(11362), ApplicationActionItem._IMAGE_TYPE.ByREG, 0, Reg2Img(StringTable.Get(24776)), false);
                            addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(StringTable.Get(9094), StringTable.Get(9165)), StringTable.Get(9190), StringTable.Get(24803), ApplicationActionItem._IMAGE_TYPE.ByREG, 0, Reg2Img(StringTable.Get(24850)), false);
                            addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(StringTable.Get(24879), StringTable.Get(24960)), StringTable.Get(9190), StringTable.Get(24995), ApplicationActionItem._IMAGE_TYPE.ByREG, 0, Reg2Img(StringTable.Get(25042)), false);
                            addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(StringTable.Get(25071), StringTable.Get(25154)), StringTable.Get(9190), StringTable.Get(25191), ApplicationActionItem._IMAGE_TYPE.ByREG, 0, Reg2Img(StringTable.Get(25244)), false);
                            addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(StringTable.Get(25277), StringTable.Get(25344)), StringTable.Get(9190), StringTable.Get(25365), ApplicationActionItem._IMAGE_TYPE.ByREG, 0, Reg2Img(StringTable.Get(25412)), false);
                            addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(StringTable.Get(15657), StringTable.Get(15734)), StringTable.Get(9190), StringTable.Get(25441), ApplicationActionItem._IMAGE_TYPE.ByREG, 0, Reg2Img(StringTable.Get(25488)), false);
                            addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(StringTable.Get(25517), StringTable.Get(25588)), StringTable.Get(9190), StringTable.Get(25613), ApplicationActionItem._IMAGE_TYPE.ByREG, 0, Reg2Img(StringTable.Get(25660)), false);
                            addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(StringTable.Get(13363), StringTable.Get(13432)), StringTable.Get(9190), StringTable.Get(25689), ApplicationActionItem._IMAGE_TYPE.ByREG, 0, Reg2Img(StringTable.Get(25740)), false);
                            addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(StringTable.Get(25773), StringTable.Get(25852)), StringTable.Get(9190), StringTable.Get(25885), ApplicationActionItem._IMAGE_TYPE.ByREG, 0, Reg2Img(StringTable.Get(25934)), false);
                            addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(StringTable.Get(25965), StringTable.Get(26024)), StringTable.Get(9190), StringTable.Get(10307), ApplicationActionItem._IMAGE_TYPE.ByREG, 0, Reg2Img(StringTable.Get(26037)), false);
                            addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(StringTable.Get(10718), StringTable.Get(10799)), StringTable.Get(9190), StringTable.Get(26064), ApplicationActionItem._IMAGE_TYPE.ByREG, 0, Reg2Img(StringTable.Get(26111)), false);
                            addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(StringTable.Get(10871), StringTable.Get(10948)), StringTable.Get(9190), StringTable.Get(9701), ApplicationActionItem._IMAGE_TYPE.ByREG, 0, Reg2Img(StringTable.Get(26140)), false);
                            addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(StringTable.Get(26169), StringTable.Get(26228)), StringTable.Get(9190), StringTable.Get(9587), ApplicationActionItem._IMAGE_TYPE.ByREG, 0, Reg2Img(StringTable.Get(26241)), false);
                            addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(StringTable.Get(26268), StringTable.Get(26339)), StringTable.Get(9190), StringTable.Get(26364), ApplicationActionItem._IMAGE_TYPE.ByREG, 0, Reg2Img(StringTable.Get(26411)), false);
                            // CP50 and CP60WM both build the 12320 label pair with the
                            // Reg2Img(StringTable.Get(26916)) image but pass different fourth
                            // arguments: 26859 here and 12424 there. TaurusWM turns the same pair
                            // into a ByFile item, so a shared label or image does not imply shared
                            // remaining arguments.
                            addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(StringTable.Get(12320), StringTable.Get(12395)), StringTable.Get(9190), StringTable.Get(26859), ApplicationActionItem._IMAGE_TYPE.ByREG, 0, Reg2Img(StringTable.Get(26916)), false);
                            // The 26955 label pair occurs here with 27067 and the 27128 image.
                            // HummingBird gives it the 26512 argument and 26559 image that CP30
                            // uses under its 26440 pair.
                            addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(StringTable.Get(26955), StringTable.Get(27034)), StringTable.Get(9190), StringTable.Get(27067), ApplicationActionItem._IMAGE_TYPE.ByREG, 0, Reg2Img(StringTable.Get(27128)), false);
                            // The 27171 entry, with 27251 and the 27310 image, appears only in
                            // this branch. It is the last CP50 item.
                            addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(StringTable.Get(27171), StringTable.Get(27234)), StringTable.Get(9190), StringTable.Get(27251), ApplicationActionItem._IMAGE_TYPE.ByREG, 0, Reg2Img(StringTable.Get(27310)), false);
                            break;
                        // The CP60WM branch adds 41 items unconditionally, plus a 42nd when the
                        // device ID test passes. It has no 10605, 24692 or 25071 entries from
                        // CP30, and it contains one FromImagelist item. Its tail consists of label
                        // pairs that also appear in CP55WM or TaurusWM.
                        case ETalvavelProductID.CP60WM:
                            addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(StringTable.Get(22789), StringTable.Get(22854)), StringTable.Get(9190), StringTable.Get(22873), ApplicationActionItem._IMAGE_TYPE.ByREG, 0, Reg2Img(StringTable.Get(22920)), false);
                            addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(StringTable.Get(22949), StringTable.Get(23024)), StringTable.Get(9190), StringTable.Get(23053), ApplicationActionItem._IMAGE_TYPE.ByREG, 0, Reg2Img(StringTable.Get(23100)), false);
                            addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(StringTable.Get(23129), StringTable.Get(23184)), StringTable.Get(9190), StringTable.Get(9229), ApplicationActionItem._IMAGE_TYPE.ByREG, 0, Reg2Img(StringTable.Get(23193)), false);
                            addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(StringTable.Get(23222), StringTable.Get(23277)), StringTable.Get(9190), StringTable.Get(9481), ApplicationActionItem._IMAGE_TYPE.ByREG, 0, Reg2Img(StringTable.Get(23286)), false);
                            addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(StringTable.Get(23340), StringTable.Get(23431)), StringTable.Get(9190), StringTable.Get(11728), ApplicationActionItem._IMAGE_TYPE.ByREG, 0, Reg2Img(StringTable.Get(23476)), false);
                            addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(StringTable.Get(23503), StringTable.Get(23558)), StringTable.Get(9190), StringTable.Get(11982), ApplicationActionItem._IMAGE_TYPE.ByREG, 0, Reg2Img(StringTable.Get(23567)), false);
                            addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(StringTable.Get(23596), StringTable.Get(23665)), StringTable.Get(9190), StringTable.Get(23688), ApplicationActionItem._IMAGE_TYPE.ByREG, 0, Reg2Img(StringTable.Get(23735)), false);
                            addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(StringTable.Get(23764), StringTable.Get(23837)), StringTable.Get(9190), StringTable.Get(12066), ApplicationActionItem._IMAGE_TYPE.ByREG, 0, Reg2Img(StringTable.Get(23864)), false);
                            addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(StringTable.Get(23893), StringTable.Get(23958)), StringTable.Get(9190), StringTable.Get(23977), ApplicationActionItem._IMAGE_TYPE.ByREG, 0, Reg2Img(StringTable.Get(24024)), false);
                            // Here the 24053 fourth argument and 24100 image are paired with the
                            // 27351 label pair. Every other branch pairs them with the 11773 pair,
                            // so only the getMessage input differs.
                            addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(StringTable.Get(27351), StringTable.Get(27424)), StringTable.Get(9190), StringTable.Get(24053), ApplicationActionItem._IMAGE_TYPE.ByREG, 0, Reg2Img(StringTable.Get(24100)), false);
                            // This is the one FromImagelist item in CP60WM: image index 25 and a
                            // null image, so no Reg2Img call is made for it. It is also the only
                            // FromImagelist call in this method that still passes
                            // StringTable.Get(9190) with a non-null fourth argument. The other
                            // two, in HummingBird, pass null there.
                            addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(StringTable.Get(13987), StringTable.Get(14040)), StringTable.Get(9190), StringTable.Get(11841), ApplicationActionItem._IMAGE_TYPE.FromImagelist, 25, null, false);
                            addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(StringTable.Get(13649), StringTable.Get(13728)), StringTable.Get(9190), StringTable.Get(24129), ApplicationActionItem._IMAGE_TYPE.ByREG, 0, Reg2Img(StringTable.Get(24176)), false);
                            addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(StringTable.Get(24205), StringTable.Get(24266)), StringTable.Get(9190), StringTable.Get(9358), ApplicationActionItem._IMAGE_TYPE.ByREG, 0, Reg2Img(StringTable.Get(24281)), false);
                            addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(StringTable.Get(24310), StringTable.Get(24391)), StringTable.Get(9190), StringTable.Get(9981), ApplicationActionItem._IMAGE_TYPE.ByREG, 0, Reg2Img(StringTable.Get(24426)), false);
                            addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(StringTable.Get(24453), StringTable.Get(24510)), StringTable.Get(9190), StringTable.Get(24521), ApplicationActionItem._IMAGE_TYPE.ByREG, 0, Reg2Img(StringTable.Get(24568)), false);
                            // The 27451 entry, with 10560 and the 27531 image, occurs only here
                            // and in TaurusWM. Here it follows the 24453 entry; there it follows
                            // the 23596 entry.
                            addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(StringTable.Get(27451), StringTable.Get(27514)), StringTable.Get(9190), StringTable.Get(10560), ApplicationActionItem._IMAGE_TYPE.ByREG, 0, Reg2Img(StringTable.Get(27531)), false);
                            addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(StringTable.Get(24597), StringTable.Get(24654)), StringTable.Get(9190), StringTable.Get(10673), ApplicationActionItem._IMAGE_TYPE.ByREG, 0, Reg2Img(StringTable.Get(24665)), false);
                            addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(StringTable.Get(9094), StringTable.Get(9165)), StringTable.Get(9190), StringTable.Get(24803), ApplicationActionItem._IMAGE_TYPE.ByREG, 0, Reg2Img(StringTable.Get(24850)), false);
                            addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(StringTable.Get(24879), StringTable.Get(24960)), StringTable.Get(9190), StringTable.Get(24995), ApplicationActionItem._IMAGE_TYPE.ByREG, 0, Reg2Img(StringTable.Get(25042)), false);
                            addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(StringTable.Get(25277), StringTable.Get(25344)), StringTable.Get(9190), StringTable.Get(25365), ApplicationActionItem._IMAGE_TYPE.ByREG, 0, Reg2Img(StringTable.Get(25412)), false);
                            addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(StringTable.Get(15657), StringTable.Get(15734)), StringTable.Get(9190), StringTable.Get(25441), ApplicationActionItem._IMAGE_TYPE.ByREG, 0, Reg2Img(StringTable.Get(25488)), false);
                            addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(StringTable.Get(25517), StringTable.Get(25588)), StringTable.Get(9190), StringTable.Get(25613), ApplicationActionItem._IMAGE_TYPE.ByREG, 0, Reg2Img(StringTable.Get(25660)), false);
                            addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(StringTable.Get(25773), StringTable.Get(25852)), StringTable.Get(9190), StringTable.Get(25885), ApplicationActionItem._IMAGE_TYPE.ByREG, 0, Reg2Img(StringTable.Get(25934)), false);
                            addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(StringTable.Get(25965), StringTable.Get(26024)), StringTable.Get(9190), StringTable.Get(10307), ApplicationActionItem._IMAGE_TYPE.ByREG, 0, Reg2Img(StringTable.Get(26037)), false);
                            addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(StringTable.Get(10718), StringTable.Get(10799)), StringTable.Get(9190), StringTable.Get(26064), ApplicationActionItem._IMAGE_TYPE.ByREG, 0, Reg2Img(StringTable.Get(26111)), false);
                            addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(StringTable.Get(10871), StringTable.Get(10948)), StringTable.Get(9190), StringTable.Get(9701), ApplicationActionItem._IMAGE_TYPE.ByREG, 0, Reg2Img(StringTable.Get(26140)), false);
                            addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(StringTable.Get(26169), StringTable.Get(26228)), StringTable.Get(9190), StringTable.Get(9587), ApplicationActionItem._IMAGE_TYPE.ByREG, 0, Reg2Img(StringTable.Get(26241)), false);
                            addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(StringTable.Get(26268), StringTable.Get(26339)), StringTable.Get(9190), StringTable.Get(26364), ApplicationActionItem._IMAGE_TYPE.ByREG, 0, Reg2Img(StringTable.Get(26411)), false);
                            // Every label pair from here to the end of the branch also appears in
                            // CP55WM or TaurusWM, often built differently. The 13127 pair, for
                            // example, is a ByREG call with 27558 here, but a ByFile call with
                            // 13243 and a null fourth argument in both of those branches.
                            // HummingBird makes it a FromImagelist item at index 31.
                            addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(StringTable.Get(13127), StringTable.Get(13208)), StringTable.Get(9190), StringTable.Get(27558), ApplicationActionItem._IMAGE_TYPE.ByREG, 0, Reg2Img(StringTable.Get(27617)), false);
                            addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(StringTable.Get(12946), StringTable.Get(13027)), StringTable.Get(9190), StringTable.Get(27662), ApplicationActionItem._IMAGE_TYPE.ByREG, 0, Reg2Img(StringTable.Get(27721)), false);
                            addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(StringTable.Get(12779), StringTable.Get(12858)), StringTable.Get(9190), StringTable.Get(27766), ApplicationActionItem._IMAGE_TYPE.ByREG, 0, Reg2Img(StringTable.Get(27821)), false);
                            addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(StringTable.Get(13363), StringTable.Get(13432)), StringTable.Get(9190), StringTable.Get(27862), ApplicationActionItem._IMAGE_TYPE.ByREG, 0, Reg2Img(StringTable.Get(27913)), false);
                            // The 27946 pair takes three forms in this method: ByREG with 15398
                            // and the 28074 image here, ByREG with 29398 and 29455 in HummingBird,
                            // and ByFile with 13598 in CP55WM and TaurusWM.
                            addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(StringTable.Get(27946), StringTable.Get(28033)), StringTable.Get(9190), StringTable.Get(15398), ApplicationActionItem._IMAGE_TYPE.ByREG, 0, Reg2Img(StringTable.Get(28074)), false);
                            addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(StringTable.Get(28111), StringTable.Get(28192)), StringTable.Get(9190), StringTable.Get(28227), ApplicationActionItem._IMAGE_TYPE.ByREG, 0, Reg2Img(StringTable.Get(28286)), false);
                            addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(StringTable.Get(13812), StringTable.Get(13889)), StringTable.Get(9190), StringTable.Get(28331), ApplicationActionItem._IMAGE_TYPE.ByREG, 0, Reg2Img(StringTable.Get(28398)), false);
                            addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(StringTable.Get(14080), StringTable.Get(14163)), StringTable.Get(9190), StringTable.Get(28451), ApplicationActionItem._IMAGE_TYPE.ByREG, 0, Reg2Img(StringTable.Get(28512)), false);
                            addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(StringTable.Get(14454), StringTable.Get(14537)), StringTable.Get(9190), StringTable.Get(28559), ApplicationActionItem._IMAGE_TYPE.ByREG, 0, Reg2Img(StringTable.Get(28620)), false);
                            // The 28667 pair with 28795 and the 28838 image is this branch's form.
                            // TaurusWM keeps the 28838 image but passes 30265, CP55WM makes it
                            // ByFile with 15504, and HummingBird passes the same 15504 as a
                            // FromImagelist item at index 38.
                            addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(StringTable.Get(28667), StringTable.Get(28754)), StringTable.Get(9190), StringTable.Get(28795), ApplicationActionItem._IMAGE_TYPE.ByREG, 0, Reg2Img(StringTable.Get(28838)), false);
                            addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(StringTable.Get(12320), StringTable.Get(12395)), StringTable.Get(9190), StringTable.Get(12424), ApplicationActionItem._IMAGE_TYPE.ByREG, 0, Reg2Img(StringTable.Get(26916)), false);
                            addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(StringTable.Get(14267), StringTable.Get(14352)), StringTable.Get(9190), StringTable.Get(28867), ApplicationActionItem._IMAGE_TYPE.ByREG, 0, Reg2Img(StringTable.Get(28930)), false);
                            // The 14789 label pair appears in five branches, each with its own
                            // arguments. Here it gets 28979 and the 29032 image; CP50 passes 26812
                            // with null; HummingBird passes 29615 and 29664; CP55WM and TaurusWM
                            // use ByFile with 15547 and 14893. Changing this item's arguments
                            // means editing each branch separately.
                            addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(StringTable.Get(14789), StringTable.Get(14864)), StringTable.Get(9190), StringTable.Get(28979), ApplicationActionItem._IMAGE_TYPE.ByREG, 0, Reg2Img(StringTable.Get(29032)), false);
                            // One more item is added only when the device ID's element at index 1,
                            // its second position, equals the character '1'. Any other value
                            // leaves the list at 41 items. GetSystemDLL and GetDeviceID run again
                            // on every Control rebuild for this product, and the index needs a
                            // device ID with at least two elements.
                            if (TalvavelSystemDLL.GetSystemDLL().GetDeviceID()[1].Equals('1'))
                            {
                                // When added, this conditional item is last in the list, right
                                // after the 14789 entry. Here the 15215 label pair is a ByREG call
                                // with 29071 and the 29136 image. CP55WM adds the same pair as a
                                // ByFile item with 15347 under the same test.
                                addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(StringTable.Get(15215), StringTable.Get(15304)), StringTable.Get(9190), StringTable.Get(29071), ApplicationActionItem._IMAGE_TYPE.ByREG, 0, Reg2Img(StringTable.Get(29136)), false);
                            }
                            break;
                        // The HummingBird branch adds 38 items. Its first 15 match CP30's first 15
                        // exactly. After that, some CP30 fourth arguments and images appear under
                        // different label pairs, two FromImagelist items are added, and several
                        // entries are shared with CP60WM or CP55WM.
                        case ETalvavelProductID.HummingBird:
                            addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(StringTable.Get(22789), StringTable.Get(22854)), StringTable.Get(9190), StringTable.Get(22873), ApplicationActionItem._IMAGE_TYPE.ByREG, 0, Reg2Img(StringTable.Get(22920)), false);
                            addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(StringTable.Get(22949), StringTable.Get(23024)), StringTable.Get(9190), StringTable.Get(23053), ApplicationActionItem._IMAGE_TYPE.ByREG, 0, Reg2Img(StringTable.Get(23100)), false);
                            addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(StringTable.Get(23129), StringTable.Get(23184)), StringTable.Get(9190), StringTable.Get(9229), ApplicationActionItem._IMAGE_TYPE.ByREG, 0, Reg2Img(StringTable.Get(23193)), false);
                            addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(StringTable.Get(23222), StringTable.Get(23277)), StringTable.Get(9190), StringTable.Get(9481), ApplicationActionItem._IMAGE_TYPE.ByREG, 0, Reg2Img(StringTable.Get(23286)), false);
                            addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(StringTable.Get(10605), StringTable.Get(10662)), StringTable.Get(9190), StringTable.Get(10415), ApplicationActionItem._IMAGE_TYPE.ByREG, 0, Reg2Img(StringTable.Get(23313)), false);
                            addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(StringTable.Get(23340), StringTable.Get(23431)), StringTable.Get(9190), StringTable.Get(11728), ApplicationActionItem._IMAGE_TYPE.ByREG, 0, Reg2Img(StringTable.Get(23476)), false);
                            addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(StringTable.Get(23503), StringTable.Get(23558)), StringTable.Get(9190), StringTable.Get(11982), ApplicationActionItem._IMAGE_TYPE.ByREG, 0, Reg2Img(StringTable.Get(23567)), false);
                            addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(StringTable.Get(23596), StringTable.Get(23665)), StringTable.Get(9190), StringTable.Get(23688), ApplicationActionItem._IMAGE_TYPE.ByREG, 0, Reg2Img(StringTable.Get(23735)), false);
                            addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(StringTable.Get(23764), StringTable.Get(23837)), StringTable.Get(9190), StringTable.Get(12066), ApplicationActionItem._IMAGE_TYPE.ByREG, 0, Reg2Img(StringTable.Get(23864)), false);
                            addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(StringTable.Get(23893), StringTable.Get(23958)), StringTable.Get(9190), StringTable.Get(23977), ApplicationActionItem._IMAGE_TYPE.ByREG, 0, Reg2Img(StringTable.Get(24024)), false);
                            addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(StringTable.Get(11773), StringTable.Get(11830)), StringTable.Get(9190), StringTable.Get(24053), ApplicationActionItem._IMAGE_TYPE.ByREG, 0, Reg2Img(StringTable.Get(24100)), false);
                            addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(StringTable.Get(13649), StringTable.Get(13728)), StringTable.Get(9190), StringTable.Get(24129), ApplicationActionItem._IMAGE_TYPE.ByREG, 0, Reg2Img(StringTable.Get(24176)), false);
                            addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(StringTable.Get(24205), StringTable.Get(24266)), StringTable.Get(9190), StringTable.Get(9358), ApplicationActionItem._IMAGE_TYPE.ByREG, 0, Reg2Img(StringTable.Get(24281)), false);
                            addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(StringTable.Get(24310), StringTable.Get(24391)), StringTable.Get(9190), StringTable.Get(9981), ApplicationActionItem._IMAGE_TYPE.ByREG, 0, Reg2Img(StringTable.Get(24426)), false);
                            addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(StringTable.Get(24453), StringTable.Get(24510)), StringTable.Get(9190), StringTable.Get(24521), ApplicationActionItem._IMAGE_TYPE.ByREG, 0, Reg2Img(StringTable.Get(24568)), false);
                            // This entry reuses the Reg2Img(StringTable.Get(24568)) image of the
                            // 24453 entry just before it, but passes 29251 as the third argument
                            // and null as the fourth. CP55WM carries the identical call right
                            // after its 23893 entry.
                            addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(StringTable.Get(29187), StringTable.Get(29242)), StringTable.Get(29251), null, ApplicationActionItem._IMAGE_TYPE.ByREG, 0, Reg2Img(StringTable.Get(24568)), false);
                            addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(StringTable.Get(24597), StringTable.Get(24654)), StringTable.Get(9190), StringTable.Get(10673), ApplicationActionItem._IMAGE_TYPE.ByREG, 0, Reg2Img(StringTable.Get(24665)), false);
                            // The 11362 argument and 24776 image here come from CP30's 24692
                            // entry, but the getMessage input is the 29286 pair. That pair occurs
                            // nowhere else.
                            addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(StringTable.Get(29286), StringTable.Get(29365)), StringTable.Get(9190), StringTable.Get(11362), ApplicationActionItem._IMAGE_TYPE.ByREG, 0, Reg2Img(StringTable.Get(24776)), false);
                            addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(StringTable.Get(9094), StringTable.Get(9165)), StringTable.Get(9190), StringTable.Get(24803), ApplicationActionItem._IMAGE_TYPE.ByREG, 0, Reg2Img(StringTable.Get(24850)), false);
                            addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(StringTable.Get(24879), StringTable.Get(24960)), StringTable.Get(9190), StringTable.Get(24995), ApplicationActionItem._IMAGE_TYPE.ByREG, 0, Reg2Img(StringTable.Get(25042)), false);
                            // The 25191 argument and 25244 image of CP30's 25071 entry appear here
                            // under the 14454 label pair. CP60WM, CP55WM and TaurusWM use the
                            // 14454 pair with other arguments.
                            addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(StringTable.Get(14454), StringTable.Get(14537)), StringTable.Get(9190), StringTable.Get(25191), ApplicationActionItem._IMAGE_TYPE.ByREG, 0, Reg2Img(StringTable.Get(25244)), false);
                            addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(StringTable.Get(25277), StringTable.Get(25344)), StringTable.Get(9190), StringTable.Get(25365), ApplicationActionItem._IMAGE_TYPE.ByREG, 0, Reg2Img(StringTable.Get(25412)), false);
                            addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(StringTable.Get(15657), StringTable.Get(15734)), StringTable.Get(9190), StringTable.Get(25441), ApplicationActionItem._IMAGE_TYPE.ByREG, 0, Reg2Img(StringTable.Get(25488)), false);
                            addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(StringTable.Get(25773), StringTable.Get(25852)), StringTable.Get(9190), StringTable.Get(25885), ApplicationActionItem._IMAGE_TYPE.ByREG, 0, Reg2Img(StringTable.Get(25934)), false);
                            addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(StringTable.Get(25965), StringTable.Get(26024)), StringTable.Get(9190), StringTable.Get(10307), ApplicationActionItem._IMAGE_TYPE.ByREG, 0, Reg2Img(StringTable.Get(26037)), false);
                            addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(StringTable.Get(10718), StringTable.Get(10799)), StringTable.Get(9190), StringTable.Get(26064), ApplicationActionItem._IMAGE_TYPE.ByREG, 0, Reg2Img(StringTable.Get(26111)), false);
                            addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(StringTable.Get(10871), StringTable.Get(10948)), StringTable.Get(9190), StringTable.Get(9701), ApplicationActionItem._IMAGE_TYPE.ByREG, 0, Reg2Img(StringTable.Get(26140)), false);
                            addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(StringTable.Get(26169), StringTable.Get(26228)), StringTable.Get(9190), StringTable.Get(9587), ApplicationActionItem._IMAGE_TYPE.ByREG, 0, Reg2Img(StringTable.Get(26241)), false);
                            addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(StringTable.Get(26268), StringTable.Get(26339)), StringTable.Get(9190), StringTable.Get(26364), ApplicationActionItem._IMAGE_TYPE.ByREG, 0, Reg2Img(StringTable.Get(26411)), false);
                            addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(StringTable.Get(25517), StringTable.Get(25588)), StringTable.Get(9190), StringTable.Get(25613), ApplicationActionItem._IMAGE_TYPE.ByREG, 0, Reg2Img(StringTable.Get(25660)), false);
                            // The 26955 pair here carries the 26512 argument and 26559 image that
                            // CP30 gives its 26440 entry. CP50 uses the same pair with 27067 and
                            // 27128.
                            addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(StringTable.Get(26955), StringTable.Get(27034)), StringTable.Get(9190), StringTable.Get(26512), ApplicationActionItem._IMAGE_TYPE.ByREG, 0, Reg2Img(StringTable.Get(26559)), false);
                            addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(StringTable.Get(13363), StringTable.Get(13432)), StringTable.Get(9190), StringTable.Get(25689), ApplicationActionItem._IMAGE_TYPE.ByREG, 0, Reg2Img(StringTable.Get(25740)), false);
                            addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(StringTable.Get(27946), StringTable.Get(28033)), StringTable.Get(9190), StringTable.Get(29398), ApplicationActionItem._IMAGE_TYPE.ByREG, 0, Reg2Img(StringTable.Get(29455)), false);
                            // The 15808 pair with 29494 and the 29543 image occurs only here.
                            // CP55WM builds the same pair as a ByFile item with 15896.
                            addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(StringTable.Get(15808), StringTable.Get(15875)), StringTable.Get(9190), StringTable.Get(29494), ApplicationActionItem._IMAGE_TYPE.ByREG, 0, Reg2Img(StringTable.Get(29543)), false);
                            // Neither FromImagelist item passes 9190, and both pass null images,
                            // so neither makes a Reg2Img call. The 28667 pair becomes image list
                            // index 38 with 15504, and the 13127 pair becomes index 31 with 29574.
                            addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(StringTable.Get(28667), StringTable.Get(28754)), StringTable.Get(15504), null, ApplicationActionItem._IMAGE_TYPE.FromImagelist, 38, null, false);
                            addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(StringTable.Get(13127), StringTable.Get(13208)), StringTable.Get(29574), null, ApplicationActionItem._IMAGE_TYPE.FromImagelist, 31, null, false);
                            addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(StringTable.Get(14789), StringTable.Get(14864)), StringTable.Get(9190), StringTable.Get(29615), ApplicationActionItem._IMAGE_TYPE.ByREG, 0, Reg2Img(StringTable.Get(29664)), false);
                            // The closing 29699 entry, with 29831 and the 29884 image, appears
                            // unchanged in the middle of the CP55WM list. It occurs in no other
                            // branch.
                            addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(StringTable.Get(29699), StringTable.Get(29788)), StringTable.Get(9190), StringTable.Get(29831), ApplicationActionItem._IMAGE_TYPE.ByREG, 0, Reg2Img(StringTable.Get(29884)), false);
                            break;
                        // The CP55WM branch adds 42 items unconditionally, plus one under the
                        // device ID test, in an order of its own that opens with the 24597 entry.
                        // It contains 12 ByFile items, plus the conditional one, each with 0, a
                        // null image and a null fourth argument. None of those makes a Reg2Img
                        // call.
                        case ETalvavelProductID.CP55WM:
                            addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(StringTable.Get(24597), StringTable.Get(24654)), StringTable.Get(9190), StringTable.Get(10673), ApplicationActionItem._IMAGE_TYPE.ByREG, 0, Reg2Img(StringTable.Get(24665)), false);
                            addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(StringTable.Get(24692), StringTable.Get(24757)), StringTable.Get(9190), StringTable.Get(11362), ApplicationActionItem._IMAGE_TYPE.ByREG, 0, Reg2Img(StringTable.Get(24776)), false);
                            addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(StringTable.Get(23503), StringTable.Get(23558)), StringTable.Get(9190), StringTable.Get(11982), ApplicationActionItem._IMAGE_TYPE.ByREG, 0, Reg2Img(StringTable.Get(23567)), false);
                            addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(StringTable.Get(22789), StringTable.Get(22854)), StringTable.Get(9190), StringTable.Get(22873), ApplicationActionItem._IMAGE_TYPE.ByREG, 0, Reg2Img(StringTable.Get(22920)), false);
                            // This is a ByFile entry: 13243 takes the place of 9190 as the third
                            // argument, and the fourth is null, as in every ByFile call in this
                            // method. TaurusWM repeats this exact call, also as its fifth item.
                            addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(StringTable.Get(13127), StringTable.Get(13208)), StringTable.Get(13243), null, ApplicationActionItem._IMAGE_TYPE.ByFile, 0, null, false);
                            addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(StringTable.Get(24205), StringTable.Get(24266)), StringTable.Get(9190), StringTable.Get(9358), ApplicationActionItem._IMAGE_TYPE.ByREG, 0, Reg2Img(StringTable.Get(24281)), false);
                            addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(StringTable.Get(9094), StringTable.Get(9165)), StringTable.Get(9190), StringTable.Get(24803), ApplicationActionItem._IMAGE_TYPE.ByREG, 0, Reg2Img(StringTable.Get(24850)), false);
                            addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(StringTable.Get(15808), StringTable.Get(15875)), StringTable.Get(15896), null, ApplicationActionItem._IMAGE_TYPE.ByFile, 0, null, false);
                            addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(StringTable.Get(22949), StringTable.Get(23024)), StringTable.Get(9190), StringTable.Get(23053), ApplicationActionItem._IMAGE_TYPE.ByREG, 0, Reg2Img(StringTable.Get(23100)), false);
                            // The 12779 pair becomes ByFile with 29919 here. TaurusWM uses 13302
                            // in the matching slot, and CP60WM builds it as ByREG with 27766.
                            addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(StringTable.Get(12779), StringTable.Get(12858)), StringTable.Get(29919), null, ApplicationActionItem._IMAGE_TYPE.ByFile, 0, null, false);
                            addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(StringTable.Get(23596), StringTable.Get(23665)), StringTable.Get(9190), StringTable.Get(23688), ApplicationActionItem._IMAGE_TYPE.ByREG, 0, Reg2Img(StringTable.Get(23735)), false);
                            addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(StringTable.Get(24879), StringTable.Get(24960)), StringTable.Get(9190), StringTable.Get(24995), ApplicationActionItem._IMAGE_TYPE.ByREG, 0, Reg2Img(StringTable.Get(25042)), false);
                            addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(StringTable.Get(23764), StringTable.Get(23837)), StringTable.Get(9190), StringTable.Get(12066), ApplicationActionItem._IMAGE_TYPE.ByREG, 0, Reg2Img(StringTable.Get(23864)), false);
                            addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(StringTable.Get(25277), StringTable.Get(25344)), StringTable.Get(9190), StringTable.Get(25365), ApplicationActionItem._IMAGE_TYPE.ByREG, 0, Reg2Img(StringTable.Get(25412)), false);
                            addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(StringTable.Get(15657), StringTable.Get(15734)), StringTable.Get(9190), StringTable.Get(25441), ApplicationActionItem._IMAGE_TYPE.ByREG, 0, Reg2Img(StringTable.Get(25488)), false);
                            addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(StringTable.Get(25517), StringTable.Get(25588)), StringTable.Get(9190), StringTable.Get(25613), ApplicationActionItem._IMAGE_TYPE.ByREG, 0, Reg2Img(StringTable.Get(25660)), false);
                            addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(StringTable.Get(13363), StringTable.Get(13432)), StringTable.Get(13455), null, ApplicationActionItem._IMAGE_TYPE.ByFile, 0, null, false);
                            // Unlike CP60WM, where the device ID test comes last, here it sits
                            // between the 13363 entry and the 23129 entry. When the test passes,
                            // every later item moves down one place in the list. The same
                            // second-position '1' check is used, so the device ID again needs at
                            // least two elements.
                            if (TalvavelSystemDLL.GetSystemDLL().GetDeviceID()[1].Equals('1'))
                            {
                                // The conditional 15215 item takes its ByFile form here, with
                                // 15347 and no Reg2Img call. It is the only conditional item in
                                // this method built that way.
                                addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(StringTable.Get(15215), StringTable.Get(15304)), StringTable.Get(15347), null, ApplicationActionItem._IMAGE_TYPE.ByFile, 0, null, false);
                            }
                            addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(StringTable.Get(23129), StringTable.Get(23184)), StringTable.Get(9190), StringTable.Get(9229), ApplicationActionItem._IMAGE_TYPE.ByREG, 0, Reg2Img(StringTable.Get(23193)), false);
                            addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(StringTable.Get(23222), StringTable.Get(23277)), StringTable.Get(9190), StringTable.Get(9481), ApplicationActionItem._IMAGE_TYPE.ByREG, 0, Reg2Img(StringTable.Get(23286)), false);
                            addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(StringTable.Get(25773), StringTable.Get(25852)), StringTable.Get(9190), StringTable.Get(25885), ApplicationActionItem._IMAGE_TYPE.ByREG, 0, Reg2Img(StringTable.Get(25934)), false);
                            addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(StringTable.Get(25965), StringTable.Get(26024)), StringTable.Get(9190), StringTable.Get(10307), ApplicationActionItem._IMAGE_TYPE.ByREG, 0, Reg2Img(StringTable.Get(26037)), false);
                            addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(StringTable.Get(29699), StringTable.Get(29788)), StringTable.Get(9190), StringTable.Get(29831), ApplicationActionItem._IMAGE_TYPE.ByREG, 0, Reg2Img(StringTable.Get(29884)), false);
                            addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(StringTable.Get(24310), StringTable.Get(24391)), StringTable.Get(9190), StringTable.Get(9981), ApplicationActionItem._IMAGE_TYPE.ByREG, 0, Reg2Img(StringTable.Get(24426)), false);
                            addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(StringTable.Get(24453), StringTable.Get(24510)), StringTable.Get(9190), StringTable.Get(24521), ApplicationActionItem._IMAGE_TYPE.ByREG, 0, Reg2Img(StringTable.Get(24568)), false);
                            addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(StringTable.Get(10605), StringTable.Get(10662)), StringTable.Get(9190), StringTable.Get(10415), ApplicationActionItem._IMAGE_TYPE.ByREG, 0, Reg2Img(StringTable.Get(23313)), false);
                            // The 27946 pair as ByFile with 13598 is identical to the TaurusWM
                            // call. CP60WM and HummingBird build it as ByREG items.
                            addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(StringTable.Get(27946), StringTable.Get(28033)), StringTable.Get(13598), null, ApplicationActionItem._IMAGE_TYPE.ByFile, 0, null, false);
                            addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(StringTable.Get(10718), StringTable.Get(10799)), StringTable.Get(9190), StringTable.Get(26064), ApplicationActionItem._IMAGE_TYPE.ByREG, 0, Reg2Img(StringTable.Get(26111)), false);
                            addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(StringTable.Get(10871), StringTable.Get(10948)), StringTable.Get(9190), StringTable.Get(9701), ApplicationActionItem._IMAGE_TYPE.ByREG, 0, Reg2Img(StringTable.Get(26140)), false);
                            addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(StringTable.Get(26169), StringTable.Get(26228)), StringTable.Get(9190), StringTable.Get(9587), ApplicationActionItem._IMAGE_TYPE.ByREG, 0, Reg2Img(StringTable.Get(26241)), false);
                            // The 13812 pair is ByFile with 15449 here. TaurusWM builds it as
                            // ByREG with 30129, and CP60WM as ByREG with 28331. Both ByREG forms
                            // share the 28398 image.
                            addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(StringTable.Get(13812), StringTable.Get(13889)), StringTable.Get(15449), null, ApplicationActionItem._IMAGE_TYPE.ByFile, 0, null, false);
                            // The 15941 pair with 16065 appears only in this branch. In the
                            // matching TaurusWM slot, the 13987 pair with 14047 stands instead.
                            addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(StringTable.Get(15941), StringTable.Get(16026)), StringTable.Get(16065), null, ApplicationActionItem._IMAGE_TYPE.ByFile, 0, null, false);
                            addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(StringTable.Get(23340), StringTable.Get(23431)), StringTable.Get(9190), StringTable.Get(11728), ApplicationActionItem._IMAGE_TYPE.ByREG, 0, Reg2Img(StringTable.Get(23476)), false);
                            addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(StringTable.Get(14267), StringTable.Get(14352)), StringTable.Get(14391), null, ApplicationActionItem._IMAGE_TYPE.ByFile, 0, null, false);
                            addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(StringTable.Get(14454), StringTable.Get(14537)), StringTable.Get(14574), null, ApplicationActionItem._IMAGE_TYPE.ByFile, 0, null, false);
                            addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(StringTable.Get(26268), StringTable.Get(26339)), StringTable.Get(9190), StringTable.Get(26364), ApplicationActionItem._IMAGE_TYPE.ByREG, 0, Reg2Img(StringTable.Get(26411)), false);
                            // The 28667 pair is ByFile with 15504 here. HummingBird passes the
                            // same 15504 third argument but makes the item FromImagelist at index
                            // 38.
                            addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(StringTable.Get(28667), StringTable.Get(28754)), StringTable.Get(15504), null, ApplicationActionItem._IMAGE_TYPE.ByFile, 0, null, false);
                            addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(StringTable.Get(14789), StringTable.Get(14864)), StringTable.Get(15547), null, ApplicationActionItem._IMAGE_TYPE.ByFile, 0, null, false);
                            addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(StringTable.Get(23893), StringTable.Get(23958)), StringTable.Get(9190), StringTable.Get(23977), ApplicationActionItem._IMAGE_TYPE.ByREG, 0, Reg2Img(StringTable.Get(24024)), false);
                            addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(StringTable.Get(29187), StringTable.Get(29242)), StringTable.Get(29251), null, ApplicationActionItem._IMAGE_TYPE.ByREG, 0, Reg2Img(StringTable.Get(24568)), false);
                            addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(StringTable.Get(11773), StringTable.Get(11830)), StringTable.Get(9190), StringTable.Get(24053), ApplicationActionItem._IMAGE_TYPE.ByREG, 0, Reg2Img(StringTable.Get(24100)), false);
                            // The 29974 entry with 30078 appears only in this branch. It sits just
                            // before the closing 13649 entry.
                            addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(StringTable.Get(29974), StringTable.Get(30049)), StringTable.Get(30078), null, ApplicationActionItem._IMAGE_TYPE.ByFile, 0, null, false);
                            addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(StringTable.Get(13649), StringTable.Get(13728)), StringTable.Get(9190), StringTable.Get(24129), ApplicationActionItem._IMAGE_TYPE.ByREG, 0, Reg2Img(StringTable.Get(24176)), false);
                            break;
                        // The TaurusWM branch adds 39 items and has no device ID test, so its
                        // length never varies. Its order follows CP55WM closely and shares several
                        // identical calls, such as the 24597 opener and the 13127, 27946, 14267
                        // and 14454 ByFile entries. Other slots differ: 13812 and 28667 become
                        // ByREG calls, and 12779 and 14789 stay ByFile with other third arguments.
                        case ETalvavelProductID.TaurusWM:
                            addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(StringTable.Get(24597), StringTable.Get(24654)), StringTable.Get(9190), StringTable.Get(10673), ApplicationActionItem._IMAGE_TYPE.ByREG, 0, Reg2Img(StringTable.Get(24665)), false);
                            // The 12946 label pair is used here with 11362 and the 24776 image,
                            // the arguments CP55WM gives its 24692 entry in the same slot. CP60WM
                            // builds the 12946 pair with 27662 and 27721 instead.
                            addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(StringTable.Get(12946), StringTable.Get(13027)), StringTable.Get(9190), StringTable.Get(11362), ApplicationActionItem._IMAGE_TYPE.ByREG, 0, Reg2Img(StringTable.Get(24776)), false);
                            addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(StringTable.Get(23503), StringTable.Get(23558)), StringTable.Get(9190), StringTable.Get(11982), ApplicationActionItem._IMAGE_TYPE.ByREG, 0, Reg2Img(StringTable.Get(23567)), false);
                            addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(StringTable.Get(22789), StringTable.Get(22854)), StringTable.Get(9190), StringTable.Get(22873), ApplicationActionItem._IMAGE_TYPE.ByREG, 0, Reg2Img(StringTable.Get(22920)), false);
                            addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(StringTable.Get(13127), StringTable.Get(13208)), StringTable.Get(13243), null, ApplicationActionItem._IMAGE_TYPE.ByFile, 0, null, false);
                            addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(StringTable.Get(24205), StringTable.Get(24266)), StringTable.Get(9190), StringTable.Get(9358), ApplicationActionItem._IMAGE_TYPE.ByREG, 0, Reg2Img(StringTable.Get(24281)), false);
                            addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(StringTable.Get(9094), StringTable.Get(9165)), StringTable.Get(9190), StringTable.Get(24803), ApplicationActionItem._IMAGE_TYPE.ByREG, 0, Reg2Img(StringTable.Get(24850)), false);
                            addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(StringTable.Get(22949), StringTable.Get(23024)), StringTable.Get(9190), StringTable.Get(23053), ApplicationActionItem._IMAGE_TYPE.ByREG, 0, Reg2Img(StringTable.Get(23100)), false);
                            // The 12779 pair as ByFile with 13302. In the same slot, CP55WM passes
                            // 29919.
                            addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(StringTable.Get(12779), StringTable.Get(12858)), StringTable.Get(13302), null, ApplicationActionItem._IMAGE_TYPE.ByFile, 0, null, false);
                            addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(StringTable.Get(23596), StringTable.Get(23665)), StringTable.Get(9190), StringTable.Get(23688), ApplicationActionItem._IMAGE_TYPE.ByREG, 0, Reg2Img(StringTable.Get(23735)), false);
                            // The 27451 entry, shared only with CP60WM, is inserted here after the
                            // 23596 entry. CP55WM has no entry at this point.
                            addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(StringTable.Get(27451), StringTable.Get(27514)), StringTable.Get(9190), StringTable.Get(10560), ApplicationActionItem._IMAGE_TYPE.ByREG, 0, Reg2Img(StringTable.Get(27531)), false);
                            addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(StringTable.Get(24879), StringTable.Get(24960)), StringTable.Get(9190), StringTable.Get(24995), ApplicationActionItem._IMAGE_TYPE.ByREG, 0, Reg2Img(StringTable.Get(25042)), false);
                            addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(StringTable.Get(23764), StringTable.Get(23837)), StringTable.Get(9190), StringTable.Get(12066), ApplicationActionItem._IMAGE_TYPE.ByREG, 0, Reg2Img(StringTable.Get(23864)), false);
                            addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(StringTable.Get(25277), StringTable.Get(25344)), StringTable.Get(9190), StringTable.Get(25365), ApplicationActionItem._IMAGE_TYPE.ByREG, 0, Reg2Img(StringTable.Get(25412)), false);
                            addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(StringTable.Get(15657), StringTable.Get(15734)), StringTable.Get(9190), StringTable.Get(25441), ApplicationActionItem._IMAGE_TYPE.ByREG, 0, Reg2Img(StringTable.Get(25488)), false);
                            addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(StringTable.Get(25517), StringTable.Get(25588)), StringTable.Get(9190), StringTable.Get(25613), ApplicationActionItem._IMAGE_TYPE.ByREG, 0, Reg2Img(StringTable.Get(25660)), false);
                            addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(StringTable.Get(23129), StringTable.Get(23184)), StringTable.Get(9190), StringTable.Get(9229), ApplicationActionItem._IMAGE_TYPE.ByREG, 0, Reg2Img(StringTable.Get(23193)), false);
                            addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(StringTable.Get(23222), StringTable.Get(23277)), StringTable.Get(9190), StringTable.Get(9481), ApplicationActionItem._IMAGE_TYPE.ByREG, 0, Reg2Img(StringTable.Get(23286)), false);
                            addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(StringTable.Get(25773), StringTable.Get(25852)), StringTable.Get(9190), StringTable.Get(25885), ApplicationActionItem._IMAGE_TYPE.ByREG, 0, Reg2Img(StringTable.Get(25934)), false);
                            addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(StringTable.Get(25965), StringTable.Get(26024)), StringTable.Get(9190), StringTable.Get(10307), ApplicationActionItem._IMAGE_TYPE.ByREG, 0, Reg2Img(StringTable.Get(26037)), false);
                            addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(StringTable.Get(24310), StringTable.Get(24391)), StringTable.Get(9190), StringTable.Get(9981), ApplicationActionItem._IMAGE_TYPE.ByREG, 0, Reg2Img(StringTable.Get(24426)), false);
                            // The 28111 pair is used here with 10415 and the 23313 image. CP30,
                            // CP50, HummingBird and CP55WM give those same arguments to the 10605
                            // pair, and TaurusWM has no 10605 entry. CP60WM builds 28111 with
                            // 28227 and 28286.
                            addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(StringTable.Get(28111), StringTable.Get(28192)), StringTable.Get(9190), StringTable.Get(10415), ApplicationActionItem._IMAGE_TYPE.ByREG, 0, Reg2Img(StringTable.Get(23313)), false);
                            addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(StringTable.Get(27946), StringTable.Get(28033)), StringTable.Get(13598), null, ApplicationActionItem._IMAGE_TYPE.ByFile, 0, null, false);
                            addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(StringTable.Get(10718), StringTable.Get(10799)), StringTable.Get(9190), StringTable.Get(26064), ApplicationActionItem._IMAGE_TYPE.ByREG, 0, Reg2Img(StringTable.Get(26111)), false);
                            addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(StringTable.Get(10871), StringTable.Get(10948)), StringTable.Get(9190), StringTable.Get(9701), ApplicationActionItem._IMAGE_TYPE.ByREG, 0, Reg2Img(StringTable.Get(26140)), false);
                            addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(StringTable.Get(26169), StringTable.Get(26228)), StringTable.Get(9190), StringTable.Get(9587), ApplicationActionItem._IMAGE_TYPE.ByREG, 0, Reg2Img(StringTable.Get(26241)), false);
                            // The 13812 pair is ByREG here with 30129, reusing the 28398 image
                            // that CP60WM pairs with 28331.
                            addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(StringTable.Get(13812), StringTable.Get(13889)), StringTable.Get(9190), StringTable.Get(30129), ApplicationActionItem._IMAGE_TYPE.ByREG, 0, Reg2Img(StringTable.Get(28398)), false);
                            // The 13987 pair is ByFile with 14047 here. CP60WM builds it as its
                            // FromImagelist item at index 25.
                            addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(StringTable.Get(13987), StringTable.Get(14040)), StringTable.Get(14047), null, ApplicationActionItem._IMAGE_TYPE.ByFile, 0, null, false);
                            // The 14080 pair with 30200 shares the 28512 image of CP60WM's 14080
                            // entry but passes a different fourth argument. CP55WM has no 14080
                            // entry.
                            addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(StringTable.Get(14080), StringTable.Get(14163)), StringTable.Get(9190), StringTable.Get(30200), ApplicationActionItem._IMAGE_TYPE.ByREG, 0, Reg2Img(StringTable.Get(28512)), false);
                            addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(StringTable.Get(23340), StringTable.Get(23431)), StringTable.Get(9190), StringTable.Get(11728), ApplicationActionItem._IMAGE_TYPE.ByREG, 0, Reg2Img(StringTable.Get(23476)), false);
                            addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(StringTable.Get(14267), StringTable.Get(14352)), StringTable.Get(14391), null, ApplicationActionItem._IMAGE_TYPE.ByFile, 0, null, false);
                            addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(StringTable.Get(14454), StringTable.Get(14537)), StringTable.Get(14574), null, ApplicationActionItem._IMAGE_TYPE.ByFile, 0, null, false);
                            addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(StringTable.Get(26268), StringTable.Get(26339)), StringTable.Get(9190), StringTable.Get(26364), ApplicationActionItem._IMAGE_TYPE.ByREG, 0, Reg2Img(StringTable.Get(26411)), false);
                            // The 28667 pair is ByREG here with 30265, keeping CP60WM's 28838
                            // image but not its 28795 argument.
                            addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(StringTable.Get(28667), StringTable.Get(28754)), StringTable.Get(9190), StringTable.Get(30265), ApplicationActionItem._IMAGE_TYPE.ByREG, 0, Reg2Img(StringTable.Get(28838)), false);
                            addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(StringTable.Get(14789), StringTable.Get(14864)), StringTable.Get(14893), null, ApplicationActionItem._IMAGE_TYPE.ByFile, 0, null, false);
                            addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(StringTable.Get(23893), StringTable.Get(23958)), StringTable.Get(9190), StringTable.Get(23977), ApplicationActionItem._IMAGE_TYPE.ByREG, 0, Reg2Img(StringTable.Get(24024)), false);
                            // The 12320 pair is ByFile with 14958 here. CP50 and CP60WM build it
                            // as ByREG calls sharing the 26916 image.
                            addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(StringTable.Get(12320), StringTable.Get(12395)), StringTable.Get(14958), null, ApplicationActionItem._IMAGE_TYPE.ByFile, 0, null, false);
                            addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(StringTable.Get(11773), StringTable.Get(11830)), StringTable.Get(9190), StringTable.Get(24053), ApplicationActionItem._IMAGE_TYPE.ByREG, 0, Reg2Img(StringTable.Get(24100)), false);
                            // This is the identical 13649 call found in every branch. Here, as in
                            // CP55WM, it is the last item added.
                            addApplicationActionItem(DefineKey.enumTabBarID.Control, Program._LanguageAaction.getMessage(StringTable.Get(13649), StringTable.Get(13728)), StringTable.Get(9190), StringTable.Get(24129), ApplicationActionItem._IMAGE_TYPE.ByREG, 0, Reg2Img(StringTable.Get(24176)), false);
                            break;
                    }
                    // This break ends the Control case. Because the inner switch has no default,
                    // an unlisted product ID reaches it after the removal call and before any
                    // addition, leaving the Control tab without new items.
                    break;
            }
        }
    }
}
