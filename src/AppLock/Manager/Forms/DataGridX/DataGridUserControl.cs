/*
 * Shows a list of IButton items in a three-column DataGrid (icon, text and a Locked check box) and
 * lets the user flip each item's Locked flag. The constructor first builds the designer parts,
 * then a table style whose row height and column widths depend on the screen type. Items reach the
 * grid only through AddButtonItem, which adds them to the BindingSource the grid is bound to. The
 * other accessors read from that same source by row index or by current position. A click on the
 * third column, or an Escape key press, toggles the row's flag, and every other key press is
 * passed on through DataGridKeyPress.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Helper.Platform;

using Manager.Button;
using AppLock.Manager.Setting;
namespace AppLock.Manager.Forms.DataGridX
{

    public class DataGridUserControl : System.Windows.Forms.UserControl
    {
        /// <summary> 
        /// 必需的設計工具變數。
        /// </summary> 
        private IContainer components = null;
        /// <summary>
        /// Grid that shows the rows. Its data source is BS, so grid row numbers are used directly
        /// as BindingSource indexes.
        /// </summary>
        private DataGrid DG_Main;
        /// <summary>
        /// Holds the IButton items. AddButtonItem is the only code here that adds to it, so every
        /// item cast back to IButton is one.
        /// </summary>
        private BindingSource BS;

        /// <summary>
        /// Raised for each key press in the grid except Escape, with the grid as sender. Nothing is
        /// raised when no handler is attached.
        /// </summary>
        public event KeyPressEventHandler DataGridKeyPress;
        /// <summary>
        /// Reads and writes the grid's font rather than the base control's, so setting it restyles
        /// the grid's text directly.
        /// </summary>
        public override Font Font
        { 
            get { return DG_Main.Font; } 
            set { DG_Main.Font = value; }
        }

        public DataGridUserControl()
        {
            // Must run first: the load step below uses DG_Main and BS, which are created there.
            InitializeComponent();

            DataGridUserControl_DataGridLoad();
        }
         
        /// <summary>
        /// Sizes rows and columns for the screen and installs a single table style for the bound
        /// items. The key column takes what the screen width leaves after the other two columns and
        /// a margin. On a 240-wide screen the QVGA case gives 240 - 33 - 50 - 30 = 127; on a
        /// 480-wide screen the other case gives 480 - 60 - 94 - 55 = 271.
        /// </summary>
        private void DataGridUserControl_DataGridLoad()
        {
            int Width_Icon = 0;
            int Width_Enable = 0; 
            int Width_Key = 0; 

            EVGA_Type type = PlatformInfoHelper.GetVGAType();
            if (type == EVGA_Type.QVGA)
            {
                DG_Main.PreferredRowHeight = 33;
                Width_Icon = 33;
                Width_Enable = 50;
                Width_Key = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width - Width_Icon - Width_Enable - 30;
            }
            else
            {
                DG_Main.PreferredRowHeight = 65;
                Width_Icon = 60;
                Width_Enable = 94;
                Width_Key = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width - Width_Icon - Width_Enable - 55;
            } 
            DG_Main.RowHeadersVisible = false;
            BS.Clear();


            // Create Main Grid Table Style   
            DataGridTableStyle dTableStyle = new DataGridTableStyle();
            // The bound list holds ButtonInfo items, so the grid reports "ButtonInfo". A table
            // style keeps its own row height and row headers, so the grid's are carried over.
            dTableStyle.MappingName = "ButtonInfo";
            dTableStyle.PreferredRowHeight = DG_Main.PreferredRowHeight;
            dTableStyle.RowHeadersVisible = DG_Main.RowHeadersVisible;

            AppLockLanguageXml xml = AppLockLanguageXml.GetInstance();
            // Each MappingName must equal a property name on the bound items for the column to
            // show its value. Locked is the flag that the click and key handlers toggle.
            DataGridImageBoxColumn dColStyle_Icon = new DataGridImageBoxColumn(this)
            {
                MappingName = "Icon", 
                HeaderText = xml.KeyLockForm_DataGrid_Icon,
                Width = Width_Icon
            }; 
            DataGridTextBoxColumn dColStyle_Key = new DataGridTextBoxColumn()
            {
                MappingName = "Text", 
                HeaderText = xml.KeyLockForm_DataGrid_Key,
                Width = Width_Key
            };
            DataGridCheckBoxColumn dColStyle_Enabled = new DataGridCheckBoxColumn(this)
            {
                MappingName = "Locked", 
                HeaderText = xml.KeyLockForm_DataGrid_Enabled,
                Width = Width_Enable
            };

             
                

            // Populate the column collection.   
            dTableStyle.GridColumnStyles.Clear();
            // The order added here fixes the column numbers 0, 1 and 2 that enumColumn and the
            // click handler rely on. Reordering these lines changes which column toggles Locked.
            dTableStyle.GridColumnStyles.Add(dColStyle_Icon);
            dTableStyle.GridColumnStyles.Add(dColStyle_Key);
            dTableStyle.GridColumnStyles.Add(dColStyle_Enabled);
 
            DG_Main.TableStyles.Clear(); 
            DG_Main.TableStyles.Add(dTableStyle);
             
        }

        #region 

        /// <summary>
        /// Removes every item. The grid stays bound to BS and shows an empty list.
        /// </summary>
        public void Clear()
        {
            BS.Clear();

        }

        /// <summary>
        /// Returns the new item's index in BS, which is 0 for the first item in an empty list. For
        /// null it returns -1 without touching the grid.
        /// </summary>
        public int AddButtonItem(IButton button)
        {
            if (button == null) { return -1; }

            // The grid is unbound while the item is added: bound, it moves to the first row of an
            // empty list before it has made that row, and fails.
            DG_Main.DataSource = null;
            int count = BS.Add(button);
            DG_Main.DataSource = BS;
             
            return count;
        }


        /// <summary>
        /// The index is also the grid row number. An index outside 0..Count-1 makes the
        /// BindingSource throw.
        /// </summary>
        public IButton GetButtonItem(int index)
        {
            IButton button = (IButton)BS[index];
            return button;

        }

        /// <summary>
        /// Copies the items in BS order into a new list, so adding to or removing from it leaves
        /// the grid as it is.
        /// </summary>
        public IList<IButton> GetButtonItemList()
        {
            List<IButton> List = new List<IButton>();


            foreach (IButton button in BS)
            {
                List.Add(button);
            }

            return List;
        }

        /// <summary>
        /// Returns null when the list is empty, since Current is then null.
        /// </summary>
        public IButton GetCurrentButtonItem()
        {
            IButton button = (IButton)BS.Current;
            return button;

        }

        public int SelectIndex
        {
            get 
            {
                // The grid highlights the row of its current cell, so that row is the selected one.
                return DG_Main.CurrentRowIndex;
                   
            }
            // Select highlights the given row. With no items there is no row, so the call is
            // skipped.
            set
            {
                if (BS.Count > 0)
                {
                    DG_Main.Select(value);
                }
            }

        }



        #endregion




        /// <summary>
        /// Whenever the current cell moves, its whole row is highlighted, so a single click or
        /// arrow key shows as a row selection.
        /// </summary>
        void DG_Main_CurrentCellChanged(Object sender, System.EventArgs e)
        {
            DataGrid myGrid = (sender as DataGrid);
            DataGridCell myCell = myGrid.CurrentCell;
            int R = myCell.RowNumber;
            myGrid.Select(R);
        }

        /// <summary>
        /// A click in the icon column (0) is ignored. A click in the Enabled column (2) flips the
        /// Locked flag of that row's item, then repaints so its check box shows the new value.
        /// </summary>
        void DG_Main_Click(Object sender, System.EventArgs e)
        {
            DataGrid myGrid = (sender as DataGrid);
            DataGridCell myCell = myGrid.CurrentCell;

            if (myCell.ColumnNumber == 0)
            {
                return;
            }


             int R = myCell.RowNumber;
            int C = myCell.ColumnNumber;

            enumColumn enumColumn = (enumColumn)C;

            switch (enumColumn)
            {
                case enumColumn.Image:
                    break;
                case enumColumn.Key:
                    break;
                case enumColumn.Enabled:
                    IButton button = this.GetButtonItem(R);
                    button.Locked=!button.Locked;
                    myGrid.Refresh();
                    break;
                default:
                    break;
            }


            // Moves the current cell back to column 0 of the same row. The resulting
            // CurrentCellChanged highlights that row again.
            myCell.ColumnNumber = 0;
            myGrid.CurrentCell = myCell;
        }



        /// <summary>
        /// Column numbers as set by the order in which the column styles are added in the load
        /// step.
        /// </summary>
        private enum enumColumn : int
        {
            Image = 0,
            Key = 1,
            Enabled = 2,
        }

        void DG_Main_KeyPress(object sender, KeyPressEventArgs e)
        {

            // Escape (character 27) toggles the current row's Locked flag and is not passed on to
            // DataGridKeyPress.
            if (e.KeyChar == (Char)27)
            {
                // An empty grid has no row to toggle.
                if (BS.Count == 0)
                {
                    return;
                }
                DataGridCell myCell = this.DG_Main.CurrentCell;
                int R = myCell.RowNumber;

                IButton button = this.GetButtonItem(R);
                button.Locked=!button.Locked;
                this.DG_Main.Refresh();
                return;
            }

            if (this.DataGridKeyPress != null)
            {
                this.DataGridKeyPress(sender, e);
            }
            return;

        }

        /// <summary>
        /// When the control itself gets focus, it hands the focus to the grid, so key presses reach
        /// the grid's KeyPress handler.
        /// </summary>
        void DG_Main_GotFocus(object sender, EventArgs e)
        {
            DG_Main.Focus();
        }




        /// <summary> 
        /// 清除任何使用中的資源。
        /// </summary>
        /// <param name="disposing">如果應該處置 Managed 資源則為 true，否則為 false。</param>
        protected override void Dispose(bool disposing)
        {
            // components holds BS, which was created with it as container, so disposing it
            // disposes BS. The grid is a child control and is disposed by the base call.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 元件設計工具產生的程式碼

        /// <summary> 
        /// 此為設計工具支援所必須的方法 - 請勿使用程式碼編輯器修改
        /// 這個方法的內容。
        /// </summary> 
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.BS = new System.Windows.Forms.BindingSource(this.components);
            this.DG_Main = new System.Windows.Forms.DataGrid();
            ((System.ComponentModel.ISupportInitialize)(this.BS)).BeginInit();
            this.SuspendLayout();
            // 
            // DG_Main
            // 
            this.DG_Main.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128))))); this.DG_Main.DataSource = this.BS;
            // The grid keeps a font of its own: this control's Font reads it, so it must not be
            // inherited from this control (that would loop).
            this.DG_Main.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.DG_Main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DG_Main.Location = new System.Drawing.Point(0, 0);
            this.DG_Main.Name = "lv_Lock";
            this.DG_Main.RowHeadersVisible = false;
            this.DG_Main.Size = new System.Drawing.Size(238, 190);
            this.DG_Main.TabIndex = 0;
            this.DG_Main.CurrentCellChanged += new System.EventHandler(this.DG_Main_CurrentCellChanged);
            this.DG_Main.KeyPress += new KeyPressEventHandler(this.DG_Main_KeyPress);
            this.DG_Main.Click += new System.EventHandler(this.DG_Main_Click);
        

            // 
            // DataGridUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.DG_Main);
            this.Name = "DataGridUserControl";
            this.Size = new System.Drawing.Size(238, 190);
            this.GotFocus += new System.EventHandler(this.DG_Main_GotFocus);
            ((System.ComponentModel.ISupportInitialize)(this.BS)).EndInit();
            this.ResumeLayout(false);

        }

    
        #endregion







    }
}
