/*
 * Handles the device's reply messages for the form: CAN scan results, CAN disconnects, the vehicle
 * type, and the fault-code, parameter, rule and histogram event reports. Each handler builds a new
 * Message_Parser_Class and checks whether Data_List matches its message type. On a match it sends
 * an ACK through ENET3 on PortConection, parses the payload and writes it into the form's text
 * boxes, grids or histogram panel. The link flag passed to every match and parse call is true only
 * when Star_Link_Type_Combo has index 1 selected. Event reports can span several messages, so
 * their payloads are appended to per-report list fields. Only when the parser marks the last
 * message is the whole buffer decoded into fixed-layout records and then cleared.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;

using GLOBALS;
using PARAMETERS;
using RULES;

using INCOMING_MESSAGE_PARSER;
using ENET3_Manage;

namespace CAN_Engine_Config
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Handles the reply to a CAN ID scan. On a CAN_IDX_COMMUNICATION match it sends an ACK and
        /// parses the message. If the payload has at least two bytes, it clears CanIDXFlag and the
        /// status label, fills rtbCanIDX with the baud rate and the IDs, and shows a summary box.
        /// Only that full path returns GOT_DATA. A non-matching message, a failed parse or a
        /// payload under two bytes returns Dont_Continue_Message_Handling. User_Request is not
        /// read.
        /// </summary>
        private Process_Message_Result Process_Recieved_CanIDXResult_Message(List<byte> Data_List, [MarshalAs(UnmanagedType.U1)] bool User_Request)
        {
            byte Current_BaudRate = 0;
            string BaudRateString = "";
            string canId;

            INCOMING_MESSAGE_PARSER.Message_Parser_Class MParser = new INCOMING_MESSAGE_PARSER.Message_Parser_Class();
            // Index 1 of Star_Link_Type_Combo gives the true flag. The value is read again before
            // parsing, so the parse uses the combo's selection at that moment rather than a copy
            // taken earlier.
            byte Device_Status = Star_Link_Type_Combo.SelectedIndex == 1 ? (byte)1 : (byte)0;

            // The ACK is sent as soon as the type matches and before parsing, so the device is
            // acknowledged even when the payload is then too short to show.
            if (MParser.Check_If_Message_Is_Match((int)MESSAGE_COMMUNICATION.INCOMING_MESSAGE_TYPE.CAN_IDX_COMMUNICATION, Data_List, Convert.ToBoolean(Device_Status)))
            {
                /*Send ack*/
                ENET3.Send_ACK_Or_NCK(PortConection, true);
                /************/
                Device_Status = Star_Link_Type_Combo.SelectedIndex == 1 ? (byte)1 : (byte)0;
                if (MParser.Try_To_Parse_Message(Data_List, true, Convert.ToBoolean(Device_Status)) && MParser.Binary_Result_List.Count >= 2) // count bytes for CANIDX is 2
                {

                    /*Make all the operations for end massage*/
                    CanIDXFlag = false;
                    lblTestCanIDXstatus.Text = "";

                    // Byte 0 is a baud-rate code, mapped below to a label. Codes 1 to 9 are known,
                    // e.g. 8 gives "250K" and 2 gives "33.3K". A code of 0 or anything above 9
                    // gives "not found".
                    Current_BaudRate = MParser.Binary_Result_List[0];
                    switch (Current_BaudRate)
                    {
                        case 1:
                            BaudRateString = "20K";
                            break;
                            
                            
                        case 2:
                            BaudRateString = "33.3K";
                            break;

                        case 3:
                            BaudRateString = "50K";
                            break;
                    
                        case 4:
                            BaudRateString = "62.5K";
                            break;
                    
                        case 5:
                            BaudRateString = "83.3K";
                            break;

                        case 6:
                            BaudRateString = "100K";
                            break;
                    
                        case 7:
                            BaudRateString = "125K";
                            break;
                    
                        case 8:
                            BaudRateString = "250K";
                            break;
                    
                        case 9:
                            BaudRateString = "500K";
                            break;
                        
                        default:
                            BaudRateString = "not found";
                            break;
                    }

                    // Byte 1 is the ID count the device reports. It appears only in the message
                    // box. The loop below draws as many entries as the payload actually holds,
                    // whatever this count says.
                    int temp = MParser.Binary_Result_List[1];
                    canId = temp.ToString();
                    Convert.ToUInt16(canId, 16);


                    // The box is wiped on each reply, so its first line is always the baud-rate
                    // label and each ID follows on its own line.
                    rtbCanIDX.Clear();
                    rtbCanIDX.AppendText(BaudRateString);

                    byte n;

                    if (MParser.Binary_Result_List.Count > 2)
                    {
                        // Scan entries start at index 2, four bytes each, joined in list order as
                        // eight hex digits. Index i points at the third byte of an entry, so the
                        // loop runs while the entry's last byte (i + 1) exists. A trailing entry
                        // shorter than four bytes is left out.
                        for (int i = 4; i + 1 < MParser.Binary_Result_List.Count; i += 4)
                        {
                            // Each byte is formatted with "X2", which keeps leading zeros, so
                            // every entry is exactly eight hex digits. For example, entry bytes
                            // 0x00, 0x00, 0x07, 0xDF become "000007DF".
                            n = MParser.Binary_Result_List[i - 2];
                            canId = n.ToString("X2");
                            n = MParser.Binary_Result_List[i - 1];
                            canId += n.ToString("X2");
                            n = MParser.Binary_Result_List[i];
                            canId += n.ToString("X2");
                            n = MParser.Binary_Result_List[i + 1];
                            canId += n.ToString("X2");
                            
                            rtbCanIDX.AppendText("\r\n" + canId);
                            // Scrolling after each append keeps the newest ID in view while the
                            // box fills.
                            rtbCanIDX.ScrollToCaret();
                        }
                    }

                    // temp is the device's count from byte 1, not the number of lines drawn above.
                    MessageBox.Show("Scan Finished With " + temp + " IDs, Baudrate=" + BaudRateString,
                                    "Simple eData Msg", MessageBoxButtons.OK, MessageBoxIcon.None);

                    return new Process_Message_Result(GOT_DATA, "", MessageBoxIcon.Asterisk);
                }
            }

            // Also reached when the type matched but parsing failed or gave fewer than two bytes.
            // In that case the ACK has already gone out and the flag and label are left unchanged.
            return new Process_Message_Result(Dont_Continue_Message_Handling, "", MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// Handles the reply to a CAN message scan, message type 427. On a match it sends an ACK
        /// and parses the message. If there is at least one payload byte, it clears CanMSGXFlag and
        /// the status label and lists the data in rtbCanMSGX. That path returns GOT_DATA; anything
        /// else returns Dont_Continue_Message_Handling. User_Request is not read.
        /// </summary>
        private Process_Message_Result Process_Recieved_CanMSGXResult_Message(List<byte> Data_List, [MarshalAs(UnmanagedType.U1)] bool User_Request)
        {
            int i;
            string s1;
            string s2;

            INCOMING_MESSAGE_PARSER.Message_Parser_Class MParser = new INCOMING_MESSAGE_PARSER.Message_Parser_Class();
            byte Device_Status = Star_Link_Type_Combo.SelectedIndex == 1 ? (byte)1 : (byte)0;

            if (MParser.Check_If_Message_Is_Match(427, Data_List, Convert.ToBoolean(Device_Status)))
            {
                /*Send ack*/
                ENET3.Send_ACK_Or_NCK(PortConection, true);
                /************/

                Device_Status = Star_Link_Type_Combo.SelectedIndex == 1 ? (byte)1 : (byte)0;
                // One byte is the minimum because byte 0 carries the data-byte count. An empty
                // payload falls through to the final return after the ACK.
                if (MParser.Try_To_Parse_Message(Data_List, true, Convert.ToBoolean(Device_Status)) && MParser.Binary_Result_List.Count >= 1)
                {

                    /*Make all the operations for end massage*/
                    CanMSGXFlag = false;
                    lblTestCanMSGXstatus.Text = "";

                    // The device's data-byte count is written as the first line in decimal and
                    // repeated in the message box.
                    int CanMSGXTotalDataBytes = MParser.Binary_Result_List[0];
                    s1 = CanMSGXTotalDataBytes.ToString();

                    rtbCanMSGX.Clear();
                    rtbCanMSGX.AppendText(s1);

                    byte CanData;

                    // Every byte after byte 0 is listed as a two-digit hex value, one per line,
                    // whatever count byte 0 gives. For example, payload 3, 0x12, 0xAB, 0x00 shows
                    // "3", "12", "AB", "00".
                    for (i = 1; i < MParser.Binary_Result_List.Count; ++i)
                    {
                        CanData = MParser.Binary_Result_List[i];
                        s2 = CanData.ToString("X2");

                        rtbCanMSGX.AppendText("\r\n" + s2);
                        rtbCanMSGX.ScrollToCaret();
                    }
                    MessageBox.Show("Scan Finished With " + s1 + " Data Bytes", "Simple eData Msg", MessageBoxButtons.OK, MessageBoxIcon.None);

                    return new Process_Message_Result(GOT_DATA, "", MessageBoxIcon.Asterisk);
                }
            }

            return new Process_Message_Result(Dont_Continue_Message_Handling, "", MessageBoxIcon.Asterisk);
        }
        /// <summary>
        /// Reports a CAN bus disconnect, message type 417. On a match it sends an ACK, shows a
        /// modal box and returns GOT_DATA. A non-matching message returns a result whose first
        /// value is 0, not Dont_Continue_Message_Handling as in the other handlers.
        /// </summary>
        private Process_Message_Result Process_Recieved_CanDisconnected_Message(List<byte> Data_List, [MarshalAs(UnmanagedType.U1)] bool User_Request)
        {
            INCOMING_MESSAGE_PARSER.Message_Parser_Class MParser = new INCOMING_MESSAGE_PARSER.Message_Parser_Class();
            byte Device_Status = Star_Link_Type_Combo.SelectedIndex == 1 ? (byte)1 : (byte)0;
            if (MParser.Check_If_Message_Is_Match(417, Data_List, Convert.ToBoolean(Device_Status)))
            {
                /*Send ack*/
                ENET3.Send_ACK_Or_NCK(PortConection, true);
                /************/
                MessageBox.Show("Canbus Disconnected Message", "Simple eData Msg", MessageBoxButtons.OK, MessageBoxIcon.None);
                return new Process_Message_Result(GOT_DATA, "", MessageBoxIcon.Asterisk);
            }

            return new Process_Message_Result(0, "", MessageBoxIcon.Asterisk);
        }


        /// <summary>
        /// Handles the vehicle-type reply in three checks, each answered with an ACK. A special ACK
        /// reloads the send-command timer and retry count. A special NCK returns COMM_ERROR with a
        /// "not defined" message. Otherwise the message is tried as VEHICLE_TYPE_COMMUNICATION data
        /// holding a 2-byte car ID.
        /// </summary>
        private Process_Message_Result Process_Recieved_Car_Type(List<byte> Data_List)
        {
            INCOMING_MESSAGE_PARSER.Message_Parser_Class MParser = new INCOMING_MESSAGE_PARSER.Message_Parser_Class();
            UInt16 Current_Car_ID;
            byte Device_Status = Star_Link_Type_Combo.SelectedIndex == 1 ? (byte)1 : (byte)0;
            // The special ACK and NCK checks take only the link flag and not Data_List, so they do
            // not look at this message's bytes.
            if (ENET3.Is_Special_Ack_Recieved(Convert.ToBoolean(Device_Status)))
            {

                /*Send ack*/
                ENET3.Send_ACK_Or_NCK(PortConection, true);
                /************/

                Send_Command_Timeout_Timer = 125;
                // Together with the timer reload above, this restarts the send-command wait. The
                // method then returns Dont_Continue_Message_Handling without touching the combo
                // boxes.
                Send_Command_Total_Retries = 0;
                return new Process_Message_Result(Dont_Continue_Message_Handling, "", MessageBoxIcon.Asterisk);

            }
            else
            {
                Device_Status = Star_Link_Type_Combo.SelectedIndex == 1 ? (byte)1 : (byte)0;
                // An NCK means the device has no vehicle type to give. After acknowledging it, the
                // method returns the same error text used when the ID is not recognised.
                if (ENET3.Is_Special_Nck_Recieved(Convert.ToBoolean(Device_Status)))
                {
                    /*Send ack*/
                    ENET3.Send_ACK_Or_NCK(PortConection, true);
                    /************/

                    return new Process_Message_Result(COMM_ERROR, "The vehicle type is not defined in the device.", MessageBoxIcon.Error);
                }
                else
                {
                    Device_Status = Star_Link_Type_Combo.SelectedIndex == 1 ? (byte)1 : (byte)0;

                    if (MParser.Check_If_Message_Is_Match((int)MESSAGE_COMMUNICATION.INCOMING_MESSAGE_TYPE.VEHICLE_TYPE_COMMUNICATION, Data_List, Convert.ToBoolean(Device_Status)))
                    {
                        /*Send ack*/
                        ENET3.Send_ACK_Or_NCK(PortConection, true);
                        /************/
                        Device_Status = Star_Link_Type_Combo.SelectedIndex == 1 ? (byte)1 : (byte)0;
                        // The car ID needs at least two payload bytes. A shorter payload or a
                        // failed parse falls through to the final return.
                        if (MParser.Try_To_Parse_Message(Data_List, true, Convert.ToBoolean(Device_Status)) && MParser.Binary_Result_List.Count >= 2)
                        {

                            // Byte 0 becomes the high byte and byte 1 the low byte. For example,
                            // 0x01 then 0x2C gives 0x012C, which is 300.
                            Current_Car_ID = (UInt16)((UInt16)MParser.Binary_Result_List[0] << 8);
                            Current_Car_ID = (UInt16)(MParser.Binary_Result_List[1] | Current_Car_ID);


                            // The helper sets the category and type combo boxes from the ID. If it
                            // returns false, the caller gets COMM_ERROR with the same text as for
                            // a special NCK.
                            if (Set_Car_Category_And_Car_Type_ComboBox_According_To_Received_Car_ID(Current_Car_ID))
                            {

                                return new Process_Message_Result(GOT_DATA, "Succsessfully Finished To Load Car Type From Device.", MessageBoxIcon.Asterisk);

                            }
                            else
                            {
                                return new Process_Message_Result(COMM_ERROR, "The vehicle type is not defined in the device.", MessageBoxIcon.Error);
                            }

                        }
                    }
                }
            }
            // Reached when no special ACK, no NCK and no matching data message was found, or when
            // the data message failed to parse or had fewer than two bytes.
            return new Process_Message_Result(Dont_Continue_Message_Handling, "", MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// Reads Total_Data_Bytes bytes starting at Start_Pos and turns each one into a char with
        /// the same numeric code. The whole range must fit in the list: Start_Pos 3 with 5 bytes
        /// needs at least 8 entries. A null list or a range running past the end returns "", and so
        /// does a count of zero.
        /// </summary>
        private string Get_Next_String_Data(List<byte> Data_List, int Start_Pos, int Total_Data_Bytes)
        {
            int i;
            string Result_Str = "";
            if (Data_List != null && ((Total_Data_Bytes + Start_Pos - 1) < Data_List.Count))
            {
                for (i = 0; i < Total_Data_Bytes; ++i)
                {
                    // Convert.ToChar on a byte maps 0 to 255 straight to the char with that code,
                    // so no text encoding is applied.
                    Result_Str += Convert.ToChar(Data_List[i + Start_Pos]);
                }

                return Result_Str;
            }

            return "";
        }
        /// <summary>
        /// Collects fault-code reports of types 413, 418, 419 and 422, which can span several
        /// messages. Special ACK and NCK replies are handled first, as in the vehicle-type handler.
        /// Each data message is acknowledged and its payload appended to
        /// Fault_Codes_Events_Data_List. When the parser marks the last message, the whole buffer
        /// is walked record by record, one grid row per record, and then cleared.
        /// </summary>
        private Process_Message_Result Process_Recieved_Fault_Codes(List<byte> Data_List)
        {
            byte Fault_Code_Ex_Status;
            string Fault_Code_Str;
            string Description;
            string Ex_Status;
            int Row_Index;
            int Total_Fault_Codes;
            UInt16 Fault_Code;
            Color Row_Color;
            int y;
            DataGridViewRow Current_Row;
            INCOMING_MESSAGE_PARSER.Message_Parser_Class MParser = new INCOMING_MESSAGE_PARSER.Message_Parser_Class();
            byte Device_Status = Star_Link_Type_Combo.SelectedIndex == 1 ? (byte)1 : (byte)0;


            if (ENET3.Is_Special_Ack_Recieved(Convert.ToBoolean(Device_Status)))
            {

                /*Send ack*/
                ENET3.Send_ACK_Or_NCK(PortConection, true);
                /************/

                Send_Command_Timeout_Timer = 125;
                // The interim ACK only reloads the command timer and retry count and returns;
                // nothing is drawn.
                Send_Command_Total_Retries = 0;
                return new Process_Message_Result(Dont_Continue_Message_Handling, "", MessageBoxIcon.Asterisk);

            }
            else
            {
                Device_Status = Star_Link_Type_Combo.SelectedIndex == 1 ? (byte)1 : (byte)0;
                // An NCK here means the device buffer has no fault codes. The method answers with
                // an ACK and returns COMM_ERROR with that message.
                if (ENET3.Is_Special_Nck_Recieved(Convert.ToBoolean(Device_Status)))
                {
                    /*Send ack*/
                    ENET3.Send_ACK_Or_NCK(PortConection, true);
                    /************/

                    return new Process_Message_Result(COMM_ERROR, "The are no fault codes in the device buffer.", MessageBoxIcon.Error);
                }
                else
                {
                    // Any of the four types is accepted. The record layout used below is chosen
                    // after parsing from MParser.Current_Message_Type.
                    if (MParser.Check_If_Message_Is_Match(413, Data_List, Convert.ToBoolean(Device_Status)) ||
                         MParser.Check_If_Message_Is_Match(418, Data_List, Convert.ToBoolean(Device_Status)) ||
                         MParser.Check_If_Message_Is_Match(419, Data_List, Convert.ToBoolean(Device_Status)) ||
                         MParser.Check_If_Message_Is_Match(422, Data_List, Convert.ToBoolean(Device_Status))
                        )
                    {
                        /*Send ack*/
                        ENET3.Send_ACK_Or_NCK(PortConection, true);
                        /************/

                        Device_Status = Star_Link_Type_Combo.SelectedIndex == 1 ? (byte)1 : (byte)0;
                        if (MParser.Try_To_Parse_Message(Data_List, true, Convert.ToBoolean(Device_Status)))
                        {
                            // The buffer is a form field, so payloads from earlier non-final
                            // messages are still in it. It is cleared only after a final message
                            // has been decoded.
                            Fault_Codes_Events_Data_List.AddRange(MParser.Binary_Result_List);

                            //Process only if last message
                            if (MParser.Is_Last_Message != 0)
                            {
                                y = 0;
                                // Without this guard the do-while would run once on an empty
                                // buffer. With it, a final message with no bytes adds no rows.
                                if (y < Fault_Codes_Events_Data_List.Count)
                                {
                                    do
                                    {
                                        // Type 413 records are 3 bytes: a 2-byte code shown in hex
                                        // and described by Get_Fault_Code_Description, then a
                                        // 1-byte status. Status 1 means "Fault Code Added"; any
                                        // other value means "Fault Code Removed".
                                        if (MParser.Current_Message_Type == 413)
                                        {
                                            Fault_Code = (UInt16)Get_Next_Data(Fault_Codes_Events_Data_List, y, 2);
                                            y += 2;
                                            Fault_Code_Ex_Status = (byte)Get_Next_Data(Fault_Codes_Events_Data_List, y, 1);
                                            y += 1;
                                            Fault_Code_Str = Fault_Code.ToString("X");
                                            Ex_Status = Fault_Code_Ex_Status == 1 ? "Fault Code Added" : "Fault Code Removed";
                                            Description = Get_Fault_Code_Description(Fault_Code);
                                        }
                                        else if (MParser.Current_Message_Type == 418)
                                        {
                                            // Type 418 records are 6 bytes: 5 bytes read as
                                            // characters into the description column, with the
                                            // code column left empty, then the status byte.
                                            Fault_Code_Str = "";
                                            Description = Get_Next_String_Data(Fault_Codes_Events_Data_List, y, 5);
                                            y += 5;
                                            Fault_Code_Ex_Status = (byte)Get_Next_Data(Fault_Codes_Events_Data_List, y, 1);
                                            y += 1;
                                            Ex_Status = Fault_Code_Ex_Status == 1 ? "Fault Code Added" : "Fault Code Removed";

                                        }
                                        else if (MParser.Current_Message_Type == 422)
                                        {
                                            // For type 422 the code comes from the first 2 bytes
                                            // and the index then moves on by 3, so the status is
                                            // read from the fourth byte and each record takes 4
                                            // bytes. The hex code fills both the code and the
                                            // description columns.
                                            Fault_Code = (UInt16)Get_Next_Data(Fault_Codes_Events_Data_List, y, 2);
                                            y += 3;
                                            Fault_Code_Ex_Status = (byte)Get_Next_Data(Fault_Codes_Events_Data_List, y, 1);
                                            y += 1;
                                            Fault_Code_Str = Fault_Code.ToString("X");
                                            Ex_Status = Fault_Code_Ex_Status == 1 ? "Fault Code Added" : "Fault Code Removed";
                                            Description = Fault_Code_Str;
                                        }
                                        else
                                        {
                                            // Any other accepted type uses 6-byte records: a
                                            // 4-byte source shown in hex as the code, a 1-byte
                                            // value shown in hex as the description, then the
                                            // status byte.
                                            UInt32 FC_Source = (UInt32)Get_Next_Data(Fault_Codes_Events_Data_List, y, 4);
                                            y += 4;
                                            byte SPN_Muscle = (byte)Get_Next_Data(Fault_Codes_Events_Data_List, y, 1);
                                            y += 1;
                                            Fault_Code_Ex_Status = (byte)Get_Next_Data(Fault_Codes_Events_Data_List, y, 1);
                                            y += 1;
                                            Fault_Code_Str = FC_Source.ToString("X");
                                            Description = SPN_Muscle.ToString("X");

                                            Ex_Status = Fault_Code_Ex_Status == 1 ? "Fault Code Added" : "Fault Code Removed";

                                        }


                                        // Rows are always appended, never merged, so a later
                                        // report about the same code adds another line.
                                        Row_Index = Fault_Codes_Grid.Rows.Add();
                                        Current_Row = Fault_Codes_Grid.Rows[Row_Index];

                                        Current_Row.Cells[0].Value = Fault_Code_Str;
                                        Current_Row.Cells[1].Value = Description;
                                        Current_Row.Cells[2].Value = Ex_Status;
                                        Current_Row.Cells[3].Value = Get_Time_In_Long_Format();

                                        // Setting CurrentCell to the new row makes the grid scroll
                                        // it into view.
                                        Fault_Codes_Grid.CurrentCell = Fault_Codes_Grid.Rows[Current_Row.Index].Cells[0];
                                        // The label shows the grid's RowCount after each row, so
                                        // it includes rows from earlier reports as well.
                                        Total_Fault_Codes = Fault_Codes_Grid.RowCount;
                                        Total_Fault_Codes_Count_Label.Text = Total_Fault_Codes.ToString();

                                        // Red marks an added code and GreenYellow anything else,
                                        // using the same status byte that sets the text in column
                                        // 2.
                                        if (Fault_Code_Ex_Status == 1)
                                        {
                                            Row_Color = Color.Red;
                                            Current_Row.DefaultCellStyle.BackColor = Row_Color;
                                        }
                                        else
                                        {
                                            Row_Color = Color.GreenYellow;
                                            Current_Row.DefaultCellStyle.BackColor = Row_Color;
                                        }

                                    } while (y < Fault_Codes_Events_Data_List.Count);
                                }

                                Fault_Codes_Grid.Refresh();

                                // Emptying the buffer after the final message lets the next report
                                // start from nothing.
                                Fault_Codes_Events_Data_List.Clear();

                                return new Process_Message_Result(GOT_DATA, "Succsessfully Finished To Load Exist Fault Codes From Device.", MessageBoxIcon.Asterisk);
                            }
                        }
                    }
                }
            }

            // Also returned for each non-final part of a multi-message report, after its bytes
            // have been buffered and acknowledged.
            return new Process_Message_Result(Dont_Continue_Message_Handling, "", MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// Turns a raw parameter value into display text as value times Multiply plus Offset. The
        /// factors come from the first Constants_Parameters_List entry with the same ID. If no
        /// entry matches, the factor stays 1 and the offset 0, so the raw value is shown. Any
        /// exception in the conversion falls back to the raw value's decimal string.
        /// </summary>
        private string Get_Parameter_Fixed_Value_To_Shoe(UInt16 ParameterID, UInt32 Value)
        {
            try
            {
                double Multiple = 1;
                double Offset = 0;

                double dValue = Convert.ToDouble(Value);

                int cc;

                // The loop breaks at the first matching ID, so any later entry with the same ID is
                // ignored.
                for (cc = 0; cc < Constants_Parameters_List.Count; ++cc)
                {
                    if (Constants_Parameters_List[cc].Parameter_ID == ParameterID)
                    {
                        Multiple = Constants_Parameters_List[cc].Multiply;
                        Offset = Constants_Parameters_List[cc].Offset;
                        break;
                    }
                }

                dValue *= Multiple;
                dValue += Offset;

                //Check if after the convertion the number is not integer number.
                //If so, return all the numbers after the "." (2 digits only)
                if ((dValue - ((UInt32)dValue)) > 0)
                {
                    // Two decimals are used only when a positive fractional part remains. For
                    // example, raw 123 with Multiply 0.1 gives 12.3 and returns "12.30", while raw
                    // 120 with Multiply 0.5 gives 60 and returns "60". Both forms use the current
                    // culture's number format.
                    return dValue.ToString("0.00");
                }
                else
                {
                    return dValue.ToString();
                }
            }
            catch (Exception)
            {
                return Value.ToString();
            }
        }
        /// <summary>
        /// Decodes parameter event reports of types 405, 406, 407 and 415. Each message's payload
        /// is buffered in Params_Events_Data_List until the parser marks the last one. Returns true
        /// only after that final message has been drawn into Parameters_Events_Grid. Non-matching,
        /// unparsable and non-final messages return false, though matching ones have already been
        /// acknowledged.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        private bool Process_Recieved_Params_Events(List<byte> Data_List)
        {
            Param_Result_Struct E;
            int Data_Index;
            DataGridViewRow Current_Row;
            DataGridViewRow Existed_Row;
            INCOMING_MESSAGE_PARSER.Message_Parser_Class MParser = new INCOMING_MESSAGE_PARSER.Message_Parser_Class();
            string Parameter_Value;
            int Row_Index;
            Color Row_Event_Color;
            byte Parameter_Size;
            byte Device_Status = Star_Link_Type_Combo.SelectedIndex == 1 ? (byte)1 : (byte)0;

            if (MParser.Check_If_Message_Is_Match(405, Data_List, Convert.ToBoolean(Device_Status)) ||
                   MParser.Check_If_Message_Is_Match(406, Data_List, Convert.ToBoolean(Device_Status)) ||
                   MParser.Check_If_Message_Is_Match(407, Data_List, Convert.ToBoolean(Device_Status)) ||
                    MParser.Check_If_Message_Is_Match(415, Data_List, Convert.ToBoolean(Device_Status))
                  )
            {
                /*Send ack*/
                ENET3.Send_ACK_Or_NCK(PortConection, true);
                /************/

                Device_Status = Star_Link_Type_Combo.SelectedIndex == 1 ? (byte)1 : (byte)0;
                if (MParser.Try_To_Parse_Message(Data_List, true, Convert.ToBoolean(Device_Status)))
                {
                    Params_Events_Data_List.AddRange(MParser.Binary_Result_List);

                    //Process only if last message
                    if (MParser.Is_Last_Message != 0)
                    {
                        // One struct serves every record. Each field used below is overwritten per
                        // record, so no value from one row carries into the next.
                        E = new Param_Result_Struct();

                        Data_Index = 0;
                        if (Data_Index < Params_Events_Data_List.Count)
                        {
                            do
                            {
                                // Each record starts with a 4-byte header: a 2-byte parameter ID,
                                // a 1-byte type and a 1-byte value size. The value follows, so a
                                // size-1 record takes 5 bytes, size 2 takes 6 and any other size
                                // takes 8.
                                E.Param_ID = (UInt16)Get_Next_Data(Params_Events_Data_List, Data_Index, 2);
                                Data_Index += 2;
                                E.Param_Type = (byte)Get_Next_Data(Params_Events_Data_List, Data_Index, 1);
                                Data_Index += 1;
                                Parameter_Size = (byte)Get_Next_Data(Params_Events_Data_List, Data_Index, 1);
                                E.Param_Size = Parameter_Size;
                                Data_Index += 1;

                                // Size 1 and 2 values are cast to unsigned types, so they are
                                // zero-extended into Param_Last_Value. Example: a 1-byte value of
                                // 0xFF becomes 255. Any size other than 1 or 2 is read as 4 bytes.
                                if (Parameter_Size == 1)
                                {
                                    E.Param_Last_Value = ((byte)Get_Next_Data(Params_Events_Data_List, Data_Index, 1));
                                    Data_Index += 1;
                                }
                                else if (Parameter_Size == 2)
                                {
                                    E.Param_Last_Value = ((UInt16)Get_Next_Data(Params_Events_Data_List, Data_Index, 2));
                                    Data_Index += 2;
                                }
                                else
                                {
                                    E.Param_Last_Value = ((Int32)Get_Next_Data(Params_Events_Data_List, Data_Index, 4));
                                    Data_Index += 4;
                                }

                                E.Last_Update_Time = Get_Time_In_Long_Format();
                                E.Param_Name = Get_Parameter_Name_From_Parameter_ID(E.Param_ID);


                                /*Search exists parameter event */
                                /*Event that have the same ID as parameter ID*/
                                Existed_Row = null;

                                // In hex mode the raw value is shown without scaling. Otherwise it
                                // goes through Get_Parameter_Fixed_Value_To_Shoe with the Multiply
                                // and Offset for this ID.
                                if (Show_Values_In_Hex_Format.Checked)
                                {
                                    int temp = E.Param_Last_Value;
                                    Parameter_Value = temp.ToString("X");
                                }
                                else
                                {
                                    Parameter_Value = Get_Parameter_Fixed_Value_To_Shoe(E.Param_ID, (UInt32)E.Param_Last_Value);
                                }

                                // When the always-add box is checked, no lookup is done and every
                                // event becomes a new row. When it is unchecked, an existing row
                                // with the same parameter ID is reused.
                                if (!Always_Add_Parameter_Event_CheckBox.Checked)
                                {
                                    Existed_Row = Get_Parameter_Event_Row_From_Parameter_ID(E.Param_ID);
                                }

                                /*If did not find the parameter event - add new ROW*/
                                if (Existed_Row == null)
                                {
                                    Row_Index = Parameters_Events_Grid.Rows.Add();
                                    Current_Row = Parameters_Events_Grid.Rows[Row_Index];

                                    Current_Row.Cells[0].Value = E.Param_ID.ToString("X");
                                    Current_Row.Cells[1].Value = E.Param_Name;
                                    Current_Row.Cells[2].Value = Get_Parameter_Type_Name(E.Param_Type);
                                    Current_Row.Cells[3].Value = Parameter_Value;
                                    Current_Row.Cells[4].Value = E.Last_Update_Time;
                                    // The report type is taken from the final message that
                                    // triggered decoding, so every record in one buffer gets the
                                    // same report type and row color.
                                    Current_Row.Cells[5].Value = Get_Parameter_Report_Type_Name(MParser.Current_Message_Type);

                                    Parameters_Events_Grid.CurrentCell = Parameters_Events_Grid.Rows[Current_Row.Index].Cells[0];

                                    Total_Parameters_Event_Count_Label.Text = Parameters_Events_Grid.RowCount.ToString();
                                }
                                /*if exists - just update it*/
                                else
                                {
                                    // An existing row keeps its ID, name and type columns; only
                                    // the value, time and report type change. The total count
                                    // label is left as it was.
                                    Existed_Row.Cells[3].Value = Parameter_Value;
                                    Existed_Row.Cells[4].Value = E.Last_Update_Time;
                                    Existed_Row.Cells[5].Value = Get_Parameter_Report_Type_Name(MParser.Current_Message_Type);
                                    Current_Row = Existed_Row;
                                }

                                // The color depends only on the message type and is applied to new
                                // and updated rows alike.
                                Row_Event_Color = Get_Parameter_Row_Color_According_To_Message_Type(MParser.Current_Message_Type);
                                Current_Row.DefaultCellStyle.BackColor = Row_Event_Color;

                            } while (Data_Index < Params_Events_Data_List.Count);
                        }

                        Parameters_Events_Grid.Refresh();

                        // Emptying the buffer after the final message lets the next report build
                        // up from nothing.
                        Params_Events_Data_List.Clear();

                        return true;
                    }
                }
            }

            return false;
        }


        /// <summary>
        /// Decodes rule event reports, message type 404, with the same buffer-until-last-message
        /// scheme using Rules_Events_Data_List and Rules_Events_Grid. Returns true only after a
        /// final message has been drawn. Otherwise it returns false, with the message already
        /// acknowledged if it matched.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        private bool Process_Recieved_Rules_Events(List<byte> Data_List)
        {
            Rule_Result_Struct E;
            DataGridViewRow Current_Row;
            DataGridViewRow Existed_Row;
            INCOMING_MESSAGE_PARSER.Message_Parser_Class MParser = new INCOMING_MESSAGE_PARSER.Message_Parser_Class();

            int Row_Index;
            byte Device_Status = Star_Link_Type_Combo.SelectedIndex == 1 ? (byte)1 : (byte)0;

            if (MParser.Check_If_Message_Is_Match(404, Data_List, Convert.ToBoolean(Device_Status)))
            {
                /*Send ack*/
                ENET3.Send_ACK_Or_NCK(PortConection, true);
                /************/

                Device_Status = Star_Link_Type_Combo.SelectedIndex == 1 ? (byte)1 : (byte)0;
                if (MParser.Try_To_Parse_Message(Data_List, true, Convert.ToBoolean(Device_Status)))
                {
                    Rules_Events_Data_List.AddRange(MParser.Binary_Result_List);

                    //Process only if last message
                    if (MParser.Is_Last_Message != 0)
                    {
                        E = new Rule_Result_Struct();

                        int Data_Index = 0;
                        if (Data_Index < Rules_Events_Data_List.Count)
                        {
                            do
                            {
                                // Rule records are a fixed 10 bytes: a 2-byte rule ID, a 2-byte
                                // event ID, a 4-byte time and a 2-byte counter. A 30-byte buffer
                                // therefore gives three rows.
                                E.Rule_ID = (UInt16)Get_Next_Data(Rules_Events_Data_List, Data_Index, 2);
                                Data_Index += 2;
                                E.Event_ID = (UInt16)Get_Next_Data(Rules_Events_Data_List, Data_Index, 2);
                                Data_Index += 2;
                                E.Rule_Time = (UInt32)Get_Next_Data(Rules_Events_Data_List, Data_Index, 4);
                                Data_Index += 4;
                                E.Rule_Counter = (UInt16)Get_Next_Data(Rules_Events_Data_List, Data_Index, 2);
                                Data_Index += 2;
                                E.Rule_Name = Get_Rule_Name_From_Rule_ID(E.Rule_ID);

                                /*Search exists rule event */
                                /*Event that have the same ID as rule ID*/
                                Existed_Row = null;

                                if (!Always_Add_Rule_Event_CheckBox.Checked)
                                {
                                    // The lookup matches on both the rule ID and the event ID, so
                                    // one rule can hold a separate row for each event.
                                    Existed_Row = Get_Rule_Event_Row_From_Rule_ID(E.Rule_ID, E.Event_ID);
                                }

                                /*If did not find the rule event - add new ROW*/
                                if (Existed_Row == null)
                                {
                                    Row_Index = Rules_Events_Grid.Rows.Add();
                                    Current_Row = Rules_Events_Grid.Rows[Row_Index];

                                    // The rule ID is shown in decimal, while the event ID in
                                    // column 2 is shown in hex.
                                    Current_Row.Cells[0].Value = E.Rule_ID.ToString();
                                    Current_Row.Cells[1].Value = E.Rule_Name;
                                    Current_Row.Cells[2].Value = E.Event_ID.ToString("X");
                                    Current_Row.Cells[3].Value = E.Rule_Time.ToString();
                                    Current_Row.Cells[4].Value = E.Rule_Counter.ToString();
                                    Current_Row.Cells[5].Value = Get_Time_In_Long_Format();

                                    Rules_Events_Grid.CurrentCell = Rules_Events_Grid.Rows[Current_Row.Index].Cells[0];

                                    Total_Rules_Event_Count_Label.Text = Rules_Events_Grid.RowCount.ToString();
                                }
                                /*if exists - just update it*/
                                else
                                {
                                    // An update overwrites the time, counter and timestamp. The
                                    // rule name and IDs stay as they were when the row was added,
                                    // and the count label is not changed.
                                    Existed_Row.Cells[3].Value = E.Rule_Time.ToString();
                                    Existed_Row.Cells[4].Value = E.Rule_Counter.ToString();
                                    Existed_Row.Cells[5].Value = Get_Time_In_Long_Format();
                                }

                            } while (Data_Index < Rules_Events_Data_List.Count);
                        }

                        Rules_Events_Grid.Refresh();

                        Rules_Events_Data_List.Clear();

                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Decodes histogram reports of types 408 and 409, buffering payloads until the last
        /// message. For each record it builds a HistogramDetails. It then either updates the
        /// histogram's existing GUI object or adds a new Histogram_Object to
        /// Active_Histograms_Panel. Returns true only after a final message has been decoded.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        private bool Process_Recieved_Histograms_Last_Values(List<byte> Data_List)
        {
            int i;
            int j;
            int Parameter_Type;
            int n;
            HistogramDetails E;
            HistogramParameter H_Param;
            HistogramColumn H_Column;
            int Histogram_GUI_Position;
            Histogram_Object H_Obj;
            UInt16 Parameter_ID;
            INCOMING_MESSAGE_PARSER.Message_Parser_Class MParser = new INCOMING_MESSAGE_PARSER.Message_Parser_Class();
            byte Device_Status = Star_Link_Type_Combo.SelectedIndex == 1 ? (byte)1 : (byte)0;

            if (MParser.Check_If_Message_Is_Match(408, Data_List, Convert.ToBoolean(Device_Status)) ||
                    MParser.Check_If_Message_Is_Match(409, Data_List, Convert.ToBoolean(Device_Status))
               )
            {
                /*Send ack*/
                ENET3.Send_ACK_Or_NCK(PortConection, true);
                /************/

                Device_Status = Star_Link_Type_Combo.SelectedIndex == 1 ? (byte)1 : (byte)0;
                if (MParser.Try_To_Parse_Message(Data_List, true, Convert.ToBoolean(Device_Status)))
                {
                    Histograms_Last_Values_Data_List.AddRange(MParser.Binary_Result_List);

                    //Process only if last message
                    if (MParser.Is_Last_Message != 0)
                    {
                        int Data_Index = 0;
                        if (Data_Index < Histograms_Last_Values_Data_List.Count)
                        {
                            do
                            {
                                E = new HistogramDetails();

                                // Record layout: a 2-byte ID, a 1-byte column count C and a 1-byte
                                // parameter count P. Then come P 2-byte parameter IDs, then for
                                // each column a 4-byte total followed by P 4-byte values. With C =
                                // 3 and P = 2, a record takes 4 + 4 + 3 × 12 = 44 bytes.
                                E.Histogram_ID = (UInt16)Get_Next_Data(Histograms_Last_Values_Data_List, Data_Index, 2);
                                Data_Index += 2;
                                E.Histogram_Total_Columns = (byte)Get_Next_Data(Histograms_Last_Values_Data_List, Data_Index, 1);
                                Data_Index += 1;
                                E.Histogram_Total_Params = (byte)Get_Next_Data(Histograms_Last_Values_Data_List, Data_Index, 1);
                                Data_Index += 1;

                                E.Histogram_Name = Get_Histogram_Name_From_Histogram_ID(E.Histogram_ID);
                                E.Histogram_Report_Message_Type = MParser.Current_Message_Type;

                                n = 0;
                                // The guard keeps the do-while from running when P is 0, so no
                                // parameter IDs are read and no per-column values either.
                                if (0 < E.Histogram_Total_Params)
                                {
                                    do
                                    {
                                        H_Param = new HistogramParameter();

                                        Parameter_ID = (UInt16)Get_Next_Data(Histograms_Last_Values_Data_List, Data_Index, 2);
                                        H_Param.Parameter_ID = Parameter_ID;
                                        Data_Index += 2;
                                        H_Param.Parameter_Name = Get_Parameter_Name_From_Parameter_ID(Parameter_ID);
                                        E.Histogram_Related_Params_List.Add(H_Param);
                                        n++;
                                    } while (n < E.Histogram_Total_Params);
                                }

                                i = 0;
                                if (0 < E.Histogram_Total_Columns)
                                {
                                    do
                                    {
                                        H_Column = new HistogramColumn();

                                        // Columns are numbered by their position, from 0 upward;
                                        // no column ID is read from the payload.
                                        H_Column.Column_ID = (byte)i;
                                        H_Column.Column_Total_Count = (int)Get_Next_Data(Histograms_Last_Values_Data_List, Data_Index, 4);
                                        Data_Index += 4;

                                        j = 0;
                                        if (0 < E.Histogram_Total_Params)
                                        {
                                            do
                                            {

                                                // Each 4-byte value is stored as this column's last
                                                // value for parameter j, in the same order as the
                                                // parameter IDs read above.
                                                Parameter_Type = (int)Get_Next_Data(Histograms_Last_Values_Data_List, Data_Index, 4);
                                                H_Column.Column_Parameters_Last_Values.Add(Parameter_Type);
                                                Data_Index += 4;
                                                j++;
                                            } while ((UInt32)j < E.Histogram_Total_Params);
                                        }

                                        E.Histogram_Columns_List.Add(H_Column);
                                        i++;
                                    } while ((UInt32)i < E.Histogram_Total_Columns);
                                }



                                /*Check if the Histogram already exists in the GUI*/
                                Histogram_GUI_Position = Get_Histogram_Position_In_GUI_List(E.Histogram_ID);
                                // A negative position means this histogram ID has no object in the
                                // GUI yet.
                                if (Histogram_GUI_Position >= 0)
                                {
                                    // If the existing object does not accept the update, it is
                                    // removed. The code then falls through and builds a fresh
                                    // object from E.
                                    if (!Histograms_Objects_List[Histogram_GUI_Position].Update_Histogram_Values(E, Get_Time_In_Long_Format()))
                                    {
                                        Remove_Histogram_Object_From_GUI(E.Histogram_ID);
                                    }
                                    else
                                    {
                                        // In a do-while, continue jumps to the while condition, so
                                        // the loop still stops once Data_Index reaches the end of
                                        // the buffer.
                                        continue; /*Moving to the next histogram - this one was already updated*/
                                    }
                                }

                                /*if didnt find the histogram - add it to the list*/
                                H_Obj = new Histogram_Object(E, Get_Time_In_Long_Format());
                                // The new object goes into Histograms_Objects_List before
                                // Update_Histograms_Objects_On_GUI is called and before it is put
                                // on the panel, so the list already holds it when that method
                                // runs.
                                Histograms_Objects_List.Add(H_Obj);

                                /*Update */
                                Update_Histograms_Objects_On_GUI();

                                Active_Histograms_Panel.Controls.Add(H_Obj);
                                // The label shows the size of the object list, so it includes
                                // histograms kept from earlier reports.
                                Total_Histograms_Event_Count_Label.Text = (Histograms_Objects_List.Count).ToString();

                            } while (Data_Index < Histograms_Last_Values_Data_List.Count);
                        }

                        // Emptying the buffer after the final message lets the next histogram
                        // report start from nothing.
                        Histograms_Last_Values_Data_List.Clear();

                        return true;
                    }
                }
            }

            return false;
        }

    }
}
