namespace Manager.Forms
{
    partial class XmlFileSettingForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(XmlFileSettingForm));
            this.Label_Folder = new System.Windows.Forms.Label();
            this.TextBox_Folder = new System.Windows.Forms.TextBox();
            this.Button_Folder = new System.Windows.Forms.Button();
            this.CheckBox_Language = new System.Windows.Forms.CheckBox();
            this.ImageList_Icon = new System.Windows.Forms.ImageList();
            this.CheckBox_Option = new System.Windows.Forms.CheckBox();
            this.CheckBox_ButtonLock = new System.Windows.Forms.CheckBox();
            this.CheckBox_Application = new System.Windows.Forms.CheckBox();
            this.toolBarButtonOk = new System.Windows.Forms.ToolBarButton();
            this.toolBarButtonCancel = new System.Windows.Forms.ToolBarButton();
            this.ImageList_ToolBar = new System.Windows.Forms.ImageList();
            this.ToolBar_Setting = new System.Windows.Forms.ToolBar();
            this.SuspendLayout();
            // 
            // Label_Folder
            // 
            this.Label_Folder.Location = new System.Drawing.Point(8, 142);
            this.Label_Folder.Name = "Label_Folder";
            this.Label_Folder.Size = new System.Drawing.Size(209, 20);
            this.Label_Folder.Text = "Folder :";
            // 
            // TextBox_Folder
            // 
            this.TextBox_Folder.Location = new System.Drawing.Point(8, 165);
            this.TextBox_Folder.MaxLength = 50;
            this.TextBox_Folder.Name = "TextBox_Folder";
            this.TextBox_Folder.ReadOnly = true;
            this.TextBox_Folder.Size = new System.Drawing.Size(183, 23);
            this.TextBox_Folder.TabIndex = 33;
            // 
            // Button_Folder
            // 
            this.Button_Folder.Location = new System.Drawing.Point(191, 165);
            this.Button_Folder.Name = "Button_Folder";
            this.Button_Folder.Size = new System.Drawing.Size(25, 21);
            this.Button_Folder.TabIndex = 32;
            this.Button_Folder.Text = "...";
            this.Button_Folder.Click += new System.EventHandler(this.TextBox_Folder_Click);
            // 
            // CheckBox_Language
            // 
            this.CheckBox_Language.Checked = true;
            this.CheckBox_Language.CheckState = System.Windows.Forms.CheckState.Checked;
            this.CheckBox_Language.Location = new System.Drawing.Point(8, 119);
            this.CheckBox_Language.Name = "CheckBox_Language";
            this.CheckBox_Language.Size = new System.Drawing.Size(177, 16);
            this.CheckBox_Language.TabIndex = 31;
            this.CheckBox_Language.Text = "Language File";
            // 
            // ImageList_Icon
            // 
            this.ImageList_Icon.ImageSize = new System.Drawing.Size(32, 32);
            this.ImageList_Icon.Images.Clear();
            this.ImageList_Icon.Images.Add(((System.Drawing.Icon)(resources.GetObject("ImageList_Icon.Images"))));
            this.ImageList_Icon.Images.Add(((System.Drawing.Icon)(resources.GetObject("ImageList_Icon.Images1"))));
            // 
            // CheckBox_Option
            // 
            this.CheckBox_Option.Checked = true;
            this.CheckBox_Option.CheckState = System.Windows.Forms.CheckState.Checked;
            this.CheckBox_Option.Location = new System.Drawing.Point(8, 97);
            this.CheckBox_Option.Name = "CheckBox_Option";
            this.CheckBox_Option.Size = new System.Drawing.Size(177, 16);
            this.CheckBox_Option.TabIndex = 30;
            this.CheckBox_Option.Text = "Option File";
            // 
            // CheckBox_ButtonLock
            // 
            this.CheckBox_ButtonLock.Checked = true;
            this.CheckBox_ButtonLock.CheckState = System.Windows.Forms.CheckState.Checked;
            this.CheckBox_ButtonLock.Location = new System.Drawing.Point(8, 75);
            this.CheckBox_ButtonLock.Name = "CheckBox_ButtonLock";
            this.CheckBox_ButtonLock.Size = new System.Drawing.Size(177, 16);
            this.CheckBox_ButtonLock.TabIndex = 29;
            this.CheckBox_ButtonLock.Text = "Button Lock File";
            // 
            // CheckBox_Application
            // 
            this.CheckBox_Application.Checked = true;
            this.CheckBox_Application.CheckState = System.Windows.Forms.CheckState.Checked;
            this.CheckBox_Application.Location = new System.Drawing.Point(8, 53);
            this.CheckBox_Application.Name = "CheckBox_Application";
            this.CheckBox_Application.Size = new System.Drawing.Size(177, 16);
            this.CheckBox_Application.TabIndex = 28;
            this.CheckBox_Application.Text = "Applications File";
            // 
            // toolBarButtonOk
            // 
            this.toolBarButtonOk.ImageIndex = 0;
            // 
            // toolBarButtonCancel
            // 
            this.toolBarButtonCancel.ImageIndex = 1;
            // 
            // ImageList_ToolBar
            // 
            this.ImageList_ToolBar.Images.Clear();
            this.ImageList_ToolBar.Images.Add(((System.Drawing.Icon)(resources.GetObject("ImageList_ToolBar.Images"))));
            this.ImageList_ToolBar.Images.Add(((System.Drawing.Icon)(resources.GetObject("ImageList_ToolBar.Images1"))));
            // 
            // ToolBar_Setting
            // 
            this.ToolBar_Setting.Buttons.Add(this.toolBarButtonOk);
            this.ToolBar_Setting.Buttons.Add(this.toolBarButtonCancel);
            this.ToolBar_Setting.ImageList = this.ImageList_ToolBar;
            this.ToolBar_Setting.Name = "ToolBar_Setting";
            this.ToolBar_Setting.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.menu_Setting_ButtonClick);
            // 
            // XmlFileSettingForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(265, 339);
            this.ControlBox = false;
            this.Controls.Add(this.Label_Folder);
            this.Controls.Add(this.TextBox_Folder);
            this.Controls.Add(this.Button_Folder);
            this.Controls.Add(this.CheckBox_Language);
            this.Controls.Add(this.CheckBox_Option);
            this.Controls.Add(this.CheckBox_ButtonLock);
            this.Controls.Add(this.CheckBox_Application);
            this.Controls.Add(this.ToolBar_Setting);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "XmlFileSettingForm";
            this.Text = "XmlFileSettingForm";
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label Label_Folder;
        private System.Windows.Forms.TextBox TextBox_Folder;
        private System.Windows.Forms.Button Button_Folder;
        private System.Windows.Forms.CheckBox CheckBox_Language;
        private System.Windows.Forms.ImageList ImageList_Icon;
        private System.Windows.Forms.CheckBox CheckBox_Option;
        private System.Windows.Forms.CheckBox CheckBox_ButtonLock;
        private System.Windows.Forms.CheckBox CheckBox_Application;
        private System.Windows.Forms.ToolBarButton toolBarButtonOk;
        private System.Windows.Forms.ToolBarButton toolBarButtonCancel;
        private System.Windows.Forms.ImageList ImageList_ToolBar;
        private System.Windows.Forms.ToolBar ToolBar_Setting;
    }
}
