namespace CAN_Engine_Config
{
    public partial class Form1 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponentPart2()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.Total_Parameters_In_Use_Progress_Bar.ForeColor = System.Drawing.Color.Red;
            this.Total_Parameters_In_Use_Progress_Bar.Location = new System.Drawing.Point(0, 648);
            this.Total_Parameters_In_Use_Progress_Bar.Name = "Total_Parameters_In_Use_Progress_Bar";
            this.Total_Parameters_In_Use_Progress_Bar.Size = new System.Drawing.Size(129, 23);
            this.Total_Parameters_In_Use_Progress_Bar.Step = 1;
            this.Total_Parameters_In_Use_Progress_Bar.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.Total_Parameters_In_Use_Progress_Bar.TabIndex = 30;
            this.toolTip1.SetToolTip(this.Total_Parameters_In_Use_Progress_Bar, "Total Parameters Used From Maximum Parameters Allowed");
            // 
            // Star_Link_Type_Combo
            // 
            this.Star_Link_Type_Combo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Star_Link_Type_Combo.Enabled = false;
            this.Star_Link_Type_Combo.FormattingEnabled = true;
            this.Star_Link_Type_Combo.Items.AddRange(new object[] {
            "GENERIC",
            "ITURAN"});
            this.Star_Link_Type_Combo.Location = new System.Drawing.Point(4, 26);
            this.Star_Link_Type_Combo.Name = "Star_Link_Type_Combo";
            this.Star_Link_Type_Combo.Size = new System.Drawing.Size(122, 21);
            this.Star_Link_Type_Combo.TabIndex = 29;
            this.Star_Link_Type_Combo.TabStop = false;
            this.toolTip1.SetToolTip(this.Star_Link_Type_Combo, "StarLink Type");
            this.Star_Link_Type_Combo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ConnectButton_KeyDown);
            // 
            // Do_Reset_Button
            // 
            this.Do_Reset_Button.AutoSize = true;
            this.Do_Reset_Button.BackColor = System.Drawing.Color.White;
            this.Do_Reset_Button.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.Do_Reset_Button.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.Do_Reset_Button.Image = ((System.Drawing.Image)(resources.GetObject("Do_Reset_Button.Image")));
            this.Do_Reset_Button.Location = new System.Drawing.Point(4, 290);
            this.Do_Reset_Button.Name = "Do_Reset_Button";
            this.Do_Reset_Button.Size = new System.Drawing.Size(122, 58);
            this.Do_Reset_Button.TabIndex = 28;
            this.Do_Reset_Button.TabStop = false;
            this.Do_Reset_Button.Text = "Reset";
            this.Do_Reset_Button.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.Do_Reset_Button.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.Do_Reset_Button.UseCompatibleTextRendering = true;
            this.Do_Reset_Button.UseVisualStyleBackColor = false;
            this.Do_Reset_Button.Click += new System.EventHandler(this.Do_Reset_Button_Click);
            this.Do_Reset_Button.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ConnectButton_KeyDown);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.Page1);
            this.tabControl1.Controls.Add(this.Page2);
            this.tabControl1.Controls.Add(this.Page6);
            this.tabControl1.Controls.Add(this.Page5);
            this.tabControl1.Controls.Add(this.Page3);
            this.tabControl1.Controls.Add(this.Page4);
            this.tabControl1.Controls.Add(this.Page7);
            this.tabControl1.Controls.Add(this.Page8);
            this.tabControl1.Controls.Add(this.Page9);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.HotTrack = true;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.MinimumSize = new System.Drawing.Size(977, 543);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.ShowToolTips = true;
            this.tabControl1.Size = new System.Drawing.Size(1208, 671);
            this.tabControl1.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tabControl1.TabIndex = 0;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            this.tabControl1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ConnectButton_KeyDown);
            // 
            // Page1
            // 
            this.Page1.BackColor = System.Drawing.Color.White;
            this.Page1.Controls.Add(this.btnConvertVehicle);
            this.Page1.Controls.Add(this.lblVehicleServerCount);
            this.Page1.Controls.Add(this.rtbVehicleServerCommand);
            this.Page1.Controls.Add(this.btnConvertParams);
            this.Page1.Controls.Add(this.lblParamsServerCount);
            this.Page1.Controls.Add(this.rtbParamsServerCommand);
            this.Page1.Controls.Add(this.cbxSelectPages);
            this.Page1.Controls.Add(this.label33);
            this.Page1.Controls.Add(this.chkShowUsedOnly);
            this.Page1.Controls.Add(this.label28);
            this.Page1.Controls.Add(this.label27);
            this.Page1.Controls.Add(this.label25);
            this.Page1.Controls.Add(this.textBox2);
            this.Page1.Controls.Add(this.label24);
            this.Page1.Controls.Add(this.textBox1);
            this.Page1.Controls.Add(this.CarsCategoryComboBox);
            this.Page1.Controls.Add(this.CarsTypesComboBox);
            this.Page1.Controls.Add(this.Total_Valid_Params_Label);
            this.Page1.Controls.Add(this.Parameters_Grid);
            this.Page1.Location = new System.Drawing.Point(4, 22);
            this.Page1.Name = "Page1";
            this.Page1.Padding = new System.Windows.Forms.Padding(3);
            this.Page1.Size = new System.Drawing.Size(1200, 645);
            this.Page1.TabIndex = 0;
            this.Page1.Text = "Parameters";
            this.Page1.UseVisualStyleBackColor = true;
            // 
            // btnConvertVehicle
            // 
            this.btnConvertVehicle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnConvertVehicle.Location = new System.Drawing.Point(1087, 525);
            this.btnConvertVehicle.Margin = new System.Windows.Forms.Padding(1);
            this.btnConvertVehicle.Name = "btnConvertVehicle";
            this.btnConvertVehicle.Size = new System.Drawing.Size(110, 26);
            this.btnConvertVehicle.TabIndex = 48;
            this.btnConvertVehicle.Text = "Convert";
            this.btnConvertVehicle.UseVisualStyleBackColor = true;
            this.btnConvertVehicle.Click += new System.EventHandler(this.btnConvertVehicle_Click);
            // 
            // lblVehicleServerCount
            // 
            this.lblVehicleServerCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblVehicleServerCount.AutoSize = true;
            this.lblVehicleServerCount.Location = new System.Drawing.Point(26, 510);
            this.lblVehicleServerCount.Margin = new System.Windows.Forms.Padding(1);
            this.lblVehicleServerCount.Name = "lblVehicleServerCount";
            this.lblVehicleServerCount.Size = new System.Drawing.Size(195, 13);
            this.lblVehicleServerCount.TabIndex = 47;
            this.lblVehicleServerCount.Text = "Vehicle Type Incoming Server Message";
            // 
            // rtbVehicleServerCommand
            // 
            this.rtbVehicleServerCommand.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.rtbVehicleServerCommand.Location = new System.Drawing.Point(4, 525);
            this.rtbVehicleServerCommand.Margin = new System.Windows.Forms.Padding(1);
            this.rtbVehicleServerCommand.Name = "rtbVehicleServerCommand";
            this.rtbVehicleServerCommand.Size = new System.Drawing.Size(1073, 26);
            this.rtbVehicleServerCommand.TabIndex = 46;
            this.rtbVehicleServerCommand.Text = "";
            this.rtbVehicleServerCommand.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.rtbVehicleServerCommand_KeyPress);
            // 
            // btnConvertParams
            // 
            this.btnConvertParams.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnConvertParams.Location = new System.Drawing.Point(1087, 602);
            this.btnConvertParams.Margin = new System.Windows.Forms.Padding(1);
            this.btnConvertParams.Name = "btnConvertParams";
            this.btnConvertParams.Size = new System.Drawing.Size(110, 26);
            this.btnConvertParams.TabIndex = 42;
            this.btnConvertParams.Text = "Convert";
            this.btnConvertParams.UseVisualStyleBackColor = true;
            this.btnConvertParams.Click += new System.EventHandler(this.btnConvertParams_Click);
            // 
            // lblParamsServerCount
            // 
            this.lblParamsServerCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblParamsServerCount.AutoSize = true;
            this.lblParamsServerCount.Location = new System.Drawing.Point(26, 555);
            this.lblParamsServerCount.Margin = new System.Windows.Forms.Padding(1);
            this.lblParamsServerCount.Name = "lblParamsServerCount";
            this.lblParamsServerCount.Size = new System.Drawing.Size(186, 13);
            this.lblParamsServerCount.TabIndex = 41;
            this.lblParamsServerCount.Text = "Parameters Incoming Server Message";
            // 
            // rtbParamsServerCommand
            // 
            this.rtbParamsServerCommand.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.rtbParamsServerCommand.Location = new System.Drawing.Point(4, 570);
            this.rtbParamsServerCommand.Margin = new System.Windows.Forms.Padding(1);
            this.rtbParamsServerCommand.Name = "rtbParamsServerCommand";
            this.rtbParamsServerCommand.Size = new System.Drawing.Size(1073, 71);
            this.rtbParamsServerCommand.TabIndex = 40;
            this.rtbParamsServerCommand.Text = "";
            this.rtbParamsServerCommand.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.rtbParamsServerCommand_KeyPress);
            // 
            // cbxSelectPages
            // 
            this.cbxSelectPages.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.cbxSelectPages.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxSelectPages.FormattingEnabled = true;
            this.cbxSelectPages.Location = new System.Drawing.Point(457, 31);
            this.cbxSelectPages.Name = "cbxSelectPages";
            this.cbxSelectPages.Size = new System.Drawing.Size(88, 21);
            this.cbxSelectPages.TabIndex = 39;
            this.toolTip1.SetToolTip(this.cbxSelectPages, "Select pages of 100 parametes each");
            this.cbxSelectPages.SelectedIndexChanged += new System.EventHandler(this.cbxSelectPages_SelectedIndexChanged);
            // 
            // label33
            // 
            this.label33.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(454, 13);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(70, 13);
            this.label33.TabIndex = 38;
            this.label33.Text = "Select Pages";
            this.toolTip1.SetToolTip(this.label33, "Select pages of 120 parametes each");
            // 
            // chkShowUsedOnly
            // 
            this.chkShowUsedOnly.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.chkShowUsedOnly.AutoSize = true;
            this.chkShowUsedOnly.Location = new System.Drawing.Point(733, 31);
            this.chkShowUsedOnly.Name = "chkShowUsedOnly";
            this.chkShowUsedOnly.Size = new System.Drawing.Size(105, 17);
            this.chkShowUsedOnly.TabIndex = 37;
            this.chkShowUsedOnly.Text = "Show Used Only";
            this.toolTip1.SetToolTip(this.chkShowUsedOnly, "Show only used parameters\r\n");
            this.chkShowUsedOnly.UseVisualStyleBackColor = true;
            this.chkShowUsedOnly.CheckedChanged += new System.EventHandler(this.chkShowUsedOnly_CheckedChanged);
            // 
            // label28
            // 
            this.label28.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(859, 13);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(69, 13);
            this.label28.TabIndex = 36;
            this.label28.Text = "Vehicle Type";
            // 
            // label27
            // 
            this.label27.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(247, 12);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(87, 13);
            this.label27.TabIndex = 35;
            this.label27.Text = "Vehicle Category";
            // 
            // label25
            // 
            this.label25.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(607, 13);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(80, 13);
            this.label25.TabIndex = 34;
            this.label25.Text = "Set All Intervals";
            // 
            // textBox2
            // 
            this.textBox2.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.textBox2.Location = new System.Drawing.Point(610, 30);
            this.textBox2.MaxLength = 5;
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new System.Drawing.Size(91, 20);
            this.textBox2.TabIndex = 33;
            this.toolTip1.SetToolTip(this.textBox2, "Type number and then press enter to set all the parametrs to the same value");
            this.textBox2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox2_KeyPress);
            // 
            // label24
            // 
            this.label24.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(39, 12);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(29, 13);
            this.label24.TabIndex = 32;
            this.label24.Text = "Filter";
            // 
            // textBox1
            // 
            this.textBox1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.textBox1.Location = new System.Drawing.Point(42, 30);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(189, 20);
            this.textBox1.TabIndex = 31;
            this.toolTip1.SetToolTip(this.textBox1, "Type text to filter the parameters names then press enter");
            this.textBox1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox1_KeyPress);
            // 
            // CarsCategoryComboBox
            // 
            this.CarsCategoryComboBox.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.CarsCategoryComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CarsCategoryComboBox.FormattingEnabled = true;
            this.CarsCategoryComboBox.Location = new System.Drawing.Point(250, 30);
            this.CarsCategoryComboBox.Name = "CarsCategoryComboBox";
            this.CarsCategoryComboBox.Size = new System.Drawing.Size(176, 21);
            this.CarsCategoryComboBox.TabIndex = 30;
            this.CarsCategoryComboBox.SelectedIndexChanged += new System.EventHandler(this.CarsCategoryComboBox_SelectedIndexChanged);
            this.CarsCategoryComboBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ConnectButton_KeyDown);
            // 
            // CarsTypesComboBox
            // 
            this.CarsTypesComboBox.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.CarsTypesComboBox.FormattingEnabled = true;
            this.CarsTypesComboBox.Location = new System.Drawing.Point(862, 29);
            this.CarsTypesComboBox.Name = "CarsTypesComboBox";
            this.CarsTypesComboBox.Size = new System.Drawing.Size(258, 21);
            this.CarsTypesComboBox.TabIndex = 27;
            this.CarsTypesComboBox.SelectedIndexChanged += new System.EventHandler(this.CarsTypesComboBox_SelectedIndexChanged);
            this.CarsTypesComboBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ConnectButton_KeyDown);
            // 
            // Total_Valid_Params_Label
            // 
            this.Total_Valid_Params_Label.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.Total_Valid_Params_Label.AutoSize = true;
            this.Total_Valid_Params_Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.Total_Valid_Params_Label.ForeColor = System.Drawing.Color.Blue;
            this.Total_Valid_Params_Label.Location = new System.Drawing.Point(1132, 30);
            this.Total_Valid_Params_Label.Name = "Total_Valid_Params_Label";
            this.Total_Valid_Params_Label.Size = new System.Drawing.Size(16, 16);
            this.Total_Valid_Params_Label.TabIndex = 26;
            this.Total_Valid_Params_Label.Text = "0";
            this.toolTip1.SetToolTip(this.Total_Valid_Params_Label, "Total Valid Parameters In Parameters List");
            // 
            // Parameters_Grid
            // 
            this.Parameters_Grid.AllowUserToAddRows = false;
            this.Parameters_Grid.AllowUserToDeleteRows = false;
            this.Parameters_Grid.AllowUserToOrderColumns = true;
            this.Parameters_Grid.AllowUserToResizeRows = false;
            this.Parameters_Grid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Parameters_Grid.BackgroundColor = System.Drawing.Color.White;
            this.Parameters_Grid.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.Parameters_Grid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.Parameters_Grid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.Parameters_Grid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column_Param_Name,
            this.Column_Param_ID,
            this.Column_Send_Parameter_Time_Interval,
            this.Column_Is_In_Use});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.Parameters_Grid.DefaultCellStyle = dataGridViewCellStyle3;
            this.Parameters_Grid.GridColor = System.Drawing.SystemColors.ActiveCaption;
            this.Parameters_Grid.Location = new System.Drawing.Point(3, 56);
            this.Parameters_Grid.Name = "Parameters_Grid";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.Parameters_Grid.RowHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.Parameters_Grid.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToDisplayedHeaders;
            this.Parameters_Grid.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.Parameters_Grid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.Parameters_Grid.Size = new System.Drawing.Size(1194, 444);
            this.Parameters_Grid.TabIndex = 2;
            this.Parameters_Grid.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.On_Params_Grid_End_Edit);
            this.Parameters_Grid.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ConnectButton_KeyDown);
            // 
            // Column_Param_Name
            // 
            this.Column_Param_Name.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Column_Param_Name.FillWeight = 150F;
            this.Column_Param_Name.HeaderText = "Parameter Name";
            this.Column_Param_Name.MinimumWidth = 150;
            this.Column_Param_Name.Name = "Column_Param_Name";
            this.Column_Param_Name.ReadOnly = true;
            this.Column_Param_Name.ToolTipText = "Parameter Description";
            // 
            // Column_Param_ID
            // 
            this.Column_Param_ID.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Column_Param_ID.FillWeight = 50F;
            this.Column_Param_ID.HeaderText = "ID";
            this.Column_Param_ID.MaxInputLength = 5;
            this.Column_Param_ID.MinimumWidth = 50;
            this.Column_Param_ID.Name = "Column_Param_ID";
            this.Column_Param_ID.ReadOnly = true;
            this.Column_Param_ID.ToolTipText = "Parameter ID Number(Internal Number For The Specific Parameter In Hex Format)";
            // 
            // Column_Send_Parameter_Time_Interval
            // 
            this.Column_Send_Parameter_Time_Interval.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Column_Send_Parameter_Time_Interval.FillWeight = 50F;
            this.Column_Send_Parameter_Time_Interval.HeaderText = "Time Interval";
            this.Column_Send_Parameter_Time_Interval.MaxInputLength = 5;
            this.Column_Send_Parameter_Time_Interval.MinimumWidth = 50;
            this.Column_Send_Parameter_Time_Interval.Name = "Column_Send_Parameter_Time_Interval";
            this.Column_Send_Parameter_Time_Interval.ToolTipText = "Define The Parameter Sending Time Interval In Seconds(If 0 => No Sending Of This " +
    "Parameter)";
            // 
            // Column_Is_In_Use
            // 
            this.Column_Is_In_Use.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Column_Is_In_Use.FillWeight = 50F;
            this.Column_Is_In_Use.HeaderText = "In Use";
            this.Column_Is_In_Use.MinimumWidth = 50;
            this.Column_Is_In_Use.Name = "Column_Is_In_Use";
            this.Column_Is_In_Use.ReadOnly = true;
            this.Column_Is_In_Use.ToolTipText = "Defines Which Module Is Use With This Parameter";
            // 
            // Page2
            // 
            this.Page2.BackColor = System.Drawing.Color.White;
            this.Page2.Controls.Add(this.splitContainer2);
            this.Page2.Location = new System.Drawing.Point(4, 22);
            this.Page2.Name = "Page2";
            this.Page2.Size = new System.Drawing.Size(1200, 645);
            this.Page2.TabIndex = 2;
            this.Page2.Text = "Rules";
            this.Page2.UseVisualStyleBackColor = true;
            // 
            // splitContainer2
            // 
            this.splitContainer2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.Add_Minus_Rule_Button);
            this.splitContainer2.Panel1.Controls.Add(this.label36);
            this.splitContainer2.Panel1.Controls.Add(this.textBox4);
            this.splitContainer2.Panel1.Controls.Add(this.label26);
            this.splitContainer2.Panel1.Controls.Add(this.textBox3);
            this.splitContainer2.Panel1.Controls.Add(this.Remoove_All_Rules_Button);
            this.splitContainer2.Panel1.Controls.Add(this.Rule_Releated_Parameters_TextBox);
            this.splitContainer2.Panel1.Controls.Add(this.Remove_Rule_Button);
            this.splitContainer2.Panel1.Controls.Add(this.Edit_Rule_Button);
            this.splitContainer2.Panel1.Controls.Add(this.groupBox4);
            this.splitContainer2.Panel1.Controls.Add(this.groupBox3);
            this.splitContainer2.Panel1.Controls.Add(this.groupBox2);
            this.splitContainer2.Panel1.Controls.Add(this.Edit_Rule_GroupBox);
            this.splitContainer2.Panel1.Controls.Add(this.Total_Valid_Rules_Label);
            this.splitContainer2.Panel1.Controls.Add(this.Add_Rule_Button);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.btnConvertRules);
            this.splitContainer2.Panel2.Controls.Add(this.lblRulesServerCount);
            this.splitContainer2.Panel2.Controls.Add(this.rtbRulesServerCommand);
            this.splitContainer2.Panel2.Controls.Add(this.Rules_Grid);
            this.splitContainer2.Size = new System.Drawing.Size(1200, 645);
            this.splitContainer2.SplitterDistance = 360;
            this.splitContainer2.SplitterWidth = 3;
            this.splitContainer2.TabIndex = 0;
            // 
            // Add_Minus_Rule_Button
            // 
            this.Add_Minus_Rule_Button.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.Add_Minus_Rule_Button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Add_Minus_Rule_Button.Image = ((System.Drawing.Image)(resources.GetObject("Add_Minus_Rule_Button.Image")));
            this.Add_Minus_Rule_Button.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.Add_Minus_Rule_Button.Location = new System.Drawing.Point(485, 16);
            this.Add_Minus_Rule_Button.Name = "Add_Minus_Rule_Button";
            this.Add_Minus_Rule_Button.Size = new System.Drawing.Size(117, 29);
            this.Add_Minus_Rule_Button.TabIndex = 44;
            this.Add_Minus_Rule_Button.Text = "Add Minus Rule";
            this.Add_Minus_Rule_Button.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Add_Minus_Rule_Button.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.toolTip1.SetToolTip(this.Add_Minus_Rule_Button, "Add New Rule Into Rules List");
            this.Add_Minus_Rule_Button.UseVisualStyleBackColor = true;
            this.Add_Minus_Rule_Button.Click += new System.EventHandler(this.Add_Minus_Rule_Button_Click);
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(9, 7);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(85, 13);
            this.label36.TabIndex = 43;
            this.label36.Text = "Parameters Filter";
            // 
            // textBox4
            // 
            this.textBox4.Location = new System.Drawing.Point(9, 23);
            this.textBox4.Name = "textBox4";
            this.textBox4.Size = new System.Drawing.Size(198, 20);
            this.textBox4.TabIndex = 42;
            this.textBox4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox4_KeyPress);
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(221, 7);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(59, 13);
            this.label26.TabIndex = 41;
            this.label26.Text = "Rules Filter";
            this.label26.Click += new System.EventHandler(this.label26_Click);
            // 
            // textBox3
            // 
            this.textBox3.Location = new System.Drawing.Point(221, 23);
            this.textBox3.Name = "textBox3";
            this.textBox3.Size = new System.Drawing.Size(129, 20);
            this.textBox3.TabIndex = 40;
            this.textBox3.TextChanged += new System.EventHandler(this.textBox3_TextChanged);
            this.textBox3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox3_KeyPress);
            // 
            // Remoove_All_Rules_Button
            // 
            this.Remoove_All_Rules_Button.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.Remoove_All_Rules_Button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Remoove_All_Rules_Button.Image = ((System.Drawing.Image)(resources.GetObject("Remoove_All_Rules_Button.Image")));
            this.Remoove_All_Rules_Button.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.Remoove_All_Rules_Button.Location = new System.Drawing.Point(853, 16);
            this.Remoove_All_Rules_Button.Name = "Remoove_All_Rules_Button";
            this.Remoove_All_Rules_Button.Size = new System.Drawing.Size(117, 29);
            this.Remoove_All_Rules_Button.TabIndex = 39;
            this.Remoove_All_Rules_Button.Text = "Remove All Rules";
            this.Remoove_All_Rules_Button.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Remoove_All_Rules_Button.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.toolTip1.SetToolTip(this.Remoove_All_Rules_Button, "Remove Parameter From Parameters List");
            this.Remoove_All_Rules_Button.UseVisualStyleBackColor = true;
            this.Remoove_All_Rules_Button.Click += new System.EventHandler(this.Remoove_All_Rules_Button_Click);
            // 
            // Rule_Releated_Parameters_TextBox
            // 
            this.Rule_Releated_Parameters_TextBox.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.Rule_Releated_Parameters_TextBox.BackColor = System.Drawing.Color.White;
            this.Rule_Releated_Parameters_TextBox.Enabled = false;
            this.Rule_Releated_Parameters_TextBox.Location = new System.Drawing.Point(913, 298);
            this.Rule_Releated_Parameters_TextBox.Name = "Rule_Releated_Parameters_TextBox";
            this.Rule_Releated_Parameters_TextBox.ReadOnly = true;
            this.Rule_Releated_Parameters_TextBox.Size = new System.Drawing.Size(259, 20);
            this.Rule_Releated_Parameters_TextBox.TabIndex = 38;
            this.Rule_Releated_Parameters_TextBox.Visible = false;
            // 
            // Remove_Rule_Button
            // 
            this.Remove_Rule_Button.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.Remove_Rule_Button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Remove_Rule_Button.Image = ((System.Drawing.Image)(resources.GetObject("Remove_Rule_Button.Image")));
            this.Remove_Rule_Button.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.Remove_Rule_Button.Location = new System.Drawing.Point(730, 16);
            this.Remove_Rule_Button.Name = "Remove_Rule_Button";
            this.Remove_Rule_Button.Size = new System.Drawing.Size(117, 29);
            this.Remove_Rule_Button.TabIndex = 28;
            this.Remove_Rule_Button.Text = "Remove Rule";
            this.Remove_Rule_Button.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Remove_Rule_Button.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.toolTip1.SetToolTip(this.Remove_Rule_Button, "Remove Parameter From Parameters List");
            this.Remove_Rule_Button.UseVisualStyleBackColor = true;
            this.Remove_Rule_Button.Click += new System.EventHandler(this.Remove_Rule_Button_Click);
            // 
            // Edit_Rule_Button
            // 
            this.Edit_Rule_Button.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.Edit_Rule_Button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Edit_Rule_Button.Image = ((System.Drawing.Image)(resources.GetObject("Edit_Rule_Button.Image")));
            this.Edit_Rule_Button.Location = new System.Drawing.Point(607, 16);
            this.Edit_Rule_Button.Name = "Edit_Rule_Button";
            this.Edit_Rule_Button.Size = new System.Drawing.Size(117, 29);
            this.Edit_Rule_Button.TabIndex = 37;
            this.Edit_Rule_Button.Text = "Start Edit Rule";
            this.Edit_Rule_Button.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Edit_Rule_Button.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.toolTip1.SetToolTip(this.Edit_Rule_Button, "Update And Save The Selected Rule Data");
            this.Edit_Rule_Button.UseVisualStyleBackColor = true;
            this.Edit_Rule_Button.Click += new System.EventHandler(this.Edit_Rule_Button_Click);
            // 
            // groupBox4
            // 
            this.groupBox4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.groupBox4.Controls.Add(this.Rules_Params_List_Box);
            this.groupBox4.Location = new System.Drawing.Point(9, 47);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(201, 303);
            this.groupBox4.TabIndex = 36;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Add Parameter To Rule";
            // 
            // Rules_Params_List_Box
            // 
            this.Rules_Params_List_Box.BackColor = System.Drawing.Color.White;
            this.Rules_Params_List_Box.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.Rules_Params_List_Box.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Rules_Params_List_Box.FormattingEnabled = true;
            this.Rules_Params_List_Box.HorizontalScrollbar = true;
            this.Rules_Params_List_Box.Location = new System.Drawing.Point(3, 16);
            this.Rules_Params_List_Box.Name = "Rules_Params_List_Box";
            this.Rules_Params_List_Box.Size = new System.Drawing.Size(195, 284);
            this.Rules_Params_List_Box.TabIndex = 3;
            this.Rules_Params_List_Box.DoubleClick += new System.EventHandler(this.Rules_Params_List_Box_DoubleClick);
            // 
            // groupBox3
            // 
            this.groupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox3.BackColor = System.Drawing.Color.White;
            this.groupBox3.Controls.Add(this.Add_Modulo_Operator_Button);
            this.groupBox3.Controls.Add(this.Add_Sum_Function);
            this.groupBox3.Controls.Add(this.Add_Count_Function);
            this.groupBox3.Controls.Add(this.Reset_Text_Button);
            this.groupBox3.Controls.Add(this.Clean_Spaces_Button);
            this.groupBox3.Controls.Add(this.Add_Closers_Button);
            this.groupBox3.Controls.Add(this.Add_TimeOf_Function);
            this.groupBox3.Controls.Add(this.Add_And_Operator_Button);
            this.groupBox3.Controls.Add(this.Add_Or_Operator_Button);
            this.groupBox3.Controls.Add(this.Add_Diff_Operator_Button);
            this.groupBox3.Controls.Add(this.Add_Not_Equall_Operator_Button);
            this.groupBox3.Controls.Add(this.Add_Equall_Operator_Button);
            this.groupBox3.Controls.Add(this.Add_Less_Or_Equall_Operator_Button);
            this.groupBox3.Controls.Add(this.Add_Greater_Or_Equall_Operator_Button);
            this.groupBox3.Controls.Add(this.Add_Less_Operator_Button);
            this.groupBox3.Controls.Add(this.Add_Greater_Operator_Button);
            this.groupBox3.Controls.Add(this.Add_Multi_Operator_Button);
            this.groupBox3.Controls.Add(this.Add_Divide_Operator_Button);
            this.groupBox3.Controls.Add(this.Add_Minus_Operator_Button);
            this.groupBox3.Controls.Add(this.Add_Plus_Operator_Button);
            this.groupBox3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.groupBox3.Location = new System.Drawing.Point(913, 47);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(259, 245);
            this.groupBox3.TabIndex = 35;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Add Operators And Functions";
            // 
            // Add_Modulo_Operator_Button
            // 
            this.Add_Modulo_Operator_Button.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.Add_Modulo_Operator_Button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Add_Modulo_Operator_Button.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.Add_Modulo_Operator_Button.Location = new System.Drawing.Point(77, 126);
            this.Add_Modulo_Operator_Button.Name = "Add_Modulo_Operator_Button";
            this.Add_Modulo_Operator_Button.Size = new System.Drawing.Size(52, 31);
            this.Add_Modulo_Operator_Button.TabIndex = 53;
            this.Add_Modulo_Operator_Button.Text = "mod";
            this.toolTip1.SetToolTip(this.Add_Modulo_Operator_Button, "Modulo Operator calculates remainder after dividing");
            this.Add_Modulo_Operator_Button.UseVisualStyleBackColor = false;
            this.Add_Modulo_Operator_Button.Click += new System.EventHandler(this.Add_Operator_Or_Function_Button_Click);
            // 
            // Add_Sum_Function
            // 
            this.Add_Sum_Function.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.Add_Sum_Function.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Add_Sum_Function.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.Add_Sum_Function.Location = new System.Drawing.Point(170, 161);
            this.Add_Sum_Function.Name = "Add_Sum_Function";
            this.Add_Sum_Function.Size = new System.Drawing.Size(70, 31);
            this.Add_Sum_Function.TabIndex = 52;
            this.Add_Sum_Function.Text = "Sum";
            this.toolTip1.SetToolTip(this.Add_Sum_Function, "Add Sum Function To Equation($Sum( ????? ))");
            this.Add_Sum_Function.UseVisualStyleBackColor = false;
            this.Add_Sum_Function.Click += new System.EventHandler(this.Add_Operator_Or_Function_Button_Click);
            // 
            // Add_Count_Function
            // 
            this.Add_Count_Function.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.Add_Count_Function.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Add_Count_Function.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.Add_Count_Function.Location = new System.Drawing.Point(96, 161);
            this.Add_Count_Function.Name = "Add_Count_Function";
            this.Add_Count_Function.Size = new System.Drawing.Size(70, 31);
            this.Add_Count_Function.TabIndex = 51;
            this.Add_Count_Function.Text = "Count";
            this.toolTip1.SetToolTip(this.Add_Count_Function, "Add Count Function To Equation($Count( ????? ))");
            this.Add_Count_Function.UseVisualStyleBackColor = false;
            this.Add_Count_Function.Click += new System.EventHandler(this.Add_Operator_Or_Function_Button_Click);
            // 
            // Reset_Text_Button
            // 
            this.Reset_Text_Button.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.Reset_Text_Button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Reset_Text_Button.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.Reset_Text_Button.Location = new System.Drawing.Point(188, 126);
            this.Reset_Text_Button.Name = "Reset_Text_Button";
            this.Reset_Text_Button.Size = new System.Drawing.Size(52, 31);
            this.Reset_Text_Button.TabIndex = 50;
            this.Reset_Text_Button.Text = "C";
            this.toolTip1.SetToolTip(this.Reset_Text_Button, "Clear All Text From Edit Box");
            this.Reset_Text_Button.UseVisualStyleBackColor = false;
            this.Reset_Text_Button.Click += new System.EventHandler(this.Reset_Text_Button_Click);
            // 
            // Clean_Spaces_Button
            // 
            this.Clean_Spaces_Button.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.Clean_Spaces_Button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Clean_Spaces_Button.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.Clean_Spaces_Button.Location = new System.Drawing.Point(132, 126);
            this.Clean_Spaces_Button.Name = "Clean_Spaces_Button";
            this.Clean_Spaces_Button.Size = new System.Drawing.Size(52, 31);
            this.Clean_Spaces_Button.TabIndex = 49;
            this.Clean_Spaces_Button.Text = "CS";
            this.toolTip1.SetToolTip(this.Clean_Spaces_Button, "Clear Spaces From Equation");
            this.Clean_Spaces_Button.UseVisualStyleBackColor = false;
            this.Clean_Spaces_Button.Click += new System.EventHandler(this.Rules_Clean_Spaces_Button_Click);
            // 
            // Add_Closers_Button
            // 
            this.Add_Closers_Button.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(128)))));
            this.Add_Closers_Button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Add_Closers_Button.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.Add_Closers_Button.Location = new System.Drawing.Point(22, 196);
            this.Add_Closers_Button.Name = "Add_Closers_Button";
            this.Add_Closers_Button.Size = new System.Drawing.Size(218, 31);
            this.Add_Closers_Button.TabIndex = 48;
            this.Add_Closers_Button.Text = "()";
            this.toolTip1.SetToolTip(this.Add_Closers_Button, "Add Parentheses To Equation");
            this.Add_Closers_Button.UseVisualStyleBackColor = false;
            this.Add_Closers_Button.Click += new System.EventHandler(this.Rules_Add_Closers_Button_Click);
            // 
            // Add_TimeOf_Function
            // 
            this.Add_TimeOf_Function.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.Add_TimeOf_Function.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Add_TimeOf_Function.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.Add_TimeOf_Function.Location = new System.Drawing.Point(22, 161);
            this.Add_TimeOf_Function.Name = "Add_TimeOf_Function";
            this.Add_TimeOf_Function.Size = new System.Drawing.Size(70, 31);
            this.Add_TimeOf_Function.TabIndex = 47;
            this.Add_TimeOf_Function.Text = "TimeOf";
            this.toolTip1.SetToolTip(this.Add_TimeOf_Function, "Add Time OF Function To Equation($TimeOf( ????? ))");
            this.Add_TimeOf_Function.UseVisualStyleBackColor = false;
            this.Add_TimeOf_Function.Click += new System.EventHandler(this.Add_Operator_Or_Function_Button_Click);
            // 
            // Add_And_Operator_Button
            // 
            this.Add_And_Operator_Button.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.Add_And_Operator_Button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Add_And_Operator_Button.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.Add_And_Operator_Button.Location = new System.Drawing.Point(22, 126);
            this.Add_And_Operator_Button.Name = "Add_And_Operator_Button";
            this.Add_And_Operator_Button.Size = new System.Drawing.Size(52, 31);
            this.Add_And_Operator_Button.TabIndex = 46;
            this.Add_And_Operator_Button.Text = "and";
            this.toolTip1.SetToolTip(this.Add_And_Operator_Button, "Add And Operator To Equation(&&)");
            this.Add_And_Operator_Button.UseVisualStyleBackColor = false;
            this.Add_And_Operator_Button.Click += new System.EventHandler(this.Add_Operator_Or_Function_Button_Click);
            // 
            // Add_Or_Operator_Button
            // 
            this.Add_Or_Operator_Button.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.Add_Or_Operator_Button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Add_Or_Operator_Button.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.Add_Or_Operator_Button.Location = new System.Drawing.Point(188, 91);
            this.Add_Or_Operator_Button.Name = "Add_Or_Operator_Button";
            this.Add_Or_Operator_Button.Size = new System.Drawing.Size(52, 31);
            this.Add_Or_Operator_Button.TabIndex = 45;
            this.Add_Or_Operator_Button.Text = "or";
            this.toolTip1.SetToolTip(this.Add_Or_Operator_Button, "Add Or Operator To Equation(||)");
            this.Add_Or_Operator_Button.UseVisualStyleBackColor = false;
            this.Add_Or_Operator_Button.Click += new System.EventHandler(this.Add_Operator_Or_Function_Button_Click);
            // 
            // Add_Diff_Operator_Button
            // 
            this.Add_Diff_Operator_Button.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.Add_Diff_Operator_Button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Add_Diff_Operator_Button.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.Add_Diff_Operator_Button.Location = new System.Drawing.Point(132, 91);
            this.Add_Diff_Operator_Button.Name = "Add_Diff_Operator_Button";
            this.Add_Diff_Operator_Button.Size = new System.Drawing.Size(52, 31);
            this.Add_Diff_Operator_Button.TabIndex = 44;
            this.Add_Diff_Operator_Button.Text = "--";
            this.toolTip1.SetToolTip(this.Add_Diff_Operator_Button, "Add Difference Operator To Equation(-- Absoulute Difference)");
            this.Add_Diff_Operator_Button.UseVisualStyleBackColor = false;
            this.Add_Diff_Operator_Button.Click += new System.EventHandler(this.Add_Operator_Or_Function_Button_Click);
            // 
            // Add_Not_Equall_Operator_Button
            // 
            this.Add_Not_Equall_Operator_Button.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.Add_Not_Equall_Operator_Button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Add_Not_Equall_Operator_Button.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.Add_Not_Equall_Operator_Button.Location = new System.Drawing.Point(77, 91);
            this.Add_Not_Equall_Operator_Button.Name = "Add_Not_Equall_Operator_Button";
            this.Add_Not_Equall_Operator_Button.Size = new System.Drawing.Size(52, 31);
            this.Add_Not_Equall_Operator_Button.TabIndex = 43;
            this.Add_Not_Equall_Operator_Button.Text = "!=";
            this.toolTip1.SetToolTip(this.Add_Not_Equall_Operator_Button, "Add Not Equall Operator To Equation(!=)");
            this.Add_Not_Equall_Operator_Button.UseVisualStyleBackColor = false;
            this.Add_Not_Equall_Operator_Button.Click += new System.EventHandler(this.Add_Operator_Or_Function_Button_Click);
            // 
            // Add_Equall_Operator_Button
            // 
            this.Add_Equall_Operator_Button.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.Add_Equall_Operator_Button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Add_Equall_Operator_Button.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.Add_Equall_Operator_Button.Location = new System.Drawing.Point(22, 91);
            this.Add_Equall_Operator_Button.Name = "Add_Equall_Operator_Button";
            this.Add_Equall_Operator_Button.Size = new System.Drawing.Size(52, 31);
            this.Add_Equall_Operator_Button.TabIndex = 42;
            this.Add_Equall_Operator_Button.Text = "=";
            this.toolTip1.SetToolTip(this.Add_Equall_Operator_Button, "Add Equall Operator To Equation(=)");
            this.Add_Equall_Operator_Button.UseVisualStyleBackColor = false;
            this.Add_Equall_Operator_Button.Click += new System.EventHandler(this.Add_Operator_Or_Function_Button_Click);
            // 
            // Add_Less_Or_Equall_Operator_Button
            // 
            this.Add_Less_Or_Equall_Operator_Button.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.Add_Less_Or_Equall_Operator_Button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Add_Less_Or_Equall_Operator_Button.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.Add_Less_Or_Equall_Operator_Button.Location = new System.Drawing.Point(188, 56);
            this.Add_Less_Or_Equall_Operator_Button.Name = "Add_Less_Or_Equall_Operator_Button";
            this.Add_Less_Or_Equall_Operator_Button.Size = new System.Drawing.Size(52, 31);
            this.Add_Less_Or_Equall_Operator_Button.TabIndex = 41;
            this.Add_Less_Or_Equall_Operator_Button.Text = "<=";
            this.toolTip1.SetToolTip(this.Add_Less_Or_Equall_Operator_Button, "Add Less Or Equall Operator To Equation(<=)");
            this.Add_Less_Or_Equall_Operator_Button.UseVisualStyleBackColor = false;
            this.Add_Less_Or_Equall_Operator_Button.Click += new System.EventHandler(this.Add_Operator_Or_Function_Button_Click);
            // 
            // Add_Greater_Or_Equall_Operator_Button
            // 
            this.Add_Greater_Or_Equall_Operator_Button.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.Add_Greater_Or_Equall_Operator_Button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Add_Greater_Or_Equall_Operator_Button.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.Add_Greater_Or_Equall_Operator_Button.Location = new System.Drawing.Point(132, 56);
            this.Add_Greater_Or_Equall_Operator_Button.Name = "Add_Greater_Or_Equall_Operator_Button";
            this.Add_Greater_Or_Equall_Operator_Button.Size = new System.Drawing.Size(52, 31);
            this.Add_Greater_Or_Equall_Operator_Button.TabIndex = 40;
            this.Add_Greater_Or_Equall_Operator_Button.Text = ">=";
            this.toolTip1.SetToolTip(this.Add_Greater_Or_Equall_Operator_Button, "Add Greater Or Equall Operator To Equation(>=)");
            this.Add_Greater_Or_Equall_Operator_Button.UseVisualStyleBackColor = false;
            this.Add_Greater_Or_Equall_Operator_Button.Click += new System.EventHandler(this.Add_Operator_Or_Function_Button_Click);
            // 
            // Add_Less_Operator_Button
            // 
            this.Add_Less_Operator_Button.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.Add_Less_Operator_Button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Add_Less_Operator_Button.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.Add_Less_Operator_Button.Location = new System.Drawing.Point(77, 56);
            this.Add_Less_Operator_Button.Name = "Add_Less_Operator_Button";
            this.Add_Less_Operator_Button.Size = new System.Drawing.Size(52, 31);
            this.Add_Less_Operator_Button.TabIndex = 39;
            this.Add_Less_Operator_Button.Text = "<";
            this.toolTip1.SetToolTip(this.Add_Less_Operator_Button, "Add Less Operator To Equation(<)");
            this.Add_Less_Operator_Button.UseVisualStyleBackColor = false;
            this.Add_Less_Operator_Button.Click += new System.EventHandler(this.Add_Operator_Or_Function_Button_Click);
            // 
            // Add_Greater_Operator_Button
            // 
            this.Add_Greater_Operator_Button.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.Add_Greater_Operator_Button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Add_Greater_Operator_Button.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.Add_Greater_Operator_Button.Location = new System.Drawing.Point(22, 56);
            this.Add_Greater_Operator_Button.Name = "Add_Greater_Operator_Button";
            this.Add_Greater_Operator_Button.Size = new System.Drawing.Size(52, 31);
            this.Add_Greater_Operator_Button.TabIndex = 38;
            this.Add_Greater_Operator_Button.Text = ">";
            this.toolTip1.SetToolTip(this.Add_Greater_Operator_Button, "Add Greater Operator To Equation(>)");
            this.Add_Greater_Operator_Button.UseVisualStyleBackColor = false;
            this.Add_Greater_Operator_Button.Click += new System.EventHandler(this.Add_Operator_Or_Function_Button_Click);
            // 
            // Add_Multi_Operator_Button
            // 
            this.Add_Multi_Operator_Button.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.Add_Multi_Operator_Button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Add_Multi_Operator_Button.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.Add_Multi_Operator_Button.Location = new System.Drawing.Point(188, 21);
            this.Add_Multi_Operator_Button.Name = "Add_Multi_Operator_Button";
            this.Add_Multi_Operator_Button.Size = new System.Drawing.Size(52, 31);
            this.Add_Multi_Operator_Button.TabIndex = 37;
            this.Add_Multi_Operator_Button.Text = "*";
            this.toolTip1.SetToolTip(this.Add_Multi_Operator_Button, "Add multiplication Operator To Equation(*)");
            this.Add_Multi_Operator_Button.UseVisualStyleBackColor = false;
            this.Add_Multi_Operator_Button.Click += new System.EventHandler(this.Add_Operator_Or_Function_Button_Click);
            // 
            // Add_Divide_Operator_Button
            // 
            this.Add_Divide_Operator_Button.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.Add_Divide_Operator_Button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Add_Divide_Operator_Button.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.Add_Divide_Operator_Button.Location = new System.Drawing.Point(132, 21);
            this.Add_Divide_Operator_Button.Name = "Add_Divide_Operator_Button";
            this.Add_Divide_Operator_Button.Size = new System.Drawing.Size(52, 31);
            this.Add_Divide_Operator_Button.TabIndex = 36;
            this.Add_Divide_Operator_Button.Text = "/";
            this.toolTip1.SetToolTip(this.Add_Divide_Operator_Button, "Add Divide Operator To Equation(/)");
            this.Add_Divide_Operator_Button.UseVisualStyleBackColor = false;
            this.Add_Divide_Operator_Button.Click += new System.EventHandler(this.Add_Operator_Or_Function_Button_Click);
            // 
            // Add_Minus_Operator_Button
            // 
            this.Add_Minus_Operator_Button.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
        }
    }
}
