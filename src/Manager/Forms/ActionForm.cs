/*
 * A dialog for adding or editing one application entry on a tab bar, written against the Compact
 * Framework with a Windows CE soft input panel. The caller builds it with the tab bar and an
 * add-or-edit flag, may set ApplicationAction to fill the fields, then calls ShowDialog. The
 * toolbar routes to save, cancel or input-panel toggling by button position. Save runs a fixed
 * chain of checks, including duplicate and title lookups through the shared
 * Program._ApplicationAction and Program._MainForm. It then writes the fields into
 * m_ApplicationAction and only then reports OK.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

using Helper;
using Helper.GUI;
using Manager.Utils;                
using Microsoft.WindowsCE.Forms;
using AppLock.Manager.Setting;using Helper.Files;using Helper.Platform;
using Manager.Actions;




namespace Manager.Forms
{
	public class ActionForm : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.TextBox EditApplicationPath;
		private System.Windows.Forms.TextBox EditApplicationTitle;
		private System.Windows.Forms.TextBox EditApplicationArgument;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox EditTabBarID;
		private System.Windows.Forms.Button btnSelect;
		private System.Windows.Forms.CheckBox chkAutoStart;
		private System.Windows.Forms.ImageList ILTBDialog;
		private System.Windows.Forms.ToolBar TBDialog;
		private System.Windows.Forms.ToolBarButton toolBarButton1;
		private System.Windows.Forms.ToolBarButton toolBarButton2;
		private System.Windows.Forms.ImageList ILTBDialog_VGA;
		private System.Windows.Forms.ToolBarButton toolBarButton3;
		private System.Windows.Forms.ToolBarButton toolBarButton4;
		private InputPanel inputPanel;
        /// <summary>
        /// Fixed at construction; every duplicate and title check uses it, and it is stamped onto
        /// the saved item.
        /// </summary>
        private DefineKey.enumTabBarID _enumTabBarID;
        /// <summary>
        /// Stays null until the ApplicationAction setter or a successful add-mode save assigns it;
        /// the caller reads the filled item back through the getter after OK.
        /// </summary>
        private ApplicationActionItem m_ApplicationAction;
        private bool m_bIsUpdate;
        
        public ActionForm(DefineKey.enumTabBarID tabbar_id, bool isUpdate)
		{
            //
            // Windows Form Designer 支援的必要項
            //
            InitializeComponent();

            m_bIsUpdate = isUpdate;
            // In edit mode the path, browse button and argument are locked, so only the title and
            // the auto-start flag can change; path plus argument is what containsProgram matches
            // on.
            EditApplicationPath.Enabled = btnSelect.Enabled = EditApplicationArgument.Enabled = !isUpdate;

            InitImageList();

            //
            // VGA support
            MobileUIHelper.InitVGADialog(this,
                                   this.TBDialog,
                                   Program._OptionAction.ShowTaskbar,
                                   this.ILTBDialog,
                                   this.ILTBDialog_VGA);
            _enumTabBarID = tabbar_id;
			this.EditTabBarID.Text = tabbar_id.ToString() ;
            // On the AutoStart tab the box starts checked, and when adding it is also hidden.
            if (_enumTabBarID == DefineKey.enumTabBarID.AutoStart)
            {
                chkAutoStart.CheckState = CheckState.Checked;
                if (!isUpdate)
                {
                    chkAutoStart.Visible = false;
                }
            }
            init_language();

            // The InputPanel is created only on CE; elsewhere the separator and input-panel
            // buttons are hidden, and every later use null-checks inputPanel.
            if (PlatformInfoHelper.GetPlatformID() == EPlatformID.CE)
            {
                inputPanel = new InputPanel();                
            }
            else
            {
                toolBarButton4.Visible = false;
                toolBarButton3.Visible = false;
            }
		}
        /// <summary>
        /// Only saveAndCloseWindows sets OK, so cancel, the Closing path or any failed check all
        /// report Cancel.
        /// </summary>
        DialogResult m_ReturnResult = DialogResult.Cancel;
        /// <summary>
        /// Hides Form.ShowDialog rather than overriding it, so a call through a Form-typed
        /// reference gets the base result instead of m_ReturnResult.
        /// </summary>
        public DialogResult ShowDialog()
        {
            base.ShowDialog();
            return m_ReturnResult;
        }
        public ApplicationActionItem ApplicationAction
        {
            get { return m_ApplicationAction; }
            set
            {
                // A null value is replaced by an empty item, so calling the setter at all makes a
                // later save take the edit branch.
                m_ApplicationAction = value;
                if (m_ApplicationAction == null)
                {
                    m_ApplicationAction = new ApplicationActionItem();
                }
                EditApplicationPath.Text = m_ApplicationAction.ProgramPath;
                EditApplicationTitle.Text = m_ApplicationAction.Title;
                EditApplicationArgument.Text = m_ApplicationAction.ProgramArgument;

                if (_enumTabBarID == DefineKey.enumTabBarID.AutoStart)
                {
                    chkAutoStart.Visible = false;
                }
                else
                {
                    chkAutoStart.Visible = true;
                    // Outside the AutoStart tab the box shows whether the same path and argument
                    // already exist on the AutoStart tab.
                    bool ret = Program._ApplicationAction.containsProgram(DefineKey.enumTabBarID.AutoStart, m_ApplicationAction.ProgramPath, m_ApplicationAction.ProgramArgument);
                    chkAutoStart.CheckState = (ret) ? CheckState.Checked : CheckState.Unchecked;
                }
            }
        }

        /// <summary>
        /// Image order yes, no, input panel matches the toolbar ImageIndex values 0, 1 and 2 set in
        /// InitializeComponent; the designer icons are cleared first.
        /// </summary>
        private void InitImageList()
        {
            ILTBDialog.Images.Clear();
            ILTBDialog.Images.Add(AppLock.Properties.Resources.yes16);
            ILTBDialog.Images.Add(AppLock.Properties.Resources.no16);
            ILTBDialog.Images.Add(AppLock.Properties.Resources.SIP_16);

            ILTBDialog_VGA.Images.Clear();
            ILTBDialog_VGA.Images.Add(AppLock.Properties.Resources.yes32);
            ILTBDialog_VGA.Images.Add(AppLock.Properties.Resources.no32);
            ILTBDialog_VGA.Images.Add(AppLock.Properties.Resources.SIP_32);
        }
        
        /// <summary>
        /// 初始化語系
        /// </summary>
        public void init_language()
        {
            this.label2.Text = AppLockLanguageXml.GetInstance().ActionForm_ProgramPath + "：";
            this.btnSelect.Text = AppLockLanguageXml.GetInstance().ActionForm_Select;
            this.label1.Text = AppLockLanguageXml.GetInstance().ActionForm_WindowTitle + "：";
            this.label3.Text = AppLockLanguageXml.GetInstance().ActionForm_ProgramArgument + "：";
            this.chkAutoStart.Text = AppLockLanguageXml.GetInstance().ActionForm_SetAutoStart;
        }                
      
		private void btnSelect_Click(object sender, System.EventArgs e)
		{            
            OpenFileDialog2 OpenStyleFileDialog = new OpenFileDialog2();
            OpenStyleFileDialog.ParentForm = this;
			OpenStyleFileDialog.InitialDirectory = "\\";
			OpenStyleFileDialog.Filter = "程式檔(*.exe)|*.exe";			
            // The shared dialog counter is raised before and lowered after the modal picker, so it
            // stays balanced on both OK and cancel.
            MainForm.m_nShowDialogCount++;
			DialogResult res =OpenStyleFileDialog.ShowDialog();	
			MainForm.m_nShowDialogCount--;
            if (res == System.Windows.Forms.DialogResult.OK)
			{						    
				String	FullFilePath = OpenStyleFileDialog.FileName;				
				FileInfo fi=new FileInfo(FullFilePath );

                EditApplicationPath.Text = FullFilePath;
                // Only a confirmed pick overwrites the path and replaces the title with a default
                // built from the file name.
                EditApplicationTitle.Text = AppItemUtil.GetApplicationItemDefaultTitleName(
                            FileUtil.GetFileName(fi.FullName));
			}
            // Turns the input panel off whether or not a file was chosen.
            SIPHelper.EnableSIP(false);
		}

        private void ActionForm_Load(object sender, EventArgs e)
        {            
        }

        private void ActionForm_Closing(object sender, CancelEventArgs e)
        {
            //還原呼叫者並關閉視窗
            Program._MainForm.Activate();

            // Closing is never cancelled; the main form is reactivated on every close path.
            e.Cancel = false;
        }    

        private void toolBar1_ButtonClick(object sender, ToolBarButtonClickEventArgs e)
        {
            // Index 2 is the separator, so it falls through with no action.
            switch (TBDialog.Buttons.IndexOf(e.Button))
            {
                case 0: saveAndCloseWindows(); break;
                case 1: closeWindows(); break;
                case 3: showSIP(); break;
            }
        }
        /// <summary>
        /// 儲存並結束本視窗
        /// </summary>
        private void saveAndCloseWindows()
        {
            string FullPath = EditApplicationPath.Text;
            string ProgramTitle = EditApplicationTitle.Text;
            string ProgramArgument = EditApplicationArgument.Text;
            string TabBarID = EditTabBarID.Text;

            // Each failed check shows a message and returns, leaving the dialog open and the
            // result at Cancel; order is empty path, missing file, empty title, then the program
            // itself.
            if (FullPath.Trim().Length == 0)
            {
                MessageBox.Show(AppLockLanguageXml.GetInstance().ActionForm_MSG003, "Message");            
                return;
            }

            FileInfo fi = new FileInfo(FullPath);
            if (!fi.Exists)
            {
                MessageBox.Show(AppLockLanguageXml.GetInstance().ActionForm_MSG005, "Message");            
                return;
            }
            if (ProgramTitle.Trim().Length == 0)
            {
                MessageBox.Show(AppLockLanguageXml.GetInstance().ActionForm_MSG001, "Message");
                return;
            }
            if (PathUtil.IsAppSelf(FullPath))
            {
                MessageBox.Show(AppLockLanguageXml.GetInstance().ActionForm_MSG004, "Message");
                return;
            }

           
            bool isTitleConflict = false;
            //針對新增處理
            if (m_ApplicationAction == null)
            {
                // Add mode: the same path and argument already on this tab is refused before the
                // title is checked.
                if (Program._ApplicationAction.containsProgram(_enumTabBarID, FullPath, ProgramArgument))
                {
                    MessageBox.Show(AppLockLanguageXml.GetInstance().ActionForm_MSG006, "Message");
                    return;
                }
                else
                {
                    //檢查tabbar是否已存在同樣的應用程式標題
                    isTitleConflict = Program._MainForm.ApplicationTitleEquals(_enumTabBarID, ProgramTitle);
                    if (isTitleConflict)
                    {
                        MessageBox.Show(AppLockLanguageXml.GetInstance().ActionForm_MSG002, "Message");
                        return;
                    }
                    else
                    {
                        m_ApplicationAction = new ApplicationActionItem();
                        // A new item always takes its image from the file.
                        m_ApplicationAction.ImageType = ApplicationActionItem._IMAGE_TYPE.ByFile;
                        // The image comes from the file's position in the combo file list. The
                        // index is stored as text.
                        m_ApplicationAction.ImageIndex = Convert.ToString(ApplicationUtil.IndexOfFilePathInComboFileList(FullPath));
                    }
                }
            }
            else
            {
                //檢查tabbar是否已存在同樣的應用程式標題
                if (m_ApplicationAction.Title != ProgramTitle)
                {
                    // Edit mode checks the title only when it changed, so an entry keeping its own
                    // title is not reported as conflicting with itself.
                    isTitleConflict = Program._MainForm.ApplicationTitleEquals(_enumTabBarID, ProgramTitle);
                    if (isTitleConflict)
                    {
                        MessageBox.Show(AppLockLanguageXml.GetInstance().ActionForm_MSG002, "Message");
                        return;
                    }
                }
            }

            // Written only after every check passed; in edit mode this is the item given to the
            // setter, in add mode the one just created.
            m_ApplicationAction.Title = ProgramTitle;
            m_ApplicationAction.ProgramPath = FullPath;
            m_ApplicationAction.ProgramArgument = ProgramArgument;
            m_ApplicationAction.TabBarID = _enumTabBarID;
            m_ApplicationAction.Start = chkAutoStart.Checked;
                            
            // The input panel is hidden before closing so it does not stay up over the caller.
            if (inputPanel != null) inputPanel.Enabled = false;
            m_ReturnResult = DialogResult.OK;
            //還原呼叫者並關閉視窗
            Close();
        }

        private void closeWindows()
        {            
            if(inputPanel != null) inputPanel.Enabled = false;
            //還原呼叫者並關閉視窗
            Close();
        }
        private void showSIP()
        {
            // Toggles the input panel; a no-op when none was created.
            if (inputPanel != null) inputPanel.Enabled = !inputPanel.Enabled;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The input panel is not in components, so it is disposed separately.
            if (disposing && (inputPanel != null))
            {
                inputPanel.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Toolbar buttons are added in the order save, cancel, separator, input panel, which fixes
        /// the indexes toolBar1_ButtonClick switches on. EditTabBarID is hidden and read-only and
        /// holds the tab bar name as text.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ActionForm));
            this.EditTabBarID = new System.Windows.Forms.TextBox();
            this.EditApplicationTitle = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.EditApplicationPath = new System.Windows.Forms.TextBox();
            this.EditApplicationArgument = new System.Windows.Forms.TextBox();
            this.btnSelect = new System.Windows.Forms.Button();
            this.chkAutoStart = new System.Windows.Forms.CheckBox();
            this.ILTBDialog = new System.Windows.Forms.ImageList();
            this.TBDialog = new System.Windows.Forms.ToolBar();
            this.toolBarButton1 = new System.Windows.Forms.ToolBarButton();
            this.toolBarButton2 = new System.Windows.Forms.ToolBarButton();
            this.toolBarButton3 = new System.Windows.Forms.ToolBarButton();
            this.toolBarButton4 = new System.Windows.Forms.ToolBarButton();
            this.ILTBDialog_VGA = new System.Windows.Forms.ImageList();
            this.SuspendLayout();
            // 
            // EditTabBarID
            // 
            this.EditTabBarID.BackColor = System.Drawing.SystemColors.Menu;
            this.EditTabBarID.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.EditTabBarID.Enabled = false;
            this.EditTabBarID.Location = new System.Drawing.Point(7, 219);
            this.EditTabBarID.MaxLength = 10;
            this.EditTabBarID.Name = "EditTabBarID";
            this.EditTabBarID.ReadOnly = true;
            this.EditTabBarID.Size = new System.Drawing.Size(137, 23);
            this.EditTabBarID.TabIndex = 1;
            this.EditTabBarID.TabStop = false;
            this.EditTabBarID.Text = "ID";
            this.EditTabBarID.Visible = false;
            // 
            // EditApplicationTitle
            // 
            this.EditApplicationTitle.Location = new System.Drawing.Point(7, 52);
            this.EditApplicationTitle.MaxLength = 50;
            this.EditApplicationTitle.Name = "EditApplicationTitle";
            this.EditApplicationTitle.Size = new System.Drawing.Size(227, 23);
            this.EditApplicationTitle.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(7, 29);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(93, 20);
            this.label1.Text = "label1";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(7, 78);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(95, 20);
            this.label2.Text = "label2";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(7, 127);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(203, 19);
            this.label3.Text = "label3";
            // 
            // EditApplicationPath
            // 
            this.EditApplicationPath.Location = new System.Drawing.Point(7, 101);
            this.EditApplicationPath.MaxLength = 50;
            this.EditApplicationPath.Name = "EditApplicationPath";
            this.EditApplicationPath.Size = new System.Drawing.Size(161, 23);
            this.EditApplicationPath.TabIndex = 0;
            // 
            // EditApplicationArgument
            // 
            this.EditApplicationArgument.AcceptsReturn = true;
            this.EditApplicationArgument.Location = new System.Drawing.Point(7, 149);
            this.EditApplicationArgument.MaxLength = 50;
            this.EditApplicationArgument.Multiline = true;
            this.EditApplicationArgument.Name = "EditApplicationArgument";
            this.EditApplicationArgument.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.EditApplicationArgument.Size = new System.Drawing.Size(227, 38);
            this.EditApplicationArgument.TabIndex = 3;
            // 
            // btnSelect
            // 
            this.btnSelect.Location = new System.Drawing.Point(168, 101);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new System.Drawing.Size(66, 21);
            this.btnSelect.TabIndex = 1;
            this.btnSelect.Text = "Select";
            this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
            // 
            // chkAutoStart
            // 
            this.chkAutoStart.Location = new System.Drawing.Point(7, 193);
            this.chkAutoStart.Name = "chkAutoStart";
            this.chkAutoStart.Size = new System.Drawing.Size(190, 20);
            this.chkAutoStart.TabIndex = 4;
            this.chkAutoStart.Text = "AutoStart";
            this.ILTBDialog.Images.Clear();
            this.ILTBDialog.Images.Add(((System.Drawing.Icon)(resources.GetObject("resource"))));
            this.ILTBDialog.Images.Add(((System.Drawing.Icon)(resources.GetObject("resource1"))));
            this.ILTBDialog.Images.Add(((System.Drawing.Icon)(resources.GetObject("resource2"))));
            // 
            // TBDialog
            // 
            this.TBDialog.Buttons.Add(this.toolBarButton1);
            this.TBDialog.Buttons.Add(this.toolBarButton2);
            this.TBDialog.Buttons.Add(this.toolBarButton3);
            this.TBDialog.Buttons.Add(this.toolBarButton4);
            this.TBDialog.ImageList = this.ILTBDialog;
            this.TBDialog.Name = "TBDialog";
            this.TBDialog.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.toolBar1_ButtonClick);
            // 
            // toolBarButton1
            // 
            this.toolBarButton1.ImageIndex = 0;
            // 
            // toolBarButton2
            // 
            this.toolBarButton2.ImageIndex = 1;
            // 
            // toolBarButton3
            // 
            this.toolBarButton3.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
            // 
            // toolBarButton4
            // 
            this.toolBarButton4.ImageIndex = 2;
            this.ILTBDialog_VGA.ImageSize = new System.Drawing.Size(32, 32);
            this.ILTBDialog_VGA.Images.Clear();
            this.ILTBDialog_VGA.Images.Add(((System.Drawing.Icon)(resources.GetObject("resource3"))));
            this.ILTBDialog_VGA.Images.Add(((System.Drawing.Icon)(resources.GetObject("resource4"))));
            this.ILTBDialog_VGA.Images.Add(((System.Drawing.Icon)(resources.GetObject("resource5"))));
            // 
            // ActionForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(245, 294);
            this.ControlBox = false;
            this.Controls.Add(this.TBDialog);
            this.Controls.Add(this.EditApplicationPath);
            this.Controls.Add(this.EditApplicationTitle);
            this.Controls.Add(this.EditApplicationArgument);
            this.Controls.Add(this.chkAutoStart);
            this.Controls.Add(this.btnSelect);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.EditTabBarID);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ActionForm";
            this.Text = "ActionForm";
            this.Load += new System.EventHandler(this.ActionForm_Load);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.ActionForm_Closing);
            this.ResumeLayout(false);
        }
	}
}
