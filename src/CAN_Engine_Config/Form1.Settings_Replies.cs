/*
 * Reply handlers for the configuration form. Each handler checks whether an incoming frame is the
 * reply it expects, identified by a numeric message ID; if it is, it acknowledges the frame,
 * parses the payload, updates form controls, and returns a Process_Message_Result with GOT_DATA or
 * COMM_ERROR and a status text. A frame that is not the expected reply, or that fails to parse,
 * gets Dont_Continue_Message_Handling. The parameter, rule and histogram handlers run across
 * several calls: they store each part in the shared Recieved_Messages_List until the part marked
 * as last arrives, then join all payloads and walk through them record by record. The VIN,
 * driver-ID and scan handlers open dialogs or message boxes, and one button handler queues a VIN
 * request command.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Linq;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using PARAMETERS;
using RULES;
using CAN_Engine_Processor;
using HISTOGRAM_PARAMETER;
using ENET3_Manage;
using INCOMING_MESSAGE_PARSER;

namespace CAN_Engine_Config
{
    public partial class Form1 : Form
    {

        /// <summary>
        /// Handles reply 320: a single frame whose first four payload bytes hold the total engine
        /// time, which is shown in nudTotalEngineTime.
        /// </summary>
        private Process_Message_Result Process_Recieved_TotalTime_Message(List<byte> Data_List)
        {
            Message_Parser_Class Message_Parser = new Message_Parser_Class();
            decimal Value;
            // The third argument is true only when the second entry of Star_Link_Type_Combo is
            // selected; every handler below passes it to the parser and ENET3 in the same way.
            if (Message_Parser.Check_If_Message_Is_Match(320, Data_List, Star_Link_Type_Combo.SelectedIndex == 1 ? true : false))
            {
                // The ACK is sent as soon as the ID matches, before parsing, so a matching frame
                // whose payload then fails to parse has still been acknowledged.
                ENET3.Send_ACK_Or_NCK(PortConection, true);
                // A payload shorter than four bytes fails this check and falls through to
                // Dont_Continue_Message_Handling, and the control keeps its old value.
                if ((Message_Parser.Try_To_Parse_Message(Data_List, false, Star_Link_Type_Combo.SelectedIndex == 1 ? true : false)) && (Message_Parser.Binary_Result_List.Count >= 4))
                {
                    // Get_Data_From_List combines four bytes starting at index 0 into one value;
                    // the byte order is whatever that helper uses.
                    Value = Get_Data_From_List(Message_Parser.Binary_Result_List, 0, 4);
                    // NumericUpDown.Value throws ArgumentOutOfRangeException when the value is
                    // outside the control's Minimum to Maximum range, so the reported value must
                    // fit the range set on the control.
                    nudTotalEngineTime.Value = (Value);

                    return new Process_Message_Result(GOT_DATA, "Got Total Time", MessageBoxIcon.Information);
                }
            }
            return new Process_Message_Result(Dont_Continue_Message_Handling);

        }

        /// <summary>
        /// Handles reply 322 in the same way as the total-time handler: four payload bytes from
        /// index 0 go into nudTotalEngineFuel.
        /// </summary>
        private Process_Message_Result Process_Recieved_TotalFuel_Message(List<byte> Data_List)
        {
            Message_Parser_Class Message_Parser = new Message_Parser_Class();
            decimal Value;
            if (Message_Parser.Check_If_Message_Is_Match(322, Data_List, Star_Link_Type_Combo.SelectedIndex == 1 ? true : false))
            {
                ENET3.Send_ACK_Or_NCK(PortConection, true);
                if ((Message_Parser.Try_To_Parse_Message(Data_List, false, Star_Link_Type_Combo.SelectedIndex == 1 ? true : false)) && (Message_Parser.Binary_Result_List.Count >= 4))
                {
                    Value = Get_Data_From_List(Message_Parser.Binary_Result_List, 0, 4);
                    nudTotalEngineFuel.Value = (Value);

                    return new Process_Message_Result(GOT_DATA, "Got Total Fuel", MessageBoxIcon.Information);
                }
            }
            return new Process_Message_Result(Dont_Continue_Message_Handling);

        }

        /// <summary>
        /// Handles reply 412, the device identity. It builds one status line from the software and
        /// hardware versions, a device-type byte, and an optional four-byte serial, shows
        /// "connected" on the form, and releases the buttons.
        /// </summary>
        private Process_Message_Result Process_Recieved_Version_Information(List<byte> Data_List)
        {
            Message_Parser_Class Message_Parser = new Message_Parser_Class();
            byte MicroCE_Type;
            string ESW_Version_String = "";
            string ESW_Version_Complex = "";
            string Microtype;
            string HWVersion, SWVersion;
            byte SerialByte1, SerialByte2, SerialByte3, SerialByte4;
            if (Message_Parser.Check_If_Message_Is_Match(412, Data_List, Star_Link_Type_Combo.SelectedIndex == 1 ? true : false))
            {
                ENET3.Send_ACK_Or_NCK(PortConection, true);
                // At least five bytes are needed: two for the software version, two for the
                // hardware version, and one type byte; the serial is optional and handled below.
                if ((Message_Parser.Try_To_Parse_Message(Data_List, false, Star_Link_Type_Combo.SelectedIndex == 1 ? true : false)) && (Message_Parser.Binary_Result_List.Count >= 5))
                {
                    // Major and minor versions are joined with the minor padded to two digits, so
                    // bytes 3 and 5 give "3.05" and bytes 1 and 63 give "1.63".
                    SWVersion = (Message_Parser.Binary_Result_List[0].ToString() + "." + Message_Parser.Binary_Result_List[1].ToString("00"));
                    HWVersion = (Message_Parser.Binary_Result_List[2].ToString() + "." + Message_Parser.Binary_Result_List[3].ToString("00"));

                    // The type byte packs several flags: the low bits choose the hardware model
                    // name, bit 7 (128) adds "Simple", and bit 4 (16) or else bit 5 (32) adds "
                    // FMS" or " Privates".
                    MicroCE_Type = Message_Parser.Binary_Result_List[4];
                    MicroType = "";
                    // The two link types read the model bits differently: with the second combo
                    // entry, bit 0 then bit 1 are tested; otherwise bit 0 then bit 2 are tested,
                    // with different names. In both cases, no matching bit gives "Can3E2".
                    if (Star_Link_Type_Combo.SelectedIndex == 1)
                    {
                        // Tests run in order, so bit 0 wins when several model bits are set. For
                        // example, type byte 0x91 (128+16+1) on the second link type gives
                        // "IData1e2 Simple FMS".
                        if ((MicroCE_Type & 1u) > 0)
                        {
                            Microtype = "IData1e2";
                        }
                        else if ((MicroCE_Type & 2u) > 0)  //eCanG1e4  
                        {
                            Microtype = "CanG1E4";
                        }
                        else //Can3e2  
                        {
                            Microtype = "Can3E2";
                        }
                        // If bit 7 is clear, the text starts with a space, for example " FMS" for
                        // 0x10. If neither bit 4 nor bit 5 is set, nothing is added after
                        // "Simple".
                        if ((MicroCE_Type & 128) > 0)
                        {
                            ESW_Version_String = ESW_Version_String + "Simple";
                        }
                        // Bit 4 is tested before bit 5, so a byte with both set reports only "
                        // FMS".
                        if ((MicroCE_Type & 16) > 0)
                        {
                            ESW_Version_String = ESW_Version_String + " FMS";
                        }
                        else if ((MicroCE_Type & 32) > 0)
                        {
                            ESW_Version_String = ESW_Version_String + " Privates";
                        }
                    }
                    else
                    {
                        // Same flag layout as the branch above, except the second model is taken
                        // from bit 2 (4) rather than bit 1, and the model names differ.
                        if ((MicroCE_Type & 1u) > 0)
                        {
                            Microtype = "EData1e2";
                        }
                        else if ((MicroCE_Type & 4u) > 0)  //eCanG1e4  
                        {
                            Microtype = "ECanG1E4";
                        }
                        else //Can3e2  
                        {
                            Microtype = "Can3E2";
                        }
                        if ((MicroCE_Type & 128) > 0)
                        {
                            ESW_Version_String = ESW_Version_String + "Simple";
                        }
                        if ((MicroCE_Type & 16) > 0)
                        {
                            ESW_Version_String = ESW_Version_String + " FMS";
                        }
                        else if ((MicroCE_Type & 32) > 0)
                        {
                            ESW_Version_String = ESW_Version_String + " Privates";
                        }
                    }

                    // Payload bytes 5 to 8 are the serial. With fewer than nine bytes the serial
                    // part stays empty and the label ends at the versions.
                    if (Message_Parser.Binary_Result_List.Count >= 9)
                    {
                        SerialByte4 = Message_Parser.Binary_Result_List[8];
                        SerialByte3 = Message_Parser.Binary_Result_List[7];
                        SerialByte2 = Message_Parser.Binary_Result_List[6];
                        SerialByte1 = Message_Parser.Binary_Result_List[5];
                        // Each serial byte is written as two uppercase hex digits in payload
                        // order, so bytes 0x00 0x12 0xAB 0x07 give "Serial: 0012AB07".
                        ESW_Version_Complex = " , " + "Serial: " + SerialByte1.ToString("X2") + SerialByte2.ToString("X2") + SerialByte3.ToString("X2") + SerialByte4.ToString("X2");
                    }

                    string word88 = " ";

                    // The label joins the model, the ESW flags, the versions and the serial;
                    // word88 is just the single-space separator.
                    Version_Status_Label.Text = Microtype + word88 + ESW_Version_String + word88 + "SV: " + SWVersion + " , " + "HV: " + HWVersion + MicroType + ESW_Version_Complex;

                    Status_Label.Text = "The device is connected";

                    Set_Button_States(false);

                    // Only the minor software byte is compared: 62 or below returns the
                    // old-firmware notice and 63 or above returns the plain connected text. For
                    // example, version 1.62 gets the notice and 1.63 does not.
                    if (Message_Parser.Binary_Result_List[1] < 63)
                    {
                        return new Process_Message_Result(GOT_DATA, "Connected Attention: The firmare version is old for this monitor version.", MessageBoxIcon.Information);
                    }
                    else
                    {

                        return new Process_Message_Result(GOT_DATA, "The device is connected", MessageBoxIcon.Information);
                    }
                }
            }
            return new Process_Message_Result(Dont_Continue_Message_Handling);

        }




        /// <summary>
        /// Handles reply 401, the list of configured parameters. The list may span several frames.
        /// Special ACK/NCK frames are checked first. An NCK ends the load with a success text, and
        /// an ACK just keeps the exchange alive.
        /// </summary>
        private Process_Message_Result Process_Recieved_Can_Engine_Parameters(List<byte> Data_List)
        {
            // A special ACK is answered with an ACK, the command timeout is reloaded to 125 and
            // the retry count cleared, and the frame is not treated as data.
            if (ENET3.Is_Special_Ack_Recieved(Star_Link_Type_Combo.SelectedIndex == 1 ? true : false))
            {
                ENET3.Send_ACK_Or_NCK(PortConection, true);
                Send_Command_Timeout_Timer = 125;
                Send_Command_Total_Retries = 0;
                return new Process_Message_Result(Dont_Continue_Message_Handling);
            }
            // A special NCK ends the exchange; this handler returns GOT_DATA with the success text
            // rather than an error.
            if (ENET3.Is_Special_Nck_Recieved(Star_Link_Type_Combo.SelectedIndex == 1 ? true : false))
            {
                ENET3.Send_ACK_Or_NCK(PortConection, true);
                return new Process_Message_Result(GOT_DATA, "All settings were successfully loaded from the device.", MessageBoxIcon.Information);

            }

            Message_Parser_Class Message_Parser = new Message_Parser_Class();
            int Variable_Data_List_Position;
            UInt16 Parameter_ID;
            int Binary_Results_List_Count, Message_Cnt;
            List<byte> All_Binary_Results_List = new List<byte>();
            List<Parameter_Struct> Param_List;
            Parameter_Struct Parameter_To_Add;


            // A matching part is acknowledged and saved even if it is not the last one. Only the
            // last part triggers decoding, which uses all parts saved so far.
            if (Message_Parser.Check_If_Message_Is_Match(401, Data_List, Star_Link_Type_Combo.SelectedIndex == 1 ? true : false))
            {
                ENET3.Send_ACK_Or_NCK(PortConection, true);
                Send_Command_Timeout_Timer = 125;
                Send_Command_Total_Retries = 0;
                // A copy is stored, so later reuse of Data_List by the caller does not change the
                // saved part.
                Recieved_Messages_List.Add(new List<byte>(Data_List));

                // Is_Last_Message comes from the match check just made on this frame. When it is
                // zero the method returns Dont_Continue_Message_Handling and waits for more parts.
                if (Message_Parser.Is_Last_Message != 0)
                {
                    Param_List = new List<Parameter_Struct>();

                    All_Binary_Results_List = new List<byte>();
                    Variable_Data_List_Position = 0;
                    Message_Cnt = 0;
                    // Each saved part is parsed again, and its payload is appended in arrival
                    // order, giving one continuous byte stream. A part that fails to parse adds
                    // whatever Binary_Result_List holds after the failed attempt.
                    for (Message_Cnt = 0; Message_Cnt < Recieved_Messages_List.Count; Message_Cnt++)
                    {

                        Message_Parser.Try_To_Parse_Message(Recieved_Messages_List[Message_Cnt], true, Star_Link_Type_Combo.SelectedIndex == 1 ? true : false);
                        All_Binary_Results_List.AddRange(Message_Parser.Binary_Result_List);
                    }

                    // Position starts at 0, so this only skips decoding when the joined payload is
                    // empty. An empty payload still reaches the GUI update below with an empty
                    // Param_List.
                    if ((All_Binary_Results_List.Count > 0) && (Variable_Data_List_Position < All_Binary_Results_List.Count))
                    {
                        // Position only moves forward, by 22 per record. If the total is not a
                        // multiple of 22, the last record is read past the end, and what that
                        // yields depends on Get_Next_Data.
                        do
                        {
                            Parameter_To_Add = new Parameter_Struct();
                            // Each parameter record is 22 bytes: a 2-byte ID at the record start,
                            // then the interval 20 bytes later; the 18 bytes in between are
                            // skipped and every other field is set to zero.
                            Parameter_ID = (UInt16)Get_Next_Data(All_Binary_Results_List, Variable_Data_List_Position, 2);
                            // Jump from the ID to the interval field. For a record at position 0
                            // the ID is read at 0 and 1, the interval at 20 and 21, and the next
                            // record starts at 22.
                            Variable_Data_List_Position = Variable_Data_List_Position + 20;

                            Parameter_To_Add.Parameter_ID = Parameter_ID;
                            Parameter_To_Add.Header_ID = 0;
                            Parameter_To_Add.Start_Bit = 0;
                            Parameter_To_Add.Bit_Count = 0;
                            Parameter_To_Add.Multiplying = 0;
                            Parameter_To_Add.Divide = 0;
                            Parameter_To_Add.Offset = 0;
                            Parameter_To_Add.Filter_Mask = 0;
                            Parameter_To_Add.Filter_Value = 0;
                            Parameter_To_Add.Type = 0;
                            Parameter_To_Add.Parameter_Flags = 0;
                            // The two-byte interval sits at record offset 20. With the position
                            // steps around it, each record is 22 bytes, so three records need 66
                            // bytes and the loop stops at position 66.
                            Parameter_To_Add.Send_Parameter_Time_Interval = (UInt16)Get_Next_Data(All_Binary_Results_List, Variable_Data_List_Position, 2);
                            Variable_Data_List_Position = Variable_Data_List_Position + 2;

                            Param_List.Add(Parameter_To_Add);

                        } while (Variable_Data_List_Position < All_Binary_Results_List.Count);
                    }
                    // Clearing the shared list here makes the next 401 transfer start fresh. Parts
                    // stored before a last part that never arrived stay in the list until then.
                    Recieved_Messages_List.Clear();
                    // The returned count chooses the result: 0 means all parameters were applied,
                    // 9999 means the device holds invalid settings, and any other value is
                    // reported as parameters not matching this vehicle.
                    Binary_Results_List_Count = Update_Can_Engine_Parameters_On_GUI(Param_List, UInt16.MaxValue);

                    if (Binary_Results_List_Count == 0)
                    {
                        return new Process_Message_Result(GOT_DATA, "Succsessfully Finished To Load All Settings From Device.", MessageBoxIcon.Information);
                    }
                    else if (Binary_Results_List_Count == 9999) // Invalid Parameters
                    {
                        return new Process_Message_Result(GOT_DATA, "There are invalid parameter settings in the device.", MessageBoxIcon.Warning);
                    }
                    else
                    {
                        return new Process_Message_Result(GOT_DATA, "Parameters do not match this vehicle", MessageBoxIcon.Warning);
                    }
                }
            }
            return new Process_Message_Result(Dont_Continue_Message_Handling);

        }

        /// <summary>
        /// Handles reply 402, the device's rules, using the same multi-part collection and special
        /// ACK/NCK handling as the parameter handler. Each decoded rule is turned into an equation
        /// object and merged into the form's rule data.
        /// </summary>
        private Process_Message_Result Process_Recieved_Can_Engine_Rules(List<byte> Data_List)
        {
            if (ENET3.Is_Special_Ack_Recieved(Star_Link_Type_Combo.SelectedIndex == 1 ? true : false))
            {
                ENET3.Send_ACK_Or_NCK(PortConection, true);
                Send_Command_Timeout_Timer = 125;
                Send_Command_Total_Retries = 0;
                return new Process_Message_Result(Dont_Continue_Message_Handling);
            }
            if (ENET3.Is_Special_Nck_Recieved(Star_Link_Type_Combo.SelectedIndex == 1 ? true : false))
            {
                ENET3.Send_ACK_Or_NCK(PortConection, true);

                return new Process_Message_Result(GOT_DATA, "Succsessfully Finished To Load All Settings From Device.", MessageBoxIcon.Information);

            }

            Message_Parser_Class Message_Parser = new Message_Parser_Class();
            int Variable_Data_List_Position;
            int Rule_Data_Length_Local;
            int Data_Length;
            int Message_Cnt;
            Rule_Struct Rule_To_Add;
            CAN_Engine_Base_Object Can_Engine_Object;
            List<byte> Rule_Element_List;
            List<byte> All_Binary_Results_List = new List<byte>();


            // Matching parts are acknowledged, the timeout is reloaded and retries cleared, and a
            // copy is stored until the part marked last arrives.
            if (Message_Parser.Check_If_Message_Is_Match(402, Data_List, Star_Link_Type_Combo.SelectedIndex == 1 ? true : false))
            {
                ENET3.Send_ACK_Or_NCK(PortConection, true);
                Send_Command_Timeout_Timer = 125;
                Send_Command_Total_Retries = 0;
                Recieved_Messages_List.Add(new List<byte>(Data_List));

                // A non-last part returns Dont_Continue_Message_Handling from the inner branch;
                // decoding happens only once, over all stored parts.
                if (Message_Parser.Is_Last_Message != 0)
                {
                    All_Binary_Results_List = new List<byte>();

                    Variable_Data_List_Position = 0;

                    // Every stored part is parsed again and its payload appended, so rule records
                    // may cross frame boundaries.
                    for (Message_Cnt = 0; Message_Cnt < Recieved_Messages_List.Count; Message_Cnt++)
                    {
                        Message_Parser.Try_To_Parse_Message(Recieved_Messages_List[Message_Cnt], true, Star_Link_Type_Combo.SelectedIndex == 1 ? true : false);

                        All_Binary_Results_List.AddRange(Message_Parser.Binary_Result_List);
                    }

                    if ((All_Binary_Results_List.Count > 0) && (Variable_Data_List_Position < All_Binary_Results_List.Count))
                    {
                        do
                        {
                            Rule_To_Add = new Rule_Struct();
                            Rule_Element_List = new List<byte>();

                            // Each rule record has a 9-byte header: ID, event when true, event
                            // when false and debounce time (two bytes each), then a one-byte data
                            // length. That many element bytes follow.
                            Rule_To_Add.Rule_ID = (UInt16)Get_Next_Data(All_Binary_Results_List, Variable_Data_List_Position, 2);
                            Variable_Data_List_Position = Variable_Data_List_Position + 2;

                            Rule_To_Add.Event_ID_When_Rule_Become_True = (UInt16)Get_Next_Data(All_Binary_Results_List, Variable_Data_List_Position, 2);
                            Variable_Data_List_Position = Variable_Data_List_Position + 2;

                            Rule_To_Add.Event_ID_When_Rule_Become_False = (UInt16)Get_Next_Data(All_Binary_Results_List, Variable_Data_List_Position, 2);
                            Variable_Data_List_Position = Variable_Data_List_Position + 2;

                            Rule_To_Add.Debounce_Time = (UInt16)Get_Next_Data(All_Binary_Results_List, Variable_Data_List_Position, 2);
                            Variable_Data_List_Position = Variable_Data_List_Position + 2;


                            // The length byte allows 0 to 255 element bytes. For example, a length
                            // of 3 makes the record 12 bytes, and the next rule starts 12 bytes
                            // later.
                            Rule_To_Add.Rule_Data_Length = (byte)Get_Next_Data(All_Binary_Results_List, Variable_Data_List_Position, 1);
                            Variable_Data_List_Position = Variable_Data_List_Position + 1;

                            Rule_Data_Length_Local = 0;

                            // A zero length leaves Rule_Element_List empty, and that empty list is
                            // still passed to Get_Object_From_Binary_Data.
                            if (Rule_To_Add.Rule_Data_Length > 0)
                            {
                                while (Variable_Data_List_Position < All_Binary_Results_List.Count)
                                {
                                    Data_Length = All_Binary_Results_List[Variable_Data_List_Position];
                                    Rule_Element_List.Add((byte)Data_Length);
                                    Variable_Data_List_Position = Variable_Data_List_Position + 1;
                                    Rule_Data_Length_Local = Rule_Data_Length_Local + 1;

                                    // Copying stops when the declared length is reached or when
                                    // the stream ends, whichever comes first. A truncated last
                                    // rule therefore gets fewer bytes than declared.
                                    if (Rule_Data_Length_Local >= Rule_To_Add.Rule_Data_Length)
                                    {
                                        break;
                                    }
                                }
                            }

                            // The element bytes are turned into an equation object. Its display
                            // text, binary data and related-parameter list fill in the rest of the
                            // rule.
                            Can_Engine_Object = Get_Object_From_Binary_Data(Rule_Element_List);

                            // A rule whose bytes give no object, or an object that reports an
                            // error, is dropped. The position has already moved past it, so
                            // decoding goes on with the next record.
                            if ((Can_Engine_Object != null) && (Can_Engine_Object.Get_Error() == false))
                            {
                                Rule_To_Add.Rule_Equation = Can_Engine_Object.Get_Display_Text();
                                Rule_To_Add.Rule_Binary_Data_As_Text = Can_Engine_Object.Get_Binary_Data();
                                Rule_To_Add.Update_Rule_Releated_Parameters_List(Can_Engine_Object.Get_Rule_Releated_Parameters_List());

                                // The binary data from the object is stored first and then
                                // replaced by its hex form from Convert_String_To_Hex, so the rule
                                // keeps only the hex text.
                                Rule_To_Add.Rule_Binary_Data_As_Text = Message_Parser_Class.Convert_String_To_Hex(Rule_To_Add.Rule_Binary_Data_As_Text);

                                Update_Recieved_Rule_From_Comm(Rule_To_Add);
                            }

                        } while (Variable_Data_List_Position < All_Binary_Results_List.Count);
                    }

                    // After the shared list is cleared, the rule list and parameter list on the
                    // form are rebuilt. On_Rules_Grid_Click is called with null sender and
                    // arguments to refresh the rule selection view.
                    Recieved_Messages_List.Clear();
                    Update_Rules_List();
                    Update_Params_List(false);

                    On_Rules_Grid_Click(null, null);

                    return new Process_Message_Result(GOT_DATA, "All settings were successfully loaded from the device.", MessageBoxIcon.Information);
                }
                return new Process_Message_Result(Dont_Continue_Message_Handling);
            }
            return new Process_Message_Result(Dont_Continue_Message_Handling);

        }

        /// <summary>
        /// Handles reply 403, the device's histograms, using the same multi-part collection and
        /// ACK/NCK handling as the rules handler. Each histogram record lists the parameter IDs for
        /// its columns.
        /// </summary>
        private Process_Message_Result Process_Recieved_Can_Engine_Histograms(List<byte> Data_List)
        {
            if (ENET3.Is_Special_Ack_Recieved(Star_Link_Type_Combo.SelectedIndex == 1 ? true : false))
            {
                ENET3.Send_ACK_Or_NCK(PortConection, true);
                Send_Command_Timeout_Timer = 125;
                Send_Command_Total_Retries = 0;
                return new Process_Message_Result(Dont_Continue_Message_Handling);
            }
            if (ENET3.Is_Special_Nck_Recieved(Star_Link_Type_Combo.SelectedIndex == 1 ? true : false))
            {
                ENET3.Send_ACK_Or_NCK(PortConection, true);

                return new Process_Message_Result(GOT_DATA, "All settings were successfully loaded from the device.", MessageBoxIcon.Information);

            }

            Message_Parser_Class Message_Parser = new Message_Parser_Class();
            int Variable_Data_List_Position;
            int Message_Cnt;
            Histogram_Parameter_Struct Histogram_To_Save;
            UInt16 Parameter_ID;
            byte Total_Columns;
            List<byte> All_Binary_Results_List = new List<byte>();


            // Matching parts are acknowledged, the timeout is reloaded and retries cleared, and a
            // copy is stored for decoding when the last part arrives.
            if (Message_Parser.Check_If_Message_Is_Match(403, Data_List, Star_Link_Type_Combo.SelectedIndex == 1 ? true : false))
            {
                ENET3.Send_ACK_Or_NCK(PortConection, true);
                Send_Command_Timeout_Timer = 125;
                Send_Command_Total_Retries = 0;
                Recieved_Messages_List.Add(new List<byte>(Data_List));

                if (Message_Parser.Is_Last_Message != 0)
                {
                    All_Binary_Results_List = new List<byte>();

                    Variable_Data_List_Position = 0;
                    for (Message_Cnt = 0; Message_Cnt < Recieved_Messages_List.Count; Message_Cnt++)
                    {
                        Message_Parser.Try_To_Parse_Message(Recieved_Messages_List[Message_Cnt], true, Star_Link_Type_Combo.SelectedIndex == 1 ? true : false);

                        All_Binary_Results_List.AddRange(Message_Parser.Binary_Result_List);
                    }

                    // Records have a 16-byte header followed by a variable list of parameter IDs,
                    // so the position can only be advanced while reading.
                    if ((All_Binary_Results_List.Count > 0) && (Variable_Data_List_Position < All_Binary_Results_List.Count))
                    {
                        do
                        {
                            Histogram_To_Save = new Histogram_Parameter_Struct();


                            // Header layout: histogram ID (2), main parameter ID (2), start range
                            // (4), end range (4), a one-byte total-columns field, time interval
                            // (2), then another one-byte count.
                            Histogram_To_Save.Histogram_ID = (UInt16)Get_Next_Data(All_Binary_Results_List, Variable_Data_List_Position, 2);
                            Variable_Data_List_Position = Variable_Data_List_Position + 2;

                            Histogram_To_Save.Main_Parameter_ID = (UInt16)Get_Next_Data(All_Binary_Results_List, Variable_Data_List_Position, 2);
                            Variable_Data_List_Position = Variable_Data_List_Position + 2;

                            Histogram_To_Save.Start_Range = (int)Get_Next_Data(All_Binary_Results_List, Variable_Data_List_Position, 4);
                            Variable_Data_List_Position = Variable_Data_List_Position + 4;

                            Histogram_To_Save.End_Range = (int)Get_Next_Data(All_Binary_Results_List, Variable_Data_List_Position, 4);
                            Variable_Data_List_Position = Variable_Data_List_Position + 4;

                            // This byte is stored in the histogram's Total_Columns field; the
                            // separate byte read after the interval is what controls how many
                            // parameter IDs follow.
                            Histogram_To_Save.Total_Columns = (byte)Get_Next_Data(All_Binary_Results_List, Variable_Data_List_Position, 1);
                            Variable_Data_List_Position = Variable_Data_List_Position + 1;

                            Histogram_To_Save.Time_Interval = (UInt16)Get_Next_Data(All_Binary_Results_List, Variable_Data_List_Position, 2);
                            Variable_Data_List_Position = Variable_Data_List_Position + 2;

                            // The second count sets how many two-byte parameter IDs follow. For
                            // example, 3 gives a 22-byte record (16 + 3 × 2).
                            Total_Columns = (byte)Get_Next_Data(All_Binary_Results_List, Variable_Data_List_Position, 1);
                            Variable_Data_List_Position = Variable_Data_List_Position + 1;

                            // The name is looked up from the histogram ID, not read from the
                            // payload.
                            Histogram_To_Save.Histogram_Name = Get_Histogram_Name_From_Histogram_ID(Histogram_To_Save.Histogram_ID);

                            // A zero count means no parameter IDs follow, so the next record
                            // starts right after the 16-byte header.
                            if (Total_Columns > 0)
                            {
                                for (UInt32 CNT = Total_Columns; CNT > 0; CNT--)
                                {
                                    Parameter_ID = (UInt16)Get_Next_Data(All_Binary_Results_List, Variable_Data_List_Position, 2);
                                    Variable_Data_List_Position = Variable_Data_List_Position + 2;
                                    // Each column ID is resolved against
                                    // Current_Category_Parameters_List, so the result depends on
                                    // which category list is loaded when the reply arrives.
                                    Histogram_To_Save.Connected_Parameters_List.Add(Histogram_To_Save.Get_Related_Parameter_By_Parameter_ID(Parameter_ID, Current_Category_Parameters_List));
                                }
                            }

                            // Every decoded histogram is passed on, with no validity check here,
                            // before the position moves to the next record.
                            Update_Recieved_Histogram_From_Comm(Histogram_To_Save);

                        } while (Variable_Data_List_Position < All_Binary_Results_List.Count);
                    }

                    // The shared list is cleared, then the histogram view and parameter list are
                    // redrawn once for the whole batch.
                    Recieved_Messages_List.Clear();
                    Update_Histograms_On_GUI();
                    Update_Params_List(false);

                    return new Process_Message_Result(GOT_DATA, "All settings were successfully loaded from the device.", MessageBoxIcon.Information);
                }
            }
            return new Process_Message_Result(Dont_Continue_Message_Handling);

        }

        /// <summary>
        /// Handles reply 410, a single-frame block of global parameters. The payload is loaded into
        /// a Global_Params_Struct and shown on the form. A failure to apply it to the GUI is
        /// reported as a communication error.
        /// </summary>
        private Process_Message_Result Process_Recieved_Global_Parameters(List<byte> Data_List)
        {
            Message_Parser_Class Message_Parser = new Message_Parser_Class();
            GLOBAL_PARAMETERS.Global_Params_Struct Received_Global_Params;

            if (Message_Parser.Check_If_Message_Is_Match(410, Data_List, Star_Link_Type_Combo.SelectedIndex == 1 ? true : false))
            {
                ENET3.Send_ACK_Or_NCK(PortConection, true);

                // Any non-empty payload passes this check. How its bytes map to fields is decided
                // by Update_Params_Values, not here.
                if ((Message_Parser.Try_To_Parse_Message(Data_List, false, Star_Link_Type_Combo.SelectedIndex == 1 ? true : false)) && (Message_Parser.Binary_Result_List.Count > 0)) //Binary_Result_List should follow the GLOBAL_PARAM list
                {
                    Received_Global_Params = new GLOBAL_PARAMETERS.Global_Params_Struct();
                    Received_Global_Params.Update_Params_Values(Message_Parser.Binary_Result_List);

                    // The false argument is passed through to the GUI setter. A false return turns
                    // the reply into COMM_ERROR with an error icon instead of the success text.
                    if (Set_Global_Parameters_Values_On_Gui_From_Object(Received_Global_Params, false) == false)//if false - Data Error And Abort Oprations
                    {
                        return new Process_Message_Result(COMM_ERROR, "An error occurred while trying to load settings from the device.", MessageBoxIcon.Error);
                    }

                    return new Process_Message_Result(GOT_DATA, "All settings were successfully loaded from the device.", MessageBoxIcon.Information);
                }
            }
            return new Process_Message_Result(Dont_Continue_Message_Handling);
        }

        /// <summary>
        /// Handles reply 411, seven diagnostic status bytes. They are shown either on the form's
        /// test indicators or in a separate Diagnostic_Dlg, depending on TestDiagnosticsFlag.
        /// </summary>
        private Process_Message_Result Process_Recieved_Diagnostic_Message(List<byte> Data_List)
        {
            Message_Parser_Class Message_Parser = new Message_Parser_Class();

            if (Message_Parser.Check_If_Message_Is_Match(411, Data_List, Star_Link_Type_Combo.SelectedIndex == 1 ? true : false))
            {
                ENET3.Send_ACK_Or_NCK(PortConection, true);
                // Exactly the first seven payload bytes are used; any extra bytes are ignored.
                if ((Message_Parser.Try_To_Parse_Message(Data_List, false, Star_Link_Type_Combo.SelectedIndex == 1 ? true : false)) && (Message_Parser.Binary_Result_List.Count >= 7))
                {

                    // In test mode the indicators are updated in place, and the communication
                    // state and buttons are left unchanged, so a running test can keep going.
                    if (TestDiagnosticsFlag == true)
                    {
                        TestDiagnosticsShow(Message_Parser.Binary_Result_List[0], Message_Parser.Binary_Result_List[1],
                            Message_Parser.Binary_Result_List[2], Message_Parser.Binary_Result_List[3], Message_Parser.Binary_Result_List[4],
                            Message_Parser.Binary_Result_List[5], Message_Parser.Binary_Result_List[6]);
                    }
                    else
                    {

                        // Outside test mode the exchange is closed first: communication variables
                        // are reset and buttons re-enabled. Then a modeless dialog owned by this
                        // form shows the same seven bytes.
                        Reset_Communication_Variabels();
                        Set_Button_States(false);
                        Form OpenForm = new Diagnostic_Dlg(Message_Parser.Binary_Result_List[0], Message_Parser.Binary_Result_List[1],
                             Message_Parser.Binary_Result_List[2], Message_Parser.Binary_Result_List[3], Message_Parser.Binary_Result_List[4],
                             Message_Parser.Binary_Result_List[5], Message_Parser.Binary_Result_List[6]);

                        OpenForm.Show(this);
                    }

                    return new Process_Message_Result(GOT_DATA, "", MessageBoxIcon.Information);
                }
            }
            return new Process_Message_Result(Dont_Continue_Message_Handling);
        }

        /// <summary>
        /// Updates the diagnostic indicators from the status bytes. Each picture's visibility
        /// follows one bit, and the ignition labels follow the state bytes.
        /// </summary>
        private void TestDiagnosticsShow(byte LastCommStatus, byte LastOBDCommStatus, byte LastErrors,byte Ignition_State, byte GPS_Ignition, byte Analog_Ignition_High, byte Analog_Ignition_Low)
        {
            // LastCommStatus bits: bit 0 is the CAN bus picture, bit 1 is J1708, bit 2 is OBD, and
            // bit 3 (checked at the end) is the minus-detection picture.
            if ((LastCommStatus & 1u) > 0)
                Cnbus_Communication_Pic.Visible = true;
            else
                Cnbus_Communication_Pic.Visible = false;
            if ((LastCommStatus & 2u) > 0)
                J1708_Communication_Pic.Visible = true;
            else
                J1708_Communication_Pic.Visible = false;
            if ((LastCommStatus & 4u) > 0)
                OBD_Communication_Pic.Visible = true;
            else
                OBD_Communication_Pic.Visible = false;
            // LastOBDCommStatus bits: bit 0 is the OBD CAN bus picture and bit 1 is K-line.
            if ((LastOBDCommStatus & 1u) > 0)
                OBD_CANBUS_Pic.Visible = true;
            else
                OBD_CANBUS_Pic.Visible = false;
            if ((LastOBDCommStatus & 2u) > 0)
                OBD_KLINE_Pic.Visible = true;
            else
                OBD_KLINE_Pic.Visible = false;
            // Any non-zero error byte shows the errors picture; the specific error value is not
            // shown.
            if (LastErrors > 0)
                Errors_Pic.Visible = true;
            else
                Errors_Pic.Visible = false;

            // Only 0 and 1 are known ignition states. Any other value, such as 2, shows the
            // waiting-for-debounce text.
            if (Ignition_State == 0)
            {
                Ignition_State_Result.Text = "Ignition Is Off";
            }
            else if (Ignition_State == 1)
            {
                Ignition_State_Result.Text = "Ignition Is On";
            }
            else
            {
                Ignition_State_Result.Text = "Ignition Is Unknown(Wait For Debounce Time..)";
            }

            if (GPS_Ignition == 0)
            {
                lblGpsIgnition.Text = "Gps Ign Is Off";

            }
            else
            {
                lblGpsIgnition.Text = "Gps Ign Is On";
            }

            // The two analog bytes form one 16-bit number with the first as the high byte. For
            // example, 0x01 and 0x2C give 300.
            lblAnalogIgnition.Text = Convert.ToString((Analog_Ignition_High << 8 | Analog_Ignition_Low));

            if ((LastCommStatus & 8u) > 0)
                MINUS_DETECTION_Pic.Visible = true;
            else
                MINUS_DETECTION_Pic.Visible = false;
        }

        /// <summary>
        /// Handles reply 414, the stored VIN. A special NCK means no VIN is stored and is returned
        /// as COMM_ERROR. A special ACK only reloads the command timeout and clears retries.
        /// </summary>
        private Process_Message_Result Process_Recieved_VIN_Number_Message(List<byte> Data_List, [MarshalAs(UnmanagedType.U1)] bool User_Request)
        {
            Message_Parser_Class Message_Parser;
            int Item_Cnt;
            string VIN_Number;

            if (ENET3.Is_Special_Ack_Recieved(Star_Link_Type_Combo.SelectedIndex == 1 ? true : false))
            {
                ENET3.Send_ACK_Or_NCK(PortConection, true);
                Send_Command_Timeout_Timer = 125;
                Send_Command_Total_Retries = 0;
                return new Process_Message_Result(Dont_Continue_Message_Handling);
            }
            if (ENET3.Is_Special_Nck_Recieved(Star_Link_Type_Combo.SelectedIndex == 1 ? true : false))
            {
                ENET3.Send_ACK_Or_NCK(PortConection, true);
                return new Process_Message_Result(COMM_ERROR, "Have No VIN Number Stored In Device.", MessageBoxIcon.Error);

            }

            Message_Parser = new Message_Parser_Class();

            if (Message_Parser.Check_If_Message_Is_Match(414, Data_List, Star_Link_Type_Combo.SelectedIndex == 1 ? true : false))
            {
                ENET3.Send_ACK_Or_NCK(PortConection, true);

                // At least 17 bytes are required, but the loop below converts every byte present,
                // so a longer payload gives a longer string.
                if ((Message_Parser.Try_To_Parse_Message(Data_List, true, Star_Link_Type_Combo.SelectedIndex == 1 ? true : false)) && (Message_Parser.Binary_Result_List.Count >= 17))
                {
                    VIN_Number = "";

                    // Each byte becomes one char by its numeric value through Convert.ToChar, with
                    // no text decoding.
                    for (Item_Cnt = 0; Item_Cnt < Message_Parser.Binary_Result_List.Count; Item_Cnt++)
                    {
                        VIN_Number = VIN_Number + Convert.ToChar(Message_Parser.Binary_Result_List[Item_Cnt]);
                    }

                    // The exchange is closed only for a user request; otherwise the communication
                    // state and buttons are left as they are.
                    if (User_Request == true)
                    {
                        Reset_Communication_Variabels();
                        Set_Button_States(false);
                    }

                    // The VIN dialog is modeless and owned by this form, so the handler returns
                    // without waiting for it to close.
                    Form Open_Form = new VINDlg(VIN_Number);
                    Open_Form.Show(this);


                    return new Process_Message_Result(GOT_DATA, "", MessageBoxIcon.Information);
                }
            }
            return new Process_Message_Result(Dont_Continue_Message_Handling);
        }

        /// <summary>
        /// The tacho driver ID reply (423): its bytes are the ID as text.
        /// </summary>
        private Process_Message_Result Process_Recieved_DriverID_Message(List<byte> Data_List, [MarshalAs(UnmanagedType.U1)] bool User_Request)
        {
            // No minimum payload length is checked; an empty payload still shows the box with an
            // empty ID.
            Message_Parser_Class Message_Parser = new Message_Parser_Class();

            if (Message_Parser.Check_If_Message_Is_Match(423, Data_List, Star_Link_Type_Combo.SelectedIndex == 1 ? true : false))
            {
                ENET3.Send_ACK_Or_NCK(PortConection, true);

                // As with the VIN handler, the communication state is reset only when User_Request
                // is true.
                if (Message_Parser.Try_To_Parse_Message(Data_List, true, Star_Link_Type_Combo.SelectedIndex == 1 ? true : false))
                {
                    if (User_Request == true)
                    {
                        Reset_Communication_Variabels();
                        Set_Button_States(false);
                    }

                    // MessageBox.Show is modal, so this handler does not return its result until
                    // the user closes the box. Bytes above 127 are decoded by ASCII as '?'.
                    MessageBox.Show("Driver ID : " + System.Text.Encoding.ASCII.GetString(Message_Parser.Binary_Result_List.ToArray()), "Simple eData Msg", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return new Process_Message_Result(GOT_DATA, "", MessageBoxIcon.Information);
                }
            }
            return new Process_Message_Result(Dont_Continue_Message_Handling);
        }

        /// <summary>
        /// Clears communication and test state, then asks Message_Builder to fill Commands_List
        /// with the get-VIN command.
        /// </summary>
        private void Get_VIN_Number_Button_Click(object sender, EventArgs e)
        {
            Reset_Communication_Variabels();
            ResetTests();
            Message_Builder.Fill_Commands_List_With_Get_VIN_Number_From_Device_Command_To_Send(Commands_List);
            // Set_Button_States(true) runs only when at least one command was queued. An empty or
            // null list shows the definition error instead, and the buttons are not changed.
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
        /// Handles reply 424: two payload bytes give the number of parameters found by a scan,
        /// shown in a modal box with no icon.
        /// </summary>
        private Process_Message_Result Process_Recieved_ScanResult_Message(List<byte> Data_List, [MarshalAs(UnmanagedType.U1)] bool User_Request)
        {
            Message_Parser_Class Message_Parser = new Message_Parser_Class();
            string ScanResult;
            int ScanResultInt;

            if (Message_Parser.Check_If_Message_Is_Match(424, Data_List, Star_Link_Type_Combo.SelectedIndex == 1 ? true : false))
            {
                ENET3.Send_ACK_Or_NCK(PortConection, true);

                if ((Message_Parser.Try_To_Parse_Message(Data_List, true, Star_Link_Type_Combo.SelectedIndex == 1 ? true : false)) && (Message_Parser.Binary_Result_List.Count >= 2))
                {
                    // The first byte is the high byte. For example, bytes 0x01 and 0x05 give 256 +
                    // 5 = 261.
                    ScanResultInt = (Message_Parser.Binary_Result_List[0] * 256);
                    ScanResult = Convert.ToString(Message_Parser.Binary_Result_List[1] + (ScanResultInt));
                    // The count is shown directly here. The result returned afterward has empty
                    // text, so any status text for this reply comes only from this box.
                    System.Windows.Forms.MessageBox.Show("Scan Finished With " + ScanResult + " Parameters", "Simple eData Msg",
                                                 System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.None);


                    return new Process_Message_Result(GOT_DATA, "", MessageBoxIcon.Information);
                }
            }
            return new Process_Message_Result(Dont_Continue_Message_Handling);
        }

    }
}
