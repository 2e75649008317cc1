/*
 * A modal picker that lists parameters by hex ID and name and reports the chosen row through three
 * public fields rather than through DialogResult. The constructor puts those fields into the
 * nothing-chosen state (ID 0xFFFF, empty name, flag false) before filling the grid. The OK button,
 * a double-click on a cell, or Cancel then sets them and closes the form.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

namespace CAN_Engine_Config
{
    public class Show_Simple_Params_Dlg : Form
    {
        private Button OK_Button;
        private Button Cancell_Button;
        private DataGridView Params_Grid;
        private System.ComponentModel.Container components;
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewTextBoxColumn Column2;
        public UInt16 Choosen_Param_ID;
        public string Choosen_Param_Name;
        public bool User_Click_On_Approve_Button;
        public Show_Simple_Params_Dlg(List<PARAMETERS.Parameter_Struct> ParamsList)
        {
            InitializeComponent();
            Choosen_Param_ID = 0xFFFF;
            Choosen_Param_Name = "";
            User_Click_On_Approve_Button = false;
            Fill_Grid_With_Params(ParamsList);
        }
        public void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager Resources = new System.ComponentModel.ComponentResourceManager(typeof(Show_Simple_Params_Dlg));
            this.OK_Button = new Button();
            this.Cancell_Button = new Button();
            this.Params_Grid = new DataGridView();
            this.Column1 = new DataGridViewTextBoxColumn();
            this.Column2 = new DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.Params_Grid)).BeginInit();
            base.SuspendLayout();
            this.OK_Button.FlatStyle = FlatStyle.Flat;
            this.OK_Button.Image = (Image)Resources.GetObject("OK_Button.Image");
            this.OK_Button.Location = new Point(66, 209);
            this.OK_Button.Name = "OK_Button";
            this.OK_Button.Size = new Size(0x4b, 0x17);
            this.OK_Button.TabIndex = 0;
            this.OK_Button.UseVisualStyleBackColor = true;
            this.OK_Button.Click += new EventHandler(OK_Button_Click);
            this.Cancell_Button.DialogResult = DialogResult.Cancel;
            this.Cancell_Button.FlatStyle = FlatStyle.Flat;
            this.Cancell_Button.Image = (Image)Resources.GetObject("Cancell_Button.Image");
            this.Cancell_Button.Location = new Point(0x93, 209);
            this.Cancell_Button.Name = "Cancell_Button";
            this.Cancell_Button.Size = new Size(0x4b, 0x17);
            this.Cancell_Button.TabIndex = 1;
            this.Cancell_Button.UseVisualStyleBackColor = true;
            this.Cancell_Button.Click += new EventHandler(Cancell_Button_Click);
            this.Params_Grid.AllowUserToAddRows = false;
            this.Params_Grid.AllowUserToDeleteRows = false;
            this.Params_Grid.AllowUserToResizeColumns = false;
            this.Params_Grid.AllowUserToResizeRows = false;
            this.Params_Grid.BackgroundColor = Color.White;
            this.Params_Grid.BorderStyle = BorderStyle.Fixed3D;
            this.Params_Grid.ClipboardCopyMode = DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.Params_Grid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.Params_Grid.Columns.AddRange(new DataGridViewColumn[] { this.Column1, this.Column2 });
            this.Params_Grid.EditMode = DataGridViewEditMode.EditOnF2;
            this.Params_Grid.GridColor = Color.Blue;
            this.Params_Grid.Location = new Point(14, 6);
            this.Params_Grid.MultiSelect = false;
            this.Params_Grid.Name = "Params_Grid";
            this.Params_Grid.RowHeadersVisible = false;
            this.Params_Grid.ScrollBars = ScrollBars.Vertical;
            this.Params_Grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.Params_Grid.Size = new Size(0x115, 0xc3);
            this.Params_Grid.TabIndex = 0;
            this.Params_Grid.CellContentDoubleClick += new DataGridViewCellEventHandler(On_Cell_Double_Click);
            this.Column1.HeaderText = "Parameter ID";
            this.Column1.MinimumWidth = 0x55;
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.Resizable = DataGridViewTriState.False;
            this.Column1.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.Column1.Width = 0x55;
            this.Column2.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.Column2.HeaderText = "Parameter Name";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            this.Column2.Resizable = DataGridViewTriState.False;
            this.Column2.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.AcceptButton = this.OK_Button;
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.CancelButton = this.Cancell_Button;
            base.ClientSize = new Size(0x132, 0xf1);
            base.Controls.Add(this.Params_Grid);
            base.Controls.Add(this.Cancell_Button);
            base.Controls.Add(this.OK_Button);
            base.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            base.KeyPreview = true;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "Show_Simple_Params_Dlg";
            base.ShowIcon = false;
            base.ShowInTaskbar = false;
            base.SizeGripStyle = SizeGripStyle.Hide;
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Add Simple Parameter";
            base.TopMost = true;
            ((System.ComponentModel.ISupportInitialize)(this.Params_Grid)).EndInit();
            base.ResumeLayout(false);
        }
        private void Fill_Grid_With_Params(List<PARAMETERS.Parameter_Struct> ParamsList)
        {
            if ((ParamsList != null) && (ParamsList.Count > 0))
            {
                for (int X = 0; X < ParamsList.Count; X++)
                {
                    int Row_Index = this.Params_Grid.Rows.Add();
                    DataGridViewRow Params_Grid_Row = this.Params_Grid.Rows[Row_Index];
                    ushort Param_ID = ParamsList[X].Parameter_ID;
                    // IDs are shown as uppercase hex without prefix, so 418 becomes "1A2";
                    // OK_Button_Click parses them back with base 16, so the two formats must
                    // match.
                    Params_Grid_Row.Cells[0].Value = Param_ID.ToString("X");
                    Params_Grid_Row.Cells[1].Value = ParamsList[X].Parameter_Name;
                }
                this.Params_Grid.Refresh();
            }
        }
        private void OK_Button_Click(object sender, EventArgs e)
        {
            // With an empty grid the fields keep their constructor values and the form just
            // closes.
            if (this.Params_Grid.Rows.Count > 0)
            {
                DataGridViewSelectedCellCollection Selected_Cells = this.Params_Grid.SelectedCells;
                if ((Selected_Cells != null) && (Selected_Cells.Count > 0))
                {
                    try
                    {
                        // Full-row selection with MultiSelect off means any selected cell
                        // identifies the one chosen row.
                        int Row_Index = Selected_Cells[0].RowIndex;
                        this.Choosen_Param_ID = Convert.ToUInt16((string)this.Params_Grid.Rows[Row_Index].Cells[0].Value, 0x10);
                        this.Choosen_Param_Name = Convert.ToString((string)this.Params_Grid.Rows[Row_Index].Cells[1].Value);
                        this.User_Click_On_Approve_Button = true;
                    }
                    catch (Exception)
                    {
                        // A cell that fails to convert to a 16-bit hex value puts the result back
                        // into the nothing-chosen state.
                        this.Choosen_Param_ID = 0xFFFF;
                        this.Choosen_Param_Name = "";
                        this.User_Click_On_Approve_Button = false;
                    }
                }
                else
                {
                    this.Choosen_Param_ID = 0xFFFF;
                    this.Choosen_Param_Name = "";
                    this.User_Click_On_Approve_Button = false;
                }
            }
            base.Close();
        }
        private void Cancell_Button_Click(object sender, EventArgs e)
        {
            this.Choosen_Param_ID = 0xFFFF;
            this.Choosen_Param_Name = "";
            this.User_Click_On_Approve_Button = false;
            base.Close();
        }
        private void On_Cell_Double_Click(object sender, DataGridViewCellEventArgs e)
        {
            // Reuses the OK path; that handler reads neither sender nor event arguments, so the
            // nulls have no effect.
            this.OK_Button_Click(null, null);
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
