/*
 * Shows a maximized dialog where the user picks a folder from a tree of the whole file system, or
 * makes a new subfolder under the selected one. The constructor sizes the folder icons by screen
 * type and platform and sets the localized text. The Load handler builds the tree from the root
 * and fits it to the panel. Each node's Tag holds its DirectoryInfo: OK reads it into Folder, and
 * New Folder uses it as the parent path. OK closes with DialogResult.OK only when a node is
 * selected; Cancel closes with DialogResult.Cancel.
 */
using System;

using System.IO;

using System.Windows.Forms;

using Microsoft.WindowsCE.Forms;

using Manager.Setting;
using AppLock.Manager.Setting;

using System.Drawing;
using System.Drawing.Imaging;

using System.Linq;
using Helper.Platform;
using Manager.Forms;
using Helper.GUI;
using System.ComponentModel;

namespace AppLock.Manager.Forms
{
    public class BrowseForFolderDialog : Form
    {
        #region Form Variable
        /// <summary>
        /// Full path of the chosen folder; it stays null unless OK is pressed with a node selected.
        /// </summary>
        private string folder;
        /// <summary>
        /// Holds a single folder icon at index 0, which every tree node uses for both its normal
        /// and selected image.
        /// </summary>
        private static ImageList folderImageList;
        #endregion

        #region Constructor
        public BrowseForFolderDialog()
        {
            InitializeComponent();
            global::Helper.GUI.MobileUIHelper.InitVGADialog(this, this.toolBar1, global::Manager.Program._OptionAction.ShowTaskbar, this.imageList2, this.imageList3);

            // The folder image list is static and is rebuilt on every construction; the old list
            // is disposed first.
            if (BrowseForFolderDialog.folderImageList != null)
            {
                BrowseForFolderDialog.folderImageList.Dispose();
            }
            BrowseForFolderDialog.folderImageList = new ImageList();//For AppLock
            // Only a VGA screen on the WM platform gets 32x32 folder icons; VGA on any other
            // platform and every other screen type get 16x16.
            EVGA_Type vga_type = global::Helper.Platform.PlatformInfoHelper.GetVGAType();
            if (vga_type == EVGA_Type.VGA)
            {
                EPlatformID platformid = global::Helper.Platform.PlatformInfoHelper.GetPlatformID();
                if (platformid == EPlatformID.WM)
                {
                    this.imageList1.ImageSize = new Size(32, 32);
                    BrowseForFolderDialog.folderImageList.ImageSize = new System.Drawing.Size(32, 32);
                    BrowseForFolderDialog.folderImageList.Images.Add(AppLock.Properties.Resources.folder32);
                }
                else
                {
                    this.imageList1.ImageSize = new Size(16, 16);
                    BrowseForFolderDialog.folderImageList.ImageSize = new System.Drawing.Size(16, 16);
                    BrowseForFolderDialog.folderImageList.Images.Add(AppLock.Properties.Resources.folder16);
                }
            }
            else //For Phone don't check Platformt it is WM or CE
            {
                this.imageList1.ImageSize = new Size(16, 16);
                BrowseForFolderDialog.folderImageList.ImageSize = new System.Drawing.Size(16, 16);
                BrowseForFolderDialog.folderImageList.Images.Add(AppLock.Properties.Resources.folder16);
            }

            this.Text = AppLockLanguageXml.GetInstance().BrowseForFolderForm_Title;
            this.lblPrompt.Text = AppLockLanguageXml.GetInstance().BrowseForFolderForm_Prompt 
                + global::Helper.Info.StringTable.Get(18807);
            return;
        }
        #endregion

        #region Release Resource
        /// <summary>
        /// Disposes only the designer components; the static folder image list outlives the form
        /// and is disposed at the next construction.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }

            base.Dispose(disposing);
        }
        #endregion

        #region Resource Designer code
        // Required designer variable.
        private System.ComponentModel.IContainer components = null;

        private ImageList imageList1;
        private ImageList imageList2;
        private ImageList imageList3;
        private ToolBar toolBar1;
        private ToolBarButton toolBarIconOK;
        private ToolBarButton toolBarIconNo;
        private TreeView treeView1;
        private Label lblPrompt;
        private Panel panel;
        private ToolBarButton toolBarButton1;
        private ToolBarButton toolBarButton2;

