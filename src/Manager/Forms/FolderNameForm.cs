/*
 * Shows a dialog that asks for the name of a new folder under a given path and keeps the name only
 * when it passes the checks. The constructor loads the toolbar images before handing both image
 * lists to MobileUIHelper.InitVGADialog, sets the localized prompt, and creates an InputPanel only
 * on the CE platform, hiding the keyboard buttons elsewhere. The OK handler checks the name and
 * only then stores it, so callers read FolderName after the dialog returns OK. Cancel leaves
 * FolderName null.
 */
using System.Drawing;
using System.Windows.Forms;
using Microsoft.WindowsCE.Forms;

using Helper.GUI;
using Helper.Platform;

namespace Manager.Forms
{
    public class FolderNameForm : Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ImageList imgLstToolbar;
        private System.Windows.Forms.ImageList imgLstToolbarVGA;
        private System.Windows.Forms.ToolBar toolBarMain;
        private System.Windows.Forms.ToolBarButton toolBarButton_OK;
        private System.Windows.Forms.ToolBarButton toolBarButton_cancel;
        private System.Windows.Forms.Label lbl_Title;
        private System.Windows.Forms.TextBox tbx_Name;
        private System.Windows.Forms.ToolBarButton toolBarButton_InputPanelButtonSeparator;
        private System.Windows.Forms.ToolBarButton toolBarButton_ShowKeyboard;

        /// <summary>
        /// Created only on CE. The keyboard button that uses it is hidden on other platforms, so it
        /// stays null there.
        /// </summary>
        private InputPanel m_InputPanel;
        /// <summary>
        /// Parent directory that the typed name is combined with to check for an existing folder.
        /// </summary>
        private string m_SelectedPath;
        private string m_FolderName;

