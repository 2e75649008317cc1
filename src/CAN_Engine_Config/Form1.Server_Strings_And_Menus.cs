/*
 * Event handlers for the main configuration form. Most "Server" buttons read the device ID and the
 * Star_Link_Type_Combo protocol choice, ask Message_Builder for a command string, and show it in a
 * text box without sending it. The version converter cuts each pasted reply line down to raw bytes
 * and passes them to ConvertVersion, which checks and parses them with Message_Parser_Class and
 * writes a status label. The remaining handlers refresh COM ports, export Constants_Cars_List to
 * CSV, open web pages and an embedded spreadsheet, work on the Rules_Events_Grid selection, and
 * add minus rules through a two-click edit state held in Add_Rule_Current_State.
 */
using RULES;
using INCOMING_MESSAGE_PARSER;
using MESSAGE_BUILDER;
using GLOBALS;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using ENET3_Manage;
using System.IO.Ports;
using System.Runtime.ExceptionServices;
namespace CAN_Engine_Config
{
    public partial class Form1 : Form
    {
        private void btnSetOdometerServer_Click(Object sender, EventArgs e)
        {
            string setOdometer_Command;
            byte clientProtocol;
            decimal deviceID;
            // Explicit decimal-to-integer casts drop the fraction and throw OverflowException when
            // the value is out of range, so 1500.9 becomes 1500u, while a device ID above 255 or a
            // negative odometer throws.
            decimal odometer = this.nudTotalOdometer.Value;
            deviceID = this.Device_ID_Numeric.Value;
            // Combo index 1 maps to 1 and every other index, including -1 when nothing is
            // selected, maps to 0. The byte is turned back into a bool for Message_Builder, and
            // the first argument is always false in these server-string handlers.
            clientProtocol = (byte)((this.Star_Link_Type_Combo.SelectedIndex != 1) ? 0 : 1);
            setOdometer_Command = this.Message_Builder.SetOdometer_Command(false, clientProtocol != 0, (byte)deviceID, (uint)odometer);
            this.rtbSetOdometerServer.Text = setOdometer_Command;
        }
        
        /// <summary>
        /// Same pattern as the set handler, but the get command takes only the device ID and the
        /// protocol flag.
        /// </summary>
        private void btnGetOdometerServer_Click(Object sender, EventArgs e)
        {
            string getOdometer_Command;
            byte clientProtocol;
            decimal deviceID = this.Device_ID_Numeric.Value;
            clientProtocol = (byte)((this.Star_Link_Type_Combo.SelectedIndex != 1) ? 0 : 1);
            getOdometer_Command = this.Message_Builder.GetOdometer_Command(false, clientProtocol != 0, (byte)deviceID);
            this.rtbGetOdometerServer.Text = getOdometer_Command;
        }
        
        /// <summary>
        /// Builds the set-total-engine-time string from nudTotalEngineTime, with the same
        /// truncation and overflow behaviour as the odometer handler.
        /// </summary>
        private void btnSetTotalTimeServer_Click(Object sender, EventArgs e)
        {
            string setTotalTime_Command;
            byte clientProtocol;
            decimal deviceID;
            decimal totalTime = this.nudTotalEngineTime.Value;
            deviceID = this.Device_ID_Numeric.Value;
            clientProtocol = (byte)((this.Star_Link_Type_Combo.SelectedIndex != 1) ? 0 : 1);
            setTotalTime_Command = this.Message_Builder.SetTotalTime_Command(false, clientProtocol != 0, (byte)deviceID, (uint)totalTime);
            this.rtbSetTotalTimeServer.Text = setTotalTime_Command;
        }

