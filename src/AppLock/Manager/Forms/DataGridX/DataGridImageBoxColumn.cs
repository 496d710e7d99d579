/*
 * Draws the image held in each cell of a DataGrid column, centred, halved in size on QVGA screens,
 * with pink pixels left transparent. The two shorter Paint overloads pass down to the full one
 * with the system window brushes, and the sizing members make rows as tall as the column font.
 */
using System.Collections.Generic;

using System.Drawing.Imaging;
using Helper.Platform;

namespace AppLock.Manager.Forms.DataGridX
{
    class DataGridImageBoxColumn : System.Windows.Forms.DataGridColumnStyle
    {
        private DataGridUserControl Parent;

        public DataGridImageBoxColumn(DataGridUserControl parent)
        {
            Parent = parent;
        }

        #region DataGridColumnStyle
        // Display only: the cell is never edited in place (the lock is toggled by the grid's
        // click and Escape handlers), so the edit members do nothing.
        protected override void Abort(int rowNum)
        {
        }

        protected override bool Commit(System.Windows.Forms.CurrencyManager dataSource, int rowNum)
        {
            return true;
        }

        protected override void Edit(System.Windows.Forms.CurrencyManager source, int rowNum, System.Drawing.Rectangle bounds, bool readOnly, string displayText, bool cellIsVisible)
        {
        }

        protected override int GetMinimumHeight()
        {
            return this.FontHeight;
        }

        protected override int GetPreferredHeight(System.Drawing.Graphics g, object value)
        {
            return this.FontHeight;
        }

        /// <summary>
        /// Width follows the column's own width; height follows the font, as in the two height
        /// members above.
        /// </summary>
        protected override System.Drawing.Size GetPreferredSize(System.Drawing.Graphics g, object value)
        {
            return new System.Drawing.Size(this.Width, this.FontHeight);
        }

        protected override void Paint(System.Drawing.Graphics g, System.Drawing.Rectangle bounds, System.Windows.Forms.CurrencyManager source, int rowNum)
        {
            this.Paint(g, bounds, source, rowNum, false);
        }

        protected override void Paint(System.Drawing.Graphics g, System.Drawing.Rectangle bounds, System.Windows.Forms.CurrencyManager source, int rowNum, bool alignToRight)
        {
            this.Paint(g, bounds, source, rowNum, System.Drawing.SystemBrushes.Window, System.Drawing.SystemBrushes.WindowText, alignToRight);
        }
        #endregion

        protected override void Paint(
            System.Drawing.Graphics g,
            System.Drawing.Rectangle bounds,
            System.Windows.Forms.CurrencyManager source,
            int rowNum,
            System.Drawing.Brush backBrush,
            System.Drawing.Brush foreBrush,
            bool alignToRight)
        {
            object objValue = this.PropertyDescriptor.GetValue(source.List[rowNum]);

            // A null or non-image value leaves the cell unpainted, without even the background
            // fill.
            if (objValue == null)
            {
                return;
            }

            System.Drawing.Image image = null;
            try
            {
                image = (System.Drawing.Image)objValue;
            }
            catch
            {
                return;
            }
            if (image == null)
            {
                return;
            }

            g.FillRectangle(backBrush, bounds);


            int imageWidth = 0;
            int imageHeight = 0;
            global::Helper.Platform.EVGA_Type vgaType = global::Helper.Platform.PlatformInfoHelper.GetVGAType();
            // On QVGA the image is drawn at half its stored size, so a 32x32 image takes 16x16
            // pixels.
            if (vgaType == EVGA_Type.QVGA)
            {
                imageWidth = image.Width / 2;
                imageHeight = image.Height / 2;
            }
            else
            {
                imageWidth = image.Width;
                imageHeight = image.Height;
            }

            // Centres the image, one pixel left of exact centre: for a 40x20 cell and a 16x16
            // image, x is Left + 11 and y is Top + 2 after integer division.
            int x = bounds.Left + ((bounds.Width - imageWidth) / 2) - 1;
            int y = bounds.Top + ((bounds.Height - imageHeight) / 2);

            ImageAttributes attrs = new ImageAttributes();
            // Pixels of exactly Pink are skipped, so the background fill shows through them.
            attrs.SetColorKey(System.Drawing.Color.Pink, System.Drawing.Color.Pink);

            // The target is two pixels wider and taller than the computed size, and the whole
            // source image is scaled into it.
            System.Drawing.Rectangle dest = new System.Drawing.Rectangle(x, y, imageWidth + 2, imageHeight + 2);

            g.DrawImage(image, dest, 0, 0, image.Width, image.Height,
                        System.Drawing.GraphicsUnit.Pixel, attrs);
        }
    }
}
