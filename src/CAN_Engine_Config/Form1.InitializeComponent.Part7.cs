using System.Drawing;
using System.Resources;
using System;
using System.ComponentModel;
using System.Windows.Forms;
namespace CAN_Engine_Config {
    public partial class Form1 : Form {
        private void InitializeComponentPart7() {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Form1));
            this.groupBox11.Controls.Add(this.lblGpsIgnition);
            this.groupBox11.Controls.Add(this.label72);
            this.groupBox11.Controls.Add(this.rtbCreateDiagnostic);
            this.groupBox11.Controls.Add(this.btnStopTestDiagnostics);
            this.groupBox11.Controls.Add(this.btnDiagnosticCommand);
            this.groupBox11.Controls.Add(this.btnStartTestDiagnostics);
            this.groupBox11.Controls.Add(this.Ignition_State_Result);
            this.groupBox11.Controls.Add(this.label46);
            this.groupBox11.Controls.Add(this.Errors_Pic);
            this.groupBox11.Controls.Add(this.label45);
            this.groupBox11.Controls.Add(this.OBD_KLINE_Pic);
            this.groupBox11.Controls.Add(this.OBD_CANBUS_Pic);
            this.groupBox11.Controls.Add(this.label43);
            this.groupBox11.Controls.Add(this.label44);
            this.groupBox11.Controls.Add(this.OBD_Communication_Pic);
            this.groupBox11.Controls.Add(this.J1708_Communication_Pic);
            this.groupBox11.Controls.Add(this.Cnbus_Communication_Pic);
            this.groupBox11.Controls.Add(this.label39);
            this.groupBox11.Controls.Add(this.label41);
            this.groupBox11.Controls.Add(this.label42);
            this.groupBox11.Controls.Add(this.label40);
            this.groupBox11.Location = new Point(31, 28);
            this.groupBox11.Name = "groupBox11";
            this.groupBox11.Size = new Size(228, 424);
            this.groupBox11.TabIndex = 2;
            this.groupBox11.TabStop = false;
            this.groupBox11.Text = "Test Diagnostics";
            // 
            // MINUS_DETECTION_Pic
            // 
            this.MINUS_DETECTION_Pic.Image = ((Image)(resources.GetObject("MINUS_DETECTION_Pic.Image")));
            this.MINUS_DETECTION_Pic.Location = new Point(186, 252);
            this.MINUS_DETECTION_Pic.Name = "MINUS_DETECTION_Pic";
            this.MINUS_DETECTION_Pic.Size = new Size(27, 25);
            this.MINUS_DETECTION_Pic.SizeMode = PictureBoxSizeMode.CenterImage;
            this.MINUS_DETECTION_Pic.TabIndex = 91;
            this.MINUS_DETECTION_Pic.TabStop = false;
            this.MINUS_DETECTION_Pic.Visible = false;
            // 
            // lblAnalogIgnition
            // 
            this.lblAnalogIgnition.AutoSize = true;
            this.lblAnalogIgnition.Location = new Point(144, 338);
            this.lblAnalogIgnition.Name = "lblAnalogIgnition";
            this.lblAnalogIgnition.Size = new Size(0, 13);
            this.lblAnalogIgnition.TabIndex = 89;
            // 
            // label73
            // 
            this.label73.AutoSize = true;
            this.label73.Location = new Point(8, 338);
            this.label73.Name = "label73";
            this.label73.Size = new Size(77, 13);
            this.label73.TabIndex = 88;
            this.label73.Text = "Analog Ignition";
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new Point(8, 261);
            this.label32.Name = "label32";
            this.label32.Size = new Size(84, 13);
            this.label32.TabIndex = 90;
            this.label32.Text = "Minus Detection";
            // 
            // lblGpsIgnition
            // 
            this.lblGpsIgnition.AutoSize = true;
            this.lblGpsIgnition.Location = new Point(144, 314);
            this.lblGpsIgnition.Name = "lblGpsIgnition";
            this.lblGpsIgnition.Size = new Size(0, 13);
            this.lblGpsIgnition.TabIndex = 87;
            // 
            // label72
            // 
            this.label72.AutoSize = true;
            this.label72.Location = new Point(8, 314);
            this.label72.Name = "label72";
            this.label72.Size = new Size(75, 13);
            this.label72.TabIndex = 86;
            this.label72.Text = "GPS Ign State";
            // 
            // rtbCreateDiagnostic
            // 
            this.rtbCreateDiagnostic.Anchor = AnchorStyles.Bottom;
            this.rtbCreateDiagnostic.Location = new Point(11, 394);
            this.rtbCreateDiagnostic.Margin = new Padding(1);
            this.rtbCreateDiagnostic.Name = "rtbCreateDiagnostic";
            this.rtbCreateDiagnostic.Size = new Size(202, 21);
            this.rtbCreateDiagnostic.TabIndex = 85;
            this.rtbCreateDiagnostic.Text = "";
            // 
            // btnStopTestDiagnostics
            // 
            this.btnStopTestDiagnostics.Location = new Point(124, 46);
            this.btnStopTestDiagnostics.Name = "btnStopTestDiagnostics";
            this.btnStopTestDiagnostics.Size = new Size(89, 23);
            this.btnStopTestDiagnostics.TabIndex = 21;
            this.btnStopTestDiagnostics.Text = "Stop Test";
            this.btnStopTestDiagnostics.UseVisualStyleBackColor = true;
            this.btnStopTestDiagnostics.Click += new System.EventHandler(btnStopTestDiagnostics_Click);
            // 
            // btnDiagnosticCommand
            // 
            this.btnDiagnosticCommand.Anchor = AnchorStyles.Bottom;
            this.btnDiagnosticCommand.Location = new Point(46, 361);
            this.btnDiagnosticCommand.Margin = new Padding(1);
            this.btnDiagnosticCommand.Name = "btnDiagnosticCommand";
            this.btnDiagnosticCommand.Size = new Size(131, 26);
            this.btnDiagnosticCommand.TabIndex = 80;
            this.btnDiagnosticCommand.Text = "Create Server Command";
            this.btnDiagnosticCommand.UseVisualStyleBackColor = true;
            this.btnDiagnosticCommand.Click += new System.EventHandler(btnDiagnosticCommand_Click);
            // 
            // btnStartTestDiagnostics
            // 
            this.btnStartTestDiagnostics.Location = new Point(11, 46);
            this.btnStartTestDiagnostics.Name = "btnStartTestDiagnostics";
            this.btnStartTestDiagnostics.Size = new Size(89, 23);
            this.btnStartTestDiagnostics.TabIndex = 20;
            this.btnStartTestDiagnostics.Text = "Start Test";
            this.btnStartTestDiagnostics.UseVisualStyleBackColor = true;
            this.btnStartTestDiagnostics.Click += new System.EventHandler(btnStartTestDiagnostics_Click);
            // 
            // Ignition_State_Result
            // 
            this.Ignition_State_Result.AutoSize = true;
            this.Ignition_State_Result.Location = new Point(144, 286);
            this.Ignition_State_Result.Name = "Ignition_State_Result";
            this.Ignition_State_Result.Size = new Size(0, 13);
            this.Ignition_State_Result.TabIndex = 19;
            // 
            // label46
            // 
            this.label46.AutoSize = true;
            this.label46.Location = new Point(8, 286);
            this.label46.Name = "label46";
            this.label46.Size = new Size(69, 13);
            this.label46.TabIndex = 18;
            this.label46.Text = "Ignition State";
            // 
            // Errors_Pic
            // 
            this.Errors_Pic.Image = ((Image)(resources.GetObject("Errors_Pic.Image")));
            this.Errors_Pic.Location = new Point(186, 223);
            this.Errors_Pic.Name = "Errors_Pic";
            this.Errors_Pic.Size = new Size(27, 25);
            this.Errors_Pic.SizeMode = PictureBoxSizeMode.CenterImage;
            this.Errors_Pic.TabIndex = 17;
            this.Errors_Pic.TabStop = false;
            this.Errors_Pic.Visible = false;
            // 
            // label45
            // 
            this.label45.AutoSize = true;
            this.label45.Location = new Point(8, 231);
            this.label45.Name = "label45";
            this.label45.Size = new Size(77, 13);
            this.label45.TabIndex = 16;
            this.label45.Text = "CANBus Errors";
            // 
            // OBD_KLINE_Pic
            // 
            this.OBD_KLINE_Pic.Image = ((Image)(resources.GetObject("OBD_KLINE_Pic.Image")));
            this.OBD_KLINE_Pic.Location = new Point(186, 193);
            this.OBD_KLINE_Pic.Name = "OBD_KLINE_Pic";
            this.OBD_KLINE_Pic.Size = new Size(27, 25);
            this.OBD_KLINE_Pic.SizeMode = PictureBoxSizeMode.CenterImage;
            this.OBD_KLINE_Pic.TabIndex = 15;
            this.OBD_KLINE_Pic.TabStop = false;
            this.OBD_KLINE_Pic.Visible = false;
            // 
            // OBD_CANBUS_Pic
            // 
            this.OBD_CANBUS_Pic.Image = ((Image)(resources.GetObject("OBD_CANBUS_Pic.Image")));
            this.OBD_CANBUS_Pic.Location = new Point(186, 163);
            this.OBD_CANBUS_Pic.Name = "OBD_CANBUS_Pic";
            this.OBD_CANBUS_Pic.Size = new Size(27, 25);
            this.OBD_CANBUS_Pic.SizeMode = PictureBoxSizeMode.CenterImage;
            this.OBD_CANBUS_Pic.TabIndex = 14;
            this.OBD_CANBUS_Pic.TabStop = false;
            this.OBD_CANBUS_Pic.Visible = false;
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Location = new Point(8, 198);
            this.label43.Name = "label43";
            this.label43.Size = new Size(56, 13);
            this.label43.TabIndex = 13;
            this.label43.Text = "OBD Kline";
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.Location = new Point(8, 168);
            this.label44.Name = "label44";
            this.label44.Size = new Size(73, 13);
            this.label44.TabIndex = 12;
            this.label44.Text = "OBD CANBus";
            // 
            // OBD_Communication_Pic
            // 
            this.OBD_Communication_Pic.Image = ((Image)(resources.GetObject("OBD_Communication_Pic.Image")));
            this.OBD_Communication_Pic.Location = new Point(186, 135);
            this.OBD_Communication_Pic.Name = "OBD_Communication_Pic";
            this.OBD_Communication_Pic.Size = new Size(27, 25);
            this.OBD_Communication_Pic.SizeMode = PictureBoxSizeMode.CenterImage;
            this.OBD_Communication_Pic.TabIndex = 11;
            this.OBD_Communication_Pic.TabStop = false;
            this.OBD_Communication_Pic.Visible = false;
            // 
            // J1708_Communication_Pic
            // 
            this.J1708_Communication_Pic.Image = ((Image)(resources.GetObject("J1708_Communication_Pic.Image")));
            this.J1708_Communication_Pic.Location = new Point(186, 105);
            this.J1708_Communication_Pic.Name = "J1708_Communication_Pic";
            this.J1708_Communication_Pic.Size = new Size(27, 25);
            this.J1708_Communication_Pic.SizeMode = PictureBoxSizeMode.CenterImage;
            this.J1708_Communication_Pic.TabIndex = 10;
            this.J1708_Communication_Pic.TabStop = false;
            this.J1708_Communication_Pic.Visible = false;
            // 
            // Cnbus_Communication_Pic
            // 
            this.Cnbus_Communication_Pic.Image = ((Image)(resources.GetObject("Cnbus_Communication_Pic.Image")));
            this.Cnbus_Communication_Pic.Location = new Point(186, 75);
            this.Cnbus_Communication_Pic.Name = "Cnbus_Communication_Pic";
            this.Cnbus_Communication_Pic.Size = new Size(27, 25);
            this.Cnbus_Communication_Pic.SizeMode = PictureBoxSizeMode.CenterImage;
            this.Cnbus_Communication_Pic.TabIndex = 9;
            this.Cnbus_Communication_Pic.TabStop = false;
            this.Cnbus_Communication_Pic.Visible = false;
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Location = new Point(8, 140);
            this.label39.Name = "label39";
            this.label39.Size = new Size(105, 13);
            this.label39.TabIndex = 8;
            this.label39.Text = "OBD Communication";
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Location = new Point(8, 110);
            this.label41.Name = "label41";
            this.label41.Size = new Size(111, 13);
            this.label41.TabIndex = 7;
            this.label41.Text = "J1708 Communication";
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Location = new Point(8, 80);
            this.label42.Name = "label42";
            this.label42.Size = new Size(122, 13);
            this.label42.TabIndex = 6;
            this.label42.Text = "CANBus Communication";
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Location = new Point(8, 20);
            this.label40.Name = "label40";
            this.label40.Size = new Size(214, 13);
            this.label40.TabIndex = 4;
            this.label40.Text = "This test updates diagnostics every second.";
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.rtbCreateFMS);
            this.groupBox8.Controls.Add(this.lblTestAllParametersStatus);
            this.groupBox8.Controls.Add(this.btnFmsCommand);
            this.groupBox8.Controls.Add(this.btnStopTestAllParameters);
            this.groupBox8.Controls.Add(this.label38);
            this.groupBox8.Controls.Add(this.label37);
            this.groupBox8.Controls.Add(this.btnStartServerTest);
            this.groupBox8.Controls.Add(this.btnStartTestAllParameters);
            this.groupBox8.Location = new Point(278, 28);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new Size(228, 204);
            this.groupBox8.TabIndex = 1;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "Test All FMS Parametrs (Autosearch)";
            // 
            // rtbCreateFMS
            // 
            this.rtbCreateFMS.Anchor = AnchorStyles.Bottom;
            this.rtbCreateFMS.Location = new Point(12, 173);
            this.rtbCreateFMS.Margin = new Padding(1);
            this.rtbCreateFMS.Name = "rtbCreateFMS";
            this.rtbCreateFMS.Size = new Size(202, 21);
            this.rtbCreateFMS.TabIndex = 87;
            this.rtbCreateFMS.Text = "";
            // 
            // lblTestAllParametersStatus
            // 
            this.lblTestAllParametersStatus.AutoSize = true;
            this.lblTestAllParametersStatus.Location = new Point(8, 117);
            this.lblTestAllParametersStatus.Name = "lblTestAllParametersStatus";
            this.lblTestAllParametersStatus.Size = new Size(0, 13);
            this.lblTestAllParametersStatus.TabIndex = 6;
            // 
            // btnFmsCommand
            // 
            this.btnFmsCommand.Anchor = AnchorStyles.Bottom;
            this.btnFmsCommand.Location = new Point(47, 140);
            this.btnFmsCommand.Margin = new Padding(1);
            this.btnFmsCommand.Name = "btnFmsCommand";
            this.btnFmsCommand.Size = new Size(131, 26);
            this.btnFmsCommand.TabIndex = 86;
            this.btnFmsCommand.Text = "Create Server Command";
            this.btnFmsCommand.UseVisualStyleBackColor = true;
            this.btnFmsCommand.Click += new System.EventHandler(btnFmsCommand_Click);
            // 
            // btnStopTestAllParameters
            // 
            this.btnStopTestAllParameters.Location = new Point(124, 78);
            this.btnStopTestAllParameters.Name = "btnStopTestAllParameters";
            this.btnStopTestAllParameters.Size = new Size(89, 24);
            this.btnStopTestAllParameters.TabIndex = 4;
            this.btnStopTestAllParameters.Text = "Stop Test";
            this.btnStopTestAllParameters.UseVisualStyleBackColor = true;
            this.btnStopTestAllParameters.Click += new System.EventHandler(btnStopTestAllParameters_Click);
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Location = new Point(8, 50);
            this.label38.Name = "label38";
            this.label38.Size = new Size(214, 13);
            this.label38.TabIndex = 3;
            this.label38.Text = "And summerize all in Parameter Events Tab.";
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Location = new Point(8, 28);
            this.label37.Name = "label37";
            this.label37.Size = new Size(190, 13);
            this.label37.TabIndex = 1;
            this.label37.Text = "This test tries each page of parameters";
            // 
            // btnStartServerTest
            // 
            this.btnStartServerTest.Enabled = false;
            this.btnStartServerTest.Location = new Point(203, 14);
            this.btnStartServerTest.Name = "btnStartServerTest";
            this.btnStartServerTest.Size = new Size(19, 24);
            this.btnStartServerTest.TabIndex = 5;
            this.btnStartServerTest.Text = "Start Server FMS Test";
            this.btnStartServerTest.UseVisualStyleBackColor = true;
            this.btnStartServerTest.Visible = false;
            this.btnStartServerTest.Click += new System.EventHandler(btnStartServerTest_Click);
            // 
            // btnStartTestAllParameters
            // 
            this.btnStartTestAllParameters.Location = new Point(11, 78);
            this.btnStartTestAllParameters.Name = "btnStartTestAllParameters";
            this.btnStartTestAllParameters.Size = new Size(89, 24);
            this.btnStartTestAllParameters.TabIndex = 0;
            this.btnStartTestAllParameters.Text = "Start Test";
            this.btnStartTestAllParameters.UseVisualStyleBackColor = true;
            this.btnStartTestAllParameters.Click += new System.EventHandler(button1_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.AllowItemReorder = true;
            this.statusStrip1.GripStyle = ToolStripGripStyle.Visible;
            this.statusStrip1.Items.AddRange(new ToolStripItem[] {
            this.Status_Label,
            this.Progress_Status_Bar,
            this.Version_Status_Label});
            this.statusStrip1.Location = new Point(0, 697);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new Size(1343, 22);
            this.statusStrip1.TabIndex = 29;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // Status_Label
            // 
            this.Status_Label.AutoToolTip = true;
            this.Status_Label.BackColor = Color.Transparent;
            this.Status_Label.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.Status_Label.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.Status_Label.ImageScaling = ToolStripItemImageScaling.None;
            this.Status_Label.Name = "Status_Label";
            this.Status_Label.Size = new Size(664, 17);
            this.Status_Label.Spring = true;
            this.Status_Label.Text = "The device is disconnected";
            this.Status_Label.TextAlign = ContentAlignment.MiddleLeft;
            this.Status_Label.ToolTipText = "Device Connection Status";
            // 
            // Progress_Status_Bar
            // 
            this.Progress_Status_Bar.Margin = new Padding(1, 2, 1, 2);
            this.Progress_Status_Bar.Name = "Progress_Status_Bar";
            this.Progress_Status_Bar.Overflow = ToolStripItemOverflow.Always;
            this.Progress_Status_Bar.Size = new Size(650, 18);
            this.Progress_Status_Bar.Visible = false;
            // 
            // Version_Status_Label
            // 
            this.Version_Status_Label.AutoToolTip = true;
            this.Version_Status_Label.BackColor = Color.Transparent;
            this.Version_Status_Label.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.Version_Status_Label.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.Version_Status_Label.ForeColor = Color.Blue;
            this.Version_Status_Label.ImageScaling = ToolStripItemImageScaling.None;
            this.Version_Status_Label.Name = "Version_Status_Label";
            this.Version_Status_Label.Size = new Size(664, 17);
            this.Version_Status_Label.Spring = true;
            this.Version_Status_Label.TextAlign = ContentAlignment.MiddleRight;
            // 
            // Led_RX
            // 
            this.Led_RX.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.Led_RX.BackColor = Color.Gray;
            this.Led_RX.Location = new Point(1288, 4);
            this.Led_RX.Name = "Led_RX";
            this.Led_RX.Size = new Size(23, 16);
            this.Led_RX.TabIndex = 30;
            this.toolTip1.SetToolTip(this.Led_RX, "RX Communication");
            // 
            // Led_TX
            // 
            this.Led_TX.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.Led_TX.BackColor = Color.Gray;
            this.Led_TX.Location = new Point(1317, 4);
            this.Led_TX.Name = "Led_TX";
            this.Led_TX.Size = new Size(23, 16);
            this.Led_TX.TabIndex = 31;
            this.toolTip1.SetToolTip(this.Led_TX, "TX Communication");
            // 
            // Open_File_Dlg
            // 
            this.Open_File_Dlg.FileName = "openFileDialog1";
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new ToolStripItem[] {
            this.copyToParametersToolStripMenuItem,
            this.copyToFileToolStripMenuItem,
            this.copyToolStripMenuItem,
            this.sumValuesToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new Size(203, 92);
            // 
            // copyToParametersToolStripMenuItem
            // 
            this.copyToParametersToolStripMenuItem.Name = "copyToParametersToolStripMenuItem";
            this.copyToParametersToolStripMenuItem.Size = new Size(202, 22);
            this.copyToParametersToolStripMenuItem.Text = "Copy To Parameters Tab";
            this.copyToParametersToolStripMenuItem.Click += new System.EventHandler(copyToParametersToolStripMenuItem_Click);
            // 
            // copyToFileToolStripMenuItem
            // 
            this.copyToFileToolStripMenuItem.Name = "copyToFileToolStripMenuItem";
            this.copyToFileToolStripMenuItem.Size = new Size(202, 22);
            this.copyToFileToolStripMenuItem.Text = "Copy To File";
            this.copyToFileToolStripMenuItem.Click += new System.EventHandler(copyToFileToolStripMenuItem_Click);
            // 
            // copyToolStripMenuItem
            // 
            this.copyToolStripMenuItem.Name = "copyToolStripMenuItem";
            this.copyToolStripMenuItem.Size = new Size(202, 22);
            this.copyToolStripMenuItem.Text = "Copy To Clipboard";
            this.copyToolStripMenuItem.Click += new System.EventHandler(copyToolStripMenuItem_Click);
            // 
            // sumValuesToolStripMenuItem
            // 
            this.sumValuesToolStripMenuItem.Name = "sumValuesToolStripMenuItem";
            this.sumValuesToolStripMenuItem.Size = new Size(202, 22);
            this.sumValuesToolStripMenuItem.Text = "Sum Values";
            this.sumValuesToolStripMenuItem.Click += new System.EventHandler(sumValuesToolStripMenuItem_Click);
            // 
            // contextMenuStrip2
            // 
            this.contextMenuStrip2.Items.AddRange(new ToolStripItem[] {
            this.copyToClipboardToolStripMenuItem,
            this.sumValuesToolStripMenuItem1});
            this.contextMenuStrip2.Name = "contextMenuStrip2";
            this.contextMenuStrip2.Size = new Size(174, 48);
            // 
            // copyToClipboardToolStripMenuItem
            // 
            this.copyToClipboardToolStripMenuItem.Name = "copyToClipboardToolStripMenuItem";
            this.copyToClipboardToolStripMenuItem.Size = new Size(173, 22);
            this.copyToClipboardToolStripMenuItem.Text = "Copy To Clipboard";
            this.copyToClipboardToolStripMenuItem.Click += new System.EventHandler(copyToClipboardToolStripMenuItem_Click);
            // 
            // sumValuesToolStripMenuItem1
            // 
            this.sumValuesToolStripMenuItem1.Name = "sumValuesToolStripMenuItem1";
            this.sumValuesToolStripMenuItem1.Size = new Size(173, 22);
            this.sumValuesToolStripMenuItem1.Text = "Sum Values";
            this.sumValuesToolStripMenuItem1.Click += new System.EventHandler(sumValuesToolStripMenuItem1_Click);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(1343, 719);
            this.Controls.Add(this.Led_TX);
            this.Controls.Add(this.Led_RX);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.mainMenu);
            this.Controls.Add(this.statusStrip1);
            this.ForeColor = Color.Black;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new Size(1359, 750);
            this.Name = "Form1";
            this.SizeGripStyle = SizeGripStyle.Show;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Simple eData Monitor";
            this.Load += new System.EventHandler(On_Load);
            this.KeyDown += new KeyEventHandler(ConnectButton_KeyDown);
            this.mainMenu.ResumeLayout(false);
            this.mainMenu.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.Page1.ResumeLayout(false);
            this.Page1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Parameters_Grid)).EndInit();
            this.Page2.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel1.PerformLayout();
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.Edit_Rule_GroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Rules_Grid)).EndInit();
            this.Page6.ResumeLayout(false);
            this.splitContainer3.Panel1.ResumeLayout(false);
            this.splitContainer3.Panel1.PerformLayout();
            this.splitContainer3.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).EndInit();
            this.splitContainer3.ResumeLayout(false);
            this.Histogram_Settings_GroupBox.ResumeLayout(false);
            this.Histogram_Settings_GroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Histogram_Time_Interval_Numeric)).EndInit();
            this.groupBox12.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Histogram_Parameters_Grid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Histogram_Total_Columns_Numeric)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.End_Histogram_Range_Numeric)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Start_Histogram_Range_Numeric)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Histogram_Grid)).EndInit();
            this.Page5.ResumeLayout(false);
            this.Page5.PerformLayout();
            this.OBD_Protocol_Settings_GroupBox.ResumeLayout(false);
            this.OBD_Protocol_Settings_GroupBox.PerformLayout();
            this.Other_Protocols_Settings_GroupBox.ResumeLayout(false);
            this.Other_Protocols_Settings_GroupBox.PerformLayout();
            this.groupBox20.ResumeLayout(false);
            this.groupBox20.PerformLayout();
            this.groupBox18.ResumeLayout(false);
            this.groupBox18.PerformLayout();
            this.groupBox17.ResumeLayout(false);
            this.groupBox14.ResumeLayout(false);
            this.groupBox14.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Device_ID_Numeric)).EndInit();
            this.groupBox13.ResumeLayout(false);
            this.groupBox13.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudToDeviceID)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudFromDeviceID)).EndInit();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.gbxSettings.ResumeLayout(false);
            this.gbxSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudTotalEngineFuel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudTotalEngineTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudTotalOdometer)).EndInit();
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DTC_To_Ignore_Grid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Debounce_Decline_DTC_Numeric)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Debounce_Accept_DTC_Numeric)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Debounce_Ignition_Off_Numeric)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Debounce_Ignition_On_Numeric)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Send_Params_Max_Message_Size)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Config_ID_Numeric)).EndInit();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DashBoard_Report_Time_Diff)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DashBoard_Report_Total_Time)).EndInit();
            this.Page3.ResumeLayout(false);
            this.Page3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Rules_Events_Grid)).EndInit();
            this.Page4.ResumeLayout(false);
            this.Page4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Parameters_Events_Grid)).EndInit();
            this.Page7.ResumeLayout(false);
            this.Active_Histograms_Panel.ResumeLayout(false);
            this.Active_Histograms_Panel.PerformLayout();
            this.Page8.ResumeLayout(false);
            this.Page8.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Fault_Codes_Grid)).EndInit();
            this.Page9.ResumeLayout(false);
            this.Page9.PerformLayout();
            this.groupBox9.ResumeLayout(false);
            this.groupBox9.PerformLayout();
            this.groupBox19.ResumeLayout(false);
            this.groupBox19.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudMinusTime)).EndInit();
            this.groupBox16.ResumeLayout(false);
            this.groupBox16.PerformLayout();
            this.groupBox11.ResumeLayout(false);
            this.groupBox11.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MINUS_DETECTION_Pic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Errors_Pic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.OBD_KLINE_Pic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.OBD_CANBUS_Pic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.OBD_Communication_Pic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.J1708_Communication_Pic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Cnbus_Communication_Pic)).EndInit();
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.contextMenuStrip1.ResumeLayout(false);
            this.contextMenuStrip2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
