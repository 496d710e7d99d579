/*
 * Tunes Windows CE list views by sending native list-view messages through coredll. It sets icon
 * spacing and large-icon size, picked by platform and screen type, and a background bitmap. On the
 * CE platform the small settings apply whatever the screen type. GetBackgroundImage loads a bitmap
 * from a file path and returns null instead of throwing. WinApi holds the P/Invoke declaration,
 * the message codes and the LVBKIMAGE layout that SetBackgroundImage marshals.
 */
using System;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Microsoft.WindowsCE.Forms;
using Helper.Platform;
namespace Helper.GUI
{
    public class ListViewHelper
    {
        public ListViewHelper()
        {

        }
        /// <summary>
        /// A null list view is ignored; this check also covers InitListViewMargin, which has none.
        /// Spacing is sent before the icon size is set.
        /// </summary>
        public static void InitListView(ListView listview)
        {
            if (listview == null)
            {
                return;
            }

            InitListViewMargin(listview);

            ListViewHelper.SetViewItemIconSize(listview);
            return;
        }

        /// <summary>
        /// Resizes only LargeImageList: CE gives 32x32; otherwise VGA gives 64x64, QVGA or unknown
        /// gives 32x32, and any other screen type leaves the size as it was.
        /// </summary>
        public static void SetViewItemIconSize(ListView listview)
        {
            if (listview == null)
            {
                return;
            }
            System.Windows.Forms.ImageList imagelist = listview.LargeImageList;
            if (imagelist == null)
            {
                return;
            }
            if (PlatformInfoHelper.GetPlatformID() == EPlatformID.CE)
            {
                imagelist.ImageSize = new Size(32, 32);
                return;
            }
            switch (PlatformInfoHelper.GetVGAType())
            {
                case EVGA_Type.VGA:
                    imagelist.ImageSize = new Size(64, 64);
                    break;
                case EVGA_Type.UnKnow:
                case EVGA_Type.QVGA:
                    imagelist.ImageSize = new Size(32, 32);
                    break;
                default:
                    break;
            }
            return;
        }
        /// <summary>
        /// Makes the same choice as SetViewItemIconSize, in pixels: CE gives 70x70; otherwise VGA
        /// gives 150x110, QVGA or unknown gives 70x70, and any other screen type sends nothing.
        /// </summary>
        private static void InitListViewMargin(System.Windows.Forms.ListView listview)
        {
            if (PlatformInfoHelper.GetPlatformID() == EPlatformID.CE)
            {
                InitListViewMargin(listview, 70, 70);
                return;
            }
            switch (PlatformInfoHelper.GetVGAType())
            {
                case EVGA_Type.VGA:
                    InitListViewMargin(listview, 150, 110);
                    break;
                case EVGA_Type.UnKnow:
                case EVGA_Type.QVGA:
                    InitListViewMargin(listview, 70, 70);
                    break;
                default:
                    break;
            }
            return;
        }

        private static void InitListViewMargin(System.Windows.Forms.ListView listview, short cx, short cy)
        {
            // Sends LVM_SETICONSPACING with cx in the low word and cy in the high word of lParam.
            // For example, cx 150 and cy 110 give 110*65536 + 150 = 7209110.
            ListViewHelper.WinApi.SendMessage(listview.Handle, ListViewHelper.WinApi.LVM_SETICONSPACING, 0, cy * 65536 + cx);
            listview.Refresh();
        }

        /// <summary>
        /// Returns null for a null or empty name, a path that does not exist, or a file Bitmap
        /// cannot load. Otherwise it returns a new Bitmap that the caller owns and should dispose.
        /// </summary>
        public static Bitmap GetBackgroundImage(string image_name)
        {
            if (image_name == null)
            {
                return null;
            }
            if (image_name.Length == 0)
            {
                return null;
            }
            switch (image_name)
            {
                case null:
                    break;
                default:
                    if (image_name.Length == 0)
                    {
                        return null;
                    }
                    FileInfo file = new FileInfo(image_name);
                    if (!file.Exists)
                    {//存放圖檔的路徑不存在
                        break;
                    }
                    // Any exception while loading is swallowed and falls through to the null
                    // return.
                    try
                    {
                        return new Bitmap(image_name);
                    }
                    catch
                    {
                    }
                    break;
            }
            return null;
        }

