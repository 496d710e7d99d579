/*
 * Converts between application action items and WinForms ListView rows, and turns text or numbers
 * into the tab-bar enum and a ListView view mode. ToListViewItem builds a row whose columns follow
 * a fixed order: title as the item text, then program path, argument, tab bar name, image type,
 * image index, image path and start flag. UpdateListViewItem and ToApplicationItem read and write
 * those same positions, so all three must change together.
 */
using System;
using System.Windows.Forms;

namespace Manager.Actions.Utils
{
	/// <summary>
	/// Convert data from one format to other format.
	/// </summary>
	public class ConvertUtil
	{
		public ConvertUtil()
		{
		}


		/// <summary>
		/// 轉換成TabBarName所對應的 Enum
		/// </summary>
		/// <param name="num">Enum 的數字</param>
		public static DefineKey.enumTabBarID ToEnumTabBarID(int num)
		{
            // Enum.ToObject accepts any integer, so a number with no named member still comes back
            // as an enum value.
            DefineKey.enumTabBarID enumTabID = (DefineKey.enumTabBarID)Enum.ToObject(typeof(DefineKey.enumTabBarID), num);
			return enumTabID;
		}

		/// <summary>
		/// 轉換成TabBarName所對應的 Enum
		/// </summary>
		public static DefineKey.enumTabBarID ToTabBarID(string str)
		{
			// A whitespace-only string passes this check but Enum.Parse then throws on the trimmed
			// empty text.
			if (str == null || str.Length == 0) {
				throw new Exception("Can't to enumTabBarID, input value=" + str + " .");
			}

			// Case must match exactly; numeric text such as "2" is also accepted by Enum.Parse.
			DefineKey.enumTabBarID enumTabID = (DefineKey.enumTabBarID)Enum.Parse(typeof(DefineKey.enumTabBarID), str.Trim(), false);
			return enumTabID;
		}

		/// <summary>
		/// APP Item to ViewItem
		/// </summary>
		public static ListViewItem ToListViewItem(DefineKey.enumTabBarID tabBarID, ApplicationActionItem app_item, ImageList imageList32)
		{
			ListViewItem viewItem = new ListViewItem();
			int idx = 0;

			// Any image type other than these three leaves ImageIndex at its default.
			switch (app_item.ImageType) {
				case ApplicationActionItem._IMAGE_TYPE.ByFile:
					idx = Helper.ImageHelper.LoadImageFromFile(app_item.ProgramPath, imageList32);
					// A returned index of zero is taken as a failed load.
					if (idx == 0) {
						idx = DefineKey.DEFINE_ICON_INDEX;	// error icon
					}
					viewItem.ImageIndex = idx;

					break;
				case ApplicationActionItem._IMAGE_TYPE.FromImagelist:
					// The stored index is a string; non-numeric text makes Convert.ToInt32 throw.
					viewItem.ImageIndex = Convert.ToInt32(app_item.ImageIndex);
					break;
				case ApplicationActionItem._IMAGE_TYPE.ByREG:
					idx = Helper.ImageHelper.LoadImageFromPath(app_item.ImagePath, imageList32);
					if (idx == 0) {
						idx = DefineKey.DEFINE_ICON_INDEX;	// error icon
					}
					viewItem.ImageIndex = idx;
					break;
			}			
			viewItem.Text = app_item.Title;

			viewItem.SubItems.Add(app_item.ProgramPath);
			viewItem.SubItems.Add(app_item.ProgramArgument);
			viewItem.SubItems.Add(app_item.TabBarName);
			viewItem.SubItems.Add(app_item.ImageType.ToString());	// Image Type
			viewItem.SubItems.Add(app_item.ImageIndex);				// Image Index
			viewItem.SubItems.Add(app_item.ImagePath);				// Image Path
			// Stored as "True" or "False", which ToApplicationItem parses back with
			// Convert.ToBoolean.
			viewItem.SubItems.Add(Convert.ToString(app_item.Start));

			return viewItem;
		}

		/// <summary>
		/// 更新ListView Item
		/// </summary>
		public static ListViewItem UpdateListViewItem(ListViewItem view_item, ApplicationActionItem app_item, ImageList imgList)
		{
			if (view_item == null) {
				return null;
			}

			// The index comes from the stored string for every image type; nothing is loaded into
			// the image list here.
			view_item.ImageIndex	= Convert.ToInt32(app_item.ImageIndex);
			view_item.SubItems[0].Text = app_item.Title;
			view_item.SubItems[1].Text = app_item.ProgramPath;
			view_item.SubItems[2].Text = app_item.ProgramArgument;

			view_item.SubItems[3].Text = app_item.TabBarName;
			view_item.SubItems[4].Text = app_item.ImageType.ToString();	// Image Type
			view_item.SubItems[5].Text = app_item.ImageIndex;				// Image Index
			view_item.SubItems[6].Text = app_item.ImagePath;				// Image Path

			view_item.SubItems[7].Text = Convert.ToString(app_item.Start);

			return view_item;
		}

		/// <summary>
		/// 用 ViewItem 轉成 ApplicationItem
		/// </summary>
		public static ApplicationActionItem ToApplicationItem(ListViewItem view_item)
		{
			ApplicationActionItem app_item = new ApplicationActionItem();

			// Reads the row's live image index rather than column 5, so an icon index assigned
			// during loading is kept.
			app_item.ImageIndex		= Convert.ToString(view_item.ImageIndex);
			app_item.Title			= view_item.SubItems[0].Text;
			app_item.ProgramPath	= view_item.SubItems[1].Text;
			app_item.ProgramArgument= view_item.SubItems[2].Text;

			app_item.TabBarName = view_item.SubItems[3].Text;
			try { 
				// Unparsable image-type text falls back to Unknow instead of failing the whole
				// conversion.
				app_item.ImageType	= (ApplicationActionItem._IMAGE_TYPE)Helper.ConvertHelper.ToEnum( typeof(ApplicationActionItem._IMAGE_TYPE), view_item.SubItems[4].Text);
			}catch {
				app_item.ImageType	= ApplicationActionItem._IMAGE_TYPE.Unknow;
			}
			app_item.ImagePath		= view_item.SubItems[6].Text;

			app_item.Start			= Convert.ToBoolean(view_item.SubItems[7].Text);
			
			return app_item;
		}

		/// <summary>
		/// 轉換 View Mode
		/// </summary>
		public static View ToView(string view) {
			// Comparison is exact and case-sensitive; null, List, Tile and unknown names all give
			// SmallIcon.
			if (view == null) { return View.SmallIcon; }
			if (view == View.Details.ToString()) { return View.Details; }
			if (view == View.LargeIcon.ToString()) { return View.LargeIcon; }
			if (view == View.SmallIcon.ToString()) { return View.SmallIcon; }

			return View.SmallIcon;
		}
	}
}