        private void btnGetTotalTimeServer_Click(Object sender, EventArgs e)
        {
            string getTotalTime_Command;
            byte clientProtocol;
            decimal deviceID = this.Device_ID_Numeric.Value;
            clientProtocol = (byte)((this.Star_Link_Type_Combo.SelectedIndex != 1) ? 0 : 1);
            getTotalTime_Command = this.Message_Builder.GetTotalTime_Command(false, clientProtocol != 0, (byte)deviceID);
            this.rtbGetTotalTimeServer.Text = getTotalTime_Command;
        }

        /// <summary>
        /// Builds the set-total-fuel string from nudTotalEngineFuel, with the same casts and
        /// protocol mapping as the other set handlers.
        /// </summary>
        private void btnSetTotalFuelServer_Click(Object sender, EventArgs e)
        {
            string setTotalFuel_Command;
            byte clientProtocol;
            decimal deviceID;
            decimal totalFuel = this.nudTotalEngineFuel.Value;
            deviceID = this.Device_ID_Numeric.Value;
            clientProtocol = (byte)((this.Star_Link_Type_Combo.SelectedIndex != 1) ? 0 : 1);
            setTotalFuel_Command = this.Message_Builder.SetTotalFuel_Command(false, clientProtocol != 0, (byte)deviceID, (uint)totalFuel);
            this.rtbSetTotalFuelServer.Text = setTotalFuel_Command;
        }

        private void btnGetTotalFuelServer_Click(Object sender, EventArgs e)
        {
            string getTotalFuel_Command;
            byte clientProtocol;
            decimal deviceID = this.Device_ID_Numeric.Value;
            clientProtocol = (byte)((this.Star_Link_Type_Combo.SelectedIndex != 1) ? 0 : 1);
            getTotalFuel_Command = this.Message_Builder.GetTotalFuel_Command(false, clientProtocol != 0, (byte)deviceID);
            this.rtbGetTotalFuelServer.Text = getTotalFuel_Command;
        }

