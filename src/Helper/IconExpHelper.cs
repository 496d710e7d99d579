/*
 * Extracts icons from executables and libraries on a Windows CE device through coredll P/Invoke.
 * The two list overloads load the file as a module, call the per-id overload for a 16x16 and a
 * 32x32 icon at each resource id, collect the results into caller-supplied lists and free the
 * module. The file-type methods instead ask the shell for the icon that belongs to a path. Each
 * returned Icon is a clone made before the native handle is destroyed.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Drawing;

namespace Helper
{
    /// <summary>
    /// This class is a workaround for getting an arbitary executables icon since
    /// the current version of OpenNETCF system.drawing library doesn't include
    /// the GetIcon class.
    /// </summary>
    public class IconExpHelper
    {
        public IconExpHelper() { }

        /// <summary>
        /// Scans resource ids 0 to 9999 and fills the three lists in parallel, so index k of each
        /// list belongs to the same id. The lists are cleared first even when loading fails, which
        /// leaves them empty with a return of 0. Otherwise it returns how many ids produced a 32x32
        /// icon.
        /// </summary>
        public static int GetIconFormLib(string filename ,
            ref List<String> icon_ids ,
            ref List<Icon> large_icons ,
            ref List<Icon> small_icons)
        {
            icon_ids.Clear();
            large_icons.Clear();
            small_icons.Clear();
            
            // LoadLibrary maps the file as a module so that its icon resources can be read. A zero
            // handle means the file could not be loaded, and then no FreeLibrary is needed.
            IntPtr module = WinApi.LoadLibrary(filename);
            if (module == IntPtr.Zero)
            {
                return 0;
            }

            Icon large_icon = null , small_icon = null;
            // Every id in the range is tried whether or not it exists, so the scan always makes
            // 20000 LoadImage calls.
            for (int i = 0; i < 10000; i++) 
            {
                // Both are reset on each pass because the per-id overload leaves a parameter
                // unchanged when its size fails to load; otherwise the previous id's icon would be
                // added again.
                large_icon = null; small_icon = null;
                GetIconFormLib(module, i,ref large_icon,ref small_icon);
                // An id counts only when its 32x32 image loaded. An id with just a 16x16 image is
                // dropped, and a kept id can still add null to small_icons.
                if (large_icon != null)
                {
                    // Ids are stored as decimal strings; for example, id 101 becomes "101".
                    icon_ids.Add(Convert.ToString(i));
                    large_icons.Add(large_icon);
                    small_icons.Add(small_icon);
                }
            }

            WinApi.FreeLibrary(module);
            return large_icons.Count;
        }

        /// <summary>
        /// Works like the scanning overload, but for the given ids, and appends only the found
        /// icons in id order. For ids {5, 7, 9} where 7 has no 32x32 icon, each list gets two
        /// entries and the return is 2. Positions then no longer line up with icon_ids.
        /// </summary>
        public static int GetIconFormLib(string filename ,
            int[] icon_ids , 
            ref List<Icon> large_icons ,
            ref List<Icon> small_icons)
        {
            large_icons.Clear();
            small_icons.Clear();

            IntPtr module = WinApi.LoadLibrary(filename);
            if (module == IntPtr.Zero)
            {
                return 0;
            }

            // The empty check comes after LoadLibrary, so this path frees the module as well.
            if (icon_ids == null || icon_ids.Length == 0)
            {
                WinApi.FreeLibrary(module);
                return 0;
            }

            Icon large_icon = null, small_icon = null;
            foreach (int id in icon_ids) 
            {
                large_icon = null; small_icon = null;
                GetIconFormLib(module, id, ref large_icon, ref small_icon);
                if (large_icon != null)
                {
                    large_icons.Add(large_icon);
                    small_icons.Add(small_icon);
                }
            }
            WinApi.FreeLibrary(module);
            return large_icons.Count;
        }

        /// <summary>
        /// Loads the resource at icon_id twice, at 16x16 and at 32x32, into the ref parameters. A
        /// size that fails leaves its parameter untouched. Returns 0 only for a zero module handle
        /// and 1 otherwise, whether or not anything loaded.
        /// </summary>
        public static int GetIconFormLib(IntPtr hLibModule , int icon_id ,
            ref Icon large_icon , ref Icon small_icon)
        {
            if (hLibModule == IntPtr.Zero)
            {
                return 0;
            }

            int width = 16;
            int height = 16;
            IntPtr hIcon = WinApi.LoadImage(hLibModule, icon_id, WinApi.IMAGE_ICON , width , height , WinApi.LR_DEFAULTCOLOR);
            if (hIcon != IntPtr.Zero)
            {
                // The wrapper from Icon.FromHandle is cloned before DestroyIcon releases the
                // native handle it wraps.
                small_icon = (Icon)Icon.FromHandle(hIcon).Clone();
                WinApi.DestroyIcon(hIcon);
            }


            width = 32;
            height = 32;
            hIcon = WinApi.LoadImage(hLibModule, icon_id, WinApi.IMAGE_ICON, width, height, WinApi.LR_DEFAULTCOLOR);
            if (hIcon != IntPtr.Zero)
            {
                large_icon = (Icon)Icon.FromHandle(hIcon).Clone();
                WinApi.DestroyIcon(hIcon);
            }

            return 1;
        }

        /// <summary>
        /// Asks the shell for the 32x32 icon of the file or its type. The inner result is ignored
        /// and 1 is always returned, so a failure shows only as large_icon keeping its earlier
        /// value.
        /// </summary>
        public static uint GetLargeIconFormFile(string filename ,ref Icon large_icon)
        {
            GetIconByFileType(filename, WinApi.SHGFI_LARGEICON | WinApi.SHGFI_ICON, ref large_icon);
            return 1;
        }
        /// <summary>
        /// Same as the large version but with SHGFI_SMALLICON, giving a 16x16 icon.
        /// </summary>
        public static uint GetSmallIconFormFile(string filename, ref Icon small_icon)
        {
            GetIconByFileType(filename, WinApi.SHGFI_SMALLICON | WinApi.SHGFI_ICON, ref small_icon);
            return 1;
        }


        /// <summary>
        /// SHGetFileInfo returns zero on failure, which leaves retIcon untouched and returns 0.
        /// With SHGFI_ICON set, it places a new icon handle in hIcon that the caller must destroy,
        /// so the handle is cloned and then destroyed.
        /// </summary>
        static uint GetIconByFileType(string szSrcFileName, uint dwFlags, ref Icon retIcon)
        {
            WinApi.SHFILEINFO pshfi = new WinApi.SHFILEINFO();
            IntPtr result = WinApi.SHGetFileInfo(szSrcFileName, 0,
            ref pshfi, (uint)Marshal.SizeOf(pshfi),
            dwFlags);

            if (result == IntPtr.Zero) { return 0; }

            retIcon = (Icon)Icon.FromHandle(pshfi.hIcon).Clone();
            WinApi.DestroyIcon(pshfi.hIcon);

            return 1;
        }


        /// <summary>
        /// P/Invoke declarations and constants for coredll.dll, the Windows CE system library.
        /// </summary>
        public class WinApi
        {
            public const UInt32 SHGFI_ICON = 0x100;
            public const UInt32 SHGFI_LARGEICON = 0x0;                    // 32x32
            public const UInt32 SHGFI_SMALLICON = 0x1;                    // 16x16
            public const UInt32 SHGFI_SHELLICONSIZE = 0x4;


            /// <summary>
            /// Laid out sequentially to match the native structure. cbSize 60 is 15 fields of 4
            /// bytes each, with the strings marshaled as pointers on a 32-bit target.
            /// </summary>
            [StructLayout(LayoutKind.Sequential)]
            public class SHELLEXECUTEINFO
            {
                public Int32 cbSize = 60;
                public Int32 fMask = 0;
                public Int32 hwnd = 0;
                public string lpVerb = null;
                public string lpFile = null;
                public string lpParameters = null;
                public string lpDirectory = null;
                public Int32 nShow = 0;
                public Int32 hInstApp = 0;
                public Int32 lpIDList = 0;
                public string lpClass = null;
                public Int32 hkeyClass = 0;
                public Int32 dwHotKey = 0;
                public Int32 hIcon = 0;
                public Int32 hProcess = 0;
            }


            [DllImport("CoreDll.dll", EntryPoint = "ExtractIconEx")]
            public static extern UInt32 ExtractIconEx(string lpszFile,
                                                        int nIconIndex,
                                                        IntPtr[] phiconLarge,
                                                        IntPtr[] phiconSmall,
                                                        UInt32 nIcons);


            [DllImport("coredll.dll", EntryPoint = "DestroyIcon")]
            public static extern Int32 DestroyIcon(IntPtr hWnd);


            [DllImport("coredll.dll", EntryPoint = "SHGetFileInfo")]
            public static extern IntPtr SHGetFileInfo(string pszPath,
            uint dwFileAttributes,
            ref SHFILEINFO psfi,
            uint cbSizeFileInfo,
            uint uFlags);


            [DllImport("coredll.dll", EntryPoint = "ShellExecuteEx")]
            public static extern Int32 ShellExecuteEx(SHELLEXECUTEINFO lpExecInfo);




            /// <summary>
            /// Passed by reference into SHGetFileInfo. The two strings are fixed inline buffers of
            /// 260 and 80 characters, which Marshal.SizeOf counts when the caller passes the struct
            /// size.
            /// </summary>
            public struct SHFILEINFO
            {
                public IntPtr hIcon;
                public IntPtr iIcon;
                public uint dwAttributes;
                [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260/*MAX_PATH*/)]
                public string szDisplayName;
                [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
                public string szTypeName;
            };

            [DllImport("CoreDll.dll", EntryPoint = "GetProcAddress")]
            static extern Int32 GetProcAddress(IntPtr hModule, string lpProcName);

            [DllImport("CoreDll.dll", EntryPoint = "LoadLibrary")]
            public static extern IntPtr LoadLibrary(string lpLibFileName);

            [DllImport("CoreDll.dll", EntryPoint = "FreeLibrary")]
            public static extern int FreeLibrary(IntPtr hLibModule);

            [DllImport("CoreDll.dll", EntryPoint = "LoadImage")]
            public static extern IntPtr LoadImage(IntPtr hInstance, int uID, int type,
                                                                    int width, int height, int load);

            /// <summary>
            /// IMAGE_ constants choose the resource type for LoadImage and the LR_ constants are
            /// its load options; the methods above pass only IMAGE_ICON with LR_DEFAULTCOLOR.
            /// </summary>
            public const int IMAGE_BITMAP = 0;
            public const int IMAGE_ICON = 1;
            public const int IMAGE_CURSOR = 2;
            public const int LR_DEFAULTCOLOR = 0x00000000;
            public const int LR_MONOCHROME = 0x00000001;
            public const int LR_COLOR = 0x00000002;
            public const int LR_COPYRETURNORG = 0x00000004;
            public const int LR_COPYDELETEORG = 0x00000008;
            public const int LR_LOADFROMFILE = 10;
            public const int LR_LOADTRANSPARENT = 20;
            public const int LR_DEFAULTSIZE = 40;
            public const int LR_LOADMAP3DCOLORS = 1000;
            public const int LR_CREATEDIBHeader = 2000;
            public const int LR_COPYFROMRESOURCE = 4000;
            public const int LR_SHARED = 8000;

            [DllImport("CoreDll.dll", EntryPoint = "LoadBitmap")]
            public static extern IntPtr LoadBitmap(IntPtr hInstance, int uID);
            [DllImport("CoreDll.dll", EntryPoint = "LoadIcon")]
            public static extern IntPtr LoadIcon(IntPtr hInstance, int uID);

            [DllImport("CoreDll.dll", EntryPoint = "FindResource")]
            public static extern IntPtr FindResource(IntPtr hModule, int lpID, string lpType);
            [DllImport("CoreDll.dll", EntryPoint = "LoadResource", SetLastError = true)]
            public static extern IntPtr LoadResource(IntPtr hModule, IntPtr hResInfo);
            [DllImport("CoreDll.dll", EntryPoint = "SizeofResource", SetLastError = true)]
            public static extern uint SizeofResource(IntPtr hModule, IntPtr hResInfo);

            
        }
    }
}
