/*
 * Displays one HistogramDetails as a read-only grid. The grid has one column per histogram column
 * plus a final totals column, and a row of column totals followed by one row per related
 * parameter. The constructor builds the controls, stores the details, then sizes the grid from
 * their counts and fills it through Update_Histogram_Values. Callers can call that method again
 * later with fresh data of the same shape. Update_Histogram_Totals recomputes the last column
 * after every fill, and Get_Object_To_Save_To_File turns the current grid text into
 * comma-separated lines.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Drawing;

namespace CAN_Engine_Config
{
    public class Histogram_Object : UserControl
    {
        private DataGridView Grid;
        private System.ComponentModel.Container components;
        /// <summary>
        /// Details the grid shape was built from; Update_Histogram_Values takes the histogram name
        /// for the label from this field.
        /// </summary>
        public HistogramDetails Histogram_Details;
        private Panel GridPanel;
        private Label Histogram_Name_Label;

        public Histogram_Object(HistogramDetails Details, string Histogram_Values_Update_Time)
        {
            // Controls must exist before the build step touches Grid, and Histogram_Details must
            // be set first because the build reads it; with null details the control keeps its
            // designer layout.
            InitializeComponent();
            Histogram_Details = Details;
            Build_Object_According_To_Settings(Histogram_Values_Update_Time);
        }

        private void InitializeComponent()
        {
            this.Grid = new System.Windows.Forms.DataGridView();
            this.GridPanel = new System.Windows.Forms.Panel();
            this.Histogram_Name_Label = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.Grid)).BeginInit();
            GridPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // Grid
            // 
            this.Grid.AllowUserToAddRows = false;
            this.Grid.AllowUserToDeleteRows = false; 
            this.Grid.AllowUserToResizeColumns = true;
            this.Grid.AllowUserToResizeRows = true;
            DataGridViewCellStyle DataGrid_Row_Style = new DataGridViewCellStyle();
            DataGrid_Row_Style.Alignment = DataGridViewContentAlignment.TopLeft;
            this.Grid.AlternatingRowsDefaultCellStyle = DataGrid_Row_Style;
            this.Grid.BackgroundColor = System.Drawing.Color.White;
            this.Grid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.Grid.GridColor = System.Drawing.SystemColors.ActiveCaption;
            this.Grid.Location = new System.Drawing.Point(35, 30);
            this.Grid.MultiSelect = false;
            this.Grid.Name = "Grid";
            this.Grid.ReadOnly = true;
            this.Grid.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
            DataGridViewCellStyle DataGrid_Cell_Style = new DataGridViewCellStyle();
            DataGrid_Cell_Style.Alignment = DataGridViewContentAlignment.TopLeft;
            DataGrid_Cell_Style.SelectionBackColor = Color.FromArgb(245,182,182);
            DataGrid_Cell_Style.SelectionForeColor = Color.BlueViolet;
            this.Grid.RowsDefaultCellStyle = DataGrid_Cell_Style;
            this.Grid.ScrollBars = ScrollBars.None;
            this.Grid.SelectionMode = DataGridViewSelectionMode.CellSelect; 
            this.Grid.Size = new System.Drawing.Size(54, 25);
            this.Grid.TabIndex = 0;
            //
            //Histogram_Name_Label
            //
            this.Histogram_Name_Label.Anchor = AnchorStyles.Top;
            this.Histogram_Name_Label.AutoSize = true;
            this.Histogram_Name_Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.Histogram_Name_Label.ForeColor = Color.AntiqueWhite;
            this.Histogram_Name_Label.Location = new System.Drawing.Point(0, 0);
            this.Histogram_Name_Label.Name = "Histogram_Name_Label";
            this.Histogram_Name_Label.Size = new System.Drawing.Size(16, 16);
            this.Histogram_Name_Label.TabIndex = 31;
            this.Histogram_Name_Label.Text = "0000";

            //
            //GridPanel
            //
            this.GridPanel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.GridPanel.Controls.Add(this.Grid);
            this.GridPanel.Controls.Add(this.Histogram_Name_Label);
            this.GridPanel.Location = new Point(221, 248);
            this.GridPanel.Name = "GroupBox";
            this.GridPanel.Size = new System.Drawing.Size(591, 77);
            this.GridPanel.TabIndex = 33;
            this.GridPanel.TabStop = false;
            this.GridPanel.Text = "Rule Result";
            this.GridPanel.Dock = DockStyle.Fill;

            // 
            // Histogram_Object
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Purple; 
            this.Controls.Add(GridPanel);
            this.Name = "Histogram_Object";
            this.Size = new System.Drawing.Size(128, 94);
            
            ((System.ComponentModel.ISupportInitialize)(this.Grid)).EndInit();
             this.ResumeLayout(false);
             GridPanel.ResumeLayout(false); 
        }

        private void Build_Object_According_To_Settings(string Histogram_Values_Update_Time)
        {
            if (Histogram_Details != null)
            {
                // One extra column holds the row totals and one extra row holds the column totals,
                // so 3 histogram columns and 2 parameters give a 4 x 3 grid.
                this.Grid.ColumnCount = Histogram_Details.Histogram_Columns_List.Count + 1;
                this.Grid.RowCount = Histogram_Details.Histogram_Related_Params_List.Count + 1;
                this.Grid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
                this.Grid.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
                this.Grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;

                // Headers are numbered from zero, so 3 columns get "Column # 0" to "Column # 2",
                // and the last column is then labelled " Total".
                for (int X = 0; X < Histogram_Details.Histogram_Columns_List.Count; X++)
                {
                    int Counter = X;
                    this.Grid.Columns[X].HeaderText = "Column # " + (Counter).ToString();
                }
                this.Grid.Columns[this.Grid.Columns.Count - 1].HeaderText = " Total";

                //The rest of the grid's rows holds according to the parameters data
                this.Grid.Rows[0].HeaderCell.Value = "Total Count";
                for (int X = 0; X < Histogram_Details.Histogram_Related_Params_List.Count; X++)
                {
                    int Count = X + 1;
                    // Row X + 1 takes parameter X, matching how Update_Histogram_Values writes
                    // parameter value Y into row Y + 1.
                    this.Grid.Rows[Count].HeaderCell.Value = Histogram_Details.Histogram_Related_Params_List[X].Parameter_Name;
                }


                //Sizing the grid and its panel according to the grid's rows and columns 
                //--------------------------------------------------------------------------------
                Size Window_Size = new Size();
                Size TempSize = new Size();
                // Height assumes every row is as tall as row 0: a 23 px header and three 22 px
                // rows give an 89 px grid, and the control then becomes 114 px high.
                int Total_Height = this.Grid.Rows[0].Height * this.Grid.RowCount;
                Window_Size.Height = this.Grid.ColumnHeadersHeight + Total_Height;
                int Width = (int)(this.Grid.Columns[0].HeaderCell.Size.Width);
                // Width is estimated from column 0 alone: its header cell width plus its column
                // width times ColumnCount + 1.
                Window_Size.Width = Width + (int)(this.Grid.Columns[0].Width * (this.Grid.ColumnCount + 1));
                this.Grid.Size = Window_Size;
                this.GridPanel.Size = Window_Size;

                //Resizing the window user control size, its height should be 25 pixel bigger then the group box height
                TempSize = Window_Size;
                TempSize.Height = TempSize.Height + 25;
                this.Size = TempSize;

                //Setting up the Grid Location inside the bigger GroupBox holder
                System.Drawing.Point GridLocation = new System.Drawing.Point(0, this.Grid.Top - 5);
                // Moves the grid to the left edge and 5 px above its designer top of 30, leaving
                // the upper band for the name label placed at (3, 8).
                this.Grid.Location = GridLocation;

                //Setting up the names label
                System.Drawing.Point NameLabelLocation = new System.Drawing.Point(3, 8);
                this.Histogram_Name_Label.Location = NameLabelLocation;

                Update_Histogram_Values(Histogram_Details, Histogram_Values_Update_Time);
            }
        }

        /// <summary>
        /// Returns false and leaves the grid untouched when Histogram is null or its column or
        /// parameter count differs from the grid built in the constructor; this method never
        /// resizes the grid.
        /// </summary>
        public bool Update_Histogram_Values(HistogramDetails Histogram, string Histogram_Values_Update_Time)
        {
            if (Histogram != null)
            {
                if( (Histogram.Histogram_Columns_List.Count == this.Grid.ColumnCount - 1) && (Histogram.Histogram_Related_Params_List.Count == this.Grid.RowCount - 1))
                {
                    //Updates the Total Counter and the params with their last values 
                    for (int X = 0; X < Histogram.Histogram_Columns_List.Count; X++)
                    {                        
                        // Row 0 gets each column's total count; rows 1 onward get that column's
                        // last value for each parameter, in parameter order.
                        int Total_Column_Val = Histogram.Histogram_Columns_List[X].Column_Total_Count;
                        Grid[X, 0].Value = Total_Column_Val.ToString();
                        for (int Y = 0; Y < Histogram.Histogram_Columns_List[X].Column_Parameters_Last_Values.Count; Y++)
                        {
                            int Param_Column_Val = Histogram.Histogram_Columns_List[X].Column_Parameters_Last_Values[Y];
                            Grid[X, Y + 1].Value = Param_Column_Val.ToString();
                        }
                    }
                    //Updating the Histogram name label and making the background color different in case of Ignition OFF histogram  
                    if (Histogram.Histogram_Report_Message_Type == 409)
                    {
                        // Report type 409 gets the "Ignition Off Report" suffix and an orange
                        // background; any other value, including the default 408 from
                        // HistogramDetails, is shown as a periodic report on purple.
                        this.Histogram_Name_Label.Text = Histogram_Details.Histogram_Name + "    " + "Last Update Time: " + (Histogram_Values_Update_Time) + " " + "Ignition Off Report";
                        this.BackColor = System.Drawing.Color.Orange; 
                    }
                    else
                    {
                        this.Histogram_Name_Label.Text = Histogram_Details.Histogram_Name + "    " + "Last Update Time: " + (Histogram_Values_Update_Time) + " " + "Periodic Report";
                        this.BackColor = System.Drawing.Color.Purple; 
                    }
                     
                    //Updating the totals column 
                    Update_Histogram_Totals();

                    return (true);
                }
              
                return (false);
            }       

            return (false);
        }

        /// <summary>
        /// Each string is one line ending in a comma: first "," plus every column header, for
        /// example ",Column # 0,Column # 1, Total,", then for each row its header and every cell
        /// including the total, for example "Total Count,4,6,10,".
        /// </summary>
        public List<string> Get_Object_To_Save_To_File()
        {
            List<string> Histogram_String_List_For_Save = new List<string>();
            string Data_String;

            //The first string is the columns names, separated by commas, along with leading comma
            Data_String = ",";
            for(int X = 0 ; X < this.Grid.ColumnCount ;            X++ )
            {
                Data_String = Data_String + this.Grid.Columns[X].HeaderText + ",";
            }
            Histogram_String_List_For_Save.Add(Data_String);

            //Now doing for each row
            for (int X = 0; X < this.Grid.RowCount; X++)
            {
                Data_String = this.Grid.Rows[X].HeaderCell.Value + ",";
                for (int Y = 0; Y < this.Grid.ColumnCount; Y++)
                {
                    Data_String = Data_String + this.Grid[Y, X].Value + ",";
                }
                Histogram_String_List_For_Save.Add(Data_String);
            }

            return (Histogram_String_List_For_Save);
        }

        /// <summary>
        /// Writes each row's sum of all but the last column into the last column, so cells "4" and
        /// "6" give "10".
        /// </summary>
        private void Update_Histogram_Totals()
        {
            //For each row 
            for(int Y = 0 ; Y < this.Grid.RowCount ; Y++)
            {
                //for all columns besides the last totals column 
                int Total = 0; 
                for(int X = 0 ; X < this.Grid.ColumnCount - 1 ; X++)
                {
                    // A cell Convert.ToInt32 cannot parse adds nothing to the row's sum; an empty
                    // cell counts as zero.
                    try
                    {
                        Total = Convert.ToInt32(this.Grid[X, Y].Value) + Total;
                    }
                    catch (Exception)
                    {
                    }
                }
                this.Grid[this.Grid.ColumnCount - 1, Y].Value = Total.ToString();
            }
        }

        public void Close_Object()
        {
            if (this != null)
            this.Dispose();
            if (components != null)
            {
                components.Dispose();
            }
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
