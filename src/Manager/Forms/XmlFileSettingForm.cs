/*
 * Lets the user choose which groups of settings files (applications, button lock, options,
 * language) to copy between the settings directory and a chosen folder, in either direction. A
 * caller passes Export or Import to ShowDialog, which sets the mode, applies translated captions
 * and blocks until the form closes. The toolbar handler then runs SettingFile_Operation and stores
 * the outcome in dialogResult, which ShowDialog returns. SettingFile_Operation assigns each XML
 * file to a group by the first group tag it finds and passes a destination path to that group's
 * Export or Import. An Import is confirmed first and is followed by a call to SystemSoftReset.
 */
using System;
using System.IO;
using System.Xml;
using System.Windows.Forms;
using AppLock.Manager.Setting;
using Manager.Setting;
using Helper.Setting;
using Helper.GUI;
using AppLock.Helper.Talvavel.System2;
using AppLock.Manager;
using AppLock.Manager.Forms;

namespace Manager.Forms
{
    public partial class XmlFileSettingForm : Form
    {
      
        public XmlFileSettingForm()
        {
            InitializeComponent();
            // Refills the image lists the designer just created, so they hold the application's
            // images by the time they are passed to InitVGADialog.
            Image_SetupAction();
            MobileUIHelper.InitVGADialog(this, ToolBar_Setting, Program._OptionAction.ShowTaskbar, ImageList_ToolBar, ImageList_Icon);
            // The text box is read-only, so after this default only the browse button can change
            // the folder.
            TextBox_Folder.Text = DefineKey.DefaultAppSettingsDirectory;
        }

        #region Properties

        public FileSettingType FileSettingType { get; set; }
        /// <summary>
        /// Keeps its default, DialogResult.None, until a toolbar button sets it just before
        /// closing; with ControlBox off, the toolbar is the form's only way to close.
        /// </summary>
        public DialogResult dialogResult { get; set; }
      
        #endregion

        #region Public Method
        /// <summary>
        /// The mode must be set before init_language, which chooses captions from it. The value
        /// from base.ShowDialog is discarded; the caller gets what the toolbar handler stored in
        /// dialogResult.
        /// </summary>
        public DialogResult ShowDialog( FileSettingType type )
        {
            this.FileSettingType = type;
            init_language();
            base.ShowDialog();
            return dialogResult;
        }

        #endregion

        #region Event
     
        /// <summary>
        /// Index 0 holds the OK image and index 1 the Cancel image, which is what the two
        /// ImageIndex assignments below rely on.
        /// </summary>
        private void Image_SetupAction()
        {
            this.ImageList_ToolBar.Images.Clear();
            this.ImageList_ToolBar.Images.Add(AppLock.Properties.Resources.yes16);
            this.ImageList_ToolBar.Images.Add(AppLock.Properties.Resources.no16);
            ImageList_Icon.Images.Clear();
            ImageList_Icon.Images.Add(AppLock.Properties.Resources.Setting);
            ImageList_Icon.Images.Add(AppLock.Properties.Resources.Load);
         
            toolBarButtonOk.ImageIndex = 0;
            toolBarButtonCancel.ImageIndex = 1;
        }

        /// <summary>
        /// Any mode other than Export gets the Import captions. The " :" separator is appended
        /// after the translated word, not taken from the translation.
        /// </summary>
        public void init_language()
        {
            if (this.FileSettingType == FileSettingType.Export)
            {
                this.Text = AppLockLanguageXml.GetInstance().FileSettingForm_Export;
                Label_Folder.Text = AppLockLanguageXml.GetInstance().FileSettingForm_To;
            }
            else
            {
                this.Text = AppLockLanguageXml.GetInstance().FileSettingForm_Import;
                Label_Folder.Text = AppLockLanguageXml.GetInstance().FileSettingForm_From;
            }
            Label_Folder.Text += " :";
            CheckBox_Application.Text = AppLockLanguageXml.GetInstance().FileSettingForm_ApplicationsFile;
            CheckBox_ButtonLock.Text = AppLockLanguageXml.GetInstance().FileSettingForm_ButtonLockFile;
            CheckBox_Option.Text = AppLockLanguageXml.GetInstance().FileSettingForm_OptionFile;
            CheckBox_Language.Text = AppLockLanguageXml.GetInstance().FileSettingForm_LanguageFile;
        }

