/*
 * Shows a fixed-size dialog with the running assembly's name and version and a single OK toolbar
 * button. The constructor builds the controls, fills the 16- and 32-pixel image lists, hands them
 * to MobileUIHelper.InitVGADialog along with the taskbar option from Program._OptionAction, and
 * then sets the texts. Loading adjusts the items for VGA against the main form. Closing
 * reactivates the main form.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Helper.GUI;
using AppLock.Manager.Setting;

namespace Manager.Forms
{
    /// <summary>
    /// About: the application's name and version, taken from the assembly, and OK.
    /// </summary>
    public class AboutForm : Form
    {
        private ToolBar toolBar1;
        private ToolBarButton toolBarButtonOK;
        private ImageList imageList16;
        private ImageList imageList32;
        private Label labelName;
        private Label labelVersion;

        public AboutForm()
        {
            // InitializeComponent has to run first, because InitImage and init_language write into
            // the image lists and labels it creates.
            InitializeComponent();
            // Both lists hold the OK image at index 0, which toolBarButtonOK.ImageIndex points at,
            // and they are filled before InitVGADialog receives them.
            InitImage();
            MobileUIHelper.InitVGADialog(this, toolBar1, Program._OptionAction.ShowTaskbar, imageList16, imageList32);
            init_language();
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.toolBar1 = new ToolBar();
            this.toolBarButtonOK = new ToolBarButton();
            this.imageList16 = new ImageList();
            this.imageList32 = new ImageList();
            this.labelName = new Label();
            this.labelVersion = new Label();
            this.SuspendLayout();
            // 
            // toolBar1
            // 
            this.toolBar1.Buttons.Add(this.toolBarButtonOK);
            this.toolBar1.ImageList = this.imageList16;
            this.toolBar1.Name = "toolBar1";
            this.toolBar1.ButtonClick += new ToolBarButtonClickEventHandler(this.toolBar1_ButtonClick);
            // 
            // toolBarButtonOK
            // 
            this.toolBarButtonOK.ImageIndex = 0;
            // 
            // imageList32
            // 
            this.imageList32.ImageSize = new Size(32, 32);
            // 
            // labelName
            // 
            this.labelName.Font = new Font("Tahoma", 12F, FontStyle.Bold);
            this.labelName.Location = new Point(14, 54);
            this.labelName.Name = "labelName";
            this.labelName.Size = new Size(211, 24);
            // 
            // labelVersion
            // 
            this.labelVersion.Location = new Point(14, 84);
            this.labelVersion.Name = "labelVersion";
            this.labelVersion.Size = new Size(211, 20);
            // 
            // AboutForm
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new Size(245, 294);
            this.ControlBox = false;
            this.Controls.Add(this.toolBar1);
            this.Controls.Add(this.labelName);
            this.Controls.Add(this.labelVersion);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AboutForm";
            this.Text = "About";
            this.Load += new EventHandler(this.AboutForm_Load);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.AboutForm_Closing);
            this.ResumeLayout(false);
        }
        #endregion

        private void InitImage()
        {
            imageList16.Images.Clear();
            imageList16.Images.Add(AppLock.Properties.Resources.yes16);
            imageList32.Images.Clear();
            imageList32.Images.Add(AppLock.Properties.Resources.yes32);
        }

        public void init_language()
        {
            AssemblyName assembly = Assembly.GetExecutingAssembly().GetName();
            // The menu text carries an accelerator mark, which a title does not show.
            this.Text = AppLockLanguageXml.GetInstance().MainForm_About.Replace("&", "");
            this.labelName.Text = assembly.Name;
            this.labelVersion.Text = "Version " + assembly.Version.ToString();
        }

        #region 事件
        private void AboutForm_Load(object sender, EventArgs e)
        {
            VGAUIHelper.UpdateDlgItemForVGA(Program._MainForm, this);
        }

        private void AboutForm_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Runs on every close, so focus goes back to the main window.
            Program._MainForm.Activate();
        }

        /// <summary>
        /// The toolbar has only the OK button.
        /// </summary>
        private void toolBar1_ButtonClick(object sender, ToolBarButtonClickEventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        }
        #endregion
    }
}
