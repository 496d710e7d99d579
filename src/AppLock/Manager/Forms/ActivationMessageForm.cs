/*
 * Shows a fixed dialog with two message labels inside a dark-bordered panel and a one-button
 * toolbar that closes it. The constructor builds the controls and swaps in the yes icons. It then
 * hands the toolbar and both icon lists to MobileUIHelper, and finally replaces the designer's
 * English text with strings from AppLockLanguageXml. Closing the dialog brings Program._MainForm
 * back to the front.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Helper.GUI;
using AppLock.Manager.Setting;
using System.IO;
using Manager;

namespace AppLock.Manager.Forms
{
    /// <summary>
    /// 激活消息框
    /// </summary>
    public class ActivationMessageForm : Form
    {
        private System.ComponentModel.IContainer components;
        private ToolBar _MyToolBar;
        private ToolBarButton toolBarButton1;
        private ImageList _SmallIconList;
        private ImageList _LargeIconList;
        private Panel panel1;
        private Panel panel2;
        private Label MSG_Info2_Lable;
        private Label Activation_Label;

        public ActivationMessageForm()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            // Runs after InitializeComponent, so the designer's icons in both lists are replaced
            // by the yes16 and yes32 resources before the lists are handed to InitVGADialog.
            this.InitResource();
            MobileUIHelper.InitVGADialog(this, _MyToolBar, Program._OptionAction.ShowTaskbar, _SmallIconList, _LargeIconList);
            // Called last, so the localized strings overwrite the English caption and label texts
            // set by the designer.
            init_language();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ActivationMessageForm));
            this._MyToolBar = new ToolBar();
            this.toolBarButton1 = new ToolBarButton();
            this._SmallIconList = new ImageList();
            this._LargeIconList = new ImageList();
            this.panel1 = new Panel();
            this.panel2 = new Panel();
            this.MSG_Info2_Lable = new Label();
            this.Activation_Label = new Label();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // _MyToolBar
            // 
            this._MyToolBar.Buttons.Add(this.toolBarButton1);
            this._MyToolBar.ImageList = this._SmallIconList;
            this._MyToolBar.Name = "_MyToolBar";
            this._MyToolBar.ButtonClick += new ToolBarButtonClickEventHandler(this._MyToolBar_ButtonClick);
            // 
            // toolBarButton1
            // 
            this.toolBarButton1.ImageIndex = 0;
            // 
            // _SmallIconList
            // 
            this._SmallIconList.Images.Clear();
            this._SmallIconList.Images.Add((Icon)resources.GetObject("_SmallIconList.Images"));
            // 
            // _LargeIconList
            // 
            this._LargeIconList.ImageSize = new Size(32, 32);
            this._LargeIconList.Images.Clear();
            this._LargeIconList.Images.Add((Icon)resources.GetObject("_LargeIconList.Images"));
            // 
            // panel1
            // 
            this.panel1.BackColor = SystemColors.ControlDarkDark;
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Location = new Point(8, 29);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(226, 144);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.MSG_Info2_Lable);
            this.panel2.Controls.Add(this.Activation_Label);
            this.panel2.Location = new Point(1, 1);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(222, 140);
            // 
            // MSG_Info2_Lable
            // 
            this.MSG_Info2_Lable.Font = new Font("Tahoma", 12F, FontStyle.Regular);
            this.MSG_Info2_Lable.Location = new Point(5, 15);
            this.MSG_Info2_Lable.Name = "MSG_Info2_Lable";
            this.MSG_Info2_Lable.Size = new Size(212, 54);
            this.MSG_Info2_Lable.Text = "Congratulations on having purchased AppLock. To enter your password, open the 'AppLock' tab on the File Explorer and tap on 'Password'.";
            // 
            // Activation_Label
            // 
            this.Activation_Label.Font = new Font("Tahoma", 12F, FontStyle.Regular);
            this.Activation_Label.Location = new Point(8, 85);
            this.Activation_Label.Name = "Activation_Label";
            this.Activation_Label.Size = new Size(207, 44);
            this.Activation_Label.Text = "You will only need to enter your password the first time the program is open.";
            // 
            // ActivationMessageForm
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new Size(264, 328);
            this.ControlBox = false;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this._MyToolBar);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ActivationMessageForm";
            this.Text = "Activation";
            this.Load += new EventHandler(this.ActivationMessageForm_Load);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.ActivationMessageForm_Closing);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #region Code for dialog support
        /// <summary>
        /// Declared without override, so it hides Form.ShowDialog only for callers that hold an
        /// ActivationMessageForm; the base result is dropped and OK is returned however the dialog
        /// ends.
        /// </summary>
        public DialogResult ShowDialog()
        {
            base.ShowDialog();
            return DialogResult.OK;
        }
        #endregion

        void InitResource()
        {
            _SmallIconList.Images.Clear();
            // Index 0 of the small list is the image that toolBarButton1 shows.
            _SmallIconList.Images.Add(global::AppLock.Properties.Resources.yes16);
            _LargeIconList.Images.Clear();
            _LargeIconList.Images.Add(global::AppLock.Properties.Resources.yes32);
        }

        public void init_language()
        {
            this.Text = AppLockLanguageXml.GetInstance().ActivationForm_Activation;
            MSG_Info2_Lable.Text = AppLockLanguageXml.GetInstance().ActivationForm_MSG002;
            Activation_Label.Text = AppLockLanguageXml.GetInstance().ActivationForm_MSG003;
        }

        #region 事件

        private void ActivationMessageForm_Load(object sender, EventArgs e)
        {
            VGAUIHelper.UpdateDlgItemForVGA(Program._MainForm, this);
        }

        private void ActivationMessageForm_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Runs on every close, including the one from the toolbar button, and brings the main
            // form back to the front.
            Program._MainForm.Activate();
        }

        private void _MyToolBar_ButtonClick(object sender, ToolBarButtonClickEventArgs e)
        {
            // The toolbar has a single button, so any click closes the dialog; with ControlBox
            // off, this is the form's own way to close.
            this.Close();
        }
        #endregion
    }
}