        /// <summary>
        /// Builds the controls. The order in which buttons join toolBar1 fixes the indexes the
        /// click handler switches on: 0 OK, 1 Cancel, 2 separator, 3 New Folder. The three
        /// non-separator buttons show imageList2 icons 0, 1 and 2.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(
                typeof(BrowseForFolderDialog));
            this.imageList1 = new System.Windows.Forms.ImageList();
            this.imageList2 = new System.Windows.Forms.ImageList();
            this.imageList3 = new System.Windows.Forms.ImageList();
            this.toolBar1 = new System.Windows.Forms.ToolBar();
            this.toolBarIconOK = new System.Windows.Forms.ToolBarButton();
            this.toolBarIconNo = new System.Windows.Forms.ToolBarButton();
            this.toolBarButton1 = new System.Windows.Forms.ToolBarButton();
            this.toolBarButton2 = new System.Windows.Forms.ToolBarButton();
            this.treeView1 = new System.Windows.Forms.TreeView();
            this.lblPrompt = new System.Windows.Forms.Label();
            this.panel = new System.Windows.Forms.Panel();
            this.panel.SuspendLayout();
            this.SuspendLayout();
            // 
            // imageList1
            // 
            this.imageList1.ImageSize = new System.Drawing.Size(32, 32);
            // 
            // imageList2
            // 
            this.imageList2.Images.Clear();
            this.imageList2.Images.Add(((System.Drawing.Icon)(resources.GetObject("resource.DrawingIcon.0"))));
            this.imageList2.Images.Add(((System.Drawing.Icon)(resources.GetObject("resource.DrawingIcon.1"))));
            this.imageList2.Images.Add(((System.Drawing.Icon)(resources.GetObject("resource.DrawingIcon.2"))));
            // 
            // imageList3
            // 
            this.imageList3.ImageSize = new System.Drawing.Size(32, 32);
            this.imageList3.Images.Clear();
            this.imageList3.Images.Add(((System.Drawing.Icon)(resources.GetObject("resource.DrawingIcon.3"))));
            this.imageList3.Images.Add(((System.Drawing.Icon)(resources.GetObject("resource.DrawingIcon.4"))));
            this.imageList3.Images.Add(((System.Drawing.Icon)(resources.GetObject("resource.DrawingIcon.5"))));
            this.imageList3.Images.Add(((System.Drawing.Icon)(resources.GetObject("resource.DrawingIcon.6"))));
            // 
            // toolBar1
            // 
            this.toolBar1.Buttons.Add(this.toolBarIconOK);
            this.toolBar1.Buttons.Add(this.toolBarIconNo);
            this.toolBar1.Buttons.Add(this.toolBarButton1);
            this.toolBar1.Buttons.Add(this.toolBarButton2);
            this.toolBar1.ImageList = this.imageList2;
            this.toolBar1.Name = "toolBar1";
            this.toolBar1.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.toolBar1_ButtonClick);
            // 
            // toolBarIconOK
            // 
            this.toolBarIconOK.ImageIndex = 0;
            // 
            // toolBarIconNo
            // 
            this.toolBarIconNo.ImageIndex = 1;
            // 
            // toolBarButton1
            // 
            this.toolBarButton1.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
            // 
            // toolBarButton2
            // 
            this.toolBarButton2.ImageIndex = 2;
            // 
            // treeView1
            // 
            this.treeView1.Location = new System.Drawing.Point(0, 23);
            this.treeView1.Name = "treeView1";
            this.treeView1.Size = new System.Drawing.Size(240, 253);
            this.treeView1.TabIndex = 2;
            // 
            // lblPrompt
            // 
            this.lblPrompt.Location = new System.Drawing.Point(4, 3);
            this.lblPrompt.Name = "lblPrompt";
            this.lblPrompt.Size = new System.Drawing.Size(207, 20);
            this.lblPrompt.Text = "Select a folder:";
            // 
            // panel
            // 
            this.panel.Controls.Add(this.lblPrompt);
            this.panel.Controls.Add(this.treeView1);
            this.panel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel.Location = new System.Drawing.Point(0, 24);
            this.panel.Name = "panel";
            this.panel.Size = new System.Drawing.Size(640, 456);
            // 
            // BrowseForFolderDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(640, 480);
            this.ControlBox = false;
            this.Controls.Add(this.panel);
            this.Controls.Add(this.toolBar1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BrowseForFolderDialog";
            this.Text = "Select a folder";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.BrowseForFolderDialog_Load);
            this.panel.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        #region Property Function
        /// <summary>
        /// Null until OK succeeds, so read it only after ShowDialog returns DialogResult.OK.
        /// </summary>
        public string Folder
        { get { return this.folder; } }

        public static ImageList ImageList
        {
            get { return BrowseForFolderDialog.folderImageList; }
        }
        #endregion
        #region Event Handle Function
        #region Form Event Function
        /// <summary>
        /// The whole tree is read before the form is shown, which can take a while on a large file
        /// system, so the wait cursor stays up until the tree view is sized.
        /// </summary>
        void BrowseForFolderDialog_Load(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            BuildFolderTree();

            this.Visible = true;
            this.WindowState = FormWindowState.Maximized;

            this.treeView1.Width = this.panel.Width;
            // The tree fills the panel below the prompt; for a 456-pixel-high panel with the tree
            // at Y 23, its height becomes 456 - 23 = 433.
            this.treeView1.Height = this.panel.Height - this.treeView1.Location.Y;

            // Nodes were given ImageIndex 0 before this list is attached; that index is the single
            // folder icon.
            this.treeView1.ImageList = BrowseForFolderDialog.ImageList;
            this.treeView1.ShowLines = false;
            this.treeView1.ShowRootLines = false;

            Cursor.Current = Cursors.Default;
        }
        #endregion

        #region ToolBar Event Function
        private void toolBar1_ButtonClick(object sender, ToolBarButtonClickEventArgs e)
        {
            // Dispatches by the clicked button's position in the toolbar, so reordering the
            // buttons in InitializeComponent changes which case runs.
            switch (this.toolBar1.Buttons.IndexOf(e.Button))
            {
                case 0://Click OK
                    // OK does nothing until a node is selected.
                    if (treeView1.SelectedNode == null)
                    {
                        break;
                    }
                    // The Tag is the DirectoryInfo stored when the node was built or created.
                    this.folder = (treeView1.SelectedNode.Tag as DirectoryInfo).FullName;
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                    break;
                case 1://Click Cancel
                    this.DialogResult = DialogResult.Cancel;
                    this.Close();
                    break;
                case 2://Separator
                    break;
                case 3://Add New Folder
                    {
                        // A new folder needs a selected node to be made under.
                        if (treeView1.SelectedNode == null)
                        {
                            break;
                        }
                        // The dialog is given the parent folder path; on OK, its FolderName is
                        // joined to that path.
                        FolderNameForm frmFolderName = new FolderNameForm((treeView1.SelectedNode.Tag as DirectoryInfo).FullName);
                        if (frmFolderName.ShowDialog() == DialogResult.OK)
                        {
                            string folder = Path.Combine((treeView1.SelectedNode.Tag as DirectoryInfo).FullName, frmFolderName.FolderName);
                            // FolderNameForm refuses a name that already exists here, so the
                            // folder is new and gets the only node with its name.
                            Directory.CreateDirectory(folder);

                            // The node is appended without re-sorting, so it sits last among its
                            // siblings until the tree is built again; it is then selected.
                            TreeNode new_node = treeView1.SelectedNode.Nodes.Add(frmFolderName.FolderName);
                            new_node.Tag = new DirectoryInfo(folder);
                            treeView1.SelectedNode = new_node;
                        }
                        // Disposed whether or not the user confirmed, since a form shown with
                        // ShowDialog is not disposed when it closes.
                        frmFolderName.Dispose();
                    }
                    break;
                default:
                    break;
            }
            return;
        }
        #endregion
        #endregion

        #region My Function

        /// <summary>
        /// Adds one root node for \ that holds the whole directory tree, and expands only that
        /// node. If the root does not exist the tree stays empty, so OK and New Folder do nothing.
        /// </summary>
        private void BuildFolderTree()
        {
            DirectoryInfo root = new DirectoryInfo("\\");
            if (!root.Exists)
            {
                return;
            }
            TreeNode root_node = new TreeNode(root.Name);
            root_node.Tag = root;
            root_node.SelectedImageIndex = 0;
            root_node.ImageIndex = 0;

            DirectoryInfo[] subdirs = root.GetDirectories();
            // Each level is sorted by Name before it is added; AddFolderNodes sorts every deeper
            // level the same way.
            AddFolderNodes(subdirs.OrderBy(f => f.Name).ToArray(), root_node);

            this.treeView1.Nodes.Add(root_node);
            this.treeView1.Nodes[0].Expand();
            return;
        }

        /// <summary>
        /// Works depth first: a folder's whole subtree is built before its node is attached to
        /// node. GetDirectories runs on every folder, so the entire tree is read in one pass.
        /// </summary>
        private void AddFolderNodes(DirectoryInfo[] sub_dirs, TreeNode node)
        {
            foreach (DirectoryInfo di in sub_dirs)
            {
                // The comparison is on the full path and ignores case, so only the top-level
                // \windows folder is skipped. A folder named windows at a deeper level is still
                // shown. The full name of \windows is taken as the file system gives it ("/windows"
                // under Mono).
                if (string.Equals(di.FullName,new DirectoryInfo("\\windows").FullName ,StringComparison.OrdinalIgnoreCase))                    
                {
                    continue;
                }

                TreeNode new_node = new TreeNode(di.Name);
                new_node.Tag = di;
                new_node.ImageIndex = 0;
                new_node.SelectedImageIndex = 0;

                DirectoryInfo[] subdirs = di.GetDirectories();
                DirectoryInfo[] ordered_subdirs = subdirs.OrderBy(f => f.Name).ToArray();

                if (ordered_subdirs.Length != 0)
                {
                    AddFolderNodes(ordered_subdirs, new_node);
                }


                node.Nodes.Add(new_node);
            }
        }
        #endregion
    }
}