        private void menu_Setting_ButtonClick(object sender, ToolBarButtonClickEventArgs e)
        {
            // The index follows the order in which the designer added the buttons: 0 is OK and 1
            // is Cancel. Any other index matches no case, so the form stays open.
            int index = ToolBar_Setting.Buttons.IndexOf(e.Button);
            switch (index)
            {
                case 0:
                    {
                        // With no group checked there is nothing to copy, so OK behaves like
                        // Cancel.
                        if (!CheckBox_Application.Checked
                            && !CheckBox_ButtonLock.Checked
                            && !CheckBox_Language.Checked
                              && !CheckBox_Option.Checked)
                        {
                            dialogResult = DialogResult.Cancel;
                            this.Close();
                            return;
                        }

                        if (this.FileSettingType == FileSettingType.Export)
                        {
                            SettingFile_Operation(FileSettingType.Export);
                        }
                        else
                        {
                            // Import replaces stored settings and is followed by a soft reset, so
                            // the user confirms first. The same language string serves as both
                            // title and message.
                            AppLock.Manager.Forms.MessageForm form = new AppLock.Manager.Forms.MessageForm(true);
                            form.Text = AppLockLanguageXml.GetInstance().KeyLockForm_MSG001;
                            form.Message = AppLockLanguageXml.GetInstance().KeyLockForm_MSG001;
                            DialogResult result = form.ShowDialog();
                            if (result == DialogResult.OK)
                            {
                                SettingFile_Operation(FileSettingType.Import);
                                // dialogResult is set to OK below only if SystemSoftReset returns.
                                System.Threading.Thread.Sleep(100);
                                TalvavelSystemDLL.GetSystemDLL().SystemSoftReset();
                            }
                            else
                            {
                                // Declining imports nothing, so the caller gets Cancel.
                                dialogResult = DialogResult.Cancel;
                                this.Close();
                                return;
                            }
                        }
                        dialogResult = DialogResult.OK;
                        this.Close();
                        return;
                    }
                case 1:
                    dialogResult = DialogResult.Cancel;
                    this.Close();
                    return;
            }
        }

        /// <summary>
        /// Wired to Button_Folder's Click in the designer despite its name. A cancelled browse
        /// keeps the previous folder.
        /// </summary>
        private void TextBox_Folder_Click(object sender, EventArgs e)
        {
            BrowseForFolderDialog dialog = new BrowseForFolderDialog();
            if (DialogResult.OK == dialog.ShowDialog())
            {
                TextBox_Folder.Text = dialog.Folder;
            }
        }
       
        #endregion

        #region Method

