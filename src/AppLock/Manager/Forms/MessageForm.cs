/*
 * A modal message dialog. The caller passes whether the Cancel button shows, sets Message, then
 * calls ShowDialog. ShowDialog copies the text into the label, enlarges the font on VGA screens,
 * blocks until the form closes and returns the result stored by the toolbar handler. Closing the
 * form by any path reactivates the main form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Manager.Forms;

namespace AppLock.Manager.Forms
{
	/// <summary>
	/// MessageForm 的摘要说明。
	/// </summary>
	public class MessageForm : System.Windows.Forms.Form
    {
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.Windows.Forms.ToolBar toolBar1;
        private System.Windows.Forms.ToolBarButton toolBarButtonOK;
        private System.Windows.Forms.ToolBarButton toolBarButtonCancel;
        private System.Windows.Forms.ImageList imageList16;
        private System.Windows.Forms.ImageList imageList32;
        private System.Windows.Forms.Label lbHint;
        /// <summary>
        /// Read only inside ShowDialog, so setting Message while the dialog is already open does
        /// not change the label.
        /// </summary>
        private String _Message;
        /// <summary>
        /// Starts as Cancel, so a close that comes from no toolbar button click reports Cancel.
        /// </summary>
        private System.Windows.Forms.DialogResult _Result=System.Windows.Forms.DialogResult.Cancel;
		public MessageForm(bool showCancelButton)
        {
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
            // Replaces the designer icons with resource images: index 0 is yes and 1 is no,
            // matching the OK and Cancel ImageIndex values.
            InitImage();
            this.toolBarButtonCancel.Visible = showCancelButton;
            global::Helper.GUI.MobileUIHelper.InitVGADialog(this, toolBar1, global::Manager.Program._OptionAction.ShowTaskbar, imageList16, imageList32);
		}
        /// <summary>
        /// Hides Form.ShowDialog rather than overriding it, so a call through a Form-typed
        /// reference skips the message copy and the custom result.
        /// </summary>
        public DialogResult ShowDialog()
        {
            global::Helper.Platform.EVGA_Type vgaType = global::Helper.Platform.PlatformInfoHelper.GetVGAType();
            switch (vgaType)
                {
                     case global::Helper.Platform.EVGA_Type.VGA:
                              // VGA screens get 16pt text instead of the designer's 12pt; every
                              // other screen type keeps 12pt.
                              lbHint.Font = new Font("Tahoma", 16);             
                              break;
                     default:
                    break;
                }
            this.lbHint.Text = _Message;
            // The base return value is ignored; the answer comes from _Result, which
            // toolBar1_ButtonClick sets before closing.
            base.ShowDialog();
            return _Result;
        }
        public String Message
        {
            get
            {
                return _Message;
            }
            set
            {
                _Message = value;
            }
        }
        /// <summary>
        /// 初始化菜单项图片
        /// </summary>
        private void InitImage()
        {
            imageList16.Images.Clear();
            imageList16.Images.Add(global::AppLock.Properties.Resources.yes16);
            imageList16.Images.Add(global::AppLock.Properties.Resources.no16);
            imageList32.Images.Clear();
            imageList32.Images.Add(global::AppLock.Properties.Resources.yes32);
            imageList32.Images.Add(global::AppLock.Properties.Resources.no32);
        }
        private void toolBar1_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
        {
            // Index 0 is OK; with only two buttons, any other index is Cancel.
            if (toolBar1.Buttons.IndexOf(e.Button) == 0)//OK button clicked
            {
                this._Result = System.Windows.Forms.DialogResult.OK;
            }
            else
            {
                this._Result = System.Windows.Forms.DialogResult.Cancel;
            }
            this.Close();
        }

        private void MessageForm_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            global::Manager.Program._MainForm.Activate();
        }
		/// <summary>
		/// Clean up any resources being used.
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

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MessageForm));
            this.toolBar1 = new System.Windows.Forms.ToolBar();
            this.toolBarButtonOK = new System.Windows.Forms.ToolBarButton();
            this.toolBarButtonCancel = new System.Windows.Forms.ToolBarButton();
            this.imageList16 = new System.Windows.Forms.ImageList();
            this.imageList32 = new System.Windows.Forms.ImageList();
            this.lbHint = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // toolBar1
            // 
            this.toolBar1.Buttons.Add(this.toolBarButtonOK);
            this.toolBar1.Buttons.Add(this.toolBarButtonCancel);
            this.toolBar1.ImageList = this.imageList16;
            this.toolBar1.Name = "toolBar1";
            this.toolBar1.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.toolBar1_ButtonClick);
            // 
            // toolBarButtonOK
            // 
            this.toolBarButtonOK.ImageIndex = 0;
            // 
            // toolBarButtonCancel
            // 
            this.toolBarButtonCancel.ImageIndex = 1;
            // 
            // imageList16
            // 
            this.imageList16.Images.Clear();
            this.imageList16.Images.Add((System.Drawing.Icon)(resources.GetObject("resource.17_I")));
            this.imageList16.Images.Add((System.Drawing.Icon)(resources.GetObject("resource.18_I")));
            // 
            // imageList32
            // 
            this.imageList32.ImageSize = new System.Drawing.Size(32, 32);
            this.imageList32.Images.Clear();
            this.imageList32.Images.Add((System.Drawing.Icon)(resources.GetObject("resource.19_I")));
            this.imageList32.Images.Add((System.Drawing.Icon)(resources.GetObject("resource.20_I")));
            // 
            // lbHint
            // 
            this.lbHint.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbHint.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.lbHint.Location = new System.Drawing.Point(0, 24);
            this.lbHint.Name = "lbHint";
            this.lbHint.Size = new System.Drawing.Size(283, 333);
            // 
            // MessageForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(283, 357);
            this.ControlBox = false;
            this.Controls.Add(this.lbHint);
            this.Controls.Add(this.toolBar1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MessageForm";
            this.Text = "MessageForm";
            this.Closing += new System.ComponentModel.CancelEventHandler(this.MessageForm_Closing);
            this.ResumeLayout(false);

        }
		#endregion
    }
}
