/*
 * Configures part of the form's controls: value limits, defaults, tooltips and event handlers for
 * engine counters, settings, and the rule and parameter event pages.
 */
using System;
using System.Data;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Net.Sockets;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;
using System.Collections.Generic;
namespace CAN_Engine_Config
{
    public partial class Form1 : System.Windows.Forms.Form
    {
		/// <summary>
		/// A decimal built from {-1,0,0,0} has a low word of 0xFFFFFFFF, so the engine time and
		/// odometer maximum is 4294967295.
		/// </summary>
		private void InitializeComponentPart5()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle16 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle17 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.nudTotalEngineTime.Maximum = new decimal(new int[] {
            -1,
            0,
            0,
            0});
            this.nudTotalEngineTime.Name = "nudTotalEngineTime";
            this.nudTotalEngineTime.Size = new System.Drawing.Size(150, 20);
            this.nudTotalEngineTime.TabIndex = 65;
            this.nudTotalEngineTime.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.nudTotalEngineTime_KeyPress);
            // 
            // nudTotalOdometer
            // 
            this.nudTotalOdometer.Enabled = false;
            this.nudTotalOdometer.Location = new System.Drawing.Point(207, 47);
            this.nudTotalOdometer.Maximum = new decimal(new int[] {
            -1,
            0,
            0,
            0});
            this.nudTotalOdometer.Name = "nudTotalOdometer";
            this.nudTotalOdometer.Size = new System.Drawing.Size(150, 20);
            this.nudTotalOdometer.TabIndex = 64;
            this.nudTotalOdometer.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.nudTotalOdometer_KeyPress);
            // 
            // label65
            // 
            this.label65.AutoSize = true;
            this.label65.Location = new System.Drawing.Point(12, 155);
            this.label65.Name = "label65";
            this.label65.Size = new System.Drawing.Size(185, 13);
            this.label65.TabIndex = 61;
            this.label65.Text = "Current Engine Total Fuel (0.01 Liters)";
            // 
            // label64
            // 
            this.label64.AutoSize = true;
            this.label64.Location = new System.Drawing.Point(12, 102);
            this.label64.Name = "label64";
            this.label64.Size = new System.Drawing.Size(181, 13);
            this.label64.TabIndex = 58;
            this.label64.Text = "Current Engine Total Time (Seconds)";
            // 
            // label62
            // 
            this.label62.AutoSize = true;
            this.label62.Location = new System.Drawing.Point(12, 50);
            this.label62.Name = "label62";
            this.label62.Size = new System.Drawing.Size(161, 13);
            this.label62.TabIndex = 54;
            this.label62.Text = "Current Tottal Odometer (Meters)";
            // 
            // label54
            // 
            this.label54.AutoSize = true;
            this.label54.Location = new System.Drawing.Point(12, 26);
            this.label54.Name = "label54";
            this.label54.Size = new System.Drawing.Size(142, 13);
            this.label54.TabIndex = 48;
            this.label54.Text = "Odometer Calculation Option";
            // 
            // label52
            // 
            this.label52.AutoSize = true;
            this.label52.Location = new System.Drawing.Point(-269, 175);
            this.label52.Name = "label52";
            this.label52.Size = new System.Drawing.Size(168, 13);
            this.label52.TabIndex = 53;
            this.label52.Text = "Debounce Count To Decline DTC";
            // 
            // label58
            // 
            this.label58.AutoSize = true;
            this.label58.Location = new System.Drawing.Point(-269, 75);
            this.label58.Name = "label58";
            this.label58.Size = new System.Drawing.Size(96, 13);
            this.label58.TabIndex = 32;
            this.label58.Text = "Max Message Size";
            // 
            // label57
            // 
            this.label57.AutoSize = true;
            this.label57.Location = new System.Drawing.Point(-269, 100);
            this.label57.Name = "label57";
            this.label57.Size = new System.Drawing.Size(155, 13);
            this.label57.TabIndex = 35;
            this.label57.Text = "Debounce Time For Ignition On";
            // 
            // label53
            // 
            this.label53.AutoSize = true;
            this.label53.Location = new System.Drawing.Point(-248, 312);
            this.label53.Name = "label53";
            this.label53.Size = new System.Drawing.Size(166, 13);
            this.label53.TabIndex = 52;
            this.label53.Text = "Debounce Count To Accept DTC";
            // 
            // Send_Odometer_Options_ComboBox
            // 
            this.Send_Odometer_Options_ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Send_Odometer_Options_ComboBox.FormattingEnabled = true;
            this.Send_Odometer_Options_ComboBox.Items.AddRange(new object[] {
            "Off",
            "On - In Starlink",
            "On - Update New Value",
            "On - Keep Device Value"});
            this.Send_Odometer_Options_ComboBox.Location = new System.Drawing.Point(207, 22);
            this.Send_Odometer_Options_ComboBox.Name = "Send_Odometer_Options_ComboBox";
            this.Send_Odometer_Options_ComboBox.Size = new System.Drawing.Size(150, 21);
            this.Send_Odometer_Options_ComboBox.TabIndex = 49;
            this.toolTip1.SetToolTip(this.Send_Odometer_Options_ComboBox, "By Wheel Based Vehicle Speed Parameter");
            this.Send_Odometer_Options_ComboBox.SelectedIndexChanged += new System.EventHandler(this.Send_Odometer_Options_ComboBox_SelectedIndexChanged);
            // 
            // label56
            // 
            this.label56.AutoSize = true;
            this.label56.Location = new System.Drawing.Point(-269, 125);
            this.label56.Name = "label56";
            this.label56.Size = new System.Drawing.Size(155, 13);
            this.label56.TabIndex = 37;
            this.label56.Text = "Debounce Time For Ignition Off";
            // 
            // label55
            // 
            this.label55.AutoSize = true;
            this.label55.Location = new System.Drawing.Point(-269, 200);
            this.label55.Name = "label55";
            this.label55.Size = new System.Drawing.Size(101, 13);
            this.label55.TabIndex = 39;
            this.label55.Text = "CANBus BaudRate:";
            // 
            // label59
            // 
            this.label59.AutoSize = true;
            this.label59.Location = new System.Drawing.Point(-269, 50);
            this.label59.Name = "label59";
            this.label59.Size = new System.Drawing.Size(83, 13);
            this.label59.TabIndex = 7;
            this.label59.Text = "Configuration ID";
            // 
            // groupBox7
            // 
            this.groupBox7.BackColor = System.Drawing.Color.White;
            this.groupBox7.Controls.Add(this.Report_Params_When_FaultCode_Occures_Check_Box);
            this.groupBox7.Controls.Add(this.Cnabus_Silent_Mode_CheckBox);
            this.groupBox7.Controls.Add(this.groupBox1);
            this.groupBox7.Controls.Add(this.Send_Data_Binary_CheckBox);
            this.groupBox7.Controls.Add(this.Process_Canbus_When_Ign_Off_CheckBox);
            this.groupBox7.Controls.Add(this.label11);
            this.groupBox7.Controls.Add(this.Debounce_Decline_DTC_Numeric);
            this.groupBox7.Controls.Add(this.label22);
            this.groupBox7.Controls.Add(this.Debounce_Accept_DTC_Numeric);
            this.groupBox7.Controls.Add(this.label12);
            this.groupBox7.Controls.Add(this.Send_Histograms_In_Trip_End_CheckBox);
            this.groupBox7.Controls.Add(this.Report_Params_When_Rule_Occures_Check_Box);
            this.groupBox7.Controls.Add(this.Canbus_Baud_ComboBox);
            this.groupBox7.Controls.Add(this.label23);
            this.groupBox7.Controls.Add(this.label13);
            this.groupBox7.Controls.Add(this.Debounce_Ignition_Off_Numeric);
            this.groupBox7.Controls.Add(this.label10);
            this.groupBox7.Controls.Add(this.Debounce_Ignition_On_Numeric);
            this.groupBox7.Controls.Add(this.label1);
            this.groupBox7.Controls.Add(this.Send_Params_Max_Message_Size);
            this.groupBox7.Controls.Add(this.Send_Params_In_Trip_End_CheckBox);
            this.groupBox7.Controls.Add(this.label14);
            this.groupBox7.Controls.Add(this.Config_ID_Numeric);
            this.groupBox7.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBox7.Location = new System.Drawing.Point(1013, 387);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(114, 43);
            this.groupBox7.TabIndex = 65;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "Global Settings";
            this.groupBox7.Visible = false;
            // 
            // Report_Params_When_FaultCode_Occures_Check_Box
            // 
            this.Report_Params_When_FaultCode_Occures_Check_Box.AutoSize = true;
            this.Report_Params_When_FaultCode_Occures_Check_Box.Checked = true;
            this.Report_Params_When_FaultCode_Occures_Check_Box.CheckState = System.Windows.Forms.CheckState.Checked;
            this.Report_Params_When_FaultCode_Occures_Check_Box.Location = new System.Drawing.Point(11, 99);
            this.Report_Params_When_FaultCode_Occures_Check_Box.Name = "Report_Params_When_FaultCode_Occures_Check_Box";
            this.Report_Params_When_FaultCode_Occures_Check_Box.Size = new System.Drawing.Size(225, 17);
            this.Report_Params_When_FaultCode_Occures_Check_Box.TabIndex = 55;
            this.Report_Params_When_FaultCode_Occures_Check_Box.TabStop = false;
            this.Report_Params_When_FaultCode_Occures_Check_Box.Text = "Report Params When Fault Code Occures";
            this.toolTip1.SetToolTip(this.Report_Params_When_FaultCode_Occures_Check_Box, "If Checked All CAN Engine Parameters Will Send To The Server After Rule Report");
            this.Report_Params_When_FaultCode_Occures_Check_Box.UseVisualStyleBackColor = true;
            // 
            // Cnabus_Silent_Mode_CheckBox
            // 
            this.Cnabus_Silent_Mode_CheckBox.AutoSize = true;
            this.Cnabus_Silent_Mode_CheckBox.Location = new System.Drawing.Point(14, 228);
            this.Cnabus_Silent_Mode_CheckBox.Name = "Cnabus_Silent_Mode_CheckBox";
            this.Cnabus_Silent_Mode_CheckBox.Size = new System.Drawing.Size(137, 17);
            this.Cnabus_Silent_Mode_CheckBox.TabIndex = 41;
            this.Cnabus_Silent_Mode_CheckBox.TabStop = false;
            this.Cnabus_Silent_Mode_CheckBox.Text = "CANBus In Silent Mode";
            this.toolTip1.SetToolTip(this.Cnabus_Silent_Mode_CheckBox, "Defines If CANBus Will Send Back Acknowladge");
            this.Cnabus_Silent_Mode_CheckBox.UseVisualStyleBackColor = true;
            this.Cnabus_Silent_Mode_CheckBox.Visible = false;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.DTC_To_Ignore_Grid);
            this.groupBox1.Location = new System.Drawing.Point(353, 149);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(212, 89);
            this.groupBox1.TabIndex = 54;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "DTC\'s(Trouble Codes) To Ignore";
            // 
            // DTC_To_Ignore_Grid
            // 
            this.DTC_To_Ignore_Grid.AllowUserToAddRows = false;
            this.DTC_To_Ignore_Grid.AllowUserToDeleteRows = false;
            this.DTC_To_Ignore_Grid.AllowUserToResizeColumns = false;
            this.DTC_To_Ignore_Grid.AllowUserToResizeRows = false;
            this.DTC_To_Ignore_Grid.BackgroundColor = System.Drawing.Color.White;
            this.DTC_To_Ignore_Grid.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle15.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle15.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            dataGridViewCellStyle15.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle15.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle15.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle15.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.DTC_To_Ignore_Grid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle15;
            this.DTC_To_Ignore_Grid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DTC_To_Ignore_Grid.ColumnHeadersVisible = false;
            this.DTC_To_Ignore_Grid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column8});
            dataGridViewCellStyle16.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle16.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle16.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            dataGridViewCellStyle16.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle16.SelectionBackColor = System.Drawing.Color.MintCream;
            dataGridViewCellStyle16.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle16.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.DTC_To_Ignore_Grid.DefaultCellStyle = dataGridViewCellStyle16;
            this.DTC_To_Ignore_Grid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DTC_To_Ignore_Grid.GridColor = System.Drawing.Color.LightSteelBlue;
            this.DTC_To_Ignore_Grid.Location = new System.Drawing.Point(3, 16);
            this.DTC_To_Ignore_Grid.MultiSelect = false;
            this.DTC_To_Ignore_Grid.Name = "DTC_To_Ignore_Grid";
            dataGridViewCellStyle17.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle17.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle17.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            dataGridViewCellStyle17.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle17.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle17.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle17.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.DTC_To_Ignore_Grid.RowHeadersDefaultCellStyle = dataGridViewCellStyle17;
            this.DTC_To_Ignore_Grid.RowHeadersVisible = false;
            this.DTC_To_Ignore_Grid.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.DTC_To_Ignore_Grid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.DTC_To_Ignore_Grid.Size = new System.Drawing.Size(206, 70);
            this.DTC_To_Ignore_Grid.TabIndex = 0;
            // 
            // Column8
            // 
            this.Column8.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Column8.HeaderText = "Fault Code To Ignore(Hex)";
            this.Column8.MaxInputLength = 4;
            this.Column8.Name = "Column8";
            this.Column8.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Column8.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Send_Data_Binary_CheckBox
            // 
            this.Send_Data_Binary_CheckBox.AutoSize = true;
            this.Send_Data_Binary_CheckBox.Location = new System.Drawing.Point(14, 197);
            this.Send_Data_Binary_CheckBox.Name = "Send_Data_Binary_CheckBox";
            this.Send_Data_Binary_CheckBox.Size = new System.Drawing.Size(109, 17);
            this.Send_Data_Binary_CheckBox.TabIndex = 30;
            this.Send_Data_Binary_CheckBox.Text = "Send Data Binary";
            this.toolTip1.SetToolTip(this.Send_Data_Binary_CheckBox, "If Checked All Data Will Send In Binary Format Else Data Will Send In Binary Text" +
                    " Format");
            this.Send_Data_Binary_CheckBox.UseVisualStyleBackColor = true;
            this.Send_Data_Binary_CheckBox.Visible = false;
            // 
            // Process_Canbus_When_Ign_Off_CheckBox
            // 
            this.Process_Canbus_When_Ign_Off_CheckBox.AutoSize = true;
            this.Process_Canbus_When_Ign_Off_CheckBox.Location = new System.Drawing.Point(14, 242);
            this.Process_Canbus_When_Ign_Off_CheckBox.Name = "Process_Canbus_When_Ign_Off_CheckBox";
            this.Process_Canbus_When_Ign_Off_CheckBox.Size = new System.Drawing.Size(170, 17);
            this.Process_Canbus_When_Ign_Off_CheckBox.TabIndex = 78;
            this.Process_Canbus_When_Ign_Off_CheckBox.TabStop = false;
            this.Process_Canbus_When_Ign_Off_CheckBox.Text = "Process Canbus When Ign Off";
            this.toolTip1.SetToolTip(this.Process_Canbus_When_Ign_Off_CheckBox, "If Checked All CAN Engine Parameters Will Send To The Server After Rule Report");
            this.Process_Canbus_When_Ign_Off_CheckBox.UseVisualStyleBackColor = true;
            this.Process_Canbus_When_Ign_Off_CheckBox.Visible = false;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(8, 132);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(168, 13);
            this.label11.TabIndex = 53;
            this.label11.Text = "Debounce Count To Decline DTC";
            // 
            // Debounce_Decline_DTC_Numeric
            // 
            this.Debounce_Decline_DTC_Numeric.InterceptArrowKeys = false;
            this.Debounce_Decline_DTC_Numeric.Location = new System.Drawing.Point(179, 143);
            this.Debounce_Decline_DTC_Numeric.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.Debounce_Decline_DTC_Numeric.Name = "Debounce_Decline_DTC_Numeric";
            this.Debounce_Decline_DTC_Numeric.Size = new System.Drawing.Size(121, 20);
            this.Debounce_Decline_DTC_Numeric.TabIndex = 51;
            this.toolTip1.SetToolTip(this.Debounce_Decline_DTC_Numeric, "Define The Debunce Time For Ignition Off In Seconds");
            this.Debounce_Decline_DTC_Numeric.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(11, 181);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(166, 13);
            this.label22.TabIndex = 52;
            this.label22.Text = "Debounce Count To Accept DTC";
            // 
            // Debounce_Accept_DTC_Numeric
            // 
            this.Debounce_Accept_DTC_Numeric.InterceptArrowKeys = false;
            this.Debounce_Accept_DTC_Numeric.Location = new System.Drawing.Point(200, 280);
            this.Debounce_Accept_DTC_Numeric.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.Debounce_Accept_DTC_Numeric.Name = "Debounce_Accept_DTC_Numeric";
            this.Debounce_Accept_DTC_Numeric.Size = new System.Drawing.Size(121, 20);
            this.Debounce_Accept_DTC_Numeric.TabIndex = 50;
            this.toolTip1.SetToolTip(this.Debounce_Accept_DTC_Numeric, "Define The Debunce Time For Ignition On In Seconds");
            this.Debounce_Accept_DTC_Numeric.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(12, 171);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(115, 13);
            this.label12.TabIndex = 48;
            this.label12.Text = "Send Odometer Option";
            // 
            // Send_Histograms_In_Trip_End_CheckBox
            // 
            this.Send_Histograms_In_Trip_End_CheckBox.AutoSize = true;
            this.Send_Histograms_In_Trip_End_CheckBox.Checked = true;
            this.Send_Histograms_In_Trip_End_CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.Send_Histograms_In_Trip_End_CheckBox.Location = new System.Drawing.Point(11, 80);
            this.Send_Histograms_In_Trip_End_CheckBox.Name = "Send_Histograms_In_Trip_End_CheckBox";
            this.Send_Histograms_In_Trip_End_CheckBox.Size = new System.Drawing.Size(161, 17);
            this.Send_Histograms_In_Trip_End_CheckBox.TabIndex = 45;
            this.Send_Histograms_In_Trip_End_CheckBox.TabStop = false;
            this.Send_Histograms_In_Trip_End_CheckBox.Text = "Send Histograms In Trip End";
            this.toolTip1.SetToolTip(this.Send_Histograms_In_Trip_End_CheckBox, "If Checked All Can Engine Histograms Will Send To The Server After Ignition State" +
                    " Chaned ");
            this.Send_Histograms_In_Trip_End_CheckBox.UseVisualStyleBackColor = true;
            // 
            // Report_Params_When_Rule_Occures_Check_Box
            // 
            this.Report_Params_When_Rule_Occures_Check_Box.AutoSize = true;
            this.Report_Params_When_Rule_Occures_Check_Box.Checked = true;
            this.Report_Params_When_Rule_Occures_Check_Box.CheckState = System.Windows.Forms.CheckState.Checked;
            this.Report_Params_When_Rule_Occures_Check_Box.Location = new System.Drawing.Point(5, 35);
            this.Report_Params_When_Rule_Occures_Check_Box.Name = "Report_Params_When_Rule_Occures_Check_Box";
            this.Report_Params_When_Rule_Occures_Check_Box.Size = new System.Drawing.Size(196, 17);
            this.Report_Params_When_Rule_Occures_Check_Box.TabIndex = 44;
            this.Report_Params_When_Rule_Occures_Check_Box.TabStop = false;
            this.Report_Params_When_Rule_Occures_Check_Box.Text = "Report Params When Rule Occures";
            this.toolTip1.SetToolTip(this.Report_Params_When_Rule_Occures_Check_Box, "If Checked All CAN Engine Parameters Will Send To The Server After Rule Report");
            this.Report_Params_When_Rule_Occures_Check_Box.UseVisualStyleBackColor = true;
            // 
            // Canbus_Baud_ComboBox
            // 
            this.Canbus_Baud_ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Canbus_Baud_ComboBox.FormattingEnabled = true;
            this.Canbus_Baud_ComboBox.Items.AddRange(new object[] {
            "10 k",
            "20 k",
            "33.333 k",
            "50 k",
            "62.5 k",
            "83.333 k",
            "100 k",
            "125 k",
            "250 k",
            "500 k"});
            this.Canbus_Baud_ComboBox.Location = new System.Drawing.Point(179, 168);
            this.Canbus_Baud_ComboBox.Name = "Canbus_Baud_ComboBox";
            this.Canbus_Baud_ComboBox.Size = new System.Drawing.Size(121, 21);
            this.Canbus_Baud_ComboBox.TabIndex = 40;
            this.toolTip1.SetToolTip(this.Canbus_Baud_ComboBox, "Define The CANBus Baud Rate");
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(8, 145);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(101, 13);
            this.label23.TabIndex = 39;
            this.label23.Text = "CANBus BaudRate:";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(6, 119);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(155, 13);
            this.label13.TabIndex = 37;
            this.label13.Text = "Debounce Time For Ignition Off";
            // 
            // Debounce_Ignition_Off_Numeric
            // 
            this.Debounce_Ignition_Off_Numeric.InterceptArrowKeys = false;
            this.Debounce_Ignition_Off_Numeric.Location = new System.Drawing.Point(179, 93);
            this.Debounce_Ignition_Off_Numeric.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.Debounce_Ignition_Off_Numeric.Name = "Debounce_Ignition_Off_Numeric";
            this.Debounce_Ignition_Off_Numeric.Size = new System.Drawing.Size(121, 20);
            this.Debounce_Ignition_Off_Numeric.TabIndex = 34;
            this.toolTip1.SetToolTip(this.Debounce_Ignition_Off_Numeric, "Define The Debunce Time For Ignition Off In Seconds");
            this.Debounce_Ignition_Off_Numeric.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(8, 158);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(155, 13);
            this.label10.TabIndex = 35;
            this.label10.Text = "Debounce Time For Ignition On";
            // 
            // Debounce_Ignition_On_Numeric
            // 
            this.Debounce_Ignition_On_Numeric.InterceptArrowKeys = false;
            this.Debounce_Ignition_On_Numeric.Location = new System.Drawing.Point(179, 68);
            this.Debounce_Ignition_On_Numeric.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.Debounce_Ignition_On_Numeric.Name = "Debounce_Ignition_On_Numeric";
            this.Debounce_Ignition_On_Numeric.Size = new System.Drawing.Size(121, 20);
            this.Debounce_Ignition_On_Numeric.TabIndex = 33;
            this.toolTip1.SetToolTip(this.Debounce_Ignition_On_Numeric, "Define The Debunce Time For Ignition On In Seconds");
            this.Debounce_Ignition_On_Numeric.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 45);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(96, 13);
            this.label1.TabIndex = 32;
            this.label1.Text = "Max Message Size";
            this.toolTip1.SetToolTip(this.label1, "Send Parameters Max Message Size");
            // 
            // Send_Params_Max_Message_Size
            // 
            this.Send_Params_Max_Message_Size.Location = new System.Drawing.Point(179, 43);
            this.Send_Params_Max_Message_Size.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.Send_Params_Max_Message_Size.Minimum = new decimal(new int[] {
            200,
            0,
            0,
            0});
            this.Send_Params_Max_Message_Size.Name = "Send_Params_Max_Message_Size";
            this.Send_Params_Max_Message_Size.Size = new System.Drawing.Size(121, 20);
            this.Send_Params_Max_Message_Size.TabIndex = 31;
            this.toolTip1.SetToolTip(this.Send_Params_Max_Message_Size, "Defines The Maximum Message Size");
            this.Send_Params_Max_Message_Size.Value = new decimal(new int[] {
            700,
            0,
            0,
            0});
            // 
            // Send_Params_In_Trip_End_CheckBox
            // 
            this.Send_Params_In_Trip_End_CheckBox.AutoSize = true;
            this.Send_Params_In_Trip_End_CheckBox.Checked = true;
            this.Send_Params_In_Trip_End_CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.Send_Params_In_Trip_End_CheckBox.Location = new System.Drawing.Point(11, 60);
            this.Send_Params_In_Trip_End_CheckBox.Name = "Send_Params_In_Trip_End_CheckBox";
            this.Send_Params_In_Trip_End_CheckBox.Size = new System.Drawing.Size(162, 17);
            this.Send_Params_In_Trip_End_CheckBox.TabIndex = 8;
            this.Send_Params_In_Trip_End_CheckBox.TabStop = false;
            this.Send_Params_In_Trip_End_CheckBox.Text = "Send Parameters In Trip End";
            this.toolTip1.SetToolTip(this.Send_Params_In_Trip_End_CheckBox, "If Checked All Can Engine Parameters Will Send To The Server After Ignition Stat" +
                    "e Chaned ");
            this.Send_Params_In_Trip_End_CheckBox.UseVisualStyleBackColor = true;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(6, 20);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(83, 13);
            this.label14.TabIndex = 7;
            this.label14.Text = "Configuration ID";
            // 
            // Config_ID_Numeric
            // 
            this.Config_ID_Numeric.Location = new System.Drawing.Point(149, 14);
            this.Config_ID_Numeric.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.Config_ID_Numeric.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.Config_ID_Numeric.Name = "Config_ID_Numeric";
            this.Config_ID_Numeric.Size = new System.Drawing.Size(121, 20);
            this.Config_ID_Numeric.TabIndex = 2;
            this.toolTip1.SetToolTip(this.Config_ID_Numeric, "Define The Settings Configuration ID Number");
            this.Config_ID_Numeric.Value = new decimal(new int[] {
            1001,
            0,
            0,
            0});
            // 
            // groupBox6
            // 
            this.groupBox6.BackColor = System.Drawing.Color.White;
            this.groupBox6.Controls.Add(this.Start_Dash_Board_Button);
            this.groupBox6.Controls.Add(this.label8);
            this.groupBox6.Controls.Add(this.DashBoard_Report_Time_Diff);
            this.groupBox6.Controls.Add(this.label9);
            this.groupBox6.Controls.Add(this.label7);
            this.groupBox6.Controls.Add(this.DashBoard_Report_Total_Time);
            this.groupBox6.Controls.Add(this.label6);
            this.groupBox6.Location = new System.Drawing.Point(1013, 436);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(114, 28);
            this.groupBox6.TabIndex = 64;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "DashBoard Report";
            this.groupBox6.Visible = false;
            // 
            // Start_Dash_Board_Button
            // 
            this.Start_Dash_Board_Button.Enabled = false;
            this.Start_Dash_Board_Button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Start_Dash_Board_Button.Image = ((System.Drawing.Image)(resources.GetObject("Start_Dash_Board_Button.Image")));
            this.Start_Dash_Board_Button.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.Start_Dash_Board_Button.Location = new System.Drawing.Point(98, 72);
            this.Start_Dash_Board_Button.Name = "Start_Dash_Board_Button";
            this.Start_Dash_Board_Button.Size = new System.Drawing.Size(38, 47);
            this.Start_Dash_Board_Button.TabIndex = 56;
            this.Start_Dash_Board_Button.TabStop = false;
            this.Start_Dash_Board_Button.Text = "Start  Dashboard";
            this.Start_Dash_Board_Button.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.Start_Dash_Board_Button.UseCompatibleTextRendering = true;
            this.Start_Dash_Board_Button.UseVisualStyleBackColor = true;
            this.Start_Dash_Board_Button.Click += new System.EventHandler(this.Start_Dash_Board_Button_Click);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(260, 51);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(49, 13);
            this.label8.TabIndex = 7;
            this.label8.Text = "Seconds";
            // 
            // DashBoard_Report_Time_Diff
            // 
            this.DashBoard_Report_Time_Diff.Location = new System.Drawing.Point(9, 98);
            this.DashBoard_Report_Time_Diff.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.DashBoard_Report_Time_Diff.Name = "DashBoard_Report_Time_Diff";
            this.DashBoard_Report_Time_Diff.Size = new System.Drawing.Size(83, 20);
            this.DashBoard_Report_Time_Diff.TabIndex = 12;
            this.DashBoard_Report_Time_Diff.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(6, 49);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(129, 13);
            this.label9.TabIndex = 5;
            this.label9.Text = "Time Between Messages ";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(260, 25);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(49, 13);
            this.label7.TabIndex = 4;
            this.label7.Text = "Seconds";
            // 
            // DashBoard_Report_Total_Time
            // 
            this.DashBoard_Report_Total_Time.Location = new System.Drawing.Point(9, 72);
            this.DashBoard_Report_Total_Time.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.DashBoard_Report_Total_Time.Name = "DashBoard_Report_Total_Time";
            this.DashBoard_Report_Total_Time.Size = new System.Drawing.Size(83, 20);
            this.DashBoard_Report_Total_Time.TabIndex = 11;
            this.DashBoard_Report_Total_Time.Value = new decimal(new int[] {
            300,
            0,
            0,
            0});
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(6, 32);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(148, 13);
            this.label6.TabIndex = 1;
            this.label6.Text = "DashBoard Report Total Time";
            // 
            // Page3
            // 
            this.Page3.BackColor = System.Drawing.Color.White;
            this.Page3.Controls.Add(this.label29);
            this.Page3.Controls.Add(this.lblSelectedRules);
            this.Page3.Controls.Add(this.label71);
            this.Page3.Controls.Add(this.Always_Add_Rule_Event_CheckBox);
            this.Page3.Controls.Add(this.Total_Rules_Event_Count_Label);
            this.Page3.Controls.Add(this.Clear_Rules_Events_History_Button);
            this.Page3.Controls.Add(this.Save_Rules_Events_History_Button);
            this.Page3.Controls.Add(this.Rules_Events_Grid);
            this.Page3.Location = new System.Drawing.Point(4, 22);
            this.Page3.Name = "Page3";
            this.Page3.Size = new System.Drawing.Size(1200, 645);
            this.Page3.TabIndex = 3;
            this.Page3.Text = "Rule Events";
            this.Page3.UseVisualStyleBackColor = true;
            // 
            // label29
            // 
            this.label29.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(755, 21);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(52, 13);
            this.label29.TabIndex = 57;
            this.label29.Text = "Selected:";
            // 
            // lblSelectedRules
            // 
            this.lblSelectedRules.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblSelectedRules.AutoSize = true;
            this.lblSelectedRules.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.lblSelectedRules.ForeColor = System.Drawing.Color.Blue;
            this.lblSelectedRules.Location = new System.Drawing.Point(813, 18);
            this.lblSelectedRules.Name = "lblSelectedRules";
            this.lblSelectedRules.Size = new System.Drawing.Size(16, 16);
            this.lblSelectedRules.TabIndex = 56;
            this.lblSelectedRules.Text = "0";
            this.toolTip1.SetToolTip(this.lblSelectedRules, "Total Valid Parameters In Parameters List");
            // 
            // label71
            // 
            this.label71.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label71.AutoSize = true;
            this.label71.Location = new System.Drawing.Point(865, 20);
            this.label71.Name = "label71";
            this.label71.Size = new System.Drawing.Size(34, 13);
            this.label71.TabIndex = 55;
            this.label71.Text = "Total:";
            // 
            // Always_Add_Rule_Event_CheckBox
            // 
            this.Always_Add_Rule_Event_CheckBox.AutoSize = true;
            this.Always_Add_Rule_Event_CheckBox.Location = new System.Drawing.Point(5, 17);
            this.Always_Add_Rule_Event_CheckBox.Name = "Always_Add_Rule_Event_CheckBox";
            this.Always_Add_Rule_Event_CheckBox.Size = new System.Drawing.Size(182, 17);
            this.Always_Add_Rule_Event_CheckBox.TabIndex = 41;
            this.Always_Add_Rule_Event_CheckBox.Text = "Always Add Rules Events To List";
            this.toolTip1.SetToolTip(this.Always_Add_Rule_Event_CheckBox, "If Checked All Rules Event Recieving Will Add To The Grid, Else Recieved Rule W" +
                    "ill Updated In The Relevant Line");
            this.Always_Add_Rule_Event_CheckBox.UseVisualStyleBackColor = true;
            this.Always_Add_Rule_Event_CheckBox.CheckedChanged += new System.EventHandler(this.Always_Add_Rule_Event_CheckBox_CheckedChanged);
            // 
            // Total_Rules_Event_Count_Label
            // 
            this.Total_Rules_Event_Count_Label.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.Total_Rules_Event_Count_Label.AutoSize = true;
            this.Total_Rules_Event_Count_Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.Total_Rules_Event_Count_Label.ForeColor = System.Drawing.Color.Blue;
            this.Total_Rules_Event_Count_Label.Location = new System.Drawing.Point(902, 18);
            this.Total_Rules_Event_Count_Label.Name = "Total_Rules_Event_Count_Label";
            this.Total_Rules_Event_Count_Label.Size = new System.Drawing.Size(16, 16);
            this.Total_Rules_Event_Count_Label.TabIndex = 40;
            this.Total_Rules_Event_Count_Label.Text = "0";
            this.toolTip1.SetToolTip(this.Total_Rules_Event_Count_Label, "Total Valid Parameters In Parameters List");
            // 
            // Clear_Rules_Events_History_Button
            // 
            this.Clear_Rules_Events_History_Button.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.Clear_Rules_Events_History_Button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Clear_Rules_Events_History_Button.Image = ((System.Drawing.Image)(resources.GetObject("Clear_Rules_Events_History_Button.Image")));
            this.Clear_Rules_Events_History_Button.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.Clear_Rules_Events_History_Button.Location = new System.Drawing.Point(463, 12);
            this.Clear_Rules_Events_History_Button.Name = "Clear_Rules_Events_History_Button";
            this.Clear_Rules_Events_History_Button.Size = new System.Drawing.Size(109, 27);
            this.Clear_Rules_Events_History_Button.TabIndex = 38;
            this.Clear_Rules_Events_History_Button.Text = "Clear History";
            this.Clear_Rules_Events_History_Button.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Clear_Rules_Events_History_Button.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.toolTip1.SetToolTip(this.Clear_Rules_Events_History_Button, "Remove Parameter From Parameters List");
            this.Clear_Rules_Events_History_Button.UseVisualStyleBackColor = true;
            this.Clear_Rules_Events_History_Button.Click += new System.EventHandler(this.Clear_Rules_Events_History_Button_Click);
            // 
            // Save_Rules_Events_History_Button
            // 
            this.Save_Rules_Events_History_Button.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.Save_Rules_Events_History_Button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Save_Rules_Events_History_Button.Image = ((System.Drawing.Image)(resources.GetObject("Save_Rules_Events_History_Button.Image")));
            this.Save_Rules_Events_History_Button.Location = new System.Drawing.Point(578, 12);
            this.Save_Rules_Events_History_Button.Name = "Save_Rules_Events_History_Button";
            this.Save_Rules_Events_History_Button.Size = new System.Drawing.Size(109, 27);
            this.Save_Rules_Events_History_Button.TabIndex = 39;
            this.Save_Rules_Events_History_Button.Text = "Save History";
            this.Save_Rules_Events_History_Button.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Save_Rules_Events_History_Button.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.toolTip1.SetToolTip(this.Save_Rules_Events_History_Button, "Update And Save The Selected Rule Data");
            this.Save_Rules_Events_History_Button.UseVisualStyleBackColor = true;
            this.Save_Rules_Events_History_Button.Click += new System.EventHandler(this.Save_Rules_Events_History_Button_Click);
            // 
            // Rules_Events_Grid
            // 
            this.Rules_Events_Grid.AllowUserToAddRows = false;
            this.Rules_Events_Grid.AllowUserToDeleteRows = false;
            this.Rules_Events_Grid.AllowUserToOrderColumns = true;
            this.Rules_Events_Grid.AllowUserToResizeRows = false;
            this.Rules_Events_Grid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.Rules_Events_Grid.BackgroundColor = System.Drawing.Color.White;
            this.Rules_Events_Grid.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Rules_Events_Grid.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableAlwaysIncludeHeaderText;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.Rules_Events_Grid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.Rules_Events_Grid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.Rules_Events_Grid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.dataGridViewTextBoxColumn2,
            this.dataGridViewTextBoxColumn3,
            this.dataGridViewTextBoxColumn5,
            this.dataGridViewTextBoxColumn7,
            this.Column5});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.Rules_Events_Grid.DefaultCellStyle = dataGridViewCellStyle3;
            this.Rules_Events_Grid.GridColor = System.Drawing.SystemColors.ActiveCaption;
            this.Rules_Events_Grid.Location = new System.Drawing.Point(3, 51);
            this.Rules_Events_Grid.Name = "Rules_Events_Grid";
            this.Rules_Events_Grid.ReadOnly = true;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.Rules_Events_Grid.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.Rules_Events_Grid.RowHeadersVisible = false;
            this.Rules_Events_Grid.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.Rules_Events_Grid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.Rules_Events_Grid.Size = new System.Drawing.Size(1194, 591);
            this.Rules_Events_Grid.TabIndex = 1;
            this.Rules_Events_Grid.SelectionChanged += new System.EventHandler(this.Rules_Events_Grid_SelectionChanged);
            this.Rules_Events_Grid.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Rules_Events_Grid_MouseDown);
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn1.HeaderText = "Rule ID";
            this.dataGridViewTextBoxColumn1.MaxInputLength = 10;
            this.dataGridViewTextBoxColumn1.MinimumWidth = 125;
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.ToolTipText = "The Rule Number(Internal Only => Rule Number In Rules List)";
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn2.HeaderText = "Rule Name";
            this.dataGridViewTextBoxColumn2.MinimumWidth = 150;
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            this.dataGridViewTextBoxColumn2.ToolTipText = "The Rule Name (Internal Only )";
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn3.HeaderText = "Event ID";
            this.dataGridViewTextBoxColumn3.MaxInputLength = 10;
            this.dataGridViewTextBoxColumn3.MinimumWidth = 125;
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            this.dataGridViewTextBoxColumn3.ToolTipText = "The Event ID Occures";
            // 
            // dataGridViewTextBoxColumn5
            // 
            this.dataGridViewTextBoxColumn5.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn5.HeaderText = "Rule Time";
            this.dataGridViewTextBoxColumn5.MinimumWidth = 125;
            this.dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
            this.dataGridViewTextBoxColumn5.ReadOnly = true;
            this.dataGridViewTextBoxColumn5.ToolTipText = "The Total Time Of The Rule In Miliseconds";
            // 
            // dataGridViewTextBoxColumn7
            // 
            this.dataGridViewTextBoxColumn7.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn7.HeaderText = "Rule Count";
            this.dataGridViewTextBoxColumn7.MinimumWidth = 125;
            this.dataGridViewTextBoxColumn7.Name = "dataGridViewTextBoxColumn7";
            this.dataGridViewTextBoxColumn7.ReadOnly = true;
            this.dataGridViewTextBoxColumn7.ToolTipText = "The Total Times That Rule Occures";
            // 
            // Column5
            // 
            this.Column5.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Column5.HeaderText = "Last Update Time";
            this.Column5.MinimumWidth = 125;
            this.Column5.Name = "Column5";
            this.Column5.ReadOnly = true;
            this.Column5.ToolTipText = "The Rule Update Time";
            // 
            // Page4
            // 
            this.Page4.BackColor = System.Drawing.Color.White;
            this.Page4.Controls.Add(this.btnSetParamsToDevice);
            this.Page4.Controls.Add(this.label49);
            this.Page4.Controls.Add(this.txtReportFilter);
            this.Page4.Controls.Add(this.label48);
            this.Page4.Controls.Add(this.lblSelected);
            this.Page4.Controls.Add(this.label47);
            this.Page4.Controls.Add(this.label35);
            this.Page4.Controls.Add(this.txtEventsFilter);
            this.Page4.Controls.Add(this.label34);
            this.Page4.Controls.Add(this.txtParametersIntervals);
            this.Page4.Controls.Add(this.btnSetParamsToIntervals);
            this.Page4.Controls.Add(this.Show_Values_In_Hex_Format);
            this.Page4.Controls.Add(this.Always_Add_Parameter_Event_CheckBox);
            this.Page4.Controls.Add(this.Total_Parameters_Event_Count_Label);
            this.Page4.Controls.Add(this.Clear_Parameters_Events_History_Button);
            this.Page4.Controls.Add(this.Save_Parameters_Events_History_Button);
            this.Page4.Controls.Add(this.Parameters_Events_Grid);
            this.Page4.Location = new System.Drawing.Point(4, 22);
            this.Page4.Name = "Page4";
            this.Page4.Size = new System.Drawing.Size(1200, 645);
            this.Page4.TabIndex = 4;
            this.Page4.Text = "Parameter Events";
            this.Page4.UseVisualStyleBackColor = true;
            // 
            // btnSetParamsToDevice
            // 
            this.btnSetParamsToDevice.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSetParamsToDevice.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSetParamsToDevice.Location = new System.Drawing.Point(419, 8);
            this.btnSetParamsToDevice.Name = "btnSetParamsToDevice";
            this.btnSetParamsToDevice.Size = new System.Drawing.Size(71, 37);
            this.btnSetParamsToDevice.TabIndex = 57;
            this.btnSetParamsToDevice.Text = "Set All Parameters";
            this.btnSetParamsToDevice.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSetParamsToDevice.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.toolTip1.SetToolTip(this.btnSetParamsToDevice, "Set received parameters to Device");
            this.btnSetParamsToDevice.UseVisualStyleBackColor = true;
            this.btnSetParamsToDevice.Click += new System.EventHandler(this.btnSetParamsToDevice_Click);
            // 
            // label49
            // 
            this.label49.AutoSize = true;
            this.label49.Location = new System.Drawing.Point(851, 7);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(91, 13);
            this.label49.TabIndex = 56;
            this.label49.Text = "Filter Report Type";
            // 
            // txtReportFilter
            // 
            this.txtReportFilter.Location = new System.Drawing.Point(851, 25);
            this.txtReportFilter.Name = "txtReportFilter";
            this.txtReportFilter.Size = new System.Drawing.Size(117, 20);
            this.txtReportFilter.TabIndex = 55;
            this.toolTip1.SetToolTip(this.txtReportFilter, "Type text to filter the report type then press enter");
            this.txtReportFilter.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtReportFilter_KeyPress);
            // 
            // label48
            // 
            this.label48.AutoSize = true;
            this.label48.Location = new System.Drawing.Point(1005, 28);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(52, 13);
            this.label48.TabIndex = 54;
            this.label48.Text = "Selected:";
            // 
            // lblSelected
            // 
            this.lblSelected.AutoSize = true;
            this.lblSelected.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.lblSelected.ForeColor = System.Drawing.Color.Blue;
            this.lblSelected.Location = new System.Drawing.Point(1063, 25);
            this.lblSelected.Name = "lblSelected";
            this.lblSelected.Size = new System.Drawing.Size(16, 16);
            this.lblSelected.TabIndex = 53;
            this.lblSelected.Text = "0";
            this.toolTip1.SetToolTip(this.lblSelected, "Total Valid Parameters In Parameters List");
            // 
            // label47
            // 
            this.label47.AutoSize = true;
            this.label47.Location = new System.Drawing.Point(1115, 27);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(34, 13);
            this.label47.TabIndex = 52;
            this.label47.Text = "Total:";
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(236, 7);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(111, 13);
            this.label35.TabIndex = 51;
            this.label35.Text = "Filter Parameter Name";
            // 
            // txtEventsFilter
            // 
            this.txtEventsFilter.Location = new System.Drawing.Point(236, 25);
            this.txtEventsFilter.Name = "txtEventsFilter";
            this.txtEventsFilter.Size = new System.Drawing.Size(166, 20);
            this.txtEventsFilter.TabIndex = 50;
            this.toolTip1.SetToolTip(this.txtEventsFilter, "Type text to filter the parameters names then press enter");
            this.txtEventsFilter.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtEventsFilter_KeyPress);
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(570, 8);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(47, 13);
            this.label34.TabIndex = 49;
            this.label34.Text = "Intervals";
            // 
            // txtParametersIntervals
            // 
            this.txtParametersIntervals.Location = new System.Drawing.Point(573, 25);
            this.txtParametersIntervals.MaxLength = 5;
            this.txtParametersIntervals.Name = "txtParametersIntervals";
            this.txtParametersIntervals.Size = new System.Drawing.Size(44, 20);
            this.txtParametersIntervals.TabIndex = 48;
            this.txtParametersIntervals.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtParametersIntervals_KeyPress);
            // 
            // btnSetParamsToIntervals
            // 
            this.btnSetParamsToIntervals.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSetParamsToIntervals.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSetParamsToIntervals.Location = new System.Drawing.Point(496, 8);
            this.btnSetParamsToIntervals.Name = "btnSetParamsToIntervals";
            this.btnSetParamsToIntervals.Size = new System.Drawing.Size(71, 37);
            this.btnSetParamsToIntervals.TabIndex = 47;
            this.btnSetParamsToIntervals.Text = "Copy Parameters";
            this.btnSetParamsToIntervals.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSetParamsToIntervals.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.toolTip1.SetToolTip(this.btnSetParamsToIntervals, "Copy received parameters to Parameters Tab");
        }
    }
}