        public FolderNameForm(string selectedPath)
        {
            InitializeComponent();
            InitializeImage();

            // Runs after InitializeImage so that both image lists passed in already hold the
            // resource images.
            MobileUIHelper.InitVGADialog(this, toolBarMain, Program._OptionAction.ShowTaskbar, imgLstToolbar, imgLstToolbarVGA);

            m_SelectedPath = selectedPath;
            lbl_Title.Text = AppLock.Manager.Setting.AppLockLanguageXml.GetInstance().FolderNameForm_Prompt + DefineKey.FIRST_SPACE;

            // Decides once, at construction, whether the on-screen keyboard can be used.
            if (PlatformInfoHelper.GetPlatformID() == EPlatformID.CE)
                m_InputPanel = new InputPanel();
            else
            {
                toolBarButton_InputPanelButtonSeparator.Visible = false;
                toolBarButton_ShowKeyboard.Visible = false;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
                // The InputPanel is created outside the designer container, so it has to be
                // disposed here.
                if (m_InputPanel != null)
                    m_InputPanel.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FolderNameForm));
            imgLstToolbar = new System.Windows.Forms.ImageList();
            imgLstToolbarVGA = new System.Windows.Forms.ImageList();
            toolBarMain = new System.Windows.Forms.ToolBar();
            toolBarButton_OK = new System.Windows.Forms.ToolBarButton();
            toolBarButton_cancel = new System.Windows.Forms.ToolBarButton();
            toolBarButton_InputPanelButtonSeparator = new System.Windows.Forms.ToolBarButton();
            toolBarButton_ShowKeyboard = new System.Windows.Forms.ToolBarButton();
            lbl_Title = new System.Windows.Forms.Label();
            tbx_Name = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // imgLstToolbar
            // 
            this.imgLstToolbar.Images.Clear();
            this.imgLstToolbar.Images.Add(((System.Drawing.Icon)(resources.GetObject("resource"))));
            this.imgLstToolbar.Images.Add(((System.Drawing.Icon)(resources.GetObject("resource1"))));
            this.imgLstToolbar.Images.Add(((System.Drawing.Icon)(resources.GetObject("resource2"))));
            // 
            // imgLstToolbarVGA
            // 
            this.imgLstToolbarVGA.ImageSize = new System.Drawing.Size(32, 32);
            this.imgLstToolbarVGA.Images.Clear();
            this.imgLstToolbarVGA.Images.Add(((System.Drawing.Icon)(resources.GetObject("resource3"))));
            this.imgLstToolbarVGA.Images.Add(((System.Drawing.Icon)(resources.GetObject("resource4"))));
            this.imgLstToolbarVGA.Images.Add(((System.Drawing.Icon)(resources.GetObject("resource5"))));
            // 
            // toolBarMain
            // 
            this.toolBarMain.Buttons.Add(this.toolBarButton_OK);
            this.toolBarMain.Buttons.Add(this.toolBarButton_cancel);
            this.toolBarMain.Buttons.Add(this.toolBarButton_InputPanelButtonSeparator);
            this.toolBarMain.Buttons.Add(this.toolBarButton_ShowKeyboard);
            this.toolBarMain.ImageList = this.imgLstToolbar;
            this.toolBarMain.Name = "toolBarMain";
            this.toolBarMain.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(toolBarMain_ButtonClick);
            // 
            // toolBarButton_OK
            // 
            this.toolBarButton_OK.ImageIndex = 0;
            // 
            // toolBarButton_cancel
            // 
            this.toolBarButton_cancel.ImageIndex = 1;
            // 
            // toolBarButton_InputPanelButtonSeparator
            // 
            this.toolBarButton_InputPanelButtonSeparator.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
            // 
            // toolBarButton_ShowKeyboard
            // 
            this.toolBarButton_ShowKeyboard.ImageIndex = 2;
            // 
            // lbl_Title
            // 
            this.lbl_Title.Location = new System.Drawing.Point(4, 37);
            this.lbl_Title.Name = "lbl_Title";
            this.lbl_Title.Size = new System.Drawing.Size(226, 20);
            this.lbl_Title.Text = "Title";
            // 
            // tbx_Name
            // 
            this.tbx_Name.Location = new System.Drawing.Point(4, 61);
            this.tbx_Name.Name = "tbx_Name";
            this.tbx_Name.Size = new System.Drawing.Size(226, 23);
            this.tbx_Name.TabIndex = 3;
            // 
            // FolderNameForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(240, 294);
            this.ControlBox = false;
            this.Controls.Add(this.tbx_Name);
            this.Controls.Add(this.lbl_Title);
            this.Controls.Add(this.toolBarMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "$this";
            this.Text = "Folder Name";
            this.Load += new System.EventHandler(this.FolderNameForm_Load);
            this.ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// Stays null unless OK was pressed with a non-empty, valid, not yet existing name.
        /// </summary>
        public string FolderName
        {
            get
            {
                return m_FolderName;
            }
        }

        #region Methods

        /// <summary>
        /// Clears the icons that the designer loaded and adds the application resources in the same
        /// order (OK, cancel, keyboard), so each button's ImageIndex of 0, 1 and 2 still picks the
        /// right image in both the small and the VGA list.
        /// </summary>
        private void InitializeImage()
        {
            
            //Toolbar images
            imgLstToolbar.Images.Clear();
            imgLstToolbar.Images.Add(global::AppLock.Properties.Resources.yes16); //0
            imgLstToolbar.Images.Add(global::AppLock.Properties.Resources.no16); //1
            imgLstToolbar.Images.Add(global::AppLock.Properties.Resources.SIP_16); //2

            imgLstToolbarVGA.Images.Clear();
            imgLstToolbarVGA.Images.Add(global::AppLock.Properties.Resources.yes32); //0
            imgLstToolbarVGA.Images.Add(global::AppLock.Properties.Resources.no32); //1
            imgLstToolbarVGA.Images.Add(global::AppLock.Properties.Resources.SIP_32); //2

        }

        #endregion

        #region Events

        private void toolBarMain_ButtonClick(object sender, ToolBarButtonClickEventArgs e)
        {
            // Buttons are told apart by their position in the toolbar, so reordering Buttons in
            // InitializeComponent changes which case runs.
            switch (toolBarMain.Buttons.IndexOf(e.Button))
            {
                case 0://OK
                    // A name with characters a path cannot hold is asked for again, as an empty one.
                    if (string.IsNullOrEmpty(tbx_Name.Text) || tbx_Name.Text.IndexOfAny(System.IO.Path.GetInvalidPathChars()) >= 0)
                    {
                        MessageBox.Show(AppLock.Manager.Setting.AppLockLanguageXml.GetInstance().MSG_InputFolderName + DefineKey.FIRST_SPACE, DefineKey.ERRORBOX_TITLE);
                        return;
                    }

                    // For example, a selected path "\My Documents" and the name "Photos" check
                    // "\My Documents\Photos". If it exists, the form stays open with an error.
                    if (System.IO.Directory.Exists(System.IO.Path.Combine(m_SelectedPath, tbx_Name.Text)))
                    {
                        MessageBox.Show(string.Format(AppLock.Manager.Setting.AppLockLanguageXml.GetInstance().MSG_FolderAlreadyExist, tbx_Name.Text), DefineKey.ERRORBOX_TITLE);
                        return;
                    }

                    // Set only after both checks pass, which is why FolderName is null after
                    // Cancel or after a rejected attempt.
                    m_FolderName = tbx_Name.Text;
                    // The keyboard is turned off before closing so it does not stay raised over
                    // the next window.
                    if (null != m_InputPanel)
                        m_InputPanel.Enabled = false;
                        
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                    break;
                case 1://Cancel
                    if (null != m_InputPanel)
                        m_InputPanel.Enabled = false;

                    this.DialogResult = DialogResult.Cancel;
                    this.Close();
                    break;

                // Index 3 because the separator takes index 2. This button is visible only on CE,
                // where m_InputPanel exists.
                case 3://Show Keyboard
                    m_InputPanel.Enabled = !m_InputPanel.Enabled;
                    break;

            }
        }

        /// <summary>
        /// Maximizes the dialog when it is shown, so it covers the screen instead of keeping its
        /// designer size.
        /// </summary>
        private void FolderNameForm_Load(object sender, System.EventArgs e)
        {
            this.Visible = true;
            this.WindowState = FormWindowState.Maximized;
        } 

        #endregion
    }
}
