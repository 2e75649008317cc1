/*
 * Turns pasted server reply lines into byte lists and decodes them: CAN-IDX scan results go to
 * rtbCanIDX, vehicle IDs go to the car combos, and diagnostic and FMS lines go to their own
 * converters. Each convert button strips a fixed set of numeric markers and a trailing '*' part
 * from every non-empty line, then hands the characters as bytes to a per-type converter. The
 * converters check the message type and then parse it, and both steps use the adapter flag taken
 * from Star_Link_Type_Combo (index 1 means true). The queueing buttons all follow one order:
 * Reset_Communication_Variabels, ResetTests, fill the shared Commands_List through
 * Message_Builder, then Set_Button_States(true) only when the list came back non-empty. Other
 * handlers build command strings into text boxes for display, keep GLOBALS.global.Device_ID in
 * step with the force checkbox, and enable each total-value box only for its matching option.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using INCOMING_MESSAGE_PARSER;
using MESSAGE_COMMUNICATION;
using ENET3_Manage;
using GLOBALS;
using System.IO.Ports;

namespace CAN_Engine_Config
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Decodes one CAN-IDX reply. It checks the message type, replies on PortConection, and
        /// parses with the second flag false. It then needs at least three result bytes: byte 1
        /// picks a bit-rate label, byte 2 is the ID count, and from byte 3 on every four bytes form
        /// one ID. If the type check fails, a dialog says so. If the type matches but parsing fails
        /// or gives fewer than three bytes, the method returns with no output.
        /// </summary>
        private void ConvertCanIDX(List<byte> Data_List)
        {
            // The switch below always assigns this whenever the size check passes, so the empty
            // value is never shown.
            string Message_Type = "";

            Message_Parser_Class Message_Parser = new Message_Parser_Class();

            // Only combo index 1 selects adapter framing. Every other index gives 0, including -1
            // when nothing is selected. The byte is turned into a bool by "> 0" in each call.
            byte Use_Adapter_Byte = (Star_Link_Type_Combo.SelectedIndex == 1) ? (byte)1 : (byte)0;
            if (Message_Parser.Check_If_Message_Is_Match((int)MESSAGE_COMMUNICATION.INCOMING_MESSAGE_TYPE.CAN_IDX_COMMUNICATION, Data_List, Use_Adapter_Byte > 0))
            {
                // Send_ACK_Or_NCK is called with true as soon as the type check passes and before
                // parsing. So a matching message whose body then fails to parse has still been
                // answered.
                ENET3.Send_ACK_Or_NCK(PortConection, true);

                // Read again from the combo with the same rule as above before the parse call.
                Use_Adapter_Byte = (Star_Link_Type_Combo.SelectedIndex == 1) ? (byte)1 : (byte)0;
                // The second argument is false here, whereas ConvertVehicle passes true for the
                // same parameter.
                if (Message_Parser.Try_To_Parse_Message(Data_List, false, Use_Adapter_Byte > 0))
                {
                    // Index 2 is the highest index read before the ID loop, so three bytes is the
                    // minimum. Shorter results end without any dialog.
                    if (Message_Parser.Binary_Result_List.Count >= 3)
                    {
                        byte CanIDXIdx;
                        List<byte> CanIDX =new List<byte>();
                        uint CanIDCount;

                        // Byte 1 is the bit-rate code for the switch, and byte 2 is the reported
                        // ID count, widened to uint.
                        CanIDXIdx = Message_Parser.Binary_Result_List[1];
                        CanIDCount = Message_Parser.Binary_Result_List[2];
                        // The count is kept as decimal text for the final dialog, e.g. byte 12
                        // becomes "12".
                        string strCount = CanIDCount.ToString();
                        UInt16 nStrCount = Convert.ToUInt16(strCount, 16);

                        // Codes 1 to 9 map to labels in rising bit-rate order. Code 0 or any code
                        // from 10 up gives "not found", and that text is still shown in the box
                        // and in the dialog.
                        switch (CanIDXIdx)
                        {
                            case 1:
                                {
                                    Message_Type = "20K";
                                }
                                break;
                            case 2:
                                {
                                    Message_Type = "33.3K";
                                }
                                break;
                            case 3:
                                {
                                    Message_Type = "50K";
                                }
                                break;
                            case 4:
                                {
                                    Message_Type = "62.5K";
                                }
                                break;
                            case 5:
                                {
                                    Message_Type = "83.3K";
                                }
                                break;
                            case 6:
                                {
                                    Message_Type = "100K";
                                }
                                break;
                            case 7:
                                {
                                    Message_Type = "125K";
                                }
                                break;
                            case 8:
                                {
                                    Message_Type = "250K";
                                }
                                break;
                            case 9:
                                {
                                    Message_Type = "500K";
                                }
                                break;
                            default:
                                {
                                    Message_Type = "not found";
                                }
                                break;
                        }

                        // The box is cleared for every decoded reply, so when several lines are
                        // converted in a row only the last one's label and IDs stay visible.
                        rtbCanIDX.Clear();
                        rtbCanIDX.AppendText(Message_Type);

                        int i;
                        // More than six bytes are needed so that indices 3 to 6 exist for the
                        // first group. With three to six bytes only the bit-rate label is shown.
                        if (Message_Parser.Binary_Result_List.Count > 6)
                        {
                            // i points at the third byte of the current group, and the group spans
                            // i-2 to i+1. With Count 11, i=5 reads bytes 3 to 6, i=9 reads bytes 7
                            // to 10, and i=13 stops the loop because 14 is not less than 11. With
                            // Count 9 only bytes 3 to 6 print, and the leftover bytes 7 and 8 are
                            // not shown because a partial group is never printed.
                            i = 5;
                            string TmpStr;
                            do
                            {
                                // Each byte becomes two upper-case hex digits, joined in list
                                // order. For example, bytes 0x18, 0xFE, 0xF1, 0x00 print as
                                // "18FEF100" on a new line.
                                TmpStr = Message_Parser.Binary_Result_List[i - 2].ToString("X2");
                                TmpStr = TmpStr + Message_Parser.Binary_Result_List[i - 1].ToString("X2");
                                TmpStr = TmpStr + Message_Parser.Binary_Result_List[i].ToString("X2");
                                TmpStr = TmpStr + Message_Parser.Binary_Result_List[i + 1].ToString("X2");
                                rtbCanIDX.AppendText("\r\n" + TmpStr);
                                // Keeps the newest ID line in view as lines are appended.
                                rtbCanIDX.ScrollToCaret();

                                // Moves to the next four-byte group. The loop condition then
                                // checks that its last byte, i+1, exists before it is read.
                                i = i + 4;
                            } while ((i + 1) < Message_Parser.Binary_Result_List.Count);
                        }

                        // The count in the dialog comes from byte 2, not from the number of ID
                        // lines printed, so the two can differ.
                        MessageBox.Show("Scan Finished With " + strCount + " IDs, Baudrate=" + Message_Type, "Simple eData Msg", MessageBoxButtons.OK, MessageBoxIcon.None);
                    }
                }
            }
            else
            {
                // Reached only when the type check fails. Parse failures after a match show
                // nothing.
                MessageBox.Show("Not Diagnostic Valid Message", "Simple eData", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Decodes a vehicle-type reply into a 16-bit car ID and applies it through
        /// Set_Car_Category_And_Car_Type_ComboBox_According_To_Received_Car_ID. Its bool result
        /// picks the dialog text. Unlike ConvertCanIDX, no reply is sent on the port. Parsing uses
        /// true as the second flag, and results shorter than two bytes end without a dialog.
        /// </summary>
        private void ConvertVehicle(List<byte> Data_List)
        {
            Message_Parser_Class Message_Parser = new Message_Parser_Class();
            UInt16 Car_ID;

            byte Use_Adapter_Byte = (Star_Link_Type_Combo.SelectedIndex == 1) ? (byte)1 : (byte)0;
            if (Message_Parser.Check_If_Message_Is_Match((int)MESSAGE_COMMUNICATION.INCOMING_MESSAGE_TYPE.VEHICLE_TYPE_COMMUNICATION, Data_List, Use_Adapter_Byte > 0))
            {
                Use_Adapter_Byte = (Star_Link_Type_Combo.SelectedIndex == 1) ? (byte)1 : (byte)0;
                if (Message_Parser.Try_To_Parse_Message(Data_List, true, Use_Adapter_Byte > 0))
                {
                    if (Message_Parser.Binary_Result_List.Count >= 2)
                    {
                        // Big-endian: byte 0 is the high byte. For 0x01, 0x2C the ID is 1*256 + 44
                        // = 300. The largest value, 255*256 + 255 = 65535, still fits in UInt16.
                        Car_ID = (UInt16)(Message_Parser.Binary_Result_List[0] * 256);
                        Car_ID = (UInt16)(Message_Parser.Binary_Result_List[1] + Car_ID);
              
                        // True means the ID was found and the combos were set. False is reported
                        // as a vehicle type the device does not define.
                        if (Set_Car_Category_And_Car_Type_ComboBox_According_To_Received_Car_ID(Car_ID))
                        {
                            MessageBox.Show("Conversion finished", "Simple eData", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        else
                        {
                            MessageBox.Show("Vehicle type not defined in device", "Simple eData", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                }
            }
            else
            {
                MessageBox.Show("Not Vehicle Type Valid Message", "Simple eData", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Converts every non-empty line of rtbVehicleServerCommand on its own, so N lines give N
        /// calls to ConvertVehicle and up to N dialogs. Each line loses everything up to the
        /// numeric markers and everything from the first '*' on. The rest goes through character by
        /// character as bytes.
        /// </summary>
        private void btnConvertVehicle_Click(object sender, EventArgs e)
        {
            string[] tmpLines = rtbVehicleServerCommand.Lines;
            int i;

            string TmpStr, TmpStrServerKey;
            List<byte> Data_List;
            int j;
            int startPos;
            string my_str;

 
            // An empty box gives no lines, and the handler does nothing.
            if (tmpLines.Length > 0)
            {
                for (i = 0; i < tmpLines.Length; i++)
                {
                    TmpStr = tmpLines[i];
                    Data_List = new List<byte>();

                    // Only truly empty lines are skipped. A line of spaces is still converted.
                    if (TmpStr != "")
                    {
                        my_str = TmpStr;
                        j = TmpStr.Length;
                        //remove prefixes
                        if (TmpStr.Contains("18,0,4"))
                        {
                            // The marker is six characters long, so adding 5 lands on its final
                            // '4', and that '4' stays as the first character of the rest. Example:
                            // in "ab18,0,4XYZ*1" the marker is at index 2, so the text from index
                            // 7 on is "4XYZ*1".
                            startPos = TmpStr.IndexOf("18,0,4") + 5;
                            my_str = TmpStr.Substring(startPos);
                            j = my_str.Length;
                        }
                        // Each later marker is searched only in what is left after the earlier
                        // cuts, so the markers are applied in the order 18, 19, 20, 21. j is reset
                        // each time to the full remaining length.
                        if (my_str.Contains("19,0,4"))
                        {
                            startPos = my_str.IndexOf("19,0,4") + 5;
                            my_str = my_str.Substring(startPos);
                            j = my_str.Length;
                        }
                        if (my_str.Contains("20,0,4"))
                        {
                            startPos = my_str.IndexOf("20,0,4") + 5;
                            my_str = my_str.Substring(startPos);
                            j = my_str.Length;
                        }
                        if (my_str.Contains("21,0,4"))
                        {
                            startPos = my_str.IndexOf("21,0,4") + 5;
                            my_str = my_str.Substring(startPos);
                            j = my_str.Length;
                        }

                        //remove suffix
                        if (my_str.Contains("*"))
                        {
                            // Cuts at the first '*'. Continuing the example, "4XYZ*1" gives j=4,
                            // and the key becomes "4XYZ". With no '*' the whole remaining text is
                            // kept.
                            j = my_str.IndexOf("*");
                        }

                        TmpStrServerKey = my_str.Substring(0, j);

                        //add characters to array
                        int counter;
                        if (TmpStrServerKey.Length > 0)
                        {
                            for (counter = 0; counter < TmpStrServerKey.Length; counter++)
                            {
                                // In C#'s default unchecked context the char-to-sbyte-to-byte
                                // casts keep only the low 8 bits. ASCII passes through unchanged
                                // ('A' becomes 0x41), while characters above 0xFF lose their high
                                // bits.
                                sbyte s = (sbyte)TmpStrServerKey[counter];
                                Data_List.Add((byte)s);
                            }
                        }

                        // An empty key still reaches ConvertVehicle as an empty list, and its type
                        // check then decides which dialog appears.
                        ConvertVehicle(Data_List);
                    }
                }
            }
        }

        /// <summary>
        /// Counts the non-empty lines of the vehicle box into lblVehicleServerCount. KeyPress fires
        /// before the pressed key changes the text, so the count shows the text as it was before
        /// this keystroke. Lines of spaces count as non-empty.
        /// </summary>
        private void rtbVehicleServerCommand_KeyPress(object sender, KeyPressEventArgs e)
        {
            string[] myStr;
            int i;
            int cnt = 0;

            myStr = rtbVehicleServerCommand.Lines;

            if (myStr.Length > 0)
            {
                for (i = 0; i < myStr.Length; i++)
                {
                    if (myStr[i] != "")
                    {
                        cnt += 1;
                    }
                }

            }

            lblVehicleServerCount.Text = "Vehicle Type Incoming Server Message       Total = " + Convert.ToString(cnt);
        }

        /// <summary>
        /// Same before-the-keystroke line count as the vehicle box, applied to
        /// rtbGlobalsServerCommand and lblGlobalServerCount.
        /// </summary>
        private void rtbGlobalsServerCommand_KeyPress(object sender, KeyPressEventArgs e)
        {
            string[] myStr;
            int i;
            int cnt = 0;

            myStr = rtbGlobalsServerCommand.Lines;

            if (myStr.Length > 0)
            {
                for (i = 0; i < myStr.Length; i++)
                {
                    if (myStr[i] != "")
                    {
                        cnt += 1;
                    }
                }

            }

            lblGlobalServerCount.Text = "Global Settings Incoming Server Message       Total = " + Convert.ToString(cnt);
        }

        /// <summary>
        /// Same per-line marker and '*' stripping as btnConvertVehicle_Click, applied to
        /// rtbDiagnosticServerCommand. Each resulting byte list is passed to ConvertDiagnostic.
        /// </summary>
        private void btnConvertDiagnostic_Click(object sender, EventArgs e)
        {
            string[] tmpLines = rtbDiagnosticServerCommand.Lines;
            int i;

            string TmpStr, TmpStrServerKey;
            List<byte> Data_List;
            int j;
            int startPos;
            string my_str;

            if (tmpLines.Length > 0)
            {
                for (i = 0; i < tmpLines.Length; i++)
                {
                    TmpStr = tmpLines[i];
                    Data_List = new List<byte>();

                    if (TmpStr != "")
                    {
                        my_str = TmpStr;
                        j = TmpStr.Length;
                        //remove prefixes
                        if (TmpStr.Contains("18,0,4"))
                        {
                            // The +5 offset keeps the marker's last '4' at the start of the
                            // remaining text, as in the vehicle converter.
                            startPos = TmpStr.IndexOf("18,0,4") + 5;
                            my_str = TmpStr.Substring(startPos);
                            j = my_str.Length;
                        }
                        if (my_str.Contains("19,0,4"))
                        {
                            startPos = my_str.IndexOf("19,0,4") + 5;
                            my_str = my_str.Substring(startPos);
                            j = my_str.Length;
                        }
                        if (my_str.Contains("20,0,4"))
                        {
                            startPos = my_str.IndexOf("20,0,4") + 5;
                            my_str = my_str.Substring(startPos);
                            j = my_str.Length;
                        }
                        if (my_str.Contains("21,0,4"))
                        {
                            startPos = my_str.IndexOf("21,0,4") + 5;
                            my_str = my_str.Substring(startPos);
                            j = my_str.Length;
                        }

                        //remove suffix
                        if (my_str.Contains("*"))
                        {
                            j = my_str.IndexOf("*");
                        }

                        // The key is the text between the last marker found and the first '*'. It
                        // is the whole line when neither is present.
                        TmpStrServerKey = my_str.Substring(0, j);

                        //add characters to array
                        int counter;
                        if (TmpStrServerKey.Length > 0)
                        {
                            for (counter = 0; counter < TmpStrServerKey.Length; counter++)
                            {
                                sbyte s = (sbyte)TmpStrServerKey[counter];
                                Data_List.Add((byte)s);
                            }
                        }

                        ConvertDiagnostic(Data_List);
                    }
                }
            }
        }

        /// <summary>
        /// Before-the-keystroke count of non-empty diagnostic lines for lblDiagnosticServerCount.
        /// </summary>
        private void rtbDiagnosticServerCommand_KeyPress(object sender, KeyPressEventArgs e)
        {
            string[] myStr;
            int i;
            int cnt = 0;

            myStr = rtbDiagnosticServerCommand.Lines;

            if (myStr.Length > 0)
            {
                for (i = 0; i < myStr.Length; i++)
                {
                    if (myStr[i] != "")
                    {
                        cnt += 1;
                    }
                }

            }

            lblDiagnosticServerCount.Text = "Diagnostic Incoming Server Message       Total = " + Convert.ToString(cnt);
        }

        /// <summary>
        /// Builds the change-ID command text for display in rtbChangeDeviceID; nothing is queued or
        /// sent here. The global parameters are read from the GUI before the two IDs are compared,
        /// so that read runs even when the request is then refused.
        /// </summary>
        private void btnChangeID_Click(object sender, EventArgs e)
        {
            // An explicit decimal-to-byte cast drops any fraction and throws OverflowException
            // outside 0 to 255. These casts sit outside the try below.
            byte FromDevice = (byte)(nudFromDeviceID.Value);
            byte ToDevice = (byte)(nudToDeviceID.Value);
            GLOBAL_PARAMETERS.Global_Params_Struct Global_Params = Get_Global_Parameters_Object_ChangeID_From_GUI();

            // Equal source and target IDs are refused with an error, and no text is built.
            if (ToDevice == FromDevice)
            {
                MessageBox.Show("Devices Id's are same", "Simple eData Message", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                try
                {
                    byte Use_Adapter_Byte = (Star_Link_Type_Combo.SelectedIndex == 1) ? (byte)1 : (byte)0;
                    // The global parameters go in as a binary list. The false argument is the one
                    // marked ASCII, and the last argument is the adapter flag. Any exception from
                    // building is reported with one generic message.
                    string Change_ID_Command_In_String = Message_Builder.ChangeID_Command(FromDevice, ToDevice, Global_Params.Get_Params_As_Binary_List(), false/*ASCII*/, Use_Adapter_Byte > 0);
                    rtbChangeDeviceID.Text = Change_ID_Command_In_String;
                }
                catch (Exception)
                {
                    MessageBox.Show("The server command cannot be created due to an application data error.", "Simple eData Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Copies one interval into every parameter that has a visible event row of the same name,
        /// then pushes all settings to the device. The interval must parse as an int from 1 to
        /// 65000, and the event grid must hold 1 to 100 rows; otherwise a dialog explains which
        /// check failed and nothing changes.
        /// </summary>
        private void btnSetParamsToDevice_Click(object sender, EventArgs e)
        {
            string Time_In_Milliseconds_For_Setting_Parameters = txtParametersIntervals.Text;
            int Interval_Value;

            // int.TryParse with default styles accepts leading and trailing spaces, so " 500 "
            // passes. The raw text, spaces included, is what gets written to the grid. "0" and
            // negative values fail the "> 0" check.
            if (Time_In_Milliseconds_For_Setting_Parameters.Length > 0 && int.TryParse(Time_In_Milliseconds_For_Setting_Parameters, out Interval_Value) && Interval_Value > 0)
            {               
                if(Interval_Value > 65000)
                {
                    MessageBox.Show("The maximum allowed value is 65000.", "eData Monitor", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    if (Parameters_Events_Grid.Rows.Count > 0)
                    {
                        // Rows.Count includes hidden rows, although only visible rows are matched
                        // below.
                        if (Parameters_Events_Grid.Rows.Count <= 100)
                        {
                            // The page selector is set to its first entry before the grids are
                            // walked.
                            cbxSelectPages.SelectedIndex = 0;
                            // Every parameter row is checked against every event row. A parameter
                            // with no visible matching event keeps its old interval. Several
                            // matches just write the same value again.
                            foreach (DataGridViewRow Grid_Params in Parameters_Grid.Rows)
                            {
                                try
                                {
                                    foreach (DataGridViewRow Grid_Params_Events in Parameters_Events_Grid.Rows)
                                    {
                                        if (Grid_Params_Events.Visible)
                                        {
                                            // Names are compared as cell values: column 1 of
                                            // Parameters_Grid against column 0 of
                                            // Parameters_Events_Grid. A non-string cell throws
                                            // InvalidCastException. That is caught per parameter
                                            // row, shown, and the loop carries on with the next
                                            // parameter.
                                            string Soft_Key_Param_Name = (string)(Parameters_Grid[1, Grid_Params.Index].Value);
                                            string Soft_Key_Param_Name_Event_Grid = (string)(Parameters_Events_Grid[0, Grid_Params_Events.Index].Value);
                                            if (Soft_Key_Param_Name == Soft_Key_Param_Name_Event_Grid)
                                            {
                                                // The interval is stored in column 2 as the text the
                                                // user typed, not as the parsed number.
                                                Parameters_Grid[2, Grid_Params.Index].Value = Time_In_Milliseconds_For_Setting_Parameters;
                                            }
                                        }
                                    }
                                }
                                catch (Exception ex)
                                {
                                    MessageBox.Show(ex.Message, "Simple eData Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                            }
                            // Runs only after every row has been written. The full send then
                            // starts by calling the send button's handler directly with null
                            // sender and arguments.
                            Update_Params_List(true);
                            Send_All_Settings_To_Device_Button_Click(null, null);
                        }
                        else
                        {
                            MessageBox.Show("The max limit params to set is " + 120 + ", please manually select and copy only the params you need to params tab and then set settings.", "Simple eData", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                    else
                    {
                        MessageBox.Show("There Are No Parameter Events To Copy", "Simple eData", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
            else
            {
                MessageBox.Show("Enter the time interval for the parameters", "eData Monitor", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }            
        }

        /// <summary>
        /// Each "always add" checkbox just re-runs the refresh for its own events file. This one
        /// covers parameter events.
        /// </summary>
        private void Always_Add_Parameter_Event_CheckBox_CheckedChanged(object sender, EventArgs e)
        {
            Refresh_ParametersEvents_File();
        }

        /// <summary>
        /// Re-runs the rule events refresh when its checkbox changes.
        /// </summary>
        private void Always_Add_Rule_Event_CheckBox_CheckedChanged(object sender, EventArgs e)
        {
            Refresh_RulesEvents_File();
        }

        /// <summary>
        /// Re-runs the histogram events refresh when its checkbox changes.
        /// </summary>
        private void Always_Add_Histogram_Event_CheckBox_CheckedChanged(object sender, EventArgs e)
        {
            Refresh_HistogramsEvents_File();
        }

        /// <summary>
        /// Re-runs the fault events refresh when its checkbox changes.
        /// </summary>
        private void Always_Add_Fault_Code_CheckBox_CheckedChanged(object sender, EventArgs e)
        {
            Refresh_FaultsEvents_File();
        }

        /// <summary>
        /// Queues the FMS parameter scan using the shared order: reset communication state, reset
        /// tests, fill Commands_List, then Set_Button_States(true). An empty or null list after
        /// filling is reported as a bad definition, and the buttons are left as they were.
        /// </summary>
        private void btnStartServerTest_Click(object sender, EventArgs e)
        {
            Reset_Communication_Variabels();
            ResetTests();
            Message_Builder.Fill_Commands_List_With_Scan_Fms_Parameters_Command_To_Send(Commands_List);
            if (Commands_List != null && Commands_List.Count > 0)
            {
                Set_Button_States(true);
            }
            else
            {
                MessageBox.Show("The command cannot be sent due to an error in its definition.", "Simple eData Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Same per-line stripping as the other convert buttons, applied to
        /// rtbFmsScanningServerCommand. Each byte list goes to ConvertFmsScanning.
        /// </summary>
        private void btnConvertFmsScanning_Click(object sender, EventArgs e)
        {
            string[] tmpLines = rtbFmsScanningServerCommand.Lines;
            int i;

            string TmpStr, TmpStrServerKey;
            List<byte> Data_List;
            int j;
            int startPos;
            string my_str;

            if (tmpLines.Length > 0)
            {
                for (i = 0; i < tmpLines.Length; i++)
                {
                    TmpStr = tmpLines[i];
                    Data_List = new List<byte>();

                    if (TmpStr != "")
                    {
                        my_str = TmpStr;
                        j = TmpStr.Length;
                        //remove prefixes
                        if (TmpStr.Contains("18,0,4"))
                        {
                            startPos = TmpStr.IndexOf("18,0,4") + 5;
                            my_str = TmpStr.Substring(startPos);
                            j = my_str.Length;
                        }
                        if (my_str.Contains("19,0,4"))
                        {
                            startPos = my_str.IndexOf("19,0,4") + 5;
                            my_str = my_str.Substring(startPos);
                            j = my_str.Length;
                        }
                        if (my_str.Contains("20,0,4"))
                        {
                            startPos = my_str.IndexOf("20,0,4") + 5;
                            my_str = my_str.Substring(startPos);
                            j = my_str.Length;
                        }
                        if (my_str.Contains("21,0,4"))
                        {
                            startPos = my_str.IndexOf("21,0,4") + 5;
                            my_str = my_str.Substring(startPos);
                            j = my_str.Length;
                        }

                        //remove suffix
                        if (my_str.Contains("*"))
                        {
                            j = my_str.IndexOf("*");
                        }

                        TmpStrServerKey = my_str.Substring(0, j);

                        //add characters to array
                        int counter;
                        if (TmpStrServerKey.Length > 0)
                        {
                            for (counter = 0; counter < TmpStrServerKey.Length; counter++)
                            {
                                sbyte s = (sbyte)TmpStrServerKey[counter];
                                Data_List.Add((byte)s);
                            }
                        }

                        ConvertFmsScanning(Data_List);
                    }
                }
            }
        }

        /// <summary>
        /// Switching hex display re-runs the parameter events refresh, the same call as the
        /// parameter events checkbox.
        /// </summary>
        private void Show_Values_In_Hex_Format_CheckedChanged(object sender, EventArgs e)
        {
            Refresh_ParametersEvents_File();
        }

        /// <summary>
        /// Queues the CAN-IDX sniff in the shared order. Only when the list is non-empty does it
        /// clear the output box, set CanIDXTimer to 1600, raise CanIDXFlag and show the waiting
        /// status. A failed fill leaves all four untouched.
        /// </summary>
        private void btnStartCanIDX_Click(object sender, EventArgs e)
        {
            Reset_Communication_Variabels();
            ResetTests();
            Message_Builder.Fill_Commands_List_With_CanIDX_Command_To_Send(Commands_List);

            if (Commands_List != null && Commands_List.Count > 0)
            {
                Set_Button_States(true);
                rtbCanIDX.Clear();
                CanIDXTimer = 1600;
                CanIDXFlag = true;
                lblTestCanIDXstatus.Text = "Sniffing the canbus please wait... ";
            }
            else
            {
                MessageBox.Show("The command cannot be sent due to an error in its definition.", "Simple eData Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Clears only the decoded CAN-IDX output; the pasted reply lines stay.
        /// </summary>
        private void btnClearIDX_Click(object sender, EventArgs e)
        {
            rtbCanIDX.Clear();
        }

        /// <summary>
        /// Same per-line stripping, feeding ConvertCanIDX. Each matching line sends its own reply
        /// on PortConection and clears rtbCanIDX again, so after several lines only the last
        /// decoded reply remains on screen.
        /// </summary>
        private void btnConvertCanIDX_Click(object sender, EventArgs e)
        {
            string[] tmpLines = rtbCanIDXServerCommand.Lines;
            int i;

            string TmpStr, TmpStrServerKey;
            List<byte> Data_List;
            int j;
            int startPos;
            string my_str;

            if (tmpLines.Length > 0)
            {
                for (i = 0; i < tmpLines.Length; i++)
                {
                    TmpStr = tmpLines[i];
                    Data_List = new List<byte>();

                    if (TmpStr != "")
                    {
                        my_str = TmpStr;
                        j = TmpStr.Length;
                        //remove prefixes
                        if (TmpStr.Contains("18,0,4"))
                        {
                            startPos = TmpStr.IndexOf("18,0,4") + 5;
                            my_str = TmpStr.Substring(startPos);
                            j = my_str.Length;
                        }
                        if (my_str.Contains("19,0,4"))
                        {
                            startPos = my_str.IndexOf("19,0,4") + 5;
                            my_str = my_str.Substring(startPos);
                            j = my_str.Length;
                        }
                        if (my_str.Contains("20,0,4"))
                        {
                            startPos = my_str.IndexOf("20,0,4") + 5;
                            my_str = my_str.Substring(startPos);
                            j = my_str.Length;
                        }
                        if (my_str.Contains("21,0,4"))
                        {
                            startPos = my_str.IndexOf("21,0,4") + 5;
                            my_str = my_str.Substring(startPos);
                            j = my_str.Length;
                        }

                        //remove suffix
                        if (my_str.Contains("*"))
                        {
                            j = my_str.IndexOf("*");
                        }

                        TmpStrServerKey = my_str.Substring(0, j);

                        //add characters to array
                        int counter;
                        if (TmpStrServerKey.Length > 0)
                        {
                            for (counter = 0; counter < TmpStrServerKey.Length; counter++)
                            {
                                sbyte s = (sbyte)TmpStrServerKey[counter];
                                Data_List.Add((byte)s);
                            }
                        }

                        ConvertCanIDX(Data_List);
                    }
                }
            }
        }

        /// <summary>
        /// The odometer value box is editable only while the SET_ODOMETER option is selected.
        /// btnSetOdometer_Click selects that option in code, which also runs this handler when the
        /// index changes.
        /// </summary>
        private void Send_Odometer_Options_ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if(Send_Odometer_Options_ComboBox.SelectedIndex == (int)SET_ODOMETER_VALUE_OPTIONS.SET_ODOMETER)
            {
                nudTotalOdometer.Enabled = true;
            }
            else
            {
                nudTotalOdometer.Enabled = false;
            }
        }

        /// <summary>
        /// Same enable rule for the total engine time box and the SET_TOTAL_TIME option.
        /// </summary>
        private void Send_TotalTime_Options_ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (Send_TotalTime_Options_ComboBox.SelectedIndex == (int)SET_TOTAL_TIME_VALUE_OPTIONS.SET_TOTAL_TIME)
            {
                nudTotalEngineTime.Enabled = true;
            }
            else
            {
                nudTotalEngineTime.Enabled = false;
            }
        }

        /// <summary>
        /// Same enable rule for the total fuel box and the SET_TOTAL_FUEL option.
        /// </summary>
        private void Send_TotalFuel_Options_ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (Send_TotalFuel_Options_ComboBox.SelectedIndex == (int)SET_TOTAL_FUEL_VALUE_OPTIONS.SET_TOTAL_FUEL)
            {
                nudTotalEngineFuel.Enabled = true;
            }
            else
            {
                nudTotalEngineFuel.Enabled = false;
            }
        }

        private void nudTotalOdometer_KeyPress(object sender, KeyPressEventArgs e)
        {

            // Only '0' to '9' (0x30 to 0x39) and backspace (0x08) get through. Every other
            // character, including '-' and '.', is marked handled and never entered. Keys that
            // raise no KeyPress, such as Delete, are not affected.
            if ((e.KeyChar < 0x30 || e.KeyChar > 0x39) && (e.KeyChar != 0x08))
            {
                e.Handled = true;
            }
        }

        private void nudTotalEngineTime_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Same digits-and-backspace filter for the engine time box.
            if ((e.KeyChar < 0x30 || e.KeyChar > 0x39) && (e.KeyChar != 0x08))
            {
                e.Handled = true;
            }
        }

        private void nudTotalEngineFuel_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Same digits-and-backspace filter for the engine fuel box.
            if ((e.KeyChar < 0x30 || e.KeyChar > 0x39) && (e.KeyChar != 0x08))
            {
                e.Handled = true;
            }
        }

        private void chkForceDeviceID_CheckedChanged(object sender, EventArgs e)
        {
            // Device_ID is 0 whenever forcing is off. Otherwise it holds the current device ID, and both
            // handlers apply the same rule so either change keeps it in step.
            GLOBALS.global.Device_ID = 0;
            if (chkForceDeviceID.Checked == true)
            {
                GLOBALS.global.Device_ID = (byte)Device_ID_Numeric.Value;
            }
        }

        private void Device_ID_Numeric_ValueChanged(object sender, EventArgs e)
        {
            // Applies the same zero-unless-forced rule as chkForceDeviceID_CheckedChanged whenever
            // the ID value changes.
            GLOBALS.global.Device_ID = 0;
            if (chkForceDeviceID.Checked == true)
            {
                // The decimal-to-byte cast drops any fraction and throws OverflowException outside
                // 0 to 255.
                GLOBALS.global.Device_ID = (byte)Device_ID_Numeric.Value;
            }
        }

        /// <summary>
        /// Queues the disable command in the shared reset, fill, enable-buttons order.
        /// </summary>
        private void btnDisableStarlink_Click(object sender, EventArgs e)
        {
            Reset_Communication_Variabels();
            ResetTests();
            Message_Builder.Fill_Commands_List_With_Disable_Starlink_Command_To_Send(Commands_List);
            if (Commands_List != null && Commands_List.Count > 0)
            {
                Set_Button_States(true);
            }
            else
            {
                MessageBox.Show("The command cannot be sent due to an error in its definition.", "Simple eData Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Queues the enable command in the shared reset, fill, enable-buttons order.
        /// </summary>
        private void btnEnableStarlink_Click(object sender, EventArgs e)
        {
            Reset_Communication_Variabels();
            ResetTests();
            Message_Builder.Fill_Commands_List_With_Enable_Starlink_Command_To_Send(Commands_List);
            if (Commands_List != null && Commands_List.Count > 0)
            {
                Set_Button_States(true);
            }
            else
            {
                MessageBox.Show("The command cannot be sent due to an error in its definition.", "Simple eData Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Queues the test command built with GetMinusTime(). Unlike the other queueing handlers,
        /// it does not call Set_Button_States after a successful fill; it only reports an empty or
        /// null list.
        /// </summary>
        private void btnTestMinus_Click(object sender, EventArgs e)
        {
            Reset_Communication_Variabels();
            ResetTests();

            // GetMinusTime() supplies the same time value that btnMinusCommand_Click puts into its
            // displayed command.
            Message_Builder.Fill_Commands_List_With_TestMinus_Command_To_Send(Commands_List, GetMinusTime());
            if (Commands_List == null || Commands_List.Count == 0)
            {
                MessageBox.Show("The command cannot be sent due to an error in its definition.", "Simple eData Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Builds diagnostic command text for the selected device ID and shows it in
        /// rtbCreateDiagnostic; nothing is sent. Any exception, including a device-ID cast out of
        /// byte range, ends in one generic error dialog.
        /// </summary>
        private void btnDiagnosticCommand_Click(object sender, EventArgs e)
        {
            try
            {
                byte Device_ID = (byte)Device_ID_Numeric.Value;
                byte Use_Adapter_Byte = (Star_Link_Type_Combo.SelectedIndex == 1) ? (byte)1 : (byte)0;
                // The first argument is false, the second is the adapter flag from the combo, and
                // the device ID comes last.
                string Diagnostic_Command_In_String = Message_Builder.Diagnostic_Command(false, Use_Adapter_Byte > 0, Device_ID);
                rtbCreateDiagnostic.Text = Diagnostic_Command_In_String;
            }
            catch (Exception)
            {
                MessageBox.Show("The server command cannot be created due to an application data error.", "Simple eData Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Builds FMS command text for display with the same argument pattern as the diagnostic
        /// command. There is no exception handler in this method.
        /// </summary>
        private void btnFmsCommand_Click(object sender, EventArgs e)
        {
            byte Device_ID = (byte)Device_ID_Numeric.Value;
            byte Use_Adapter_Byte = (Star_Link_Type_Combo.SelectedIndex == 1) ? (byte)1 : (byte)0;
            string FMS_Command_In_String = Message_Builder.FMS_Command(false, Use_Adapter_Byte > 0, Device_ID);
            rtbCreateFMS.Text = FMS_Command_In_String;
        }

        /// <summary>
        /// Builds IDX command text for display with the same argument pattern, shown in
        /// rtbCreateIDX.
        /// </summary>
        private void btnIdxCommand_Click(object sender, EventArgs e)
        {
            byte Device_ID = (byte)Device_ID_Numeric.Value;
            byte Use_Adapter_Byte = (Star_Link_Type_Combo.SelectedIndex == 1) ? (byte)1 : (byte)0;
            string IDX_Command_In_String = Message_Builder.IDX_Command(false, Use_Adapter_Byte > 0, Device_ID);
            rtbCreateIDX.Text = IDX_Command_In_String;
        }

        /// <summary>
        /// Builds the minus command text for display. It adds GetMinusTime() after the device ID.
        /// </summary>
        private void btnMinusCommand_Click(object sender, EventArgs e)
        {
            byte Device_ID = (byte)Device_ID_Numeric.Value;
            byte Use_Adapter_Byte = (Star_Link_Type_Combo.SelectedIndex == 1) ? (byte)1 : (byte)0;
            string Minus_Command_In_String = Message_Builder.Minus_Command(false, Use_Adapter_Byte > 0, Device_ID, GetMinusTime());
            rtbCreateMinus.Text = Minus_Command_In_String;
        }

        /// <summary>
        /// Starts the version-upgrade path over the serial port. Both the file name and the section
        /// name must be non-empty and non-null, or a dialog explains which one is missing. Success
        /// leaves the port open with the timer running and the upgrade flags raised.
        /// </summary>
        private void btnRescueBurn_Click(object sender, EventArgs e)
        {
            // A null name passes the "!=" "" test but fails the null test, so both null and empty
            // are refused.
            if (Vesrion_Upgrade_File_Name != "" && Vesrion_Upgrade_File_Name != null)
            {
                if (Vesrion_Upgrade_Section_Name != "" && Vesrion_Upgrade_Section_Name != null)
                {
                    // The baud rate is forced to 9600 before opening, and it stays at that value
                    // on PortConection afterwards.
                    PortConection.BaudRate = 9600;
                    try
                    {
                        if (PortConection.IsOpen == false)
                        {
                            // The port is opened only if it is closed, so a port that is already
                            // open is reused at the new baud rate.
                            PortConection.Open();
                        }

                        // Order matters: the timer starts, communication state is reset, ENET3 is
                        // initialised, and only then are the upgrade protocol flag and the send
                        // request raised.
                        Communication_Timer.Start();
                        Reset_Communication_Variabels();
                        ENET3.Do_Init();
                        ENET3.Process_Version_Upgrade_Protocol = true;
                        Send_Version_Upgrade_Command = true;
                    }
                    catch (Exception exc)
                    {
                        // Any exception from opening or from the later steps is shown, and
                        // Do_Disconnect_Operations then runs.
                        MessageBox.Show(exc.Message, "Simple eData Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        Do_Disconnect_Operations();
                    }

                }
                else
                {
                    MessageBox.Show("You must choose the relevant version from a file.", "Simple eData Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                MessageBox.Show("You must select a version of the upgrade file.", "Simple eData Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Queues the set-odometer command with the box value. The decimal-to-UInt32 cast drops any
        /// fraction and throws OverflowException for negative values or values above uint.MaxValue.
        /// Reset and ResetTests have already run by then.
        /// </summary>
        private void btnSetOdometer_Click(object sender, EventArgs e)
        {
            Reset_Communication_Variabels();
            ResetTests();
            decimal TotalOdometer = nudTotalOdometer.Value;

            Message_Builder.Fill_Commands_List_With_SetOdometer_Command_To_Send(Commands_List, (UInt32)TotalOdometer);
            // The option combo is forced to SET_ODOMETER before the list is checked, so it changes
            // even when the fill failed.
            Send_Odometer_Options_ComboBox.SelectedIndex = (int)SET_ODOMETER_VALUE_OPTIONS.SET_ODOMETER;
            if (Commands_List != null && Commands_List.Count > 0)
            {
                Set_Button_States(true);
            }
            else
            {
                MessageBox.Show("The command cannot be sent due to an error in its definition.", "Simple eData Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Queues the get-odometer command in the shared reset, fill, enable-buttons order.
        /// </summary>
        private void btnGetOdometer_Click(object sender, EventArgs e)
        {
            Reset_Communication_Variabels();
            ResetTests();
            Message_Builder.Fill_Commands_List_With_GetOdometer_Command_To_Send(Commands_List);
            if (Commands_List != null && Commands_List.Count > 0)
            {
                Set_Button_States(true);
            }
            else
            {
                MessageBox.Show("The command cannot be sent due to an error in its definition.", "Simple eData Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Queues the set-total-time command. It uses the same truncating UInt32 cast and forces
        /// SET_TOTAL_TIME before the list check, as the odometer setter does.
        /// </summary>
        private void btnSetTotalTime_Click(object sender, EventArgs e)
        {
            Reset_Communication_Variabels();
            ResetTests();
            decimal Total_Engine_Time = nudTotalEngineTime.Value;

            Message_Builder.Fill_Commands_List_With_SetTotalTime_Command_To_Send(Commands_List, (UInt32)Total_Engine_Time);
            Send_TotalTime_Options_ComboBox.SelectedIndex = (int)SET_TOTAL_TIME_VALUE_OPTIONS.SET_TOTAL_TIME;
            if (Commands_List != null && Commands_List.Count > 0)
            {
                Set_Button_States(true);
            }
            else
            {
                MessageBox.Show("The command cannot be sent due to an error in its definition.", "Simple eData Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Queues the get-total-time command in the shared reset, fill, enable-buttons order.
        /// </summary>
        private void btnGetTotalTime_Click(object sender, EventArgs e)
        {
            Reset_Communication_Variabels();
            ResetTests();
            Message_Builder.Fill_Commands_List_With_GetTotalTime_Command_To_Send(Commands_List);
            if (Commands_List != null && Commands_List.Count > 0)
            {
                Set_Button_States(true);
            }
            else
            {
                MessageBox.Show("The command cannot be sent due to an error in its definition.", "Simple eData Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Queues the set-total-fuel command. It uses the same truncating UInt32 cast and forces
        /// SET_TOTAL_FUEL before the list check.
        /// </summary>
        private void btnSetTotalFuel_Click(object sender, EventArgs e)
        {
            Reset_Communication_Variabels();
            ResetTests();
            decimal TotalFuel = nudTotalEngineFuel.Value;

            Message_Builder.Fill_Commands_List_With_SetTotalFuel_Command_To_Send(Commands_List, (UInt32)TotalFuel);
            Send_TotalFuel_Options_ComboBox.SelectedIndex = (int)SET_TOTAL_FUEL_VALUE_OPTIONS.SET_TOTAL_FUEL;
            if (Commands_List != null && Commands_List.Count > 0)
            {
                Set_Button_States(true);
            }
            else
            {
                MessageBox.Show("The command cannot be sent due to an error in its definition.", "Simple eData Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Queues the get-total-fuel command in the shared reset, fill, enable-buttons order.
        /// </summary>
        private void btnGetTotalFuel_Click(object sender, EventArgs e)
        {
            Reset_Communication_Variabels();
            ResetTests();
            Message_Builder.Fill_Commands_List_With_GetTotalFuel_Command_To_Send(Commands_List);
            if (Commands_List != null && Commands_List.Count > 0)
            {
                Set_Button_States(true);
            }
            else
            {
                MessageBox.Show("The command cannot be sent due to an error in its definition.", "Simple eData Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
