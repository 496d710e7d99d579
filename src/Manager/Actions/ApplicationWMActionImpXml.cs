using System;
using System.Collections;
using System.Windows.Forms;

namespace Manager.Actions {
	/// <summary>
	/// Action to be used with Impulse.
	/// </summary>
	public partial class ApplicationWMActionImpXml : ApplicationActionXml {

		#region Variables
		// Private
		Hashtable applicationTable;
		#endregion

		#region Constructor
		/// <summary>
		/// Action for Impulse
		/// </summary>
		public ApplicationWMActionImpXml() {
		}

		#endregion

	}
}
