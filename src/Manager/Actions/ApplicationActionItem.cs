/*
 * Holds one launchable application entry: the tab bar it belongs to, its title, the program path
 * and arguments, how its image is found, and a start flag. Its only behaviour is the default for
 * ImageIndex and the name conversion in TabBarName.
 */
using Manager.Actions.Utils;

namespace Manager.Actions
{
    public class ApplicationActionItem
    {
		public ApplicationActionItem()
		{
        }

        #region defination

        /// <summary>
        /// Unknow, value 0, is what a new item's ImageType holds until it is assigned.
        /// </summary>
        public enum _IMAGE_TYPE
        {
            Unknow = 0,
            FromImagelist = 1,
            ByFile = 2,
            ByREG = 3
        }

        private DefineKey.enumTabBarID m_TabBarID;
        private string m_Title;
        private string m_ProgramPath;
        private string m_ProgramArgument;
        private _IMAGE_TYPE m_ImageType;
        private string m_ImageIndex;
        private string m_ImagePath;
        private bool m_Start;
        #endregion
        #region Property

        public DefineKey.enumTabBarID TabBarID
        {
            get { return this.m_TabBarID; }
            set { this.m_TabBarID = value; }
        }

        /// <summary>
        /// Text view of TabBarID. Reading gives the enum member's name. Writing converts the name
        /// through ConvertUtil.ToTabBarID and stores the result in the same field that TabBarID
        /// uses.
        /// </summary>
        public string TabBarName
        {
            get { return this.m_TabBarID.ToString(); }
            set { this.m_TabBarID = ConvertUtil.ToTabBarID(value); }
        }

        public string Title
        {
            get { return this.m_Title; }
            set { this.m_Title = value; }
        }
        public string ProgramPath
        {
            get { return this.m_ProgramPath; }
            set { this.m_ProgramPath = value; }
        }
        public string ProgramArgument
        {
            get { return this.m_ProgramArgument; }
            set { this.m_ProgramArgument = value; }
        }
        public _IMAGE_TYPE ImageType
        {
            get { return this.m_ImageType; }
            set { this.m_ImageType = value; }
        }
        /// <summary>
        /// Never returns null or empty: an unset or empty index reads as "0", while the stored
        /// field keeps whatever was assigned.
        /// </summary>
        public string ImageIndex
        {
            get
            {
                if (m_ImageIndex == null || m_ImageIndex.Length == 0)
                {
                    return "0";
                }
                return this.m_ImageIndex;
            }
            set { this.m_ImageIndex = value; }
        }
        public string ImagePath
        {
            get { return this.m_ImagePath; }
            set { this.m_ImagePath = value; }
        }
        public bool Start
        {
            get { return this.m_Start; }
            set { this.m_Start = value; }
        }
        #endregion
    }
}
