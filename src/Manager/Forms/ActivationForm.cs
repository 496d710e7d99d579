/*
 * Lets the user activate the product. It shows the serial number the key is bound to and takes a
 * key that is typed in or loaded from a file. On OK the key is checked against the product name
 * before it is written into Program._OptionAction and saved. A refused key only shows a message,
 * and Cancel closes with DialogResult.Cancel. Each close reactivates the main form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Helper.GUI;
using Helper.TalvaVel;
using AppLock.Helper.Talvavel.System2;
using AppLock.Manager.Setting;

namespace Manager.Forms
{
    /// <summary>
    /// Activation: shows the device serial number and takes the activation key, typed or loaded
    /// from a *.key.info file. OK stores the key only when ActivationKeyHelper accepts it.
    /// </summary>
    public class ActivationForm : Form
    {
        private ToolBar toolBar1;
        private ToolBarButton toolBarButtonOK;
        private ToolBarButton toolBarButtonCancel;
        private ImageList imageList16;
        private ImageList imageList32;
        private Label labelDeviceID;
        private Label labelKey;
        private TextBox textBoxKey;
        private System.Windows.Forms.Button buttonLoad;

        public ActivationForm()
        {
            // InitializeComponent must come first, because InitImage and init_language fill the
            // controls and image lists it creates.
            InitializeComponent();
            InitImage();
            MobileUIHelper.InitVGADialog(this, toolBar1, Program._OptionAction.ShowTaskbar, imageList16, imageList32);
            init_language();
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.toolBar1 = new ToolBar();
            this.toolBarButtonOK = new ToolBarButton();
            this.toolBarButtonCancel = new ToolBarButton();
            this.imageList16 = new ImageList();
            this.imageList32 = new ImageList();
            this.labelDeviceID = new Label();
            this.labelKey = new Label();
            this.textBoxKey = new TextBox();
            this.buttonLoad = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // toolBar1
            // 
            this.toolBar1.Buttons.Add(this.toolBarButtonOK);
            this.toolBar1.Buttons.Add(this.toolBarButtonCancel);
            this.toolBar1.ImageList = this.imageList16;
            this.toolBar1.Name = "toolBar1";
            this.toolBar1.ButtonClick += new ToolBarButtonClickEventHandler(this.toolBar1_ButtonClick);
            // 
            // toolBarButtonOK
            // 
            this.toolBarButtonOK.ImageIndex = 0;
            // 
            // toolBarButtonCancel
            // 
            this.toolBarButtonCancel.ImageIndex = 1;
            // 
            // imageList32
            // 
            this.imageList32.ImageSize = new Size(32, 32);
            // 
            // labelDeviceID
            // 
            this.labelDeviceID.Location = new Point(14, 34);
            this.labelDeviceID.Name = "labelDeviceID";
            this.labelDeviceID.Size = new Size(211, 40);
            // 
            // labelKey
            // 
            this.labelKey.Location = new Point(14, 80);
            this.labelKey.Name = "labelKey";
            this.labelKey.Size = new Size(211, 20);
            // 
            // textBoxKey
            // 
            this.textBoxKey.Location = new Point(14, 103);
            this.textBoxKey.Name = "textBoxKey";
            this.textBoxKey.Size = new Size(211, 23);
            this.textBoxKey.TabIndex = 1;
            // 
            // buttonLoad
            // 
            this.buttonLoad.Location = new Point(14, 135);
            this.buttonLoad.Name = "buttonLoad";
            this.buttonLoad.Size = new Size(211, 24);
            this.buttonLoad.TabIndex = 2;
            this.buttonLoad.Click += new EventHandler(this.buttonLoad_Click);
            // 
            // ActivationForm
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new Size(245, 294);
            this.ControlBox = false;
            this.Controls.Add(this.toolBar1);
            this.Controls.Add(this.labelDeviceID);
            this.Controls.Add(this.labelKey);
            this.Controls.Add(this.textBoxKey);
            this.Controls.Add(this.buttonLoad);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ActivationForm";
            this.Text = "Activation";
            this.Load += new EventHandler(this.ActivationForm_Load);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.ActivationForm_Closing);
            this.ResumeLayout(false);
        }
        #endregion

        private void InitImage()
        {
            // Images are added in toolbar order: index 0 is the yes image for OK and index 1 the
            // no image for Cancel. Both lists use the same order, so either size maps onto the
            // buttons alike.
            imageList16.Images.Clear();
            imageList16.Images.Add(AppLock.Properties.Resources.yes16);
            imageList16.Images.Add(AppLock.Properties.Resources.no16);
            imageList32.Images.Clear();
            imageList32.Images.Add(AppLock.Properties.Resources.yes32);
            imageList32.Images.Add(AppLock.Properties.Resources.no32);
        }

        public void init_language()
        {
            AppLockLanguageXml lang = AppLockLanguageXml.GetInstance();
            this.Text = lang.ActivationForm_Activation;
            // The key is bound to the serial number, the same one CheckProductKey reads.
            this.labelDeviceID.Text = lang.ActivationForm_MSG003 + TalvavelSystemDLL.GetSystemDLL().GetSerialNum();
            this.labelKey.Text = lang.ActivationForm_ActivationKey + "  :  ";
            this.buttonLoad.Text = lang.ActivationForm_Load;
        }

        #region 事件
        private void ActivationForm_Load(object sender, EventArgs e)
        {
            VGAUIHelper.UpdateDlgItemForVGA(Program._MainForm, this);
        }

        private void ActivationForm_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            Program._MainForm.Activate();
        }

        /// <summary>
        /// Puts the key read from a chosen *.key.info file into the key field; nothing changes when
        /// no key is read.
        /// </summary>
        private void buttonLoad_Click(object sender, EventArgs e)
        {
            // A loaded key is only placed in the text box and is not checked here; the check runs
            // when OK is pressed.
            string key = ActivationKeyHelper.GetKeyFromFile(Manager.Setting.AppLockOptionXml.ProductName);
            if (key != null)
                this.textBoxKey.Text = key;
        }

        /// <summary>
        /// 0 OK: the key is stored and saved only when it passes the check; a wrong or empty key is
        /// refused and the dialog stays open. 1 Cancel.
        /// </summary>
        private void toolBar1_ButtonClick(object sender, ToolBarButtonClickEventArgs e)
        {
            // Buttons are told apart by their position, in the order InitializeComponent added
            // them: OK is 0 and Cancel is 1. Reordering the Buttons.Add calls changes which action
            // each button runs.
            switch (toolBar1.Buttons.IndexOf(e.Button))
            {
                case 0:
                    // Trimming keeps stray spaces from failing a valid key, and the trimmed text
                    // is what gets stored, so " ABC " is checked and saved as "ABC".
                    string key = this.textBoxKey.Text.Trim();
                    if (ActivationKeyHelper.CheckProductKey(key, Manager.Setting.AppLockOptionXml.ProductName))
                    {
                        // The key is assigned before Save so that the saved options include it.
                        Program._OptionAction.ActivationKey = key;
                        Program._OptionAction.Save();
                        MessageBox.Show(AppLockLanguageXml.GetInstance().ActivationForm_MSG001, this.Text);
                        DialogResult = DialogResult.OK;
                        Close();
                    }
                    else
                    {
                        // No DialogResult is set, so the dialog stays open for another try and
                        // nothing is stored.
                        MessageBox.Show(AppLockLanguageXml.GetInstance().ActivationForm_MSG002, this.Text);
                    }
                    break;

                case 1:
                    DialogResult = DialogResult.Cancel;
                    Close();
                    break;
            }
        }
        #endregion
    }
}