        /// <summary>
        /// Decodes one reply held as raw bytes into the Version_Status_Label text and a message
        /// box. It is called once per pasted line by btnConvertVersion_Click.
        /// </summary>
        private void ConvertVersion(List<byte> Data_List)
        {
            INCOMING_MESSAGE_PARSER.Message_Parser_Class message_Parser_Class = new INCOMING_MESSAGE_PARSER.Message_Parser_Class();

            byte deviceFlags;
            string deviceName;
            string separator;
            string deviceType;
            string emptyText = "";
            string serialText = emptyText;
            deviceType = emptyText;

            string hardwareVersion;
            string softwareVersion;

            // The match test and the parse both use the same protocol flag as the command
            // builders. When the test fails, only the invalid-message box is shown and nothing is
            // sent.
            if (message_Parser_Class.Check_If_Message_Is_Match(412, Data_List, (this.Star_Link_Type_Combo.SelectedIndex == 1 ? 1 : 0) != 0 ? true : false))
            {
                // The ACK goes out as soon as the match succeeds, before parsing. It is therefore
                // sent even when parsing fails or yields too few bytes.
                this.ENET3.Send_ACK_Or_NCK(this.PortConection, true);
                byte client_Monitor_Protocol = (byte)((this.Star_Link_Type_Combo.SelectedIndex == 1) ? 1 : 0);
                if (message_Parser_Class.Try_To_Parse_Message(Data_List, false, client_Monitor_Protocol != 0))
                {
                    var binary_Result_List = message_Parser_Class.Binary_Result_List;
                    // Fewer than five result bytes returns silently, leaving the label unchanged
                    // and showing no message.
                    if (binary_Result_List.Count >= 5)
                    {
                        byte serialByte3, serialByte2, serialByte1, serialByte0, hardwareMajor, hardwareMinor, softwareMajor;
                        byte fWLatest = message_Parser_Class.Binary_Result_List[1];
                        softwareMajor = message_Parser_Class.Binary_Result_List[0];
                        // Byte 0 becomes the major number and byte 1 the two-digit minor number,
                        // so bytes 3 and 7 give "3.07". The hardware version below uses bytes 2
                        // and 3 the same way.
                        softwareVersion = string.Concat(string.Concat(softwareMajor.ToString(), "."), fWLatest.ToString("00"));
                        hardwareMinor = message_Parser_Class.Binary_Result_List[3];
                        hardwareMajor = message_Parser_Class.Binary_Result_List[2];
                        hardwareVersion = string.Concat(string.Concat(hardwareMajor.ToString(), "."), hardwareMinor.ToString("00"));
                        deviceFlags = message_Parser_Class.Binary_Result_List[4];
                        // MicroType is reset here and appended to the label with nothing in it.
                        this.MicroType = "";
                        // The name comes from flag bits checked in order, and the first set bit
                        // wins. Protocol 1 tests 0x01 then 0x02, the other protocol tests 0x01
                        // then 0x04, and each falls back to "Can3E2".
                        if (this.Star_Link_Type_Combo.SelectedIndex == 1)
                        {
                            if ((byte)(deviceFlags & 0x01u) > 0u)
                            {
                                deviceName = "IData1e2";
                            }
                            else if ((byte)(deviceFlags & 0x02u) > 0u)
                            {
                                deviceName = "CanG1E4";
                            }
                            else
                            {
                                deviceName = "Can3E2";
                            }
                        }
                        else if ((byte)(deviceFlags & 0x01u) > 0u)
                        {
                            deviceName = "EData1e2";
                        }
                        else if ((byte)(deviceFlags & 0x04u) > 0u)
                        {
                            deviceName = "ECanG1E4";
                        }
                        else
                        {
                            deviceName = "Can3E2";
                        }
                        // Bit 0x80 adds "Simple". Then 0x10 adds " FMS", or else 0x20 adds "
                        // Privates", so at most one of those two appears.
                        if ((byte)(deviceFlags & 0x80u) > 0u)
                        {
                            deviceType = string.Concat(deviceType, "Simple");
                        }

                        if ((byte)(deviceFlags & 0x10u) > 0u)
                        {
                            deviceType = string.Concat(deviceType, " FMS");
                        }
                        else if ((byte)(deviceFlags & 0x20u) > 0u)
                        {
                            deviceType = string.Concat(deviceType, " Privates");
                        }

                        // The serial appears only when at least nine bytes came back. It is
                        // printed as hex starting from byte 5, so bytes 5 to 8 of 0A 0B 0C 0D give
                        // " , Serial: 0A0B0C0D".
                        if (binary_Result_List.Count >= 9)
                        {
                            serialByte3 = message_Parser_Class.Binary_Result_List[8];
                            serialByte2 = message_Parser_Class.Binary_Result_List[7];
                            serialByte1 = message_Parser_Class.Binary_Result_List[6];
                            serialByte0 = message_Parser_Class.Binary_Result_List[5];
                            serialText = string.Concat(string.Concat(string.Concat(string.Concat(" , Serial: ", serialByte0.ToString("X2")), serialByte1.ToString("X2")), serialByte2.ToString("X2")), serialByte3.ToString("X2"));
                        }

                        separator = " ";
                        // Example: flags 0x91 on protocol 1 with versions 3.07 and 1.02 give
                        // "IData1e2 Simple FMS SV: 3.07 , HV: 1.02" followed by the serial text.
                        this.Version_Status_Label.Text = string.Concat(string.Concat(string.Concat(string.Concat(string.Concat(string.Concat(string.Concat(string.Concat(string.Concat(string.Concat(deviceName, separator), deviceType), separator), "SV: "), softwareVersion), " , "), "HV: "), hardwareVersion), this.MicroType), serialText);

                        // Only byte 1, the software minor, is compared, so a minor below 63 brings
                        // the old-firmware warning whatever the major is.
                        if (message_Parser_Class.Binary_Result_List[1] < 63)
                        {
                            MessageBox.Show("Conversion finished. Attention: The firmare version is old for this monitor version.", "Simple eData", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                        else
                        {
                            MessageBox.Show("Conversion finished", "Simple eData", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                    }
                }
            }
            else
            {
                MessageBox.Show("Not Version Valid Message", "Simple eData", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
        
        /// <summary>
        /// Treats each non-empty line of rtbVersionServerCommand as a separate reply. Every such
        /// line calls ConvertVersion, so several lines produce several message boxes.
        /// </summary>
        private void btnConvertVersion_Click(Object sender, EventArgs e)
        {
            string[] lines = rtbVersionServerCommand.Lines;
            int lineIndex = 0;
            while (lineIndex < lines.Length)
            {
                string line = lines[lineIndex];
                List<byte> list = new List<byte>();

                if (line != "")
                {
                    string command = line;
                    int endIndex = line.Length;
                    string payload;

                    // The cut starts at the marker's index plus 5, which is its last character, so
                    // "ab18,0,4XYZ*" leaves "4XYZ*" and the '4' stays as the first payload byte.
                    if (line.Contains("18,0,4"))
                    {
                        int startIndex = line.IndexOf("18,0,4") + 5;
                        command = line.Substring(startIndex);
                        endIndex = command.Length;
                    }
                    
                    // Later markers are searched only in the text left by earlier cuts, in the
                    // fixed order 18, 19, 20, 21, and each cut uses the first occurrence.
                    if (command.Contains("19,0,4"))
                    {
                        int startIndex = (command.IndexOf("19,0,4") + 5);
                        command = command.Substring(startIndex);
                        endIndex = command.Length;
                    }
                    
                    if (command.Contains("20,0,4"))
                    {
                        int startIndex = (command.IndexOf("20,0,4") + 5);
                        command = command.Substring(startIndex);
                        endIndex = command.Length;
                    }
                    
                    if (command.Contains("21,0,4"))
                    {
                        int startIndex = (command.IndexOf("21,0,4") + 5);
                        command = command.Substring(startIndex);
                        endIndex = command.Length;
                    }
                    
                    // The payload ends before the first '*'. Without one, the rest of the line is
                    // kept.
                    if (command.Contains("*"))
                    {
                        endIndex = command.IndexOf("*");
                    }

                    payload = command.Substring(0, endIndex);
                    int charIndex = 0;
                    
                    if (0 < payload.Length)
                    {
                        do
                        {
                          // The two casts keep only the low 8 bits of each character, so text
                          // pasted as characters maps one-to-one onto bytes.
                          sbyte item = (sbyte)payload[charIndex];
                          list.Add((byte)item);
                          charIndex = charIndex + 1;
                        } while (charIndex < payload.Length);
                    }

                    ConvertVersion(list);
                }

                lineIndex = lineIndex + 1;
            }
        }
        
        /// <summary>
        /// Closes the open port before changing PortName, since a serial port's name cannot be
        /// changed while it is open.
        /// </summary>
        private void refreshCOMPortsToolStripMenuItem_Click(Object sender, EventArgs e)
        {
            try
            {
                int selectedIndex = this.ComComboBox.SelectedIndex;
                if (this.PortConection.IsOpen)
                {
                    this.PortConection.Close();
                }
                // PortName takes the combo text from before the list is rebuilt by
                // GetAvailableComPorts.
                this.PortConection.PortName = this.ComComboBox.Text;
                this.GetAvailableComPorts();
                // The old index is restored only when ports exist and it was above 0, so a
                // selection of index 0 or none is not restored.
                if (SerialPort.GetPortNames().Length > 0 && selectedIndex > 0)
                {
                    this.ComComboBox.SelectedIndex = selectedIndex;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Simple eData Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
        
        /// <summary>
        /// Writes a header line, then one "Car_Name,Car_ID" line per entry of Constants_Cars_List,
        /// in list order.
        /// </summary>
        private void exportPrivatesListToolStripMenuItem_Click(Object sender, EventArgs e)
        {
            try
            {
                this.Save_File_Dlg.Title = "Create Privates List File";
                this.Save_File_Dlg.DefaultExt = "Csv";
                this.Save_File_Dlg.FileName = "*.Csv";
                this.Save_File_Dlg.Filter = "Privates List File(*.Csv)|*.Csv";
                if (this.Save_File_Dlg.ShowDialog() == DialogResult.OK)
                {
                    int carIndex;
                    // The StreamWriter constructor overwrites an existing file at the chosen path.
                    // Any failure, including in the dialog, shows the single error box.
                    StreamWriter streamWriter = new StreamWriter(this.Save_File_Dlg.FileName);
                    streamWriter.AutoFlush = true;
                    streamWriter.BaseStream.Position = 0L;
                    streamWriter.WriteLine("Vehicle Name,Vehicle ID");
                    carIndex = 0;
                    while (carIndex < this.Constants_Cars_List.Count)
                    {
                        streamWriter.WriteLine(this.Constants_Cars_List[carIndex].Car_Name + "," + this.Constants_Cars_List[carIndex].Car_ID.ToString());
                        carIndex = carIndex + 1;
                    }
                    streamWriter.Close();
                    MessageBox.Show("Successfully Finish To Save Privates List", "Simple eData", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Error In File Can't Save Parameters Values Report History.", "Simple eData Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Opens a fixed web address with the system's default handler. The link label, button1 and
        /// pictureBox1 below do the same.
        /// </summary>
        private void velraDorWebsiteToolStripMenuItem_Click(Object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("https://www.vendor.example");
        }
        
        /// <summary>
        /// Starts a sniffing run. Communication state and tests are reset first, so the command
        /// list is filled from a clean state.
        /// </summary>
        private void btnStartCanMSGX_Click(Object sender, EventArgs e)
        {
            Reset_Communication_Variabels();
            ResetTests();
            // GetID returning uint.MaxValue ends the handler with nothing done and no message.
            if (GetID() < uint.MaxValue)
            {
                Message_Builder.Fill_Commands_List_With_CanMSGX_Command_To_Send(Commands_List, GetID());
                List<Command_To_Send_Object> commands_List = Commands_List;
                if (commands_List != null && commands_List.Count != 0)
                {
                    Set_Button_States(true);
                    rtbCanMSGX.Clear();
                    // CanMSGXTimer and CanMSGXFlag are fields shared with the form's other members
                    // that drive the run. They are set only after the list is confirmed non-empty
                    // and the buttons are switched by Set_Button_States(true).
                    CanMSGXTimer = 1100;
                    CanMSGXFlag = true;
                    lblTestCanMSGXstatus.Text = "Sniffing the data please wait... ";
                }
                else
                {
                    MessageBox.Show("The command cannot be sent due to an error in its definition.", "Simple eData Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
        }
        
        /// <summary>
        /// Only builds and shows the MSGX string for the current device ID, protocol and GetID
        /// value; nothing is queued.
        /// </summary>
        private void btnMsgxCommand_Click(Object sender, EventArgs e)
        {
            if (GetID() < uint.MaxValue)
            {
                string mSGX_Command;
                byte clientProtocol;
                decimal deviceID = this.Device_ID_Numeric.Value;
                clientProtocol = (byte)((this.Star_Link_Type_Combo.SelectedIndex != 1) ? 0 : 1);
                mSGX_Command = this.Message_Builder.MSGX_Command(false, clientProtocol != 0, (byte)deviceID, this.GetID());
                this.rtbCreateMSGX.Text = mSGX_Command;
            }
        }
        
        private void btnClearMSGX_Click(Object sender, EventArgs e)
        {
            rtbCanMSGX.Clear();
        }
        
        /// <summary>
        /// Unlike the MSGX start, this handler needs no ID check and sets no timer. It only queues
        /// the get-current-values commands and switches the buttons.
        /// </summary>
        private void btnGetCurrentValues_Click(Object sender, EventArgs e)
        {
            Reset_Communication_Variabels();
            ResetTests();
            Message_Builder.Fill_Commands_List_With_Get_Current_Values_Command_To_Send(Commands_List);
            List<Command_To_Send_Object> commands_List = Commands_List;
            if (commands_List != null && commands_List.Count != 0)
            {
                Set_Button_States(true);
            }
            else
            {
                MessageBox.Show("The command cannot be sent due to an error in its definition.", "Simple eData Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
        
        private void Rules_Events_Grid_MouseDown(Object sender, MouseEventArgs e)
        {
            // lblSelectedRules is kept by Rules_Events_Grid_SelectionChanged, so the context menu
            // opens only when at least one row counts as selected.
            if (e.Button == MouseButtons.Right && lblSelectedRules.Text != "0")
            {
                contextMenuStrip2.Show(Rules_Events_Grid, e.X, e.Y);
            }
        }
        
        /// <summary>
        /// Counts rows with a selected cell in column 0, 1, 3 or 5, and writes the count to
        /// lblSelectedRules.
        /// </summary>
        private void Rules_Events_Grid_SelectionChanged(Object sender, EventArgs e)
        {
            int selectedCount = 0;
            try
            {
                IEnumerator enumerator = ((IEnumerable)Rules_Events_Grid.Rows).GetEnumerator();
                try
                {
                    while (enumerator.MoveNext())
                    {
                        DataGridViewRow dataGridViewRow = (DataGridViewRow)enumerator.Current;
                        // A row counts once however many of these cells are selected, and
                        // selections in other columns are ignored.
                        if (dataGridViewRow.Cells[0].Selected || dataGridViewRow.Cells[1].Selected || dataGridViewRow.Cells[3].Selected || dataGridViewRow.Cells[5].Selected)
                        {
                            selectedCount = selectedCount + 1;
                        }
                    }
                }
                finally
                {
                    IDisposable disposable = enumerator as IDisposable;
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
            }
            catch (Exception ex)
            {
                // On any error the count becomes 0 and the connection is torn down through
                // Do_Disconnect_Operations.
                selectedCount = 0;
                MessageBox.Show(ex.Message, "Simple eData Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                Do_Disconnect_Operations();
            }
            lblSelectedRules.Text = Convert.ToString(selectedCount);
        }
        
        private void copyToClipboardToolStripMenuItem_Click(Object sender, EventArgs e)
        {
        	// Sends Ctrl+C to the focused control, so the copy relies on the grid's own clipboard
        	// handling of its selection.
        	SendKeys.Send("^(c)");
        }
        
        /// <summary>
        /// Adds up column 3 over the selected rows and shows the total.
        /// </summary>
        private void sumValuesToolStripMenuItem1_Click(Object sender, EventArgs e)
        {
            if (Rules_Events_Grid.Rows.Count > 0)
            {
                double sum = 0.0;
                IEnumerator enumerator = ((IEnumerable)Rules_Events_Grid.Rows).GetEnumerator();
                try
                {
                    while (enumerator.MoveNext())
                    {
                        DataGridViewRow dataGridViewRow = (DataGridViewRow)enumerator.Current;
                        // Unlike the selection count, hidden rows are skipped here, so the label
                        // count can exceed the number of rows summed.
                        if (dataGridViewRow.Visible && (dataGridViewRow.Cells[0].Selected || dataGridViewRow.Cells[1].Selected || dataGridViewRow.Cells[3].Selected || dataGridViewRow.Cells[5].Selected))
                        {
                            sum = Convert.ToDouble(Rules_Events_Grid[3, dataGridViewRow.Index].Value) + sum;
                        }
                    }
                }
                finally
                {
                    IDisposable disposable = enumerator as IDisposable;
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
                MessageBox.Show("Sum = " + Convert.ToString(sum), "Simple eData", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                MessageBox.Show("There Are No Rule Events To Sum", "Simple eData", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        private void linkLabel1_LinkClicked(Object sender, LinkLabelLinkClickedEventArgs e)
        {
            System.Diagnostics.Process.Start("https://www.vendor.example");
        }

        /// <summary>
        /// Opens a fixed company profile page. pictureBox2 does the same.
        /// </summary>
        private void velraDorOnLinkedinToolStripMenuItem_Click(Object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("https://www.linkedin.com/company/vendor-company");
        }
        
        /// <summary>
        /// Opens a fixed video channel page. pictureBox3 does the same.
        /// </summary>
        private void velraDorOnYoutubeToolStripMenuItem_Click(Object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("https://www.youtube.com/@VendorChannel");
        }
        
        private void button1_Click_1(Object sender, EventArgs e)
        {
        	System.Diagnostics.Process.Start("https://www.vendor.example");
        }
        
        /// <summary>
        /// Builds the minus command string using the option returned by GetMinusOption.
        /// </summary>
        private void btnSetMinusCommand_Click(Object sender, EventArgs e)
        {
            string setMinus_Command;
            byte clientProtocol;
            decimal deviceID = Device_ID_Numeric.Value;
            clientProtocol = (byte)((Star_Link_Type_Combo.SelectedIndex != 1) ? 0 : 1);
            setMinus_Command = Message_Builder.SetMinus_Command(false, clientProtocol != 0, (byte)deviceID, GetMinusOption());
            rtbSetMinusServer.Text = setMinus_Command;
        }
        
        private void pictureBox1_Click(Object sender, EventArgs e)
        {
        	System.Diagnostics.Process.Start("https://www.vendor.example");
        }

        private void pictureBox2_Click(Object sender, EventArgs e)
        {
        	System.Diagnostics.Process.Start("https://www.linkedin.com/company/vendor-company");
        }
        
        private void pictureBox3_Click(Object sender, EventArgs e)
        {
        	System.Diagnostics.Process.Start("https://www.youtube.com/@VendorChannel");
        }

        /// <summary>
        /// Takes the spreadsheet stored in the MyResources resources and opens a copy of it.
        /// </summary>
        private void openParametersIdListToolStripMenuItem_Click(object sender, EventArgs e)
        {
    
            try
            {
                ResourceManager rm = new ResourceManager("CAN_Engine_Config.MyResources", Assembly.GetExecutingAssembly());
                // GetObject returns null for a missing name, which leads to the not-found box. A
                // resource that is not a byte array makes the cast throw, which the catch reports.
                byte[] fileBytes = (byte[])rm.GetObject("eData_Parameters_ID");

                if (fileBytes != null && fileBytes.Length > 0)
                {
                    // שמירת הקובץ זמנית ב-%TEMP%
                    string tempPath = Path.Combine(Path.GetTempPath(), "eData_Parameters_ID.xlsx");
                    // The temp file name is fixed, so each click overwrites the previous copy.
                    File.WriteAllBytes(tempPath, fileBytes);

                    // פתיחת הקובץ שהוטמע באמצעות ברירת המחדל (Excel)
                    System.Diagnostics.Process.Start(tempPath);

                }
                else
                {
                    MessageBox.Show("Excel file not found in resources!");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error: " + ex.Message);
            }
        }
        
        /// <summary>
        /// Two clicks per rule. In state 0 the first click opens the rule editor, and in state 1
        /// the second validates and saves or abandons the rule.
        /// </summary>
        private void Add_Minus_Rule_Button_Click(Object sender, EventArgs e)
        {
            string text;
            if (Add_Rule_Current_State == 0)
            {
                // At most 20 rules. At the cap the editor is not opened and the state stays 0.
                if (Rules_List.Count < 20)
                {
                    Add_Minus_Rule_Button.Text = "Save Minus Rule";
                    Add_Rule_Current_State = 1;
                    // Remove and edit stay disabled while state is 1, so the list cannot change
                    // while a rule is being written.
                    Remove_Rule_Button.Enabled = false;
                    Remoove_All_Rules_Button.Enabled = false;
                    Edit_Rule_Button.Enabled = false;
                    Edit_Rule_TextBox.Text = "";
                    Rule_Resut_TextBox.Text = "";
                    Rule_Releated_Parameters_TextBox.Text = "";
                    Change_Edit_Rule_TextBox_State(true);
                }
                else
                {
                    int maxRules = 20;
                    MessageBox.Show("There are too many rules defined.  The maximum number of rules is " + maxRules.ToString(), "Simple eData Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            else
            {
                text = "";
                // Rule_Resut_TextBox holds the compiled result. An empty result, or one containing
                // "Error", blocks the save.
                if (text == "" && Rule_Resut_TextBox.Text == "")
                {
                    text = "Empty Rule Could Not Be Added!";
                }
                if (text == "" && Rule_Resut_TextBox.Text.Contains("Error"))
                {
                    text = "Invalid Rule Could Not Be Added";
                }
                if (text != "")
                {
                    // Retry leaves state 1 and the editor open for correction. Cancel restores the
                    // buttons and state 0 without adding anything.
                    if (MessageBox.Show(text, "Simple eData", MessageBoxButtons.RetryCancel, MessageBoxIcon.Hand) == DialogResult.Cancel)
                    {
                        Add_Minus_Rule_Button.Text = "Add Minus Rule";
                        Add_Rule_Current_State = 0;
                        Remove_Rule_Button.Enabled = true;
                        Remoove_All_Rules_Button.Enabled = true;
                        Edit_Rule_Button.Enabled = true;
                        Change_Edit_Rule_TextBox_State(false);
                        On_Rules_Grid_Click(null, null);
                    }
                }
                else
                {
                    Add_Minus_Rule_Button.Text = "Add Minus Rule";
                    Add_Rule_Current_State = 0;
                    Remove_Rule_Button.Enabled = true;
                    Remoove_All_Rules_Button.Enabled = true;
                    Edit_Rule_Button.Enabled = true;
                    Change_Edit_Rule_TextBox_State(false);
                    // Builds a single-rule list because Add_Rules_To_Grid takes a list.
                    List<Rule_Struct> list = new List<Rule_Struct>();
                    Rule_Struct rule_Struct = new Rule_Struct();
                    // Every minus rule gets the same placeholder name, the same fixed pair of
                    // event IDs, and a debounce time of 1, and only the ID from Get_Next_Rule_ID
                    // differs.
                    rule_Struct.Rule_ID = Get_Next_Rule_ID();
                    rule_Struct.Rule_Name = "Unknown Minus Rule Name";
                    rule_Struct.Event_ID_When_Rule_Become_True = 21313;
                    rule_Struct.Event_ID_When_Rule_Become_False = 21314;
                    rule_Struct.Debounce_Time = 1;
                    rule_Struct.Rule_Equation = Trim_Data(Edit_Rule_TextBox.Text);
                    rule_Struct.Rule_Binary_Data_As_Text = Rule_Resut_TextBox.Text;
                    rule_Struct.Update_Rule_Releated_Parameters_List(Rule_Releated_Parameters_TextBox.Text);
                    list.Add(rule_Struct);
                    Add_Rules_To_Grid(list);
                    // Called with null arguments only to refresh the rule views after the grid
                    // changes.
                    On_Rules_Grid_Click(null, null);
                }
            }
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            // A disposing call releases components first. Finalizer calls skip them and only reach
            // base.Dispose(false).
            if (disposing)
            {
                try
                {
                    this.DisposeComponents();
                }
                finally
                {
                    // In a finally block so the form's base disposal runs even if
                    // DisposeComponents throws.
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }
    }
}
