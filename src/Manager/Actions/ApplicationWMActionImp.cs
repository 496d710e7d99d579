/*
 * Defines an application action subclass that holds a hashtable field and has an empty
 * constructor.
 */
using System.Collections;
using System.Windows.Forms;
using System.Timers;

namespace Manager.Actions {    
    public partial class ApplicationWMActionImp : ApplicationAction
    {
        private Hashtable windowTable;

        public ApplicationWMActionImp()
        {
        }
    }
}
