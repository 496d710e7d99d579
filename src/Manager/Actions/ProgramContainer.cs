/*
 * Holds three lists of program entries, for applications, settings and auto-run apps, as one
 * object that XmlSerializer can read and write.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Manager.Actions
{
    [Serializable]
    public class ProgramContainer
    {
        /// <summary>
        /// Root element the XmlSerializer writes for this class.
        /// </summary>
        public const string XML_TAG_GLOBAL = "ProgramContainer";

        public List<ProgramInfo> Applications { get; set; }
        public List<ProgramInfo> Settings { get; set; }
        public List<ProgramInfo> AutoRunApps{ get; set; }

        /// <summary>
        /// Lists start empty rather than null, so callers can add entries at once.
        /// </summary>
        public ProgramContainer()
        {
            Applications = new List<ProgramInfo>();
            Settings = new List<ProgramInfo>();
            AutoRunApps = new List<ProgramInfo>();
        }
    }

}
