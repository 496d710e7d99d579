/*
 * Enlarges a form's layout for VGA screens. The Form overload returns early for the listed product
 * IDs. On a VGA screen it sets the form to 480x640 at the origin and passes its controls to the
 * collection overload with a factor of 2. That overload multiplies the position and size of each
 * listed control type by the factor and gives it a 20-point font. It goes into the children of tab
 * controls, tab pages and panels.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Helper.Platform;

namespace Helper.GUI
{
    public class VGAUIHelper
    {
        public VGAUIHelper()
        { }
        public static void UpdateDlgItemForVGA(Form root_form, Form form)
        {
            // Only root_form is checked for null; all changes are made to form.
            if (root_form == null)
                return;

            ETalvavelProductID product_id = PlatformInfoHelper.GetTalvavelProductID();

            // These product IDs leave the form unchanged.
            if (product_id == ETalvavelProductID.CP30)
                return;
            else if (product_id == ETalvavelProductID.CP50)
                return;
            else if (product_id == ETalvavelProductID.CP60WM)
                return;
            else if (product_id == ETalvavelProductID.CP60CE)
                return;
            else if (product_id == ETalvavelProductID.Taurus)
                return;
            else if (product_id == ETalvavelProductID.TaurusWM)
                return;
            else if (product_id == ETalvavelProductID.HummingBird)
                return;
            else if (product_id == ETalvavelProductID.CP55WM)
                return;

            // Any screen type other than VGA leaves the form as it is.
            if (PlatformInfoHelper.GetVGAType() == EVGA_Type.VGA)
            {
                form.Size = new System.Drawing.Size(480, 640);
                form.Location = new System.Drawing.Point(0, 0);
                // With a factor of 2, a control at (10,20) with size 100x30 becomes (20,40) with
                // size 200x60.
                int new_size = 2;
                // 여기서 윈폼들 처리
                UpdateDlgItemForVGA(form.Controls, new_size);
                form.Refresh();
            }
        }

        public static void UpdateDlgItemForVGA(Control.ControlCollection collection, int newSize)
        {
            int x, y, width, height;

            foreach (Control control in collection)
            {
                // Children of a container are scaled within the container, and the container is
                // then scaled too, so each level is doubled once. Children of a UserControl are
                // not visited.
                if (control is TabControl || control is TabPage || control is Panel)
                {
                    UpdateDlgItemForVGA(control.Controls, newSize);
                }

                if (control is ListView || control is TabControl ||
                    control is Label || control is PictureBox ||
                    control is CheckBox || control is ComboBox ||
                    control is TextBox || control is Button ||
                    control is TabControl || control is TabPage ||
                    control is Panel || control is UserControl)
                {
                    Point p = control.Location;
                    x = p.X;
                    y = control.Location.Y;
                    Size s = control.Size;
                    width = s.Width;
                    height = control.Size.Height;

                    x *= newSize;
                    y *= newSize;
                    width *= newSize;
                    height *= newSize;

                    control.Location = new Point(x, y);
                    control.Size = new Size(width, height);
                    // PictureBox keeps its font. Any exception while the font is made or set is
                    // swallowed, so one control cannot stop the loop.
                    if (!(control is PictureBox))
                    {
                        try
                        {
                            control.Font = new Font(global::Manager.DefineKey.FONT_GULIM, 20, FontStyle.Regular);
                        }
                        catch { }
                    }
                }
            }
        }
    }
}