        /// <summary>
        /// A null list view or a zero handle is ignored; otherwise the bitmap is set and the list
        /// view is invalidated so it repaints.
        /// </summary>
        public static void SetBackgroundImageByAppPath(ListView listview, IntPtr hbitmap)
        {
            if (listview == null)
            {
                return;
            }
            if (hbitmap == IntPtr.Zero)
            {
                return;
            }
            SetBackgroundImage(listview, hbitmap);

            listview.Invalidate();
            return;
        }
        /// <summary>
        /// Copies LVBKIMAGE into unmanaged memory, sends LVM_SETBKIMAGE with that pointer as
        /// lParam, then frees the block once the synchronous send returns. The list view must not
        /// be null, as nothing here checks it.
        /// </summary>
        public static void SetBackgroundImage(ListView listview, IntPtr hbitmap)
        {
            ListViewHelper.WinApi.LVBKIMAGE lvbk = new ListViewHelper.WinApi.LVBKIMAGE();

            /*Use the bitmap whose handle is in hbm.*/
            lvbk.ulFlags = ListViewHelper.WinApi.LVBKIF.SOURCE_HBITMAP | ListViewHelper.WinApi.LVBKIF.FLAG_TILEOFFSET;

            lvbk.hbm = hbitmap;

            lvbk.cchImageMax = 1;

            /*Use top, left-hand corner of bitmap for watermark.*/
            lvbk.xOffsetPercent = 0;/*X-axis starting point to 0*/
            lvbk.yOffsetPercent = 0;/*Y-axis starting point to 0*/

            Message messageBitmap = Message.Create(listview.Handle, ListViewHelper.WinApi.LVM_SETBKIMAGE, new IntPtr(0),
                Marshal.AllocCoTaskMem(Marshal.SizeOf(lvbk)));
            // fDeleteOld is false because the freshly allocated block holds no earlier structure
            // to release.
            Marshal.StructureToPtr(lvbk, messageBitmap.LParam, false);

            MessageWindow.SendMessage(ref messageBitmap);
            Marshal.FreeCoTaskMem(messageBitmap.LParam);
            listview.Refresh();
            return;
        }
        /// <summary>
        /// Message codes are offsets from LVM_FIRST: LVM_SETICONSPACING is 0x1000 + 53 = 0x1035,
        /// and LVM_SETBKIMAGE is 0x1000 + 138 = 0x108A.
        /// </summary>
        public class WinApi
        {
            [DllImport("coredll.Dll")]
            public static extern int SendMessage(IntPtr hWnd, int wMsg, int wParam, int lParam);

            public const int LVM_FIRST = 0x1000;

            public const int LVM_GETHEADER = (LVM_FIRST + 31);

            public const int LVM_SETICONSPACING = (LVM_FIRST + 53);

            public const int LVS_EX_HEADERDRAGDROP = 16;

            public const int LVM_SETBKIMAGE = LVM_FIRST + 138;

            /// <summary>
            /// Sequential layout makes Marshal lay out its fields in declaration order when
            /// StructureToPtr copies it.
            /// </summary>
            [StructLayout(LayoutKind.Sequential)]
            public class LVBKIMAGE
            {
                /// <summary>
                /// These fields must keep this order and these types to match the native structure
                /// the message reads; SetBackgroundImage overwrites the 100 percent offset defaults
                /// with 0.
                /// </summary>
                public LVBKIF ulFlags;
                public IntPtr hbm = IntPtr.Zero;
                public IntPtr pszImage = IntPtr.Zero;
                public uint cchImageMax;
                public int xOffsetPercent = 100;
                public int yOffsetPercent = 100;
            }

            /// <summary>
            /// Values combine by OR, as in SOURCE_HBITMAP | FLAG_TILEOFFSET = 0x01 | 0x100 = 0x101.
            /// SOURCE_MASK covers the two source bits, and STYLE_NORMAL shares the value 0 with
            /// SOURCE_NONE.
            /// </summary>
            [FlagsAttribute]
            public enum LVBKIF
            {
                SOURCE_NONE = 0x00,

                /*hbm contains the handle of the bitmap to use as the background.*/
                SOURCE_HBITMAP = 0x01,
                SOURCE_URL = 0x02,
                SOURCE_MASK = 0x03,

                /*The image is placed at upper, left corner. No other style values are defined*/
                STYLE_NORMAL = 0x00,

                /*The image is scaled so the background is filled with copies of the image.*/
                STYLE_TILE = 0x10,

                STYLE_MASK = 0x10,

                /*Use the xOffsetPercent and yOffsetPercent fields.*/
                FLAG_TILEOFFSET = 0x100,
            }

        }

    }
}
