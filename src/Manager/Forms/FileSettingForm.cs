/*
 * Lets the user export or import four INI settings files (applications, button lock, option and
 * language), each with a checkbox, a path box and a browse button. ShowDialog(type) fills in
 * default paths, stores whether this session exports or imports, sets the localized captions and
 * then shows the form modally. Each checkbox enables or disables its path box and browse button,
 * and that Enabled state alone decides which files the browse, export and import steps touch. The
 * first toolbar button runs the export, or, after a confirmation, the import followed by
 * SystemSoftReset. The second toolbar button cancels.
 */
using System;
using System.Windows.Forms;

using System.IO;


using Manager;
using Manager.Setting;
using Manager.Forms;

using Helper.Setting;
using Helper.GUI;

using AppLock.Manager.Setting;
using AppLock.Manager.Forms;

namespace Manager.Forms
{
    public class FileSettingForm : Form
    {
        #region INI_NAME
        /// <summary>
        /// Default file names. setPath places them under "\My Device\", and GetInipath offers them
        /// as the initial name in the file dialog.
        /// </summary>
        public const string INI_APPLICATIONS = "AppLock_2.1_Applications.ini";
        public const string INI_BUTTON_LOCK = "AppLock_2.1_ButtonLock.ini";
        public const string INI_OPTION = "AppLock_2.1_Option.ini";
        public const string INI_LANGUAGE = "AppLock_2.1_Language.ini";
        #endregion

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ToolBar toolBar1;
        private System.Windows.Forms.ToolBarButton toolBarButton1;
        private System.Windows.Forms.ToolBarButton toolBarButton2;
        private System.Windows.Forms.ImageList iL_ToolBarIcon;
        private System.Windows.Forms.TextBox txtPath_Applications;
        private System.Windows.Forms.Button btnBrowse_Applications;
        private System.Windows.Forms.TextBox txtPath_ButtonLock;
        private System.Windows.Forms.Button btnBrowse_ButtonLock;
        private System.Windows.Forms.TextBox txtPath_Language;
        private System.Windows.Forms.Button btnBrowse_Language;
        private System.Windows.Forms.TextBox txtPath_Option;
        private System.Windows.Forms.Button btnBrowse_Option;
        private System.Windows.Forms.CheckBox chApplications;
        private System.Windows.Forms.CheckBox chButtonLock;
        private System.Windows.Forms.CheckBox chOption;
        private System.Windows.Forms.CheckBox chLanguage;
        private System.Windows.Forms.ImageList iL_Em3000TitleWindowOKCancelIcon32;

        /// <summary>
        /// Export selects SaveFileDialog, the export caption and the export branch. Every other
        /// value is handled as an import.
        /// </summary>
        private FileSettingType FSetting;

        public FileSettingType FileSettingType
        {
            get { return this.FSetting; }
            set { this.FSetting = value; }
        }

        /// <summary>
        /// Starts as None and is set only by the toolbar handler. ShowDialog(type) returns this
        /// value, not the result of the base ShowDialog.
        /// </summary>
        private DialogResult StatusDialogResult = DialogResult.None;

        public DialogResult dialogResult
        {
            get { return StatusDialogResult; }
            set { this.StatusDialogResult = value; }
        }

