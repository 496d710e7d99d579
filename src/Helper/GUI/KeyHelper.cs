/*
 * Matches keyboard events against key definitions. KeyObj holds a key value and whether Ctrl and
 * Alt are required. CheckedKey compares a KeyEventArgs with a KeyObj. IsDirtyKey marks events that
 * callers should skip.
 */
using System;
using System.Windows.Forms;

namespace Helper.GUI
{
    public class KeyObj
    {
        public bool ctrl;
        public bool alt;
        public int code;

        public KeyObj()
        {
            this.code = 0;
            this.ctrl = false;
            this.alt = false;
        }
        public KeyObj(int code, bool ctrl, bool alt)
        {
            this.code = code;
            this.ctrl = ctrl;
            this.alt = alt;
        }

    }

    public class KeyHelper
    {
        public KeyHelper()
        { }

        /// <summary>
        /// A null event counts as dirty, as do Cancel, Menu and key value 236.
        /// </summary>
        public static Boolean IsDirtyKey(KeyEventArgs e)
        {
            if (e == null)
                return true;

            if (e.KeyCode == Keys.Cancel)
                return true;
            else if (e.KeyCode == Keys.Menu)
                return true;
            else if (e.KeyValue == 236)
                return true;

            return false;
        }

        /// <summary>
        /// Returns true only when the key value matches and the modifiers match the ctrl and alt
        /// flags exactly.
        /// </summary>
        public static bool CheckedKey(KeyObj ko, KeyEventArgs e)
        {
            if (ko == null)
                return false;

            if (e == null)
                return false;

            if (ko.code == e.KeyValue)
            {
                // When ctrl or alt is set, the modifiers must equal exactly that set, so
                // Ctrl+Shift fails a ctrl-only KeyObj. When neither flag is set, any modifiers
                // match, Ctrl+Alt included.
                if (ko.ctrl && ko.alt)
                {

                    if (e.Modifiers == (Keys.Control | Keys.Alt))
                        return true;
                }
                else if (ko.ctrl && !ko.alt)
                {
                    if (e.Modifiers == Keys.Control)
                        return true;
                }
                else if (!ko.ctrl && ko.alt)
                {
                    if (e.Modifiers == Keys.Alt)
                        return true;
                }
                else if (!ko.ctrl && !ko.alt)
                {
                    return true;
                }
            }

            return false;
        }
    }

}
