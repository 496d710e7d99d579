using System;

namespace AppLock.Helper.Talvavel.System2.sys
{
    /// <summary>
    /// Driver for the CPT9600CE model. It makes the same 9300CE_SYS.dll calls as SYS_CE9300; the
    /// keypad type still follows this model's own product ID.
    /// </summary>
    public class SYS_CE9600 : SYS_CE9300
    {
        public SYS_CE9600()
        {
        }
    }
}
