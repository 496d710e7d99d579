/*
 * Lets the user reorder a list of applications. The constructor copies the caller's ListView rows
 * into the form's own list, the Up and Down buttons move the selected row one place, and the first
 * or second toolbar button records OK or Cancel and closes the form. ShowDialog returns that
 * recorded result, and the caller then reads the new order through Applications, which is the
 * form's live item collection.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using ImageList = System.Windows.Forms.ImageList;
using Microsoft.WindowsCE.Forms;
using Helper;
using Helper.GUI;
using Helper.Platform;
using AppLock.Manager.Setting;

using AppLock.Manager.Forms.DataGridX;
using AppLock.Properties;
namespace AppLock.Manager.Forms{
    public partial class ReorderingForm : System.Windows.Forms.Form{
        /// <summary>
        /// Set only by the toolbar handler; it stays DialogResult.None if the form closes any other
        /// way.
        /// </summary>
        public DialogResult dialogResult { get; set; }
        public ListView.ListViewItemCollection Applications {
            get{
                return this.shortcutListView.Items;
            }
        }

        /// <summary>
        /// A selectedIndex of -1 or less selects nothing; a non-negative value must be below the
        /// copied item count, or the Items indexer throws.
        /// </summary>
        public ReorderingForm(ListView shortcutList, ImageList iconList, int selectedIndex){
    
            InitializeComponent();
            // The toolbar images are loaded before the image lists are passed to InitVGADialog,
            // and init_language then replaces the designer's fixed texts.
            init_imgsToolbar();
             global::Helper.GUI.MobileUIHelper.InitVGADialog(this, mToolBar, global::Manager.Program._OptionAction.ShowTaskbar, mImgsToolbar16 , mImgsToolbar32);
            init_language();
            this.shortcutListView.FullRowSelect = true;
            this.shortcutListView.SmallImageList = iconList;
            foreach ( ListViewItem item in shortcutList.Items ){
                ListViewItem app = new ListViewItem(item.Text);
                // Starts at 1 because sub-item 0 is the item text, already given to the
                // constructor above; Tag and ImageIndex are copied so each row still identifies
                // its application and icon.
                for ( int i = 1; i < item.SubItems.Count; ++i ) {
                    System.Windows.Forms.ListViewItem.ListViewSubItem subitem = new ListViewItem.ListViewSubItem();
                    subitem.Text = item.SubItems[i].Text;
                    app.SubItems.Add(subitem);
                }
                app.ImageIndex = item.ImageIndex;
                app.Tag = item.Tag;
                this.shortcutListView.Items.Add(app);
            }
            if ( selectedIndex >= 0 ) {
                shortcutListView.Items[selectedIndex].Selected = true;
            }
        }

        public void init_language() {
            AppLockLanguageXml xml = AppLockLanguageXml.GetInstance();
            this.Text = xml.AutoRunSequenceForm_Title;
            this.label.Text = xml.AutoRunSequenceForm_SelectApp + ":";
            this.upButton.Text = xml.AutoRunSequenceForm_UpButton;
            this.downButton.Text = xml.AutoRunSequenceForm_DownButton;
        } 
        private void init_imgsToolbar(){
            mImgsToolbar16.Images.Clear();
            mImgsToolbar16.Images.Add(global::AppLock.Properties.Resources.yes16);
            mImgsToolbar16.Images.Add(global::AppLock.Properties.Resources.no16);

            mImgsToolbar32.Images.Clear();
            mImgsToolbar32.Images.Add(global::AppLock.Properties.Resources.yes32);
            mImgsToolbar32.Images.Add(global::AppLock.Properties.Resources.no32);
        }

        public new DialogResult ShowDialog() {
            base.ShowDialog();
            return dialogResult;
        }

        private void mToolBar_ButtonClick(object sender, ToolBarButtonClickEventArgs e)
        {
            // The button's position decides the result: index 0 is OK and index 1 is Cancel.
            switch (mToolBar.Buttons.IndexOf(e.Button))
            {
                case 0:
                    this.dialogResult = DialogResult.OK;
                    this.Close();
                    break;
                case 1:
                    this.dialogResult = DialogResult.Cancel;
                    this.Close();
                    break;
                default:
                    break;
            }
        }

        private void upButton_Click(object sender, EventArgs e){
            MoveItem(-1);
        }

        private void downButton_Click(object sender, EventArgs e){
            MoveItem(1);
        }

		/// <summary>
		/// Only the first selected row moves. Example with three rows and row 1 selected: Down
		/// gives newIndex 2, so the row is removed (leaving two) and inserted at 2, the end; Down
		/// again gives 3, which is out of range, so nothing happens.
		/// </summary>
		void MoveItem(int direction){
			// Checking selected item
			if (shortcutListView.SelectedIndices.Count <= 0){
				return;
			}
			// Calculate new index using move direction
			int newIndex = shortcutListView.SelectedIndices[0] + direction;

			// Checking bounds of the range
			if (newIndex < 0 || newIndex >= shortcutListView.Items.Count){
				return;
			}

			// Store seleted item
			ListViewItem selected = this.shortcutListView.Items[this.shortcutListView.SelectedIndices[0]];

			// Removing removable item
			this.shortcutListView.Items.Remove(selected);
			// Insert item to desired position
			this.shortcutListView.Items.Insert(newIndex, selected);
			// Restore selection
			this.shortcutListView.Items[newIndex].Selected = true;
		}
    }
}
