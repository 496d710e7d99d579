/*
 * A modal password prompt. The constructor builds the controls, loads the icons, applies the VGA
 * layout and the localized text, and on CE creates a soft input panel. On other platforms it hides
 * the keyboard button and its separator instead. The toolbar sends the typed password to
 * Program._OptionAction.login; success closes with OK, failure shows a message and clears the box.
 * Closing always reactivates the main form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Manager.Forms
{
    /// <summary>
    /// LoginForm 的摘要说明。
    /// </summary>
    public class LoginForm : Form
    {
        private System.ComponentModel.IContainer components;

        private TextBox textBoxPassword;
        private Label label2;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private ToolBar toolBar1;
        private ToolBarButton toolBarButtonOK;
        private ToolBarButton toolBarButtonCancel;
        private ImageList imageList16;
        private ImageList imageList32;
        private ToolBarButton toolBarButton1;
        private ToolBarButton toolBarKeyboard;
        /// <summary>
        /// Stays null off CE; the OK and Cancel paths check for null before using it.
        /// </summary>
        public Microsoft.WindowsCE.Forms.InputPanel inputPanel;

        public LoginForm()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            // Image order is yes, no and keyboard (SIP), matching ImageIndex 0, 1 and 2 on OK,
            // Cancel and the keyboard button.
            InitImage();
            Helper.GUI.MobileUIHelper.InitVGADialog(this, toolBar1, Program._OptionAction.ShowTaskbar, imageList16, imageList32);

            //init language
            init_language();

            // Off CE the keyboard button is hidden, so the index 3 case in the click handler,
            // which uses inputPanel without a null check, cannot be reached while it is null.
            if (Helper.Platform.PlatformInfoHelper.GetPlatformID() == Helper.Platform.EPlatformID.CE)
            {
                inputPanel = new Microsoft.WindowsCE.Forms.InputPanel();
            }
            else
            {
                this.toolBarKeyboard.Visible = false;
                this.toolBarButton1.Visible = false;
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LoginForm));
            this.textBoxPassword = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.toolBar1 = new System.Windows.Forms.ToolBar();
            this.toolBarButtonOK = new System.Windows.Forms.ToolBarButton();
            this.toolBarButtonCancel = new System.Windows.Forms.ToolBarButton();
            this.toolBarKeyboard = new System.Windows.Forms.ToolBarButton();
            this.toolBarButton1 = new System.Windows.Forms.ToolBarButton();
            this.imageList16 = new System.Windows.Forms.ImageList();
            this.imageList32 = new System.Windows.Forms.ImageList();
            this.SuspendLayout();
            // textBoxPassword
            this.textBoxPassword.Location = new System.Drawing.Point(14, 77);
            this.textBoxPassword.MaxLength = 20;
            this.textBoxPassword.Name = "textBoxPassword";
            this.textBoxPassword.PasswordChar = '*';
            this.textBoxPassword.Size = new System.Drawing.Size(211, 23);
            this.textBoxPassword.TabIndex = 1;

            // label2
            this.label2.Location = new System.Drawing.Point(14, 54);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(82, 20);
            this.label2.Text = "密  码:  ";
            // 
            // toolBar1
            // 
            this.toolBar1.Buttons.Add(this.toolBarButtonOK);
            this.toolBar1.Buttons.Add(this.toolBarButtonCancel);
            this.toolBar1.Buttons.Add(this.toolBarButton1);
            this.toolBar1.Buttons.Add(this.toolBarKeyboard);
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
            // toolBarButton1
            // 
            this.toolBarButton1.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
            // 
            // toolBarKeyboard
            // 
            this.toolBarKeyboard.ImageIndex = 2;
            // 
            // imageList16
            // 
            this.imageList16.Images.Clear();
            this.imageList16.Images.Add((System.Drawing.Icon)(resources.GetObject("resource.17_I")));
            this.imageList16.Images.Add((System.Drawing.Icon)(resources.GetObject("resource.18_I")));
            this.imageList16.Images.Add((System.Drawing.Icon)(resources.GetObject("resource.19_I")));

            // 
            // imageList32
            // 
            this.imageList32.ImageSize = new Size(32, 32);
            this.imageList32.Images.Clear();
            this.imageList32.Images.Add((System.Drawing.Icon)(resources.GetObject("resource.20_I")));
            this.imageList32.Images.Add((System.Drawing.Icon)(resources.GetObject("resource.21_I")));
            this.imageList32.Images.Add((System.Drawing.Icon)(resources.GetObject("resource.22_I")));
            // LoginForm
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(245, 294);
            this.ControlBox = false;
            this.Controls.Add(this.toolBar1);
            this.Controls.Add(this.textBoxPassword);
            this.Controls.Add(this.label2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = (System.Drawing.Icon)(resources.GetObject("resource.13_I"));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LoginForm";
            this.Text = "LoginForm";
            this.Load += new System.EventHandler(this.LoginForm_Load);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.LoginForm_Closing);
            this.ResumeLayout(false);

        }
        /// <summary>
        /// Hides Form.ShowDialog and simply forwards to it.
        /// </summary>
        public DialogResult ShowDialog()
        {
            return base.ShowDialog();
        }
        #endregion

        /// <summary>
        /// 初始化菜单项图片
        /// </summary>
        private void InitImage()
        {
            imageList16.Images.Clear();
            imageList16.Images.Add(AppLock.Properties.Resources.yes16);
            imageList16.Images.Add(AppLock.Properties.Resources.no16);
            imageList16.Images.Add(AppLock.Properties.Resources.SIP_16);
            imageList32.Images.Clear();
            imageList32.Images.Add(AppLock.Properties.Resources.yes32);
            imageList32.Images.Add(AppLock.Properties.Resources.no32);
            imageList32.Images.Add(AppLock.Properties.Resources.SIP_32);
        }

        public void init_language()
        {
            this.Text = AppLock.Manager.Setting.AppLockLanguageXml.GetInstance().LoginForm_Login;
            // Overwrites the designer's label text with the localized word plus a colon.
            this.label2.Text = AppLock.Manager.Setting.AppLockLanguageXml.GetInstance().LoginForm_Password + "  :  ";
        }
        private void LoginForm_Load(object sender, EventArgs e)
        {

        }

        private void LoginForm_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            Program._MainForm.Activate();
            // Lets the close go ahead on every path.
            e.Cancel = false;
        }

        private void toolBar1_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
        {
            // Button indexes follow the Add order: 0 OK, 1 Cancel, 2 separator (which raises no
            // case), 3 keyboard.
            switch (toolBar1.Buttons.IndexOf(e.Button))
            {
                case 0: //OK: 用登录窗口的输入的密码验证
                    String pwd = this.textBoxPassword.Text;
                    // The password is passed as the second argument, with null as the first.
                    bool condition = Program._OptionAction.login(null, pwd);
                    if (condition)
                    {
                        // Turns off the soft keyboard so it does not stay on screen after the form
                        // closes.
                        if (inputPanel != null)
                            inputPanel.Enabled = false;
                        DialogResult = DialogResult.OK;
                        Close();

                    }
                    else
                    {
                        MessageBox.Show(AppLock.Manager.Setting.AppLockLanguageXml.GetInstance().LoginForm_MSG001, "MessageBox");
                        // The form stays open after a failed login, with an empty box ready for
                        // another attempt.
                        this.textBoxPassword.Text = "";
                    }
                    break;

                case 1://Cancel

                    if (inputPanel != null)
                        inputPanel.Enabled = false;
                    DialogResult = DialogResult.Cancel;
                    Close();
                    break;
                case 3:
                    // Toggles the soft keyboard on each click.
                    inputPanel.Enabled = !inputPanel.Enabled;
                    break;
            }
        }
    }
}
