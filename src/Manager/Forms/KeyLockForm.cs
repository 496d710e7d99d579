/*
 * Shows a dialog where the user picks which device keys to lock, in a grid that the KeyLockUtil
 * singleton fills and reads. The constructor builds the controls, swaps the designer icons for
 * application resource icons, and passes the toolbar and both image lists to InitVGADialog. The
 * grid is filled only in the Load handler. Toolbar clicks go to four actions. The lock action
 * either saves the selection and closes, or on some platforms asks for confirmation, saves the
 * settings and soft-resets the device.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using AppLock.Manager.Forms;

namespace Manager.Forms {
    public class KeyLockForm : Form {
        private System.ComponentModel.IContainer components = null;
        private ToolBar toolBar;
        private ToolBarButton toolBarButton_Lock_OK;
        private ToolBarButton toolBarButton_Lock_Cancel;
        private ImageList imageList_Small;
        private ImageList imageList1;
        private ToolBarButton toolBarButton_Select_ALL;
        private ToolBarButton toolBarButton_Select_Clean;
        private ToolBarButton toolBarButton_space;
        private ImageList imageList_Large;
        private AppLock.Manager.Forms.DataGridX.DataGridUserControl dataGridUserControl;
        
        public KeyLockForm() {
            InitializeComponent();
            // The title is set after InitializeComponent so the localized text replaces the
            // designer's "KeyLockForm". LockButton_Action later copies this title into its message
            // dialog.
            Text = AppLock.Manager.Setting.AppLockLanguageXml.GetInstance().KeyLockForm_KeyLock;
            InitImageList();
            Helper.GUI.MobileUIHelper.InitVGADialog( this, toolBar, Program._OptionAction.ShowTaskbar, imageList_Small, imageList_Large );
        }

        protected override void Dispose( bool disposing ) {
            if ( disposing && ( components != null ) ) {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( KeyLockForm ) );
            this.toolBar = new ToolBar();
            this.toolBarButton_Lock_OK = new ToolBarButton();
            this.toolBarButton_Lock_Cancel = new ToolBarButton();
            this.toolBarButton_space = new ToolBarButton();
            this.toolBarButton_Select_ALL = new ToolBarButton();
            this.toolBarButton_Select_Clean = new ToolBarButton();
            this.imageList_Small = new ImageList();
            this.imageList1 = new ImageList();
            this.imageList_Large = new ImageList();
            this.dataGridUserControl = new AppLock.Manager.Forms.DataGridX.DataGridUserControl();
            this.SuspendLayout();
            // 
            // toolBar
            // 
            this.toolBar.Buttons.Add( this.toolBarButton_Lock_OK );
            this.toolBar.Buttons.Add( this.toolBarButton_Lock_Cancel );
            this.toolBar.Buttons.Add( this.toolBarButton_space );
            this.toolBar.Buttons.Add( this.toolBarButton_Select_ALL );
            this.toolBar.Buttons.Add( this.toolBarButton_Select_Clean );
            this.toolBar.ImageList = this.imageList_Small;
            this.toolBar.Name = "toolBar";
            this.toolBar.ButtonClick += new ToolBarButtonClickEventHandler( this.toolBar_ButtonClick );
            // 
            // toolBarButton_Lock_OK
            // 
            this.toolBarButton_Lock_OK.ImageIndex = 0;
            // 
            // toolBarButton_Lock_Cancel
            // 
            this.toolBarButton_Lock_Cancel.ImageIndex = 1;
            // 
            // toolBarButton_space
            // 
            this.toolBarButton_space.Style = ToolBarButtonStyle.Separator;
            // 
            // toolBarButton_Select_ALL
            // 
            this.toolBarButton_Select_ALL.ImageIndex = 2;
            // 
            // toolBarButton_Select_Clean
            // 
            this.toolBarButton_Select_Clean.ImageIndex = 3;
            // 
            // imageList_Small
            // 
            this.imageList_Small.Images.Clear();
            this.imageList_Small.Images.Add( ( (Icon)( resources.GetObject( "imageList_Small.Images" ) ) ) );
            this.imageList_Small.Images.Add( ( (Icon)( resources.GetObject( "imageList_Small.Images1" ) ) ) );
            this.imageList_Small.Images.Add( ( (Icon)( resources.GetObject( "imageList_Small.Images2" ) ) ) );
            this.imageList_Small.Images.Add( ( (Icon)( resources.GetObject( "imageList_Small.Images3" ) ) ) );
            // 
            // imageList1
            // 
            this.imageList1.ImageSize = new Size( 32, 32 );
            // 
            // imageList_Large
            // 
            this.imageList_Large.ImageSize = new Size( 32, 32 );
            this.imageList_Large.Images.Clear();
            this.imageList_Large.Images.Add( ( (Icon)( resources.GetObject( "imageList_Large.Images" ) ) ) );
            this.imageList_Large.Images.Add( ( (Icon)( resources.GetObject( "imageList_Large.Images1" ) ) ) );
            this.imageList_Large.Images.Add( ( (Icon)( resources.GetObject( "imageList_Large.Images2" ) ) ) );
            this.imageList_Large.Images.Add( ( (Icon)( resources.GetObject( "imageList_Large.Images3" ) ) ) );
            // 
            // dataGridUserControl
            // 
            this.dataGridUserControl.Dock = DockStyle.Fill;
            this.dataGridUserControl.Location = new Point( 0, 24 );
            this.dataGridUserControl.Name = "dataGridUserControl";
            this.dataGridUserControl.Size = new Size( 305, 381 );
            this.dataGridUserControl.TabIndex = 8;
            // 
            // KeyLockForm
            // 
            this.AutoScaleDimensions = new SizeF( 96F, 96F );
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new Size( 305, 405 );
            this.ControlBox = false;
            this.Controls.Add( this.dataGridUserControl );
            this.Controls.Add( this.toolBar );
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Icon = ( (Icon)( resources.GetObject( "$this.Icon" ) ) );
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "KeyLockForm";
            this.Text = "KeyLockForm";
            this.Load += new EventHandler( this.KeyLockForm_Load );
            this.Closing += new System.ComponentModel.CancelEventHandler( this.KeyLockForm_Closing );
            this.ResumeLayout( false );
        }

        /// <summary>
        /// The order of the Adds sets image indexes 0 to 3, which the buttons use through
        /// ImageIndex: 0 lock, 1 cancel, 2 select all, 3 clear. Both lists are filled in the same
        /// order, so index n means the same button in either size.
        /// </summary>
        private void InitImageList() {
            imageList1.Images.Clear();
            imageList_Small.Images.Clear();
            imageList_Small.Images.Add( AppLock.Properties.Resources.Unlock16 );
            imageList_Small.Images.Add( AppLock.Properties.Resources.no16 );
            imageList_Small.Images.Add( AppLock.Properties.Resources.Enable16 );
            imageList_Small.Images.Add( AppLock.Properties.Resources.Disable16 );            

            imageList_Large.Images.Clear();
            imageList_Large.Images.Add( AppLock.Properties.Resources.Unlock32 );
            imageList_Large.Images.Add( AppLock.Properties.Resources.no32 );
            imageList_Large.Images.Add( AppLock.Properties.Resources.Enable32 );
            imageList_Large.Images.Add( AppLock.Properties.Resources.Disable32 );   
        }

        private void KeyLockForm_Load( object sender, EventArgs e ) {
            Manager.Utils.KeyLockUtil.GetInstance().InitDataGrid( dataGridUserControl );
        }

        /// <summary>
        /// The separator button matches no branch, so clicking it does nothing.
        /// </summary>
        private void toolBar_ButtonClick( object sender, ToolBarButtonClickEventArgs e ) {
            if ( e.Button == toolBarButton_Lock_OK ) {
                LockButton_Action();
            } else if ( e.Button == toolBarButton_Lock_Cancel ) {
                CancelButton_Action();
            } else if ( e.Button == toolBarButton_Select_ALL ) {
                Select_All_Action();
            } else if ( e.Button == toolBarButton_Select_Clean ) {
                Select_Clean_Action();
            }
        }

        void LockButton_Action() {
            // Every listed product, including UnKnow, takes the confirm-and-reset path. Any other
            // product only saves the selection and closes.
            Helper.Platform.ETalvavelProductID EProductID = Helper.Platform.PlatformInfoHelper.GetTalvavelProductID();
            switch ( EProductID ) {
                case Helper.Platform.ETalvavelProductID.UnKnow:
                case Helper.Platform.ETalvavelProductID.CPT9500CE:
                case Helper.Platform.ETalvavelProductID.CPT9400CE:
                case Helper.Platform.ETalvavelProductID.CPT9600CE:
                case Helper.Platform.ETalvavelProductID.CPT9300CE:
                case Helper.Platform.ETalvavelProductID.CP30:
                case Helper.Platform.ETalvavelProductID.CP50:
                    // The main form's power-event flag is off while the modal dialog is open. It
                    // is set back to true after the dialog, whatever the answer.
                    Program._MainForm.m_bEnableTimerPowerEventTick = false;
                    AppLock.Manager.Forms.MessageForm MessageDialog = new AppLock.Manager.Forms.MessageForm( true );
                    MessageDialog.Text = this.Text;
                    MessageDialog.Message = AppLock.Manager.Setting.AppLockLanguageXml.GetInstance().KeyLockForm_MSG001;
                    DialogResult result = MessageDialog.ShowDialog();
                    if ( result == DialogResult.OK ) {
                        // On OK the grid's status is saved, all keys are unlocked, and options and
                        // application settings are stored before the reset call. On any other
                        // answer nothing is saved and the form stays open.
                        Manager.Utils.KeyLockUtil.GetInstance().SaveButtonStatus( dataGridUserControl );
                        Manager.Utils.KeyLockUtil.GetInstance().UnLockAllKey();
                        Program._OptionAction.Save();
                        Program._ApplicationAction.Save();
                        AppLock.Helper.Talvavel.System2.TalvavelSystemDLL.GetSystemDLL().SystemSoftReset();
                    }
                    Program._MainForm.m_bEnableTimerPowerEventTick = true;
                    break;
                default:
                    Manager.Utils.KeyLockUtil.GetInstance().SaveButtonStatus( dataGridUserControl );
                    Close();
                    break;
            }
        }

        /// <summary>
        /// Closes without calling SaveButtonStatus, so the grid's current choices are not stored.
        /// </summary>
        void CancelButton_Action() {
            Close();
        }

        /// <summary>
        /// Select all passes true to SetButtonStatus for the grid. Select_Clean_Action passes
        /// false.
        /// </summary>
        void Select_All_Action() {
            Manager.Utils.KeyLockUtil.GetInstance().SetButtonStatus( dataGridUserControl, true );
        }

        void Select_Clean_Action() {
            Manager.Utils.KeyLockUtil.GetInstance().SetButtonStatus( dataGridUserControl, false );
        }

        /// <summary>
        /// Runs on every close path, including the Close in LockButton_Action, and brings the main
        /// form back to the front.
        /// </summary>
        private void KeyLockForm_Closing( object sender, System.ComponentModel.CancelEventArgs e ) {
            Program._MainForm.Activate();
        }
    }
}
