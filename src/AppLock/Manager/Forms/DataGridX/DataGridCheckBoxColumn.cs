/*
 * Draws a grid column's boolean value as a centred icon instead of a check box: true shows the
 * Disable image and false the Enable image, using the 32-pixel pair on VGA screens and the
 * 16-pixel pair otherwise. The two shorter Paint overloads chain down to the seven-argument one,
 * passing the system window brushes and no right alignment, so every paint path ends there.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using Helper.Platform;
using AppLock.Properties;
using Helper;

namespace AppLock.Manager.Forms.DataGridX
{
    class DataGridCheckBoxColumn : System.Windows.Forms.DataGridColumnStyle
    {
        /// <summary>
        /// Owning grid control, kept from the constructor.
        /// </summary>
        private DataGridUserControl Parent;
        public DataGridCheckBoxColumn(DataGridUserControl parent)
        {
            this.Parent = parent;
        }

        #region DataGridColumnStyle
        // Display only: the cell is never edited in place (the lock is toggled by the grid's
        // click and Escape handlers), so the edit members do nothing.
        protected override void Abort(int rowNum)
        {
        }

        protected override bool Commit(CurrencyManager dataSource, int rowNum)
        {
            return true;
        }

        protected override void Edit(CurrencyManager source, int rowNum, Rectangle bounds, bool readOnly, string displayText, bool cellIsVisible)
        {
        }

        protected override int GetMinimumHeight()
        {
            return this.FontHeight;
        }

        protected override int GetPreferredHeight(Graphics g, object value)
        {
            return this.FontHeight;
        }

        protected override Size GetPreferredSize(Graphics g, object value)
        {
            return new Size(this.Width, this.FontHeight);
        }

        protected override void Paint(Graphics g, Rectangle bounds, CurrencyManager source, int rowNum)
        {
            this.Paint(g, bounds, source, rowNum, false);
        }

        protected override void Paint(Graphics g, Rectangle bounds, CurrencyManager source, int rowNum, bool alignToRight)
        {
            this.Paint(g, bounds, source, rowNum, SystemBrushes.Window, SystemBrushes.WindowText, alignToRight);
        }
        #endregion

        /// <summary>
        /// A cell is left untouched, not even filled with the background brush, when its value is
        /// null, cannot be converted to bool, or maps to a missing icon resource.
        /// </summary>
        protected override void Paint(Graphics g, Rectangle bounds, CurrencyManager source, int rowNum, Brush backBrush, Brush foreBrush, bool alignToRight)
        {
            object obj = this.PropertyDescriptor.GetValue(source.List[rowNum]);
            if (obj == null)
                return;
            EVGA_Type type = PlatformInfoHelper.GetVGAType();
            Icon Img = null;
            bool val;
            try
            {
                // Convert.ToBoolean accepts bools, numbers and "True"/"False" strings; any other
                // value throws, and the catch below ends the paint without drawing.
                val = Convert.ToBoolean(obj);
                if (val)
                {
                    if (type == EVGA_Type.VGA)
                        Img = Resources.Disable32;
                    else
                        Img = Resources.Disable16;
                }
                else
                {
                    if (type == EVGA_Type.VGA)
                        Img = Resources.Enable32;
                    else
                        Img = Resources.Enable16;
                }
            }
            catch { return; }

            if (Img == null)
                return;

            g.FillRectangle(backBrush, bounds);

            // Centring example: a cell 40 pixels wide at Left 100 with a 16-pixel icon gives x =
            // 100 + (40 - 16) / 2 = 112; y is worked out the same way from the heights.
            int x = bounds.Left + (bounds.Width - Img.Width) / 2;
            int y = bounds.Top + (bounds.Height - Img.Height) / 2;

            g.DrawIcon(Img, x, y);
        }
    }
}
