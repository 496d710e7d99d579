/*
 * Implements a full-screen file picker form for Windows CE (it imports coredll.dll). It lists a
 * current directory's subfolders in one combo box and the files matching the chosen filter in a
 * details list view, each with a native shell icon. Callers set Filter and InitialDirectory, then
 * call ShowDialog. ShowDialog fills the filter combo and reads the start directory before wiring
 * the combo change handlers, so that first fill triggers no second read. Each directory read
 * rebuilds both the folder combo and the list and records currentDirectory, which every later path
 * join depends on. FileName rechecks the chosen file on each read.
 */
#define _EVC_
using System;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Collections;
using Helper;

namespace Manager.Forms
{
	/// <summary>
	/// 	OpenFileDialgo 的摘要描述。
	/// </summary>
	public class OpenFileDialog2 : System.Windows.Forms.Form
	{
		/// <summary>
		/// Mirrors the native SHFILEINFO layout passed by reference to SHGetFileInfo; the two
		/// strings are marshaled inline as fixed 260- and 80-character buffers, so Marshal.SizeOf
		/// yields the struct size the native call is told.
		/// </summary>
		public struct SHFILEINFO
		{
			public IntPtr hIcon;
			public IntPtr iIcon;
			public uint dwAttributes;
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst=260)]
			public string szDisplayName;
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst=80)]
			public string szTypeName;
		}

		/// <summary>
		/// Combined by _GetFileIconInfo into the flags word passed to SHGetFileInfo.
		/// </summary>
		const uint SHGFI_SYSICONINDEX = 256;
		const uint SHGFI_LARGEICON = 1;

		/// <summary>
		/// SHGetFileInfo fills shinfo and returns zero on failure; DestroyIcon releases the icon
		/// handle placed in shinfo.
		/// </summary>
		[DllImport("coredll.dll", EntryPoint = "SHGetFileInfo")]
		static extern IntPtr SHGetFileInfo(string pszPath, uint dwFileAttributes,
			ref SHFILEINFO psfi, uint cbFileInfo, uint uFlags);

		[DllImport("coredll.dll", EntryPoint = "DestroyIcon")]
		static extern int DestroyIcon(IntPtr hIcon);

		protected System.ComponentModel.IContainer components;		

		/// <summary>
		/// Read only by ShowDialog's first directory read; afterwards currentDirectory tracks what
		/// is listed.
		/// </summary>
		string initDirectory;
		string currentDirectory;
		/// <summary>
		/// Full path of the chosen file, set by the OK button, the Closing handler, or
		/// init_file_list_click preselecting the first existing file.
		/// </summary>
		string fileName;
		/// <summary>
		/// Stays Cancel unless the OK button sets it, so any other way of closing makes ShowDialog
		/// report Cancel.
		/// </summary>
		DialogResult _DialogResult = DialogResult.Cancel;
		ImageList _SmallImageList;
		ImageList toolBarImageList;
		ToolBar toolBar1;
		ToolBarButton toolBarButton1;
		ToolBarButton toolBarButton2;
		ImageList ToolBarFileImageList;
		Panel panel1;
		ComboBox comboBoxExt;
		Label label2;
		ComboBox comboBoxDir;
		Label label1;
		ListView listViewFile;
		ColumnHeader columnHeaderName;
		ColumnHeader columnHeaderDir;
		ColumnHeader columnHeaderDate;

		/// <summary>
		/// Filter descriptions collected by the Filter setter and copied into comboBoxExt by
		/// ShowDialog.
		/// </summary>
		ArrayList extList = new ArrayList(); 
		private Form _ParentForm;
		public OpenFileDialog2()
		{
			//
			// Windows 表單設計工具支援的必要項
			//
			InitializeComponent();
            WindowState = FormWindowState.Maximized;
            this.InitImageList();

			Helper.GUI.MobileUIHelper.InitVGADialog(this,toolBar1,Program._OptionAction.ShowTaskbar,toolBarImageList ,ToolBarFileImageList );

			// On VGA screens Windows Mobile gets 32x32 list icons and other platforms 16x16;
			// non-VGA screens use 16x16, replacing the designer's 32x32.
			Helper.Platform.EVGA_Type t =Helper.Platform.PlatformInfoHelper.GetVGAType ();
			if (t == Helper.Platform.EVGA_Type.VGA )
			{
				Helper.Platform.EPlatformID p =Helper.Platform.PlatformInfoHelper.GetPlatformID ();
				if (p == Helper.Platform.EPlatformID.WM)
					_SmallImageList.ImageSize = new Size(32,32);
				else
					_SmallImageList.ImageSize = new Size(16,16);				
			}
			else
			{
				_SmallImageList.ImageSize = new Size(16,16);
			}
	
			Helper.GUI.ListViewHelper.InitListView( listViewFile);
			init_language();
		}

		/// <summary>
		/// Write-only; when null or empty, the first read falls back to string table entry 16254.
		/// </summary>
		public string InitialDirectory
		{
			set
			{
				initDirectory = value;
			}
		}
		/// <summary>
		/// Splits on '|' and keeps the even-indexed parts; for "A|B|C|D" it adds A and C. Each kept
		/// part must itself contain the patterns between the markers _DirectoryRead looks for.
		/// </summary>
		public string Filter
		{
			set
			{
				// Blank input leaves extList empty, so ShowDialog offers string table entry 33556
				// as the only filter.
				if (value == null || value.Trim().Length==0)
				{
					value =global::Helper.Info.StringTable.Get(33556);
					
					return;
				}
				string[] parts = value.Split('|');
				for (int i = 0; i < parts.Length; i += 2)
				{
					extList.Add(parts[i]);
				}
			}
		}
		/// <summary>
		/// Returns null when nothing was chosen or the file no longer exists; when the extension
		/// equals string table entry 16128 it returns LinkFileInfo's Location instead of the file's
		/// own path.
		/// </summary>
		public string FileName
		{
			get
			{
				if (fileName == null)
					return null;
				FileInfo fi = new FileInfo(fileName);
				if (!fi.Exists)
					return null;
				else if (fi.Extension == global::Helper.Info.StringTable.Get(16128))
                {
                    Helper.Files.LinkFileInfo lfi = Helper.Files.LinkFileInfo.getLinkFileInfo(fi);
                    return lfi.Location;
                }
                else
                    return fileName;
			}
		}


		/// <summary>
		/// Hides Form.ShowDialog: it fills the filter combo and reads the start directory before
		/// showing the form, then returns _DialogResult rather than the base result, so only the OK
		/// button yields OK.
		/// </summary>
		public DialogResult ShowDialog()
		{ 
			init_open_file_dialog_ext();
			base.ShowDialog();
			return _DialogResult;
		}

		/// <summary>
		/// Hides the inherited ParentForm with a settable field; the Closing handler activates this
		/// form, when set.
		/// </summary>
		public Form ParentForm
		{
			get
			{
				return _ParentForm;
			}
			set
			{
				_ParentForm = value;
			}
		}

		/// <summary>
		/// Replaces the designer icons; index 0 is the OK image and index 1 the cancel image,
		/// matching the toolbar buttons' ImageIndex values.
		/// </summary>
		void InitImageList()
		{
			toolBarImageList.Images.Clear(); 
			toolBarImageList.Images.Add(AppLock.Properties.Resources.yes16);
			toolBarImageList.Images.Add(AppLock.Properties.Resources.no16);

			ToolBarFileImageList.Images.Clear();
			ToolBarFileImageList.Images.Add(AppLock.Properties.Resources.yes32);
			ToolBarFileImageList.Images.Add(AppLock.Properties.Resources.no32);
		}

		/// <summary>
		/// Replaces the designer's fixed title and label texts with the language settings.
		/// </summary>
		public void init_language()
		{
			this.Text = AppLock.Manager.Setting.AppLockLanguageXml.GetInstance().OpenFileDialog2_OpenFile;
			label1.Text = AppLock.Manager.Setting.AppLockLanguageXml.GetInstance().OpenFileDialog2_Folder;
			label2.Text = AppLock.Manager.Setting.AppLockLanguageXml.GetInstance().OpenFileDialog2_Type;
		}
		void init_open_file_dialog_ext()
		{
			if(extList == null || extList.Count==0)
			{
				comboBoxExt.Items.Add(global::Helper.Info.StringTable.Get(33556));
			}
			else
			{
				string ext;
				foreach(object o in extList)
				{
					ext = (string)o;
					comboBoxExt.Items.Add(ext);
				}
			}
			// Index 0 is selected before the change handler is attached, so this selection causes
			// no extra directory read.
			comboBoxExt.SelectedIndex = 0;
			comboBoxExt.SelectedIndexChanged+=new EventHandler(comboBoxExt_SelectedIndexChanged);

            // 讀入目錄(第一個)中的檔案
			_DirectoryRead(initDirectory,(string)comboBoxExt.Items[0]);
			// After the read, preselects the first listed item that exists as a file, giving
			// fileName a default.
			init_file_list_click();
			comboBoxDir.SelectedIndexChanged+=new EventHandler(comboBoxCurDir_SelectedIndexChanged);
		}
		/// <summary>
		/// Clears items and columns, then adds three centred columns built from fifths of the
		/// screen width; on a 240-pixel screen the fifth is 48, so the name, folder and date
		/// columns get 144, 96 and 144.
		/// </summary>
		void init_listView()
		{
			listViewFile.Clear();
			string title_name = AppLock.Manager.Setting.AppLockLanguage.GetInstance().OpenFileDialog2_Name;
			string title_folder = AppLock.Manager.Setting.AppLockLanguage.GetInstance().OpenFileDialog2_Folder ;
			string title_date =AppLock.Manager.Setting.AppLockLanguage.GetInstance().OpenFileDialog2_Date ;
			int width =System.Windows.Forms.Screen.PrimaryScreen .Bounds .Width ;
			int width_name = width/5; 
			int width_folder =  width_name*3;
			int width_date = width_name*2;
			int width_type = width_name*3;
			listViewFile.Columns.Add(title_name,width_folder,HorizontalAlignment.Center);
			listViewFile.Columns.Add(title_folder,width_date,HorizontalAlignment.Center);
			listViewFile.Columns.Add (title_date,width_type,HorizontalAlignment.Center);		
		}

		void init_file_list_click()
		{
			// Stops at the first item whose joined path exists, so at most one item becomes
			// selected here.
			foreach (ListViewItem lvItem in listViewFile.Items )
			{
				string fname = lvItem.Text ;
				// The root already ends in the separator, so no second one is added there.
				string path = (currentDirectory == global::Helper.Info.StringTable.Get(16254))
					? currentDirectory + fname
					: currentDirectory + global::Helper.Info.StringTable.Get(16254) + fname;
				if (File.Exists(path))
				{
					lvItem.Selected = true;		
					fileName = path;	
					break;
				}
			}
		}

		/// <summary>
		/// When dir does not exist, returns false with an empty list and a null fileName, leaving
		/// currentDirectory and the folder combo as they were.
		/// </summary>
		bool _DirectoryRead(string dir,string extStr)
		{
            if (dir == null || dir.Length == 0)
                dir = global::Helper.Info.StringTable.Get(16254);
            DirectoryInfo di = new DirectoryInfo(dir);
			//是否存在本目錄
			if (!di.Exists)
			{
				init_listView();
				fileName = null;
				return false;
			}
			Cursor.Current = Cursors.WaitCursor; 
			Cursor.Show(); 
			comboBoxDir.Items.Clear();
			// Outside the root the combo starts with string table entry 33585, which the folder
			// handler treats as moving up one level.
			if (!dir.Equals(global::Helper.Info.StringTable.Get(16254)))
			{
				comboBoxDir.Items.Add(global::Helper.Info.StringTable.Get(33585));
			}
			DirectoryInfo[] new_dirs = di.GetDirectories();
			if (new_dirs != null && new_dirs.Length>0)
			{
				ArrayList dirList = new  ArrayList();
				foreach(DirectoryInfo subdir in new_dirs)
				{
					// Subfolder names containing string table entry 1 are skipped; the rest are
					// sorted before being added.
					if (subdir.Name.IndexOf(global::Helper.Info.StringTable.Get(1)) <0)
					{
						dirList.Add(subdir.Name);					
					}
				}
				dirList.Sort();
				foreach(object o in dirList)
				{
					string fName = (string)o;
					comboBoxDir.Items.Add(fName);
				}
				dirList.Clear();
				dirList=null;
			}
			init_listView();
			_SmallImageList.Images.Clear();
		
			// A blank filter, or one lacking either marker (entries 33597 and 33600), falls back
			// to entry 33590. Otherwise the text between the first occurrences of the markers is
			// kept: with markers at 5 and 11, Substring(6, 5) takes characters 6 through 10.
			if (extStr == null || extStr.Trim().Length==0)
			{
				extStr =global::Helper.Info.StringTable.Get(33590);
			}
			else
			{
				extStr = extStr.Trim();
				int nFirstPos = extStr.IndexOf(global::Helper.Info.StringTable.Get(33597)); 
				int nLastPos = extStr.IndexOf(global::Helper.Info.StringTable.Get(33600));
				if (nFirstPos <0 || nLastPos <0)
				{
					extStr =global::Helper.Info.StringTable.Get(33590);
				}
				else
				{
					// Keeps only the text between the two marker strings.
					extStr = extStr.Substring( nFirstPos +1, nLastPos-nFirstPos-1);
				}
			}

			ArrayList fileList = new  ArrayList();
			// Files are gathered pattern by pattern, in the order the patterns appear, without
			// merging the results.
			string[] exts = extStr.Split( ';' );
			foreach(string ext in exts)
			{
				foreach(FileInfo file in di.GetFiles(ext))
				{
					fileList.Add(file);
				}
			}

			foreach(FileInfo file in fileList)
			{
				string name = file.Name ; 
				string path;
				if (dir.Equals(global::Helper.Info.StringTable.Get(16254)))
				{
					path = dir + name;
				}
				else
				{
					path = dir + global::Helper.Info.StringTable.Get(16254) + name;
				}
				Icon oIcon=null; 
                _GetFileIconInfo(path, ref oIcon);
                ListViewItem item = new ListViewItem(name);
                item.SubItems.Add(dir);
                item.SubItems.Add(file.CreationTime.ToString());
                if (oIcon != null)
                {
                    // Every listed file with an icon appends one more image to the list, which each
                    // directory read starts empty; the item points at the image just added.
                    this._SmallImageList.Images.Add(oIcon);
                    item.ImageIndex = _SmallImageList.Images.Count - 1;
                }
                else
                {
                    // Points at index 0, the first image added during this read.
                    item.ImageIndex = 0;
                }
				listViewFile.Items.Add(item);
			}

			// Updated only after a successful read, so later joins and the move-up entry use the
			// directory now listed.
			currentDirectory = dir;
			listViewFile.Update();
			Cursor.Current = Cursors.Default; 
			Cursor.Hide();
			return true;
		}

		private void OpenFileDialog2_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Runs on every close, OK or Cancel: with a selection it rebuilds fileName from the
			// selected item, and without one it leaves fileName unchanged; either way the parent
			// form, if set, is activated.
			ListView.SelectedIndexCollection listViewIndice = listViewFile.SelectedIndices; 
			if (listViewIndice == null || listViewIndice.Count == 0)
			{
                if (_ParentForm != null)
                {
                    _ParentForm.Activate();
                }
				return;
			}
			int index = listViewIndice[0]; 
			ListViewItem listViewItem = listViewFile.Items[index]; 
			if (currentDirectory == global::Helper.Info.StringTable.Get(16254))
			{
				fileName = global::Helper.Info.StringTable.Get(16254) + listViewItem.Text ;
			}
			else
			{
				fileName = currentDirectory + global::Helper.Info.StringTable.Get(16254) + listViewItem.Text ;
			}
			
			if (_ParentForm != null)
			{
				_ParentForm.Activate();
			}
		}

		private void comboBoxCurDir_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			string selectedDir = null;
			string curDir = (string)this.comboBoxDir.SelectedItem;
			if (curDir.Equals (global::Helper.Info.StringTable.Get(33585)))
			{
				if (currentDirectory.Equals( global::Helper.Info.StringTable.Get(16254)))
				{
					return;
				}
				// Moving up keeps the text before the last separator: a separator at index 5 keeps
				// the first five characters, while index 0 or not found gives the root itself.
				int index = currentDirectory.LastIndexOf( global::Helper.Info.StringTable.Get(16254));
				if (index > 0)
				{
					selectedDir = currentDirectory.Substring(0, index );   
				}
				else
				{
					selectedDir =  global::Helper.Info.StringTable.Get(16254);
				}
			}
			else
			{
				// At the root no separator is inserted before the folder name.
				if (currentDirectory.Equals( global::Helper.Info.StringTable.Get(16254)))
				{
					selectedDir = currentDirectory + curDir;
				}
				else
				{
					selectedDir = currentDirectory + global::Helper.Info.StringTable.Get(16254) + curDir;
				}
			}
			 // Rereads with the currently selected filter.
			 _DirectoryRead(selectedDir,(string)this.comboBoxExt.SelectedItem);
		}

		private void comboBoxExt_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Rereads the same directory with the newly selected filter.
			_DirectoryRead(currentDirectory,(string)this.comboBoxExt.SelectedItem);
		}

        /// <summary>
        /// Sizes the list to the screen width minus 10 and two thirds of the screen height, minus
        /// 30 pixels per 240 of width when the taskbar option is checked; 480x640 gives 640/3*2 =
        /// 426, then 426 - 60 = 366.
        /// </summary>
        void OpenFileDialog2_Load(object sender, EventArgs e)
        {
            Helper.GUI.ListViewHelper.InitListView(listViewFile);

            int width;
            int height;
            Rectangle r = Screen.PrimaryScreen.Bounds;
            width = r.Width;
            height = Screen.PrimaryScreen.Bounds.Height;
            listViewFile.Width = width - 10;
            height = height / 3 * 2;
            if (Program._OptionAction.ShowTaskbar == CheckState.Checked)
            {
                int h = width / 240;
                if (h <= 0)
                    h = 1;
                height = height - 30 * h;
            }

            listViewFile.Height = height;
        }

        private void toolBar1_ButtonClick(object sender, ToolBarButtonClickEventArgs e)
        {
            // The button's position decides the action: index 0 is OK and index 1 is Cancel,
            // matching the order in which toolBar1 adds them.
            int index = toolBar1.Buttons.IndexOf(e.Button);
            switch (index)
            {
                // OK
                case 0:
                    ListView.SelectedIndexCollection listViewIndice = listViewFile.SelectedIndices;
                    // OK with nothing selected does nothing and keeps the dialog open.
                    if (listViewIndice == null || listViewIndice.Count == 0)
                    {
                        return;
                    }
                    int nIndex = listViewIndice[0];
                    ListViewItem listViewItem = listViewFile.Items[nIndex];
                    if (currentDirectory == global::Helper.Info.StringTable.Get(16254))
                    {
                        fileName = global::Helper.Info.StringTable.Get(16254) + listViewItem.Text;
                    }
                    else
                    {
                        fileName = currentDirectory + global::Helper.Info.StringTable.Get(16254) + listViewItem.Text;
                    }
                    _DialogResult = DialogResult.OK;
                    Close();
                    break;

                // Cancel
                case 1:
                    Close();
                    break;
            }
        }

        /// <summary>
        /// Requests the system icon index with the large-icon flag and ignores the inner result,
        /// always returning 1; callers see failure only as ico staying null.
        /// </summary>
        uint _GetFileIconInfo(string path, ref Icon ico)
        {
            uint bits = SHGFI_SYSICONINDEX | SHGFI_LARGEICON;

            _GetFileIconInfo1(path, bits, ref ico);
            return 1;
        }

        uint _GetFileIconInfo1(string path, uint dwFlags, ref Icon ico)
        {

            // 索引號(用來提取對應的圖示)
            SHFILEINFO shinfo = new SHFILEINFO();

            IntPtr hImgSmall = SHGetFileInfo(path, 0, ref shinfo,
                                (uint)Marshal.SizeOf(shinfo), dwFlags);

            // 失敗則跳開
            if (hImgSmall == IntPtr.Zero)
            {
                return 0;
            }

            // The icon is a copy of the native icon from shinfo, whose handle is then destroyed;
            // ico stays null when the call fails above.
            ico = (Icon)System.Drawing.Icon.FromHandle(shinfo.hIcon).Clone();
            DestroyIcon(shinfo.hIcon);

            return 1;

        }
		
		/// <summary>
		/// Disposes the designer components only when called from Dispose, not from a finalizer,
		/// then lets the base form release its own resources.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		
		/// <summary>
		/// Builds the designer layout: the toolbar on top, a panel with the folder and type combos
		/// docked below it, and the list view docked at the bottom using _SmallImageList. Load and
		/// Closing are hooked here; the constructor later overrides the icon lists, sizes and label
		/// texts.
		/// </summary>
		void InitializeComponent()
		{
			
		
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OpenFileDialog2));
			this._SmallImageList = new System.Windows.Forms.ImageList();
			this.toolBarImageList = new System.Windows.Forms.ImageList();
			this.toolBar1 = new System.Windows.Forms.ToolBar();
			this.toolBarButton1 = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton2 = new System.Windows.Forms.ToolBarButton();
			this.ToolBarFileImageList = new System.Windows.Forms.ImageList();
			this.panel1 = new System.Windows.Forms.Panel();
			this.comboBoxExt = new System.Windows.Forms.ComboBox();
			this.label2 = new System.Windows.Forms.Label();
			this.comboBoxDir = new System.Windows.Forms.ComboBox();
			this.label1 = new System.Windows.Forms.Label();
			this.listViewFile = new System.Windows.Forms.ListView();
			this.columnHeaderName = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderDir = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderDate = new System.Windows.Forms.ColumnHeader();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// _SmallImageList
			// 
			this._SmallImageList.ImageSize = new System.Drawing.Size(32, 32);
			// 
			// toolBarImageList
			// 
			this.toolBarImageList.Images.Clear();
			this.toolBarImageList.Images.Add(((System.Drawing.Icon)(resources.GetObject("ok1.ico"))));
			this.toolBarImageList.Images.Add(((System.Drawing.Icon)(resources.GetObject("cancel1.ico"))));
			// 
			// toolBar1
			// 
			this.toolBar1.Buttons.Add(this.toolBarButton1);
			this.toolBar1.Buttons.Add(this.toolBarButton2);
			this.toolBar1.ImageList = this.toolBarImageList;
			this.toolBar1.Name = "toolBar1";
			this.toolBar1.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler( this.toolBar1_ButtonClick );
			// 
			// toolBarButton1
			// 
			this.toolBarButton1.ImageIndex = 0;
			// 
			// toolBarButton2
			// 
			this.toolBarButton2.ImageIndex = 1;
			// 
			// ToolBarFileImageList
			// 
			this.ToolBarFileImageList.ImageSize = new System.Drawing.Size(32, 32);
			this.ToolBarFileImageList.Images.Clear();
			this.ToolBarFileImageList.Images.Add(((System.Drawing.Icon)(resources.GetObject("OK.ico"))));
			this.ToolBarFileImageList.Images.Add(((System.Drawing.Icon)(resources.GetObject("CANCEL.ico"))));
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.comboBoxExt);
			this.panel1.Controls.Add(this.label2);
			this.panel1.Controls.Add(this.comboBoxDir);
			this.panel1.Controls.Add(this.label1);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.Location = new System.Drawing.Point(0, 24);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(214, 68);
			// 
			// comboBoxExt
			// 
			this.comboBoxExt.Location = new System.Drawing.Point(51, 36);
			this.comboBoxExt.Name = "comboBoxExt";
			this.comboBoxExt.Size = new System.Drawing.Size(139, 23);
			this.comboBoxExt.TabIndex = 6;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(7, 39);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(44, 20);
			this.label2.Text = "類型";
			// 
			// comboBoxDir
			// 
			this.comboBoxDir.Location = new System.Drawing.Point(52, 9);
			this.comboBoxDir.Name = "comboBoxDir";
			this.comboBoxDir.Size = new System.Drawing.Size(138, 23);
			this.comboBoxDir.TabIndex = 5;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(6, 13);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(44, 20);
			this.label1.Text = "目錄";
			// 
			// listViewFile
			// 
			this.listViewFile.Columns.Add(this.columnHeaderName);
			this.listViewFile.Columns.Add(this.columnHeaderDir);
			this.listViewFile.Columns.Add(this.columnHeaderDate);
			this.listViewFile.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.listViewFile.FullRowSelect = true;
			this.listViewFile.Location = new System.Drawing.Point(0, 92);
			this.listViewFile.Name = "listViewFile";
			this.listViewFile.Size = new System.Drawing.Size(214, 178);
			this.listViewFile.SmallImageList = this._SmallImageList;
			this.listViewFile.TabIndex = 5;
			this.listViewFile.View = System.Windows.Forms.View.Details;
			// 
			// columnHeaderName
			// 
			this.columnHeaderName.Text = "名稱";
			this.columnHeaderName.Width = 40;
			// 
			// columnHeaderDir
			// 
			this.columnHeaderDir.Text = "目錄";
			this.columnHeaderDir.Width = 60;
			// 
			// columnHeaderDate
			// 
			this.columnHeaderDate.Text = "日期";
			this.columnHeaderDate.Width = 60;
			// 
			// OpenFileDialog2
			// 
			this.AutoScaleDimensions = new SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(214, 270);
			this.ControlBox = false;
			this.Controls.Add(this.listViewFile);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.toolBar1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("OpenFile.ico")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "OpenFileDialog2";
			this.Text = "打開檔案";
			this.Load += new System.EventHandler(this.OpenFileDialog2_Load);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.OpenFileDialog2_Closing);
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);

		}

	}
}