        public FileSettingForm()
        {
            InitializeComponent();

            // Must run after InitializeComponent, which creates the image lists it refills.
            InitResource();

            // Receives the toolbar and both image lists, so InitResource has to fill them before
            // this call.
            MobileUIHelper.InitVGADialog(this, this.toolBar1,
                Program._OptionAction.ShowTaskbar, this.iL_ToolBarIcon, this.iL_Em3000TitleWindowOKCancelIcon32);
        }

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FileSettingForm));
            this.toolBar1 = new System.Windows.Forms.ToolBar();
            this.toolBarButton1 = new System.Windows.Forms.ToolBarButton();
            this.toolBarButton2 = new System.Windows.Forms.ToolBarButton();
            this.iL_ToolBarIcon = new System.Windows.Forms.ImageList();
            this.txtPath_Applications = new System.Windows.Forms.TextBox();
            this.btnBrowse_Applications = new System.Windows.Forms.Button();
            this.txtPath_ButtonLock = new System.Windows.Forms.TextBox();
            this.btnBrowse_ButtonLock = new System.Windows.Forms.Button();
            this.txtPath_Language = new System.Windows.Forms.TextBox();
            this.btnBrowse_Language = new System.Windows.Forms.Button();
            this.txtPath_Option = new System.Windows.Forms.TextBox();
            this.btnBrowse_Option = new System.Windows.Forms.Button();
            this.chApplications = new System.Windows.Forms.CheckBox();
            this.chButtonLock = new System.Windows.Forms.CheckBox();
            this.chOption = new System.Windows.Forms.CheckBox();
            this.chLanguage = new System.Windows.Forms.CheckBox();
            this.iL_Em3000TitleWindowOKCancelIcon32 = new System.Windows.Forms.ImageList();
            this.SuspendLayout();
            // 
            // toolBar1
            // 
            this.toolBar1.Buttons.Add(this.toolBarButton1);
            this.toolBar1.Buttons.Add(this.toolBarButton2);
            this.toolBar1.ImageList = this.iL_ToolBarIcon;
            this.toolBar1.Name = "toolBar1";
            this.toolBar1.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.toolBar1_ButtonClick);
            // 
            // toolBarButton1
            // 
            this.toolBarButton1.ImageIndex = 0;
            // 
            // toolBarButton2
            // 
            this.toolBarButton2.ImageIndex = 1;
            this.iL_ToolBarIcon.Images.Clear();
            this.iL_ToolBarIcon.Images.Add(((System.Drawing.Icon)(resources.GetObject("resource"))));
            this.iL_ToolBarIcon.Images.Add(((System.Drawing.Icon)(resources.GetObject("resource1"))));
            // 
            // txtPath_Applications
            // 
            this.txtPath_Applications.Location = new System.Drawing.Point(5, 54);
            this.txtPath_Applications.MaxLength = 50;
            this.txtPath_Applications.Name = "txtPath_Applications";
            this.txtPath_Applications.Size = new System.Drawing.Size(183, 23);
            this.txtPath_Applications.TabIndex = 1;
            // 
            // btnBrowse_Applications
            // 
            this.btnBrowse_Applications.Location = new System.Drawing.Point(188, 54);
            this.btnBrowse_Applications.Name = "btnBrowse_Applications";
            this.btnBrowse_Applications.Size = new System.Drawing.Size(25, 21);
            this.btnBrowse_Applications.TabIndex = 2;
            this.btnBrowse_Applications.Text = "...";
            this.btnBrowse_Applications.Click += new System.EventHandler(this.btnBrowse_Applications_Click);
            // 
            // txtPath_ButtonLock
            // 
            this.txtPath_ButtonLock.Location = new System.Drawing.Point(5, 103);
            this.txtPath_ButtonLock.MaxLength = 50;
            this.txtPath_ButtonLock.Name = "txtPath_ButtonLock";
            this.txtPath_ButtonLock.Size = new System.Drawing.Size(183, 23);
            this.txtPath_ButtonLock.TabIndex = 3;
            // 
            // btnBrowse_ButtonLock
            // 
            this.btnBrowse_ButtonLock.Location = new System.Drawing.Point(188, 103);
            this.btnBrowse_ButtonLock.Name = "btnBrowse_ButtonLock";
            this.btnBrowse_ButtonLock.Size = new System.Drawing.Size(25, 21);
            this.btnBrowse_ButtonLock.TabIndex = 4;
            this.btnBrowse_ButtonLock.Text = "...";
            this.btnBrowse_ButtonLock.Click += new System.EventHandler(this.btnBrowse_ButtonLock_Click);
            // 
            // txtPath_Language
            // 
            this.txtPath_Language.Location = new System.Drawing.Point(4, 212);
            this.txtPath_Language.MaxLength = 50;
            this.txtPath_Language.Name = "txtPath_Language";
            this.txtPath_Language.Size = new System.Drawing.Size(183, 23);
            this.txtPath_Language.TabIndex = 7;
            // 
            // btnBrowse_Language
            // 
            this.btnBrowse_Language.Location = new System.Drawing.Point(187, 212);
            this.btnBrowse_Language.Name = "btnBrowse_Language";
            this.btnBrowse_Language.Size = new System.Drawing.Size(25, 21);
            this.btnBrowse_Language.TabIndex = 8;
            this.btnBrowse_Language.Text = "...";
            this.btnBrowse_Language.Click += new System.EventHandler(this.btnBrowse_Language_Click);
            // 
            // txtPath_Option
            // 
            this.txtPath_Option.Location = new System.Drawing.Point(4, 157);
            this.txtPath_Option.MaxLength = 50;
            this.txtPath_Option.Name = "txtPath_Option";
            this.txtPath_Option.Size = new System.Drawing.Size(183, 23);
            this.txtPath_Option.TabIndex = 5;
            // 
            // btnBrowse_Option
            // 
            this.btnBrowse_Option.Location = new System.Drawing.Point(187, 157);
            this.btnBrowse_Option.Name = "btnBrowse_Option";
            this.btnBrowse_Option.Size = new System.Drawing.Size(25, 21);
            this.btnBrowse_Option.TabIndex = 6;
            this.btnBrowse_Option.Text = "...";
            this.btnBrowse_Option.Click += new System.EventHandler(this.btnBrowse_Option_Click);
            // 
            // chApplications
            // 
            this.chApplications.Checked = true;
            this.chApplications.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chApplications.Location = new System.Drawing.Point(8, 36);
            this.chApplications.Name = "chApplications";
            this.chApplications.Size = new System.Drawing.Size(177, 16);
            this.chApplications.TabIndex = 10;
            this.chApplications.Text = "Applications File:";
            this.chApplications.CheckStateChanged += new System.EventHandler(this.chApplications_CheckStateChanged);
            // 
            // chButtonLock
            // 
            this.chButtonLock.Checked = true;
            this.chButtonLock.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chButtonLock.Location = new System.Drawing.Point(8, 85);
            this.chButtonLock.Name = "chButtonLock";
            this.chButtonLock.Size = new System.Drawing.Size(177, 16);
            this.chButtonLock.TabIndex = 11;
            this.chButtonLock.Text = "Button Lock File:";
            this.chButtonLock.CheckStateChanged += new System.EventHandler(this.chButtonLock_CheckStateChanged);
            // 
            // chOption
            // 
            this.chOption.Checked = true;
            this.chOption.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chOption.Location = new System.Drawing.Point(8, 139);
            this.chOption.Name = "chOption";
            this.chOption.Size = new System.Drawing.Size(177, 16);
            this.chOption.TabIndex = 12;
            this.chOption.Text = "Option File:";
            this.chOption.CheckStateChanged += new System.EventHandler(this.chOption_CheckStateChanged);
            // 
            // chLanguage
            // 
            this.chLanguage.Checked = true;
            this.chLanguage.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chLanguage.Location = new System.Drawing.Point(8, 194);
            this.chLanguage.Name = "chLanguage";
            this.chLanguage.Size = new System.Drawing.Size(177, 16);
            this.chLanguage.TabIndex = 13;
            this.chLanguage.Text = "Language File:";
            this.chLanguage.CheckStateChanged += new System.EventHandler(this.chLanguage_CheckStateChanged);
            // 
            // iL_Em3000TitleWindowOKCancelIcon32
            // 
            this.iL_Em3000TitleWindowOKCancelIcon32.ImageSize = new System.Drawing.Size(32, 32);
            this.iL_Em3000TitleWindowOKCancelIcon32.Images.Clear();
            this.iL_Em3000TitleWindowOKCancelIcon32.Images.Add(((System.Drawing.Icon)(resources.GetObject("resource2"))));
            this.iL_Em3000TitleWindowOKCancelIcon32.Images.Add(((System.Drawing.Icon)(resources.GetObject("resource3"))));
            // 
            // FileSettingForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(265, 339);
            this.ControlBox = false;
            this.Controls.Add(this.chLanguage);
            this.Controls.Add(this.chOption);
            this.Controls.Add(this.chButtonLock);
            this.Controls.Add(this.chApplications);
            this.Controls.Add(this.txtPath_Language);
            this.Controls.Add(this.btnBrowse_Language);
            this.Controls.Add(this.txtPath_Option);
            this.Controls.Add(this.btnBrowse_Option);
            this.Controls.Add(this.txtPath_ButtonLock);
            this.Controls.Add(this.btnBrowse_ButtonLock);
            this.Controls.Add(this.txtPath_Applications);
            this.Controls.Add(this.btnBrowse_Applications);
            this.Controls.Add(this.toolBar1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FileSettingForm";
            this.Text = "File Setting";
            this.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// The order matters. Paths are reset first, so earlier browse choices are dropped on every
        /// call. The type must be set before init_language, which reads it to choose the title. The
        /// value returned by base.ShowDialog is ignored in favour of dialogResult.
        /// </summary>
        public DialogResult ShowDialog(FileSettingType type)
        {
            setPath(INI_APPLICATIONS, this.txtPath_Applications);
            setPath(INI_BUTTON_LOCK, this.txtPath_ButtonLock);
            setPath(INI_OPTION, this.txtPath_Option);
            setPath(INI_LANGUAGE, this.txtPath_Language);

            this.FileSettingType = type;

            init_language();

            base.ShowDialog();
            return this.dialogResult;
        }

        #region InitStyle
        /// <summary>
        /// Replaces the designer icons, yes first and no second. This matches ImageIndex 0 and 1 of
        /// the toolbar buttons and the switch in toolBar1_ButtonClick, where index 0 means OK and
        /// index 1 means Cancel.
        /// </summary>
        void InitResource()
        {
            this.iL_ToolBarIcon.Images.Clear();
            this.iL_ToolBarIcon.Images.Add(AppLock.Properties.Resources.yes16);
            this.iL_ToolBarIcon.Images.Add(AppLock.Properties.Resources.no16);
            this.iL_Em3000TitleWindowOKCancelIcon32.Images.Clear();
            this.iL_Em3000TitleWindowOKCancelIcon32.Images.Add(AppLock.Properties.Resources.yes32);
            this.iL_Em3000TitleWindowOKCancelIcon32.Images.Add(AppLock.Properties.Resources.no32);

        }
        #endregion

        #region init_language
        /// <summary>
        /// Public, so it can be called again. The title comes from FileSettingType, and any value
        /// other than Export shows the import caption.
        /// </summary>
        public void init_language()
        {
            if (this.FileSettingType == FileSettingType.Export)
            {
                this.Text = AppLockLanguage.GetInstance().FileSettingForm_Export;
            }
            else
            {
                this.Text = AppLockLanguage.GetInstance().FileSettingForm_Import;
            }


            this.chApplications.Text = AppLockLanguage.GetInstance().FileSettingForm_ApplicationsFile;
            this.chButtonLock.Text = AppLockLanguage.GetInstance().FileSettingForm_ButtonLockFile;
            this.chOption.Text = AppLockLanguage.GetInstance().FileSettingForm_OptionFile;
            this.chLanguage.Text = AppLockLanguage.GetInstance().FileSettingForm_LanguageFile;
        }

        #endregion

        #region 副程式
        /// <summary>
        /// The path parameter is the default file name (an INI_ constant), not the current box
        /// text. After OK, the chosen path fills txtPath, and every other enabled box is moved into
        /// the same folder. For example, choosing "\Storage\a.ini" for Applications turns "\My
        /// Device\AppLock_2.1_ButtonLock.ini" into "\Storage\AppLock_2.1_ButtonLock.ini".
        /// Cancelling the dialog leaves every box unchanged.
        /// </summary>
        void GetInipath(string path, TextBox txtPath)
        {
            FileDialog fsd = null;
            if (this.FileSettingType == FileSettingType.Export)
            {
                fsd = new SaveFileDialog();
            }
            else
            {
                fsd = new OpenFileDialog();
            }

            // The dialog opens at the root and lists only .ini files.
            fsd.InitialDirectory = "\\";
            fsd.Filter = "*.ini|*.ini";

            fsd.FileName = path;
            // The main form's timer power-event flag is turned off while the file dialog is open
            // and turned back on after Dispose.
            Program._MainForm.m_bEnableTimerPowerEventTick = false;

            if (fsd.ShowDialog() == DialogResult.OK)
            {
                string FilePath = fsd.FileName;

                txtPath.Text = FilePath;

                string DirectoryName = getDirectoryName(FilePath);

                // The box that was just set is skipped, as are boxes whose checkbox is unchecked.
                TextBox[] txts = { this.txtPath_Applications, this.txtPath_ButtonLock, this.txtPath_Language, this.txtPath_Option };
                for (int i = 0; i < txts.Length; i++)
                {
                    if ((txts[i] != txtPath) && (txts[i].Enabled == true))
                    {
                        replaceDirectoryName(DirectoryName, txts[i]);
                    }
                }
            }

            fsd.Dispose();
            Program._MainForm.m_bEnableTimerPowerEventTick = true;

        }

        /// <summary>
        /// Returns everything before the last backslash, for example "\Storage\a.ini" becomes
        /// "\Storage". Null or empty input gives the root "\"; a name with no backslash gives "".
        /// </summary>
        string getDirectoryName(string path)
        {
            if (path == null)
            {
                return "\\";
            }

            if (path.Length <= 0)
            {
                return "\\";
            }

            int index = path.LastIndexOf("\\");

            return (index < 0) ? "" : path.Substring(0, index);
        }

        /// <summary>
        /// For example, INI_OPTION becomes "\My Device\AppLock_2.1_Option.ini".
        /// </summary>
        void setPath(string path, TextBox txtPath)
        {
            // The default file name goes into this folder.
            txtPath.Text = "\\My Device\\" + path;
        }

        /// <summary>
        /// string.Replace swaps every occurrence of the old folder text in the path, not only the
        /// leading one. A file at the root has no folder text, so the new folder is put before it.
        /// </summary>
        void replaceDirectoryName(string newDirectory, TextBox txtPath)
        {
            string oldDirectory = getDirectoryName(txtPath.Text);
            // This branch is needed because string.Replace throws on an empty search string. An
            // empty folder arises for "a.ini" and also for "\a.ini", since the backslash is at
            // index 0. Both become "\Storage\a.ini" when the new folder is "\Storage".
            if (oldDirectory.Length == 0)
            {
                txtPath.Text = newDirectory + "\\" + txtPath.Text.TrimStart('\\');
                return;
            }

            txtPath.Text = txtPath.Text.Replace(oldDirectory, newDirectory);
        }

        /// <summary>
        /// Each Export and Import method returns at once when its path box is disabled, which means
        /// its checkbox is unchecked.
        /// </summary>
        void ExportApplications()
        {
            if (this.txtPath_Applications.Enabled == false)
            {
                return;
            }

            string path = this.txtPath_Applications.Text;

            Program._ApplicationAction.Export(path);
        }

        void ExportButtonLock()
        {
            if (this.txtPath_ButtonLock.Enabled == false)
            {
                return;
            }

            string path = this.txtPath_ButtonLock.Text;

            Helper.Setting.AbstractSetting<ButtonLockSetting>.GetInstance().Export(path);
        }

        void ExportOption()
        {
            if (this.txtPath_Option.Enabled == false)
            {
                return;
            }

            string path = this.txtPath_Option.Text;

            Helper.Setting.AbstractSetting<AppLockOption>.GetInstance().Export(path);
        }

        void ExportLanguage()
        {
            if (this.txtPath_Language.Enabled == false)
            {
                return;
            }

            string path = this.txtPath_Language.Text;

            Program._LanguageAaction.Export(path);
        }

        void ImportApplications()
        {
            if (this.txtPath_Applications.Enabled == false)
            {
                return;
            }

            string path = this.txtPath_Applications.Text;

            Program._ApplicationAction.Import(path);
        }

        void ImportButtonLock()
        {
            if (this.txtPath_ButtonLock.Enabled == false)
            {
                return;
            }

            string path = this.txtPath_ButtonLock.Text;

            // Button lock and option imports call Save(false) after Import. The applications and
            // language imports here call only Import.
            Helper.Setting.AbstractSetting<ButtonLockSetting>.GetInstance().Import(path);
            Helper.Setting.AbstractSetting<ButtonLockSetting>.GetInstance().Save(false);
        }

        void ImportOption()
        {
            if (this.txtPath_Option.Enabled == false)
            {
                return;
            }

            string path = this.txtPath_Option.Text;

            Helper.Setting.AbstractSetting<AppLockOption>.GetInstance().Import(path);
            Helper.Setting.AbstractSetting<AppLockOption>.GetInstance().Save(false);
        }

        void ImportLanguage()
        {
            if (this.txtPath_Language.Enabled == false)
            {
                return;
            }

            string path = this.txtPath_Language.Text;

            Program._LanguageAaction.Import(path);
        }
        #endregion

        /// <summary>
        /// Keeps the path box and browse button in step with the checkbox. The designer attaches
        /// this handler after setting Checked, so all four boxes start enabled without it firing.
        /// </summary>
        private void chApplications_CheckStateChanged(object sender, EventArgs e)
        {
            bool bl = chApplications.Checked;

            this.txtPath_Applications.Enabled = bl;
            this.btnBrowse_Applications.Enabled = bl;
        }

        private void chButtonLock_CheckStateChanged(object sender, EventArgs e)
        {
            bool bl = chButtonLock.Checked;

            this.txtPath_ButtonLock.Enabled = bl;
            this.btnBrowse_ButtonLock.Enabled = bl;
        }

        private void chOption_CheckStateChanged(object sender, EventArgs e)
        {
            bool bl = chOption.Checked;

            this.txtPath_Option.Enabled = bl;
            this.btnBrowse_Option.Enabled = bl;
        }

        private void chLanguage_CheckStateChanged(object sender, EventArgs e)
        {
            bool bl = chLanguage.Checked;

            this.txtPath_Language.Enabled = bl;
            this.btnBrowse_Language.Enabled = bl;
        }

        /// <summary>
        /// Always passes the default name rather than what the box currently holds.
        /// </summary>
        private void btnBrowse_ButtonLock_Click(object sender, EventArgs e)
        {
            GetInipath(INI_BUTTON_LOCK, this.txtPath_ButtonLock);
        }

        private void btnBrowse_Option_Click(object sender, EventArgs e)
        {
            GetInipath(INI_OPTION, this.txtPath_Option);
        }

        private void btnBrowse_Language_Click(object sender, EventArgs e)
        {
            GetInipath(INI_LANGUAGE, this.txtPath_Language);
        }

        private void btnBrowse_Applications_Click(object sender, EventArgs e)
        {
            GetInipath(INI_APPLICATIONS, this.txtPath_Applications);
        }

        private void toolBar1_ButtonClick(object sender, ToolBarButtonClickEventArgs e)
        {
            // The button's position decides the action: 0 is the yes icon (OK) and 1 is the no
            // icon (Cancel).
            int n = toolBar1.Buttons.IndexOf(e.Button);

            switch (n)
            {
                case 0:
                    // With every checkbox unchecked there is nothing to transfer, so the dialog
                    // closes with Cancel.
                    if (this.txtPath_Applications.Enabled == false &&
                        this.txtPath_ButtonLock.Enabled == false &&
                        this.txtPath_Option.Enabled == false &&
                        this.txtPath_Language.Enabled == false)
                    {
                        this.dialogResult = DialogResult.Cancel;
                        this.Close();
                        return;
                    }

                    // Export runs without confirmation, in the order applications, button lock,
                    // option, language.
                    if (this.FileSettingType == FileSettingType.Export)
                    {

                        ExportApplications();
                        ExportButtonLock();
                        ExportOption();
                        ExportLanguage();

                    }
                    else
                    {
                        // The same language string serves as both the title and the message of the
                        // confirmation.
                        AppLock.Manager.Forms.MessageForm frm = new AppLock.Manager.Forms.MessageForm(true);
                        frm.Text = AppLockLanguage.GetInstance().KeyLockForm_MSG001;
                        frm.Message = AppLockLanguage.GetInstance().KeyLockForm_MSG001;

                        DialogResult re = frm.ShowDialog();
                        if (re == DialogResult.OK)
                        {
                            ImportApplications();
                            ImportButtonLock();
                            ImportOption();
                            ImportLanguage();
                            // Called only after all four imports have run, and only on the
                            // confirmed import path.
                            AppLock.Helper.Talvavel.System2.TalvavelSystemDLL.GetSystemDLL().SystemSoftReset();
                        }
                        else
                        {
                            // Declining the confirmation imports nothing, so the caller gets Cancel.
                            this.dialogResult = DialogResult.Cancel;
                            this.Close();
                            return;
                        }
                    }

                    // Reached after an export, or after a confirmed import if SystemSoftReset
                    // returns.
                    this.dialogResult = DialogResult.OK;
                    this.Close();
                    break;
                case 1:
                    // The second toolbar button closes without exporting or importing anything.
                    this.dialogResult = DialogResult.Cancel;
                    this.Close();
                    break;
            }
        }
    }
}
