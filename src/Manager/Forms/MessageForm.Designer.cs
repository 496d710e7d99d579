namespace Manager.Forms{
    partial class MessageForm{
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing){
            if ( disposing && ( components != null ) ) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent(){
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MessageForm));
            this.mToolBar = new System.Windows.Forms.ToolBar();
            this.btnOK = new System.Windows.Forms.ToolBarButton();
            this.btnCancel = new System.Windows.Forms.ToolBarButton();
            this.mImgsToolbar16 = new System.Windows.Forms.ImageList();
            this.mImgsToolbar32 = new System.Windows.Forms.ImageList();
            this.labMessage = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // mToolBar
            // 
            this.mToolBar.Buttons.Add(this.btnOK);
            this.mToolBar.Buttons.Add(this.btnCancel);
            this.mToolBar.ImageList = this.mImgsToolbar16;
            this.mToolBar.Name = "mToolBar";
            this.mToolBar.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.toolBar_ButtonClick);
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
            // labMessage
            // 
            this.labMessage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labMessage.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.labMessage.Location = new System.Drawing.Point(0, 24);
            this.labMessage.Name = "labMessage";
            this.labMessage.Size = new System.Drawing.Size(283, 333);
            // 
            // MessageForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(283, 357);
            this.ControlBox = false;
            this.Controls.Add(this.labMessage);
            this.Controls.Add(this.mToolBar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MessageForm";
            this.Text = "RefreshingForm";
            this.Closing += new System.ComponentModel.CancelEventHandler(this.MessageForm_Closing);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.ToolBar mToolBar;
        private System.Windows.Forms.ToolBarButton btnOK;
        private System.Windows.Forms.ToolBarButton btnCancel;
        private System.Windows.Forms.ImageList mImgsToolbar16;
        private System.Windows.Forms.ImageList mImgsToolbar32;
        private System.Windows.Forms.Label labMessage;
    }
}
