/*
 * Adds an image to a WinForms ImageList and returns its index. LoadImageFromFile gets an icon
 * through IconExpHelper on CE and WM platforms, and LoadImageFromPath loads a bitmap from a path.
 * Both return 0 on any error, which is also the index a first image gets.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Helper.Platform;

namespace Helper
{
    public class ImageHelper
    {
        public ImageHelper() { }

        public static int LoadImageFromFile(string file, ImageList imageList)
        {
            if (file == null || file.Length == 0) { return 0; }

            try
            {
                Icon icon = null;
                // Only CE and WM fetch an icon; on any other platform ID, icon is still null when
                // it reaches Images.Add.
                switch (PlatformInfoHelper.GetPlatformID())
                {
                    case EPlatformID.CE:
                        {
                            IconExpHelper.GetLargeIconFormFile(file, ref icon);
                        }
                        break;
                    case EPlatformID.WM:
                        {
                            IconExpHelper.GetLargeIconFormFile(file, ref icon);
                        }
                        break;
                }
                imageList.Images.Add(icon);
                // The new image is last, so Count - 1 is its index: with three images already in
                // the list, this returns 3.
                return imageList.Images.Count - 1;
            }
            catch (Exception)
            {
                return 0;
            }
        }

        public static int LoadImageFromPath(string path, ImageList imageList)
        {
            try
            {
                Image img = new Bitmap(path);
                imageList.Images.Add(img);
                return imageList.Images.Count - 1;
            }
            catch { }
            return 0;
        }
    }
}
