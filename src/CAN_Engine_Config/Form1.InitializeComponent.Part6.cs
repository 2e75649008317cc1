/*
 * Lays out the parameter-event, histogram, fault-code and test tab controls and wires their event
 * handlers.
 */
namespace CAN_Engine_Config
{
   partial class Form1
   {
       /// <summary>
       /// Button images are loaded from Form1's resources, keyed by control name.
       /// </summary>
       private void InitializeComponentPart6()
       {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();

 this.btnSetParamsToIntervals.UseVisualStyleBackColor = true;
               this.btnSetParamsToIntervals.Click += new System.EventHandler(this.btnSetParamsToIntervals_Click);

            this.Show_Values_In_Hex_Format.AutoSize = true;
            this.Show_Values_In_Hex_Format.Location = new System.Drawing.Point(5, 28);
            this.Show_Values_In_Hex_Format.Name = "Show_Values_In_Hex_Format";
            this.Show_Values_In_Hex_Format.Size = new System.Drawing.Size(157, 17);
            this.Show_Values_In_Hex_Format.TabIndex = 46;
            this.Show_Values_In_Hex_Format.Text = "Show Values In Hex Format";
            this.toolTip1.SetToolTip(this.Show_Values_In_Hex_Format, "If Checked All Parameters Values Will Show Up In Hex Format");
            this.Show_Values_In_Hex_Format.UseVisualStyleBackColor = true;
            this.Show_Values_In_Hex_Format.CheckedChanged += new System.EventHandler(this.Show_Values_In_Hex_Format_CheckedChanged);

            this.Always_Add_Parameter_Event_CheckBox.AutoSize = true;
            this.Always_Add_Parameter_Event_CheckBox.Location = new System.Drawing.Point(5, 7);
            this.Always_Add_Parameter_Event_CheckBox.Name = "Always_Add_Parameter_Event_CheckBox";
            this.Always_Add_Parameter_Event_CheckBox.Size = new System.Drawing.Size(203, 17);
            this.Always_Add_Parameter_Event_CheckBox.TabIndex = 45;
            this.Always_Add_Parameter_Event_CheckBox.Text = "Always Add Parameter Events To List";
            this.toolTip1.SetToolTip(this.Always_Add_Parameter_Event_CheckBox, "If Checked All Parameters Event Recieving Will Add To The Grid, Else Recieved Par" +
        "ameter Will Updated In The Relevant Line");
            this.Always_Add_Parameter_Event_CheckBox.UseVisualStyleBackColor = true;
            this.Always_Add_Parameter_Event_CheckBox.CheckedChanged += new System.EventHandler(this.Always_Add_Parameter_Event_CheckBox_CheckedChanged);

            this.Total_Parameters_Event_Count_Label.AutoSize = true;
            this.Total_Parameters_Event_Count_Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.Total_Parameters_Event_Count_Label.ForeColor = System.Drawing.Color.Blue;
            this.Total_Parameters_Event_Count_Label.Location = new System.Drawing.Point(1155, 25);
            this.Total_Parameters_Event_Count_Label.Name = "Total_Parameters_Event_Count_Label";
            this.Total_Parameters_Event_Count_Label.Size = new System.Drawing.Size(16, 16);
            this.Total_Parameters_Event_Count_Label.TabIndex = 44;
            this.Total_Parameters_Event_Count_Label.Text = "0";
            this.toolTip1.SetToolTip(this.Total_Parameters_Event_Count_Label, "Total Valid Parameters In Parameters List");

            this.Clear_Parameters_Events_History_Button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Clear_Parameters_Events_History_Button.Image = ((System.Drawing.Image)(resources.GetObject("Clear_Parameters_Events_History_Button.Image")));
            this.Clear_Parameters_Events_History_Button.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.Clear_Parameters_Events_History_Button.Location = new System.Drawing.Point(637, 18);
            this.Clear_Parameters_Events_History_Button.Name = "Clear_Parameters_Events_History_Button";
            this.Clear_Parameters_Events_History_Button.Size = new System.Drawing.Size(93, 27);
            this.Clear_Parameters_Events_History_Button.TabIndex = 42;
            this.Clear_Parameters_Events_History_Button.Text = "Clear History";
            this.Clear_Parameters_Events_History_Button.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Clear_Parameters_Events_History_Button.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.toolTip1.SetToolTip(this.Clear_Parameters_Events_History_Button, "Remove Parameter From Parameters List");
            this.Clear_Parameters_Events_History_Button.UseVisualStyleBackColor = true;
            this.Clear_Parameters_Events_History_Button.Click += new System.EventHandler(this.Clear_Parameters_Events_History_Button_Click);

            this.Save_Parameters_Events_History_Button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Save_Parameters_Events_History_Button.Image = ((System.Drawing.Image)(resources.GetObject("Save_Parameters_Events_History_Button.Image")));
            this.Save_Parameters_Events_History_Button.Location = new System.Drawing.Point(736, 18);
            this.Save_Parameters_Events_History_Button.Name = "Save_Parameters_Events_History_Button";
            this.Save_Parameters_Events_History_Button.Size = new System.Drawing.Size(94, 27);
            this.Save_Parameters_Events_History_Button.TabIndex = 43;
            this.Save_Parameters_Events_History_Button.Text = "Save History";
            this.Save_Parameters_Events_History_Button.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Save_Parameters_Events_History_Button.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.toolTip1.SetToolTip(this.Save_Parameters_Events_History_Button, "Update And Save The Selected Rule Data");
            this.Save_Parameters_Events_History_Button.UseVisualStyleBackColor = true;
            this.Save_Parameters_Events_History_Button.Click += new System.EventHandler(this.Save_Parameters_Events_History_Button_Click);

            this.Parameters_Events_Grid.AllowUserToAddRows = false;
            this.Parameters_Events_Grid.AllowUserToDeleteRows = false;
            this.Parameters_Events_Grid.AllowUserToOrderColumns = true;
            this.Parameters_Events_Grid.AllowUserToResizeRows = false;
            this.Parameters_Events_Grid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Parameters_Events_Grid.BackgroundColor = System.Drawing.Color.White;
            this.Parameters_Events_Grid.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Parameters_Events_Grid.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.Parameters_Events_Grid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle5;
            this.Parameters_Events_Grid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.Parameters_Events_Grid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn4,
            this.dataGridViewTextBoxColumn6,
            this.Column4,
            this.dataGridViewTextBoxColumn8,
            this.dataGridViewTextBoxColumn10,
            this.Column7});
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.Parameters_Events_Grid.DefaultCellStyle = dataGridViewCellStyle6;
            this.Parameters_Events_Grid.GridColor = System.Drawing.SystemColors.ActiveCaption;
            this.Parameters_Events_Grid.Location = new System.Drawing.Point(3, 51);
            this.Parameters_Events_Grid.Name = "Parameters_Events_Grid";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle7.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            dataGridViewCellStyle7.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.Parameters_Events_Grid.RowHeadersDefaultCellStyle = dataGridViewCellStyle7;
            this.Parameters_Events_Grid.RowHeadersVisible = false;
            this.Parameters_Events_Grid.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.Parameters_Events_Grid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.Parameters_Events_Grid.Size = new System.Drawing.Size(1194, 591);
            this.Parameters_Events_Grid.TabIndex = 41;
            this.Parameters_Events_Grid.SelectionChanged += new System.EventHandler(this.Parameters_Events_Grid_SelectionChanged);
            this.Parameters_Events_Grid.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Parameters_Events_Grid_MouseDown);
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.FillWeight = 44F;
            this.dataGridViewTextBoxColumn4.HeaderText = "Parameter ID";
            this.dataGridViewTextBoxColumn4.MaxInputLength = 10;
            this.dataGridViewTextBoxColumn4.MinimumWidth = 44;
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.ToolTipText = "The Parameter Number";
            // 
            // dataGridViewTextBoxColumn6
            // 
            this.dataGridViewTextBoxColumn6.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn6.FillWeight = 170F;
            this.dataGridViewTextBoxColumn6.HeaderText = "Parameter Name";
            this.dataGridViewTextBoxColumn6.MinimumWidth = 170;
            this.dataGridViewTextBoxColumn6.Name = "dataGridViewTextBoxColumn6";
            this.dataGridViewTextBoxColumn6.ToolTipText = "The Parameter Name";
            // 
            // Column4
            // 
            this.Column4.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Column4.FillWeight = 38F;
            this.Column4.HeaderText = "Parameter Type";
            this.Column4.MinimumWidth = 38;
            this.Column4.Name = "Column4";
            this.Column4.ToolTipText = "The Parameter Type";
            // 
            // dataGridViewTextBoxColumn8
            // 
            this.dataGridViewTextBoxColumn8.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn8.FillWeight = 46F;
            this.dataGridViewTextBoxColumn8.HeaderText = "Last Recieved Value";
            this.dataGridViewTextBoxColumn8.MaxInputLength = 20;
            this.dataGridViewTextBoxColumn8.MinimumWidth = 46;
            this.dataGridViewTextBoxColumn8.Name = "dataGridViewTextBoxColumn8";
            this.dataGridViewTextBoxColumn8.ToolTipText = "The Parameter Last Value Recieved From Device ";
            // 
            // dataGridViewTextBoxColumn10
            // 
            this.dataGridViewTextBoxColumn10.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn10.FillWeight = 80F;
            this.dataGridViewTextBoxColumn10.HeaderText = "Last Update Time";
            this.dataGridViewTextBoxColumn10.MinimumWidth = 80;
            this.dataGridViewTextBoxColumn10.Name = "dataGridViewTextBoxColumn10";
            this.dataGridViewTextBoxColumn10.ToolTipText = "The Parameter Last Update Time Stamp";
            // 
            // Column7
            // 
            this.Column7.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Column7.FillWeight = 36F;
            this.Column7.HeaderText = "Report Type";
            this.Column7.MinimumWidth = 36;
            this.Column7.Name = "Column7";
            this.Column7.ToolTipText = "The Recieved Message Type";

            this.Page7.AutoScroll = true;
            this.Page7.BackColor = System.Drawing.Color.White;
            this.Page7.Controls.Add(this.Active_Histograms_Panel);
            this.Page7.Location = new System.Drawing.Point(4, 22);
            this.Page7.Name = "Page7";
            this.Page7.Size = new System.Drawing.Size(1200, 645);
            this.Page7.TabIndex = 6;
            this.Page7.Text = "Histogram Events";
            this.Page7.UseVisualStyleBackColor = true;
            this.Active_Histograms_Panel.AutoScroll = true;
            this.Active_Histograms_Panel.Controls.Add(this.Save_Histograms_Events_History_Button);
            this.Active_Histograms_Panel.Controls.Add(this.Always_Add_Histogram_Event_CheckBox);
            this.Active_Histograms_Panel.Controls.Add(this.Total_Histograms_Event_Count_Label);
            this.Active_Histograms_Panel.Controls.Add(this.Clear_Histograms_Events_History_Button);
            this.Active_Histograms_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Active_Histograms_Panel.Location = new System.Drawing.Point(0, 0);
            this.Active_Histograms_Panel.Name = "Active_Histograms_Panel";
            this.Active_Histograms_Panel.Size = new System.Drawing.Size(1200, 645);
            this.Active_Histograms_Panel.TabIndex = 0;
            this.Active_Histograms_Panel.DoubleClick += new System.EventHandler(this.Fill_Demo_Histograms_Last_Values);

            this.Save_Histograms_Events_History_Button.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.Save_Histograms_Events_History_Button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Save_Histograms_Events_History_Button.Image = ((System.Drawing.Image)(resources.GetObject("Save_Histograms_Events_History_Button.Image")));
            this.Save_Histograms_Events_History_Button.Location = new System.Drawing.Point(578, 12);
            this.Save_Histograms_Events_History_Button.Name = "Save_Histograms_Events_History_Button";
            this.Save_Histograms_Events_History_Button.Size = new System.Drawing.Size(109, 27);
            this.Save_Histograms_Events_History_Button.TabIndex = 47;
            this.Save_Histograms_Events_History_Button.Text = "Save History";
            this.Save_Histograms_Events_History_Button.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Save_Histograms_Events_History_Button.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.toolTip1.SetToolTip(this.Save_Histograms_Events_History_Button, "Update And Save The Selected Rule Data");
            this.Save_Histograms_Events_History_Button.UseVisualStyleBackColor = true;
            this.Save_Histograms_Events_History_Button.Click += new System.EventHandler(this.Save_Histograms_Events_History_Button_Click);

            this.Always_Add_Histogram_Event_CheckBox.AutoSize = true;
            this.Always_Add_Histogram_Event_CheckBox.Location = new System.Drawing.Point(5, 17);
            this.Always_Add_Histogram_Event_CheckBox.Name = "Always_Add_Histogram_Event_CheckBox";
            this.Always_Add_Histogram_Event_CheckBox.Size = new System.Drawing.Size(202, 17);
            this.Always_Add_Histogram_Event_CheckBox.TabIndex = 46;
            this.Always_Add_Histogram_Event_CheckBox.Text = "Always Add Histogram Events To List";
            this.toolTip1.SetToolTip(this.Always_Add_Histogram_Event_CheckBox, "If Checked All Histogram Event Recieving Will Add To The List, Else Recieved Hist" +
        "ogram Will Updated In The Relevant Histogram Object");
            this.Always_Add_Histogram_Event_CheckBox.UseVisualStyleBackColor = true;
            this.Always_Add_Histogram_Event_CheckBox.CheckedChanged += new System.EventHandler(this.Always_Add_Histogram_Event_CheckBox_CheckedChanged);

            this.Total_Histograms_Event_Count_Label.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.Total_Histograms_Event_Count_Label.AutoSize = true;
            this.Total_Histograms_Event_Count_Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.Total_Histograms_Event_Count_Label.ForeColor = System.Drawing.Color.Blue;
            this.Total_Histograms_Event_Count_Label.Location = new System.Drawing.Point(692, 18);
            this.Total_Histograms_Event_Count_Label.Name = "Total_Histograms_Event_Count_Label";
            this.Total_Histograms_Event_Count_Label.Size = new System.Drawing.Size(16, 16);
            this.Total_Histograms_Event_Count_Label.TabIndex = 43;
            this.Total_Histograms_Event_Count_Label.Text = "0";
            this.toolTip1.SetToolTip(this.Total_Histograms_Event_Count_Label, "Total Valid Parameters In Parameters List");

            this.Clear_Histograms_Events_History_Button.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.Clear_Histograms_Events_History_Button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Clear_Histograms_Events_History_Button.Image = ((System.Drawing.Image)(resources.GetObject("Clear_Histograms_Events_History_Button.Image")));
            this.Clear_Histograms_Events_History_Button.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.Clear_Histograms_Events_History_Button.Location = new System.Drawing.Point(463, 12);
            this.Clear_Histograms_Events_History_Button.Name = "Clear_Histograms_Events_History_Button";
            this.Clear_Histograms_Events_History_Button.Size = new System.Drawing.Size(109, 27);
            this.Clear_Histograms_Events_History_Button.TabIndex = 41;
            this.Clear_Histograms_Events_History_Button.Text = "Clear History";
            this.Clear_Histograms_Events_History_Button.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Clear_Histograms_Events_History_Button.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.toolTip1.SetToolTip(this.Clear_Histograms_Events_History_Button, "Remove Parameter From Parameters List");
            this.Clear_Histograms_Events_History_Button.UseVisualStyleBackColor = true;
            this.Clear_Histograms_Events_History_Button.Click += new System.EventHandler(this.Clear_Histograms_Events_History_Button_Click);
            // 
            // Page8
            // 
            this.Page8.Controls.Add(this.lblRSL);
            this.Page8.Controls.Add(this.lblAWL);
            this.Page8.Controls.Add(this.Clear_DTCs_From_Car_Button);
            this.Page8.Controls.Add(this.Reset_Exist_Fault_Codes_Button);
            this.Page8.Controls.Add(this.Get_Exist_Fault_Codes_Button);
            this.Page8.Controls.Add(this.Always_Add_Fault_Code_CheckBox);
            this.Page8.Controls.Add(this.Total_Fault_Codes_Count_Label);
            this.Page8.Controls.Add(this.Clear_Fault_Codes_History_Button);
            this.Page8.Controls.Add(this.Save_Fault_Codes_History_Button);
            this.Page8.Controls.Add(this.Fault_Codes_Grid);
            this.Page8.Location = new System.Drawing.Point(4, 22);
            this.Page8.Name = "Page8";
            this.Page8.Size = new System.Drawing.Size(1200, 645);
            this.Page8.TabIndex = 7;
            this.Page8.Text = "DTC";
            this.Page8.UseVisualStyleBackColor = true;

            this.lblRSL.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblRSL.AutoSize = true;
            this.lblRSL.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.lblRSL.Location = new System.Drawing.Point(895, 5);
            this.lblRSL.Name = "lblRSL";
            this.lblRSL.Size = new System.Drawing.Size(93, 15);
            this.lblRSL.TabIndex = 51;
            this.lblRSL.Text = "Red Stop Lamp";

            this.lblAWL.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblAWL.AutoSize = true;
            this.lblAWL.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.lblAWL.Location = new System.Drawing.Point(895, 28);
            this.lblAWL.Name = "lblAWL";
            this.lblAWL.Size = new System.Drawing.Size(127, 15);
            this.lblAWL.TabIndex = 50;
            this.lblAWL.Text = "Amber Warning Lamp";

            this.Clear_DTCs_From_Car_Button.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.Clear_DTCs_From_Car_Button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Clear_DTCs_From_Car_Button.Image = ((System.Drawing.Image)(resources.GetObject("Clear_DTCs_From_Car_Button.Image")));
            this.Clear_DTCs_From_Car_Button.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.Clear_DTCs_From_Car_Button.Location = new System.Drawing.Point(690, 9);
            this.Clear_DTCs_From_Car_Button.Name = "Clear_DTCs_From_Car_Button";
            this.Clear_DTCs_From_Car_Button.Size = new System.Drawing.Size(120, 31);
            this.Clear_DTCs_From_Car_Button.TabIndex = 49;
            this.Clear_DTCs_From_Car_Button.Text = "Clear Vehicle DTC";
            this.Clear_DTCs_From_Car_Button.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Clear_DTCs_From_Car_Button.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.toolTip1.SetToolTip(this.Clear_DTCs_From_Car_Button, "Remove Parameter From Parameters List");
            this.Clear_DTCs_From_Car_Button.UseVisualStyleBackColor = true;
            this.Clear_DTCs_From_Car_Button.Click += new System.EventHandler(this.Clear_DTCs_From_Car_Button_Click);

            this.Reset_Exist_Fault_Codes_Button.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.Reset_Exist_Fault_Codes_Button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Reset_Exist_Fault_Codes_Button.Image = ((System.Drawing.Image)(resources.GetObject("Reset_Exist_Fault_Codes_Button.Image")));
            this.Reset_Exist_Fault_Codes_Button.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.Reset_Exist_Fault_Codes_Button.Location = new System.Drawing.Point(564, 9);
            this.Reset_Exist_Fault_Codes_Button.Name = "Reset_Exist_Fault_Codes_Button";
            this.Reset_Exist_Fault_Codes_Button.Size = new System.Drawing.Size(120, 31);
            this.Reset_Exist_Fault_Codes_Button.TabIndex = 48;
            this.Reset_Exist_Fault_Codes_Button.Text = "Clear Unit DTC";
            this.Reset_Exist_Fault_Codes_Button.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Reset_Exist_Fault_Codes_Button.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.toolTip1.SetToolTip(this.Reset_Exist_Fault_Codes_Button, "Remove Parameter From Parameters List");
            this.Reset_Exist_Fault_Codes_Button.UseVisualStyleBackColor = true;
            this.Reset_Exist_Fault_Codes_Button.Click += new System.EventHandler(this.Reset_Exist_Fault_Codes_Button_Click);

            this.Get_Exist_Fault_Codes_Button.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.Get_Exist_Fault_Codes_Button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Get_Exist_Fault_Codes_Button.Image = ((System.Drawing.Image)(resources.GetObject("Get_Exist_Fault_Codes_Button.Image")));
            this.Get_Exist_Fault_Codes_Button.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.Get_Exist_Fault_Codes_Button.Location = new System.Drawing.Point(438, 9);
            this.Get_Exist_Fault_Codes_Button.Name = "Get_Exist_Fault_Codes_Button";
            this.Get_Exist_Fault_Codes_Button.Size = new System.Drawing.Size(120, 31);
            this.Get_Exist_Fault_Codes_Button.TabIndex = 47;
            this.Get_Exist_Fault_Codes_Button.Text = "Get DTC";
            this.Get_Exist_Fault_Codes_Button.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Get_Exist_Fault_Codes_Button.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.toolTip1.SetToolTip(this.Get_Exist_Fault_Codes_Button, "Remove Parameter From Parameters List");
            this.Get_Exist_Fault_Codes_Button.UseVisualStyleBackColor = true;
            this.Get_Exist_Fault_Codes_Button.Click += new System.EventHandler(this.Get_Exist_Fault_Codes_Button_Click);

            this.Always_Add_Fault_Code_CheckBox.AutoSize = true;
            this.Always_Add_Fault_Code_CheckBox.Checked = true;
            this.Always_Add_Fault_Code_CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.Always_Add_Fault_Code_CheckBox.Location = new System.Drawing.Point(5, 17);
            this.Always_Add_Fault_Code_CheckBox.Name = "Always_Add_Fault_Code_CheckBox";
            this.Always_Add_Fault_Code_CheckBox.Size = new System.Drawing.Size(175, 17);
            this.Always_Add_Fault_Code_CheckBox.TabIndex = 46;
            this.Always_Add_Fault_Code_CheckBox.Text = "Always Add Fault Codes To List";
            this.toolTip1.SetToolTip(this.Always_Add_Fault_Code_CheckBox, "If Checked All Rules Event Recieving Will Add To The Grid, Else Recieved Rule Wil" +
        "l Updated In The Relevant Line");
            this.Always_Add_Fault_Code_CheckBox.UseVisualStyleBackColor = true;
            this.Always_Add_Fault_Code_CheckBox.CheckedChanged += new System.EventHandler(this.Always_Add_Fault_Code_CheckBox_CheckedChanged);

            this.Total_Fault_Codes_Count_Label.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.Total_Fault_Codes_Count_Label.AutoSize = true;
            this.Total_Fault_Codes_Count_Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.Total_Fault_Codes_Count_Label.ForeColor = System.Drawing.Color.Blue;
            this.Total_Fault_Codes_Count_Label.Location = new System.Drawing.Point(832, 18);
            this.Total_Fault_Codes_Count_Label.Name = "Total_Fault_Codes_Count_Label";
            this.Total_Fault_Codes_Count_Label.Size = new System.Drawing.Size(16, 16);
            this.Total_Fault_Codes_Count_Label.TabIndex = 45;
            this.Total_Fault_Codes_Count_Label.Text = "0";
            this.toolTip1.SetToolTip(this.Total_Fault_Codes_Count_Label, "Total Fault Codes");

            this.Clear_Fault_Codes_History_Button.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.Clear_Fault_Codes_History_Button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Clear_Fault_Codes_History_Button.Image = ((System.Drawing.Image)(resources.GetObject("Clear_Fault_Codes_History_Button.Image")));
            this.Clear_Fault_Codes_History_Button.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.Clear_Fault_Codes_History_Button.Location = new System.Drawing.Point(186, 9);
            this.Clear_Fault_Codes_History_Button.Name = "Clear_Fault_Codes_History_Button";
            this.Clear_Fault_Codes_History_Button.Size = new System.Drawing.Size(120, 31);
            this.Clear_Fault_Codes_History_Button.TabIndex = 43;
            this.Clear_Fault_Codes_History_Button.Text = "Clear History";
            this.Clear_Fault_Codes_History_Button.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Clear_Fault_Codes_History_Button.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.toolTip1.SetToolTip(this.Clear_Fault_Codes_History_Button, "Remove Parameter From Parameters List");
            this.Clear_Fault_Codes_History_Button.UseVisualStyleBackColor = true;
            this.Clear_Fault_Codes_History_Button.Click += new System.EventHandler(this.Clear_Fault_Codes_History_Button_Click);

            this.Save_Fault_Codes_History_Button.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.Save_Fault_Codes_History_Button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Save_Fault_Codes_History_Button.Image = ((System.Drawing.Image)(resources.GetObject("Save_Fault_Codes_History_Button.Image")));
            this.Save_Fault_Codes_History_Button.Location = new System.Drawing.Point(312, 9);
            this.Save_Fault_Codes_History_Button.Name = "Save_Fault_Codes_History_Button";
            this.Save_Fault_Codes_History_Button.Size = new System.Drawing.Size(120, 31);
            this.Save_Fault_Codes_History_Button.TabIndex = 44;
            this.Save_Fault_Codes_History_Button.Text = "Save History";
            this.Save_Fault_Codes_History_Button.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Save_Fault_Codes_History_Button.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.toolTip1.SetToolTip(this.Save_Fault_Codes_History_Button, "Update And Save The Selected Rule Data");
            this.Save_Fault_Codes_History_Button.UseVisualStyleBackColor = true;
            this.Save_Fault_Codes_History_Button.Click += new System.EventHandler(this.Save_Fault_Codes_History_Button_Click);

            this.Fault_Codes_Grid.AllowUserToAddRows = false;
            this.Fault_Codes_Grid.AllowUserToDeleteRows = false;
            this.Fault_Codes_Grid.AllowUserToOrderColumns = true;
            this.Fault_Codes_Grid.AllowUserToResizeRows = false;
            this.Fault_Codes_Grid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Fault_Codes_Grid.BackgroundColor = System.Drawing.Color.White;
            this.Fault_Codes_Grid.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Fault_Codes_Grid.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableAlwaysIncludeHeaderText;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.Fault_Codes_Grid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.Fault_Codes_Grid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.Fault_Codes_Grid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn17,
            this.dataGridViewTextBoxColumn21,
            this.Column9,
            this.dataGridViewTextBoxColumn22});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.Fault_Codes_Grid.DefaultCellStyle = dataGridViewCellStyle2;
            this.Fault_Codes_Grid.GridColor = System.Drawing.SystemColors.ActiveCaption;
            this.Fault_Codes_Grid.Location = new System.Drawing.Point(3, 51);
            this.Fault_Codes_Grid.MultiSelect = false;
            this.Fault_Codes_Grid.Name = "Fault_Codes_Grid";
            this.Fault_Codes_Grid.ReadOnly = true;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.Fault_Codes_Grid.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.Fault_Codes_Grid.RowHeadersVisible = false;
            this.Fault_Codes_Grid.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.Fault_Codes_Grid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.Fault_Codes_Grid.Size = new System.Drawing.Size(1194, 591);
            this.Fault_Codes_Grid.TabIndex = 42;
            // 
            // dataGridViewTextBoxColumn17
            // 
            this.dataGridViewTextBoxColumn17.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn17.HeaderText = "Fault Code ID";
            this.dataGridViewTextBoxColumn17.MaxInputLength = 100;
            this.dataGridViewTextBoxColumn17.MinimumWidth = 250;
            this.dataGridViewTextBoxColumn17.Name = "dataGridViewTextBoxColumn17";
            this.dataGridViewTextBoxColumn17.ReadOnly = true;
            this.dataGridViewTextBoxColumn17.ToolTipText = "The Fault Code Real Id Like It Recieved From CANBus";
            // 
            // dataGridViewTextBoxColumn21
            // 
            this.dataGridViewTextBoxColumn21.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn21.HeaderText = "Fault Code Description";
            this.dataGridViewTextBoxColumn21.MinimumWidth = 250;
            this.dataGridViewTextBoxColumn21.Name = "dataGridViewTextBoxColumn21";
            this.dataGridViewTextBoxColumn21.ReadOnly = true;
            this.dataGridViewTextBoxColumn21.ToolTipText = "The Fault Code Description According To Fault Code Data";
            // 
            // Column9
            // 
            this.Column9.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Column9.HeaderText = "Fault Code Status";
            this.Column9.MaxInputLength = 100;
            this.Column9.MinimumWidth = 250;
            this.Column9.Name = "Column9";
            this.Column9.ReadOnly = true;
            this.Column9.ToolTipText = "The DTC Status(Added Or Removed)";
            // 
            // dataGridViewTextBoxColumn22
            // 
            this.dataGridViewTextBoxColumn22.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn22.HeaderText = "Last Update Time";
            this.dataGridViewTextBoxColumn22.MinimumWidth = 250;
            this.dataGridViewTextBoxColumn22.Name = "dataGridViewTextBoxColumn22";
            this.dataGridViewTextBoxColumn22.ReadOnly = true;
            this.dataGridViewTextBoxColumn22.ToolTipText = "The Fault Code Update Time";
            this.Page9.Controls.Add(this.groupBox9);
            this.Page9.Controls.Add(this.groupBox19);
            this.Page9.Controls.Add(this.btnConvertCanIDX);
            this.Page9.Controls.Add(this.label61);
            this.Page9.Controls.Add(this.rtbCanIDXServerCommand);
            this.Page9.Controls.Add(this.groupBox16);
            this.Page9.Controls.Add(this.btnConvertFmsScanning);
            this.Page9.Controls.Add(this.label60);
            this.Page9.Controls.Add(this.rtbFmsScanningServerCommand);
            this.Page9.Controls.Add(this.btnConvertDiagnostic);
            this.Page9.Controls.Add(this.lblDiagnosticServerCount);
            this.Page9.Controls.Add(this.rtbDiagnosticServerCommand);
            this.Page9.Controls.Add(this.groupBox11);
            this.Page9.Controls.Add(this.groupBox8);
            this.Page9.Location = new System.Drawing.Point(4, 22);
            this.Page9.Name = "Page9";
            this.Page9.Padding = new System.Windows.Forms.Padding(3);
            this.Page9.Size = new System.Drawing.Size(1200, 645);
            this.Page9.TabIndex = 8;
            this.Page9.Text = "Tests";
            this.Page9.UseVisualStyleBackColor = true;
            this.groupBox9.Controls.Add(this.txtMSGX);
            this.groupBox9.Controls.Add(this.label31);
            this.groupBox9.Controls.Add(this.rtbCreateMSGX);
            this.groupBox9.Controls.Add(this.btnClearMSGX);
            this.groupBox9.Controls.Add(this.btnMsgxCommand);
            this.groupBox9.Controls.Add(this.rtbCanMSGX);
            this.groupBox9.Controls.Add(this.lblTestCanMSGXstatus);
            this.groupBox9.Controls.Add(this.btnStartCanMSGX);
            this.groupBox9.Controls.Add(this.label30);
            this.groupBox9.Location = new System.Drawing.Point(766, 28);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(226, 424);
            this.groupBox9.TabIndex = 92;
            this.groupBox9.TabStop = false;
            this.groupBox9.Text = "Test Canbus MSGX (Sniffer)";
            this.txtMSGX.Location = new System.Drawing.Point(74, 312);
            this.txtMSGX.MaxLength = 8;
            this.txtMSGX.Name = "txtMSGX";
            this.txtMSGX.Size = new System.Drawing.Size(80, 20);
            this.txtMSGX.TabIndex = 94;
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(31, 315);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(36, 13);
            this.label31.TabIndex = 92;
            this.label31.Text = " for ID";
            this.rtbCreateMSGX.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom));
            this.rtbCreateMSGX.Location = new System.Drawing.Point(13, 394);
            this.rtbCreateMSGX.Margin = new System.Windows.Forms.Padding(1);
            this.rtbCreateMSGX.Name = "rtbCreateMSGX";
            this.rtbCreateMSGX.Size = new System.Drawing.Size(202, 21);
            this.rtbCreateMSGX.TabIndex = 91;
            this.rtbCreateMSGX.Text = "";
            this.btnClearMSGX.Location = new System.Drawing.Point(114, 50);
            this.btnClearMSGX.Name = "btnClearMSGX";
            this.btnClearMSGX.Size = new System.Drawing.Size(56, 24);
            this.btnClearMSGX.TabIndex = 57;
            this.btnClearMSGX.Text = "Clear";
            this.btnClearMSGX.UseVisualStyleBackColor = true;
            this.btnClearMSGX.Click += new System.EventHandler(this.btnClearMSGX_Click);
            this.btnMsgxCommand.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom));
            this.btnMsgxCommand.Location = new System.Drawing.Point(48, 361);
            this.btnMsgxCommand.Margin = new System.Windows.Forms.Padding(1);
            this.btnMsgxCommand.Name = "btnMsgxCommand";
            this.btnMsgxCommand.Size = new System.Drawing.Size(131, 26);
            this.btnMsgxCommand.TabIndex = 90;
            this.btnMsgxCommand.Text = "Create Server Command";
            this.btnMsgxCommand.UseVisualStyleBackColor = true;
            this.btnMsgxCommand.Click += new System.EventHandler(this.btnMsgxCommand_Click);
            this.rtbCanMSGX.Location = new System.Drawing.Point(11, 110);
            this.rtbCanMSGX.Name = "rtbCanMSGX";
            this.rtbCanMSGX.Size = new System.Drawing.Size(159, 188);
            this.rtbCanMSGX.TabIndex = 56;
            this.rtbCanMSGX.Text = "";
            this.lblTestCanMSGXstatus.AutoSize = true;
            this.lblTestCanMSGXstatus.Location = new System.Drawing.Point(8, 84);
            this.lblTestCanMSGXstatus.Name = "lblTestCanMSGXstatus";
            this.lblTestCanMSGXstatus.Size = new System.Drawing.Size(0, 13);
            this.lblTestCanMSGXstatus.TabIndex = 2;
            this.btnStartCanMSGX.Location = new System.Drawing.Point(11, 50);
            this.btnStartCanMSGX.Name = "btnStartCanMSGX";
            this.btnStartCanMSGX.Size = new System.Drawing.Size(97, 24);
            this.btnStartCanMSGX.TabIndex = 55;
            this.btnStartCanMSGX.Text = "Start MSGX";
            this.btnStartCanMSGX.UseVisualStyleBackColor = true;
            this.btnStartCanMSGX.Click += new System.EventHandler(this.btnStartCanMSGX_Click);
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(8, 28);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(186, 13);
            this.label30.TabIndex = 1;
            this.label30.Text = "This test sniff a specific message data";
            this.groupBox19.Controls.Add(this.rtbCreateMinus);
            this.groupBox19.Controls.Add(this.label70);
            this.groupBox19.Controls.Add(this.nudMinusTime);
            this.groupBox19.Controls.Add(this.btnMinusCommand);
            this.groupBox19.Controls.Add(this.label2);
            this.groupBox19.Controls.Add(this.label68);
            this.groupBox19.Controls.Add(this.label69);
            this.groupBox19.Controls.Add(this.btnTestMinus);
            this.groupBox19.Location = new System.Drawing.Point(278, 238);
            this.groupBox19.Name = "groupBox19";
            this.groupBox19.Size = new System.Drawing.Size(228, 214);
            this.groupBox19.TabIndex = 6;
            this.groupBox19.TabStop = false;
            this.groupBox19.Text = "Test Minus";
            this.rtbCreateMinus.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom));
            this.rtbCreateMinus.Location = new System.Drawing.Point(12, 184);
            this.rtbCreateMinus.Margin = new System.Windows.Forms.Padding(1);
            this.rtbCreateMinus.Name = "rtbCreateMinus";
            this.rtbCreateMinus.Size = new System.Drawing.Size(202, 21);
            this.rtbCreateMinus.TabIndex = 89;
            this.rtbCreateMinus.Text = "";
            this.label70.AutoSize = true;
            this.label70.Location = new System.Drawing.Point(163, 50);
            this.label70.Name = "label70";
            this.label70.Size = new System.Drawing.Size(47, 13);
            this.label70.TabIndex = 44;
            this.label70.Text = "seconds";
            this.nudMinusTime.Location = new System.Drawing.Point(101, 48);
            this.nudMinusTime.Maximum = new decimal(new int[] {
            250,
            0,
            0,
            0});
            this.nudMinusTime.Name = "nudMinusTime";
            this.nudMinusTime.Size = new System.Drawing.Size(55, 20);
            this.nudMinusTime.TabIndex = 43;
            this.nudMinusTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nudMinusTime.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.btnMinusCommand.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom));
            this.btnMinusCommand.Location = new System.Drawing.Point(47, 151);
            this.btnMinusCommand.Margin = new System.Windows.Forms.Padding(1);
            this.btnMinusCommand.Name = "btnMinusCommand";
            this.btnMinusCommand.Size = new System.Drawing.Size(131, 26);
            this.btnMinusCommand.TabIndex = 88;
            this.btnMinusCommand.Text = "Create Server Command";
            this.btnMinusCommand.UseVisualStyleBackColor = true;
            this.btnMinusCommand.Click += new System.EventHandler(this.btnMinusCommand_Click);
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(21, 50);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(75, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = " for a period of";
            this.label68.AutoSize = true;
            this.label68.Location = new System.Drawing.Point(18, 128);
            this.label68.Name = "label68";
            this.label68.Size = new System.Drawing.Size(0, 13);
            this.label68.TabIndex = 2;
            this.label69.AutoSize = true;
            this.label69.Location = new System.Drawing.Point(29, 25);
            this.label69.Name = "label69";
            this.label69.Size = new System.Drawing.Size(169, 13);
            this.label69.TabIndex = 1;
            this.label69.Text = "This test activate the minus output";
            this.btnTestMinus.Location = new System.Drawing.Point(67, 74);
            this.btnTestMinus.Name = "btnTestMinus";
            this.btnTestMinus.Size = new System.Drawing.Size(89, 24);
            this.btnTestMinus.TabIndex = 0;
            this.btnTestMinus.Text = "Test";
            this.btnTestMinus.UseVisualStyleBackColor = true;
            this.btnTestMinus.Click += new System.EventHandler(this.btnTestMinus_Click);
            this.btnConvertCanIDX.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnConvertCanIDX.Location = new System.Drawing.Point(983, 543);
            this.btnConvertCanIDX.Margin = new System.Windows.Forms.Padding(1);
            this.btnConvertCanIDX.Name = "btnConvertCanIDX";
            this.btnConvertCanIDX.Size = new System.Drawing.Size(79, 26);
            this.btnConvertCanIDX.TabIndex = 57;
            this.btnConvertCanIDX.Text = "Convert";
            this.btnConvertCanIDX.UseVisualStyleBackColor = true;
            this.btnConvertCanIDX.Click += new System.EventHandler(this.btnConvertCanIDX_Click);
            this.label61.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label61.AutoSize = true;
            this.label61.Location = new System.Drawing.Point(28, 527);
            this.label61.Margin = new System.Windows.Forms.Padding(1);
            this.label61.Name = "label61";
            this.label61.Size = new System.Drawing.Size(198, 13);
            this.label61.TabIndex = 56;
            this.label61.Text = "Canbus IDX Incomming Server Message";
            this.rtbCanIDXServerCommand.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.rtbCanIDXServerCommand.Location = new System.Drawing.Point(31, 543);
            this.rtbCanIDXServerCommand.Margin = new System.Windows.Forms.Padding(1);
            this.rtbCanIDXServerCommand.Name = "rtbCanIDXServerCommand";
            this.rtbCanIDXServerCommand.Size = new System.Drawing.Size(938, 26);
            this.rtbCanIDXServerCommand.TabIndex = 55;
            this.rtbCanIDXServerCommand.Text = "";
            this.groupBox16.Controls.Add(this.rtbCreateIDX);
            this.groupBox16.Controls.Add(this.btnClearIDX);
            this.groupBox16.Controls.Add(this.btnIdxCommand);
            this.groupBox16.Controls.Add(this.rtbCanIDX);
            this.groupBox16.Controls.Add(this.lblTestCanIDXstatus);
            this.groupBox16.Controls.Add(this.btnStartCanIDX);
            this.groupBox16.Controls.Add(this.label63);
            this.groupBox16.Location = new System.Drawing.Point(524, 28);
            this.groupBox16.Name = "groupBox16";
            this.groupBox16.Size = new System.Drawing.Size(226, 424);
            this.groupBox16.TabIndex = 5;
            this.groupBox16.TabStop = false;
            this.groupBox16.Text = "Test Canbus IDX (Sniffer)";
            this.rtbCreateIDX.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom));
            this.rtbCreateIDX.Location = new System.Drawing.Point(13, 394);
            this.rtbCreateIDX.Margin = new System.Windows.Forms.Padding(1);
            this.rtbCreateIDX.Name = "rtbCreateIDX";
            this.rtbCreateIDX.Size = new System.Drawing.Size(202, 21);
            this.rtbCreateIDX.TabIndex = 91;
            this.rtbCreateIDX.Text = "";
            this.btnClearIDX.Location = new System.Drawing.Point(114, 50);
            this.btnClearIDX.Name = "btnClearIDX";
            this.btnClearIDX.Size = new System.Drawing.Size(56, 24);
            this.btnClearIDX.TabIndex = 57;
            this.btnClearIDX.Text = "Clear";
            this.btnClearIDX.UseVisualStyleBackColor = true;
            this.btnClearIDX.Click += new System.EventHandler(this.btnClearIDX_Click);
            this.btnIdxCommand.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom));
            this.btnIdxCommand.Location = new System.Drawing.Point(48, 361);
            this.btnIdxCommand.Margin = new System.Windows.Forms.Padding(1);
            this.btnIdxCommand.Name = "btnIdxCommand";
            this.btnIdxCommand.Size = new System.Drawing.Size(131, 26);
            this.btnIdxCommand.TabIndex = 90;
            this.btnIdxCommand.Text = "Create Server Command";
            this.btnIdxCommand.UseVisualStyleBackColor = true;
            this.btnIdxCommand.Click += new System.EventHandler(this.btnIdxCommand_Click);
            this.rtbCanIDX.Location = new System.Drawing.Point(11, 110);
            this.rtbCanIDX.Name = "rtbCanIDX";
            this.rtbCanIDX.Size = new System.Drawing.Size(159, 187);
            this.rtbCanIDX.TabIndex = 56;
            this.rtbCanIDX.Text = "";
            this.lblTestCanIDXstatus.AutoSize = true;
            this.lblTestCanIDXstatus.Location = new System.Drawing.Point(8, 84);
            this.lblTestCanIDXstatus.Name = "lblTestCanIDXstatus";
            this.lblTestCanIDXstatus.Size = new System.Drawing.Size(0, 13);
            this.lblTestCanIDXstatus.TabIndex = 2;
            this.btnStartCanIDX.Location = new System.Drawing.Point(11, 50);
            this.btnStartCanIDX.Name = "btnStartCanIDX";
            this.btnStartCanIDX.Size = new System.Drawing.Size(97, 24);
            this.btnStartCanIDX.TabIndex = 55;
            this.btnStartCanIDX.Text = "Start IDX Sniffer";
            this.btnStartCanIDX.UseVisualStyleBackColor = true;
            this.btnStartCanIDX.Click += new System.EventHandler(this.btnStartCanIDX_Click);
            this.label63.AutoSize = true;
            this.label63.Location = new System.Drawing.Point(8, 28);
            this.label63.Name = "label63";
            this.label63.Size = new System.Drawing.Size(180, 13);
            this.label63.TabIndex = 1;
            this.label63.Text = "This test sniff the canbus header IDs";
            this.btnConvertFmsScanning.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnConvertFmsScanning.Location = new System.Drawing.Point(983, 482);
            this.btnConvertFmsScanning.Margin = new System.Windows.Forms.Padding(1);
            this.btnConvertFmsScanning.Name = "btnConvertFmsScanning";
            this.btnConvertFmsScanning.Size = new System.Drawing.Size(79, 26);
            this.btnConvertFmsScanning.TabIndex = 54;
            this.btnConvertFmsScanning.Text = "Convert";
            this.btnConvertFmsScanning.UseVisualStyleBackColor = true;
            this.btnConvertFmsScanning.Click += new System.EventHandler(this.btnConvertFmsScanning_Click);
            this.label60.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label60.AutoSize = true;
            this.label60.Location = new System.Drawing.Point(28, 466);
            this.label60.Margin = new System.Windows.Forms.Padding(1);
            this.label60.Name = "label60";
            this.label60.Size = new System.Drawing.Size(236, 13);
            this.label60.TabIndex = 53;
            this.label60.Text = "Fms Scan Parameters Incoming Server Message";
            this.rtbFmsScanningServerCommand.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.rtbFmsScanningServerCommand.Location = new System.Drawing.Point(31, 482);
            this.rtbFmsScanningServerCommand.Margin = new System.Windows.Forms.Padding(1);
            this.rtbFmsScanningServerCommand.Name = "rtbFmsScanningServerCommand";
            this.rtbFmsScanningServerCommand.Size = new System.Drawing.Size(938, 26);
            this.rtbFmsScanningServerCommand.TabIndex = 52;
            this.rtbFmsScanningServerCommand.Text = "";
            this.btnConvertDiagnostic.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnConvertDiagnostic.Location = new System.Drawing.Point(983, 606);
            this.btnConvertDiagnostic.Margin = new System.Windows.Forms.Padding(1);
            this.btnConvertDiagnostic.Name = "btnConvertDiagnostic";
            this.btnConvertDiagnostic.Size = new System.Drawing.Size(79, 26);
            this.btnConvertDiagnostic.TabIndex = 51;
            this.btnConvertDiagnostic.Text = "Convert";
            this.btnConvertDiagnostic.UseVisualStyleBackColor = true;
            this.btnConvertDiagnostic.Click += new System.EventHandler(this.btnConvertDiagnostic_Click);
            this.lblDiagnosticServerCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblDiagnosticServerCount.AutoSize = true;
            this.lblDiagnosticServerCount.Location = new System.Drawing.Point(28, 590);
            this.lblDiagnosticServerCount.Margin = new System.Windows.Forms.Padding(1);
            this.lblDiagnosticServerCount.Name = "lblDiagnosticServerCount";
            this.lblDiagnosticServerCount.Size = new System.Drawing.Size(183, 13);
            this.lblDiagnosticServerCount.TabIndex = 50;
            this.lblDiagnosticServerCount.Text = "Diagnostic Incoming Server Message";
            this.rtbDiagnosticServerCommand.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.rtbDiagnosticServerCommand.Location = new System.Drawing.Point(31, 606);
            this.rtbDiagnosticServerCommand.Margin = new System.Windows.Forms.Padding(1);
            this.rtbDiagnosticServerCommand.Name = "rtbDiagnosticServerCommand";
            this.rtbDiagnosticServerCommand.Size = new System.Drawing.Size(938, 26);
            this.rtbDiagnosticServerCommand.TabIndex = 49;
            this.rtbDiagnosticServerCommand.Text = "";
            this.rtbDiagnosticServerCommand.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.rtbDiagnosticServerCommand_KeyPress);
            this.groupBox11.Controls.Add(this.MINUS_DETECTION_Pic);
            this.groupBox11.Controls.Add(this.lblAnalogIgnition);
            this.groupBox11.Controls.Add(this.label73);
            this.groupBox11.Controls.Add(this.label32);

       }
     }
}