        /// <summary>
        /// Tests each file against the checked groups in a fixed order: language, button lock,
        /// option, application. Each test reopens the file and scans it for that group's tag. The
        /// first match handles the file, and continue skips the remaining tests, so a file with
        /// several tags is treated only as the first group that matches. A file that matches no
        /// checked group is left untouched.
        /// </summary>
        private void SettingFile_Operation(FileSettingType type)
        {
            // Directory.GetFiles sits outside the per-file try, so a missing folder throws out of
            // the button handler instead of being skipped. "*.xml*": the settings files end in
            // ".xml" and an extension, which "*.xml" matches on the device (a three-letter
            // extension matches every extension it begins with) but not under Mono.
            string[] paths = (type == FileSettingType.Export)
                ? Directory.GetFiles(DefineKey.DefaultAppSettingsDirectory, "*.xml*")
                : Directory.GetFiles(TextBox_Folder.Text, "*.xml*");

            // The empty catch at the end of the loop body swallows any exception for the current
            // file and moves on. This covers malformed XML as well as failures in Export, Import
            // or Save, so one bad file does not stop the others and no error is shown.
            foreach (string file in paths)
            {
                try
                {
                    if (CheckBox_Language.Checked)
                    {
                        using (XmlReader reader = XmlReader.Create(file))
                        if (reader.ReadToDescendant(Manager.Actions.LanguageAction.XML_TAG_GLOBAL))
                        {
                            // Closed here so the file is released before Export or Import runs;
                            // the using would otherwise dispose the reader only after this block
                            // ends.
                            reader.Close();
                            // Pairs the chosen folder with the source file's name, e.g. folder
                            // \Backup and file \Settings\lang.xml give \Backup\lang.xml. On Export
                            // this is the target, and Export is passed only the target, not the
                            // source file. On Import the files were listed from this same folder,
                            // so the path names the file just scanned.
                            string des_path = Path.Combine(TextBox_Folder.Text, Path.GetFileName(file));
                            if(type == FileSettingType.Export )
                            {
                                Program._LanguageAaction.Export(des_path);
                            }
                            else 
                            {
                                Program._LanguageAaction.Import(des_path);
                                // Each import is followed by its group's Save. The two setting
                                // singletons below call Save(false), while the action objects call
                                // Save with no argument.
                                Program._LanguageAaction.Save();
                            }
                            
                            continue;
                        }
                        else
                            reader.Close();
                    }

                    if (CheckBox_ButtonLock.Checked)
                    {
                        using (XmlReader reader = XmlReader.Create(file))
                        if (reader.ReadToDescendant(ButtonLockSettingXml.XML_TAG_GLOBAL))
                        {
                            reader.Close();
                            string des_path = Path.Combine(TextBox_Folder.Text, Path.GetFileName(file));
                            if (type == FileSettingType.Export)
                            {
                                AbstractSettingXml<ButtonLockSettingXml>.GetInstance().Export(des_path);
                            }
                            else
                            {
                                AbstractSettingXml<ButtonLockSettingXml>.GetInstance().Import(des_path);
                                AbstractSettingXml<ButtonLockSettingXml>.GetInstance().Save(false);
                            }
                            continue;
                        }
                        else
                            reader.Close();
                    }

                    if (CheckBox_Option.Checked)
                    {
                        using (XmlReader reader = XmlReader.Create(file))
                        if (reader.ReadToDescendant( AppLockOptionXml.XML_TAG_GLOBAL ))
                        {
                            reader.Close();
                            string des_path = Path.Combine(TextBox_Folder.Text, Path.GetFileName(file));
                            if (type == FileSettingType.Export)
                            {
                                AbstractSettingXml<AppLockOptionXml>.GetInstance().Export(des_path);
                            }
                            else
                            {
                                AbstractSettingXml<AppLockOptionXml>.GetInstance().Import(des_path);
                                AbstractSettingXml<AppLockOptionXml>.GetInstance().Save(false);
                                // After an option import, the two startup flags are copied into
                                // Program._OptionAction as CheckState values, Checked for true and
                                // Unchecked for false.
                                Program._OptionAction.StartAppLockOnStartup = AppLockOptionXml.GetInstance().StartAppLockOnStartup
                                    ? CheckState.Checked : CheckState.Unchecked;
                                Program._OptionAction.EnableAutoUSBConnection = AppLockOptionXml.GetInstance().EnableAutoUsbConnection
                                    ? CheckState.Checked : CheckState.Unchecked;
                            }
                            continue;
                        }
                        else
                            reader.Close();
                    }

                    if (CheckBox_Application.Checked)
                    {
                        using (XmlReader reader = XmlReader.Create(file))
                        if (reader.ReadToDescendant(Manager.Actions.ProgramContainer.XML_TAG_GLOBAL))
                        {
                            reader.Close();
                            string des_path = Path.Combine(TextBox_Folder.Text, Path.GetFileName(file));
                            if (type == FileSettingType.Export)
                            {
                                Program._ApplicationAction.Export(des_path);
                            }
                            else
                            {
                                Program._ApplicationAction.Import(des_path);
                                Program._ApplicationAction.Save();
                            }
                            continue;
                        }
                        else
                            reader.Close();
                    }
    
                }
                catch
                {
                    //2011-11-04 for 有其他的xml檔混入...
                    continue;
                }
            }//end foreach
        }//end function

        #endregion
    }
}
