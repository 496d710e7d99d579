/*
 * Serializable holder for two lists of ProgramInfo, applications and settings; the version is
 * written as an XML attribute, and new instances start at version 2 with empty lists.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using AppLock.Properties;

namespace Manager.Actions{
	[Serializable]
	public class ProgramContainer2{
		
		[XmlAttribute (AttributeName="version")]
		public int version{ get; set; }
		public List<ProgramInfo> Applications{ get; set; }
		public List<ProgramInfo> Settings{ get; set; }
		public ProgramContainer2(){
		    this.version = 2;
			this.Applications = new List<ProgramInfo>();
			this.Settings = new List<ProgramInfo>();
		}
	}
}
