/*
 * Modal message box with OK and Cancel toolbar buttons, either of which the constructor can hide.
 * The caller sets Message and then calls ShowDialog, which picks a larger font on VGA screens,
 * fills the label, calls SIPHelper.EnableSIPIcon(false), shows the form and returns the result
 * chosen on the toolbar.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Clipboard = System.Windows.Forms.Clipboard;
using ContextMenu = System.Windows.Forms.ContextMenu;
using ImageList = System.Windows.Forms.ImageList;
using MenuItem = System.Windows.Forms.MenuItem;
using Microsoft.WindowsCE.Forms;
using Helper;
using Helper.GUI;
using Helper.Platform;
namespace Manager.Forms{
    public partial class MessageForm : System.Windows.Forms.Form{
        /// <summary>
        /// Stays Cancel unless the first toolbar button is pressed.
        /// </summary>
        DialogResult result = DialogResult.Cancel;
        public MessageForm(bool showOkButton, bool showCancelButton){
            InitializeComponent();
            init_imgsToolbar();
            this.btnOK.Visible = showOkButton;
            this.btnCancel.Visible = showCancelButton;
            MobileUIHelper.InitVGADialog( this, mToolBar , global::Manager.Program._OptionAction.ShowTaskbar, mImgsToolbar16, mImgsToolbar32 );
        }
        public new DialogResult ShowDialog(){
            switch ( PlatformInfoHelper.GetVGAType() ) {
                case EVGA_Type.VGA:
                    labMessage.Font = new Font("Tahoma", 16, FontStyle.Regular);
                    break;
                case EVGA_Type.WQVGA:
                default:
                    break;
            }

            // Message is copied into the label only here, so it must be set before ShowDialog;
            // changes made while the dialog is open are not shown.
            this.labMessage.Text = Message;
            Helper.SIPHelper.EnableSIPIcon(false);
            base.ShowDialog();
            return result;
        }
        public string Message{
            get; set;
        }
        
        private void init_imgsToolbar(){
            mImgsToolbar16.Images.Clear();
            mImgsToolbar16.Images.Add(global::AppLock.Properties.Resources.yes16);
            mImgsToolbar16.Images.Add(global::AppLock.Properties.Resources.no16);

            mImgsToolbar32.Images.Clear();
            mImgsToolbar32.Images.Add(global::AppLock.Properties.Resources.yes32);
            mImgsToolbar32.Images.Add(global::AppLock.Properties.Resources.no32);
        }

        private void toolBar_ButtonClick(object sender, ToolBarButtonClickEventArgs e){
            // Any button other than the first counts as Cancel.
            if ( mToolBar.Buttons.IndexOf(e.Button) == 0 ) {
                result = DialogResult.OK;
            } else {
                result = DialogResult.Cancel;
            }
            this.Close();
        }

        private void MessageForm_Closing(object sender, System.ComponentModel.CancelEventArgs e){
            // Activates the form held in Program._MainForm as this dialog closes, whichever button
            // closed it.
            Program._MainForm.Activate();
        }
    }
}
