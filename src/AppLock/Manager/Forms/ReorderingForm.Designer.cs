namespace AppLock.Manager.Forms{
    partial class ReorderingForm{
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing){
            if ( disposing && ( components != null ) ) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent(){
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReorderingForm));
            this.mToolBar = new System.Windows.Forms.ToolBar();
            this.btnOK = new System.Windows.Forms.ToolBarButton();
            this.btnCancel = new System.Windows.Forms.ToolBarButton();
            this.mImgsToolbar16 = new System.Windows.Forms.ImageList();
            this.mImgsToolbar32 = new System.Windows.Forms.ImageList();
            this.shortcutListView = new System.Windows.Forms.ListView();
            this.columnHeader = new System.Windows.Forms.ColumnHeader();
            this.label = new System.Windows.Forms.Label();
            this.upButton = new System.Windows.Forms.Button();
            this.downButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // mToolBar
            // 
            this.mToolBar.Buttons.Add(this.btnOK);
            this.mToolBar.Buttons.Add(this.btnCancel);
            this.mToolBar.ImageList = this.mImgsToolbar16;
            this.mToolBar.Name = "mToolBar";
            this.mToolBar.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.mToolBar_ButtonClick);
            // 
            // btnOK
            // 
            this.btnOK.ImageIndex = 0;
            // 
            // btnCancel
            // 
            this.btnCancel.ImageIndex = 1;
            this.mImgsToolbar16.Images.Clear();
            this.mImgsToolbar16.Images.Add(((System.Drawing.Icon)(resources.GetObject("resource"))));
            this.mImgsToolbar16.Images.Add(((System.Drawing.Icon)(resources.GetObject("resource1"))));
            this.mImgsToolbar32.ImageSize = new System.Drawing.Size(32, 32);
            this.mImgsToolbar32.Images.Clear();
            this.mImgsToolbar32.Images.Add(((System.Drawing.Icon)(resources.GetObject("resource2"))));
            this.mImgsToolbar32.Images.Add(((System.Drawing.Icon)(resources.GetObject("resource3"))));
            // 
            // shortcutListView
            // 
            this.shortcutListView.Columns.Add(this.columnHeader);
            this.shortcutListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.shortcutListView.Location = new System.Drawing.Point(4, 50);
            this.shortcutListView.Name = "shortcutListView";
            this.shortcutListView.Size = new System.Drawing.Size(171, 213);
            this.shortcutListView.TabIndex = 2;
            this.shortcutListView.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader
            // 
            this.columnHeader.Width = 167;
            // 
            // label
            // 
            this.label.Location = new System.Drawing.Point(4, 27);
            this.label.Name = "label";
            this.label.Size = new System.Drawing.Size(233, 20);
            this.label.Text = "Select application:";
            // 
            // upButton
            // 
            this.upButton.Location = new System.Drawing.Point(181, 50);
            this.upButton.Name = "upButton";
            this.upButton.Size = new System.Drawing.Size(56, 20);
            this.upButton.TabIndex = 4;
            this.upButton.Text = "Up";
            this.upButton.Click += new System.EventHandler(this.upButton_Click);
            // 
            // downButton
            // 
            this.downButton.Location = new System.Drawing.Point(181, 76);
            this.downButton.Name = "downButton";
            this.downButton.Size = new System.Drawing.Size(56, 20);
            this.downButton.TabIndex = 5;
            this.downButton.Text = "Down";
            this.downButton.Click += new System.EventHandler(this.downButton_Click);
            // 
            // ReorderingForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(240, 266);
            this.ControlBox = false;
            this.Controls.Add(this.downButton);
            this.Controls.Add(this.upButton);
            this.Controls.Add(this.label);
            this.Controls.Add(this.shortcutListView);
            this.Controls.Add(this.mToolBar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ReorderingForm";
            this.Text = "ReorderingForm";
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.ToolBar mToolBar;
        private System.Windows.Forms.ToolBarButton btnOK;
        private System.Windows.Forms.ToolBarButton btnCancel;
        private System.Windows.Forms.ImageList mImgsToolbar16;
        private System.Windows.Forms.ImageList mImgsToolbar32;
        private System.Windows.Forms.ListView shortcutListView;
        private System.Windows.Forms.ColumnHeader columnHeader;
        private System.Windows.Forms.Label label;
        private System.Windows.Forms.Button upButton;
        private System.Windows.Forms.Button downButton;
    }
}
