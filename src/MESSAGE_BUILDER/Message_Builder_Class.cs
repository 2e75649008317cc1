/*
 * Builds device command strings in two encodings, and either lists them for display or queues them
 * for sending. Each Prepare_ method returns a bare command made of the device ID in decimal, a
 * numeric command code, a mode flag (1 for binary, 0 for text), a last-part flag, a part number
 * and then a payload. In binary mode each payload byte is one char. In text mode each byte is two
 * uppercase hex digits. The three Prepare_Send_ methods split a list into size-limited parts and
 * fill in the flags afterwards. The wrapper methods and Create_All_Serevr_Commands pass commands
 * through Create_Command, while the Fill_ methods pair binary commands for global.Device_ID with a
 * Command_To_Send_Enum value in a caller's list.
 */
using GLOBALS;
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using GLOBAL_PARAMETERS;

// Message_Builder_Class belongs to the MESSAGE_BUILDER namespace
namespace MESSAGE_BUILDER
{
    /// <summary>
    /// Declares no fields, so every method builds its result only from its arguments and, in the
    /// Fill_ methods, from global.Device_ID. One instance can therefore serve any number of calls,
    /// and the calls need no set order between them.
    /// </summary>
    internal class Message_Builder_Class
    {

        /// <summary>
        /// Packs parameters into parts greedily. Each item's string joins the open part while the
        /// part's length plus the item's length stays within Max_Message_Size; otherwise the part
        /// is closed and a new one begins with its own header and type code. Lengths are measured
        /// while the XX and YY placeholders are still in place, so from part 10 onward the finished
        /// text is one char longer than measured. Null or empty Params gives an empty list.
        /// </summary>
        public List<string> Prepare_Send_Can_Engine_Parameters_Commands(List<PARAMETERS.Parameter_Struct> Params, [MarshalAs(UnmanagedType.U1)] bool Binary, int Max_Message_Size, [MarshalAs(UnmanagedType.U1)] bool Delete_And_Update, byte DeviceID)
        {
            List<string> Result = new List<string>();


            // A null or empty list skips all work, so the caller gets an empty list rather than a
            // list holding one bare header.
            if (Params != null && Params.Count > 0)
            {
                // An empty string marks that no part is open yet; the checks below use this to
                // tell the first item from the later ones.
                string Temp_Result = "";

                for (int i = 0; i < Params.Count; i++)
                {
                    string Parameter_String;


                    // The payload comes whole from the item's own binary or text conversion; this
                    // method only measures it and concatenates it, and never looks inside it.
                    if (Binary)
                    {
                        Parameter_String = Params[i].Get_Parameter_As_Binary_String();
                              

                    }
                    else
                    {
                        Parameter_String = Params[i].Get_Parameter_As_Text_String();



                    }

                    // Worked example with DeviceID 5, text mode, Max_Message_Size 40 and four
                    // 8-char items. The first item opens a part of 14 header chars, 2 type chars
                    // and 8 payload chars, 24 in all. The second item makes 32 and the third
                    // exactly 40; both fit because the test is strictly greater than. The fourth
                    // would make 48, so the 40-char part is closed and the fourth item opens a
                    // second part.
                    if (Parameter_String.Length + Temp_Result.Length > Max_Message_Size)
                    {
                        // An item too big for the limit while no part is open falls through and
                        // opens a part anyway. A single item longer than the limit therefore
                        // becomes an oversized part of its own; it is never dropped.
                        if (Temp_Result != "")
                        {
                            Result.Add(Temp_Result);
                        }
                         
                    }
                    else
                    {
                        // If the item fits and a part is open, the item joins that part. If it
                        // fits but nothing is open yet (the first item), control falls through to
                        // open the first part.
                        if (Temp_Result != "")
                        {
                            Temp_Result += Parameter_String;
                            // Skips the header code below, which must run only when a new part
                            // begins; without this each item would reset Temp_Result.
                            continue;
                        }
                    }

                    // XX and YY hold the places of the last-part flag and the part number, which
                    // stay unknown until every item has been placed. DeviceID is a byte, so string
                    // concatenation writes it in decimal; for example, 12 gives "12,301,1,XX,YY,".
                    if (Binary)
                    {
                        Temp_Result = DeviceID + ",301" + ",1,XX,YY,";
                    }
                    else
                    {
                        Temp_Result = DeviceID + ",301" +  ",0,XX,YY,";
                    }

                    // Only the first part gets type 1 when Delete_And_Update is set. Every later
                    // part gets type 2, and so does every part when the flag is clear from the
                    // start.
                    if (Delete_And_Update)
                    {
                        // This changes only the method's own copy of the bool argument; clearing
                        // it is what keeps type 1 to the first part this call opens.
                        Delete_And_Update = false;

                        if (Binary)
                        {

                            // In binary mode the type code is a single char whose code equals the
                            // value. In text mode it is the two hex digits "01", or "02" below.
                            Temp_Result += System.Convert.ToChar(1);
                        }
                        else
                        {

                            Temp_Result += Get_Byte_As_String_Hex(1);
                        }

                    }
                    else
                    {
                        if (Binary)
                        {

                            Temp_Result += System.Convert.ToChar(2);
                        }
                        else
                        {

                            Temp_Result += Get_Byte_As_String_Hex(2);
                        }
                    }

                    // The item that opens a part follows the header and type code, even if these
                    // three together already exceed the limit.
                    Temp_Result += Parameter_String;


                }

                // The loop never closes the last open part, so it is added here; for a non-empty
                // input this leaves at least one part in Result.
                Result.Add(Temp_Result);

                if (Result.Count > 0)
                {
                    // The second pass fills the placeholders. Part numbers count from 1, and only
                    // the final part gets flag 1. With text mode and three parts the headers end
                    // in ",301,0,0,1,", ",301,0,0,2," and ",301,0,1,3,". A single part gets
                    // ",0,1,1,", the same as the one-part commands built below.
                    for (int i = 0; i < Result.Count; i++)
                    {
                        int temp_i = i + 1;
                        // Only the first occurrence, the header's, is replaced: a binary
                        // payload may hold the same two letters.
                        Result[i] = new Regex("YY").Replace(Result[i], temp_i.ToString(), 1);

                        // XX is replaced after YY on the same string. The device ID is written as
                        // decimal digits and comes first, so the first "XX" in the string is still
                        // the header's.
                        if (i == Result.Count - 1)
                        {
                            Result[i] = new Regex("XX").Replace(Result[i], "1", 1);
                        }
                        else
                        {
                            Result[i] = new Regex("XX").Replace(Result[i], "0", 1);
                        }
                    }
                }
            }

            return Result;
        }

        /// <summary>
        /// Requests the stored parameters using sub-code 7 after code 301, followed by the size
        /// limit as a two-byte big-endian value. The "1,1," in the header matches what a one-part
        /// send gets. Example: Max_Message_Size 1000 is 0x03E8, so text mode appends "07", "03" and
        /// "E8", and binary mode appends the chars 7, 3 and 232.
        /// </summary>
        public string Prepare_Load_Can_Engine_Parameters_Command([MarshalAs(UnmanagedType.U1)] bool Binary, UInt16 Max_Message_Size, byte DeviceID)
        {
            string Result;


            if (Binary)
            {
                Result = DeviceID + ",301" + ",1,1,1,";
                Result += System.Convert.ToChar(7);
                // The high byte comes first. A UInt16 shifted right by 8 is at most 255, so the
                // char code stays within byte range without a mask.
                Result += System.Convert.ToChar(Max_Message_Size >> 8);
                Result += System.Convert.ToChar(Max_Message_Size & 0xFF);
            }
            else
            {
                Result = DeviceID + ",301" + ",0,1,1," + Get_Byte_As_String_Hex(7);

                // Text mode pads each byte by hand. A value below 16 gets a leading "0", so every
                // byte takes exactly two hex digits, which is the same result
                // Get_Byte_As_String_Hex produces.
                byte Data_b = (byte)(Max_Message_Size >> 8);
                string Data_s;

                if (Data_b < 16) Result += "0";
                Data_s = Data_b.ToString("X");
                Result += Data_s;

                // The cast to byte keeps the low 8 bits, which matches the & 0xFF mask in the
                // binary branch.
                Data_b = (byte)(Max_Message_Size);
                if (Data_b < 16) Result += "0";
                Data_s = Data_b.ToString("X");
                

                Result += Data_s;


            }

            return Result;
        }

        /// <summary>
        /// Sends Value as four bytes, most significant first, under code 317. Example: 100000 is
        /// 0x000186A0, so text mode appends "000186A0" and binary mode appends the chars 0, 1, 134
        /// and 160.
        /// </summary>
        public string Prepare_SetOdometer_Command([MarshalAs(UnmanagedType.U1)] bool Binary, UInt32 Value, byte DeviceID)
        {
            string Result;


            if (Binary)
            {
                Result = DeviceID + ",317" + ",1,1,1,";
                // A UInt32 shifted right by 24 is at most 255, so the top byte needs no mask; the
                // three lower bytes are masked with 0xFF.
                Result += System.Convert.ToChar(Value >> 24);
                Result += System.Convert.ToChar((Value >> 16) & 0xFF);
                Result += System.Convert.ToChar((Value >> 8) & 0xFF);
                Result += System.Convert.ToChar(Value & 0xFF);
            }
            else
            {
                Result = DeviceID + ",317" + ",0,1,1,";

                // Each cast to byte keeps only the low 8 bits of the shifted value, so the four
                // steps write bytes 3, 2, 1 and 0 in that order.
                byte Data_b = (byte)(Value >> 24);
                string Data_s;

                if (Data_b < 16) Result += "0";
                Data_s = Data_b.ToString("X");
                Result += Data_s;

                Data_b = (byte)(Value >> 16);
                if (Data_b < 16) Result += "0";
                Data_s = Data_b.ToString("X");
                Result += Data_s;

                Data_b = (byte)(Value >> 8);
                if (Data_b < 16) Result += "0";
                Data_s = Data_b.ToString("X");
                Result += Data_s;

                Data_b = (byte)Value;
                if (Data_b < 16) Result += "0";
                Data_s = Data_b.ToString("X");
                Result += Data_s;
            }

            return Result;
        }

        /// <summary>
        /// This read request has no payload: in both modes the command ends right after the "1,1,"
        /// header, and the two modes differ only in the flag after code 318.
        /// </summary>
        public string Prepare_GetOdometer_Command([MarshalAs(UnmanagedType.U1)] bool Binary, byte DeviceID)
        {
            string Result;

            if (Binary)
            {
                Result = DeviceID + ",318" + ",1,1,1,";
            }
            else
            {
                Result = DeviceID + ",318" + ",0,1,1,";

            }

            return Result;
        }

        /// <summary>
        /// Uses the same four-byte big-endian layout as Prepare_SetOdometer_Command, under code
        /// 321. The maximum value 0xFFFFFFFF gives "FFFFFFFF" in text mode and four chars with code
        /// 255 in binary mode.
        /// </summary>
        public string Prepare_SetTotalFuel_Command([MarshalAs(UnmanagedType.U1)] bool Binary, UInt32 Value, byte DeviceID)
        {
            string Result;


            if (Binary)
            {
                Result = DeviceID + ",321" + ",1,1,1,";
                Result += System.Convert.ToChar(Value >> 24);
                Result += System.Convert.ToChar((Value >> 16) & 0xFF);
                Result += System.Convert.ToChar((Value >> 8) & 0xFF);
                Result += System.Convert.ToChar(Value & 0xFF);
            }
            else
            {
                Result = DeviceID + ",321" + ",0,1,1,";

                byte Data_b = (byte)(Value >> 24);
                string Data_s;

                if (Data_b < 16) Result += "0";
                Data_s = Data_b.ToString("X");
                Result += Data_s;

                Data_b = (byte)(Value >> 16);
                if (Data_b < 16) Result += "0";
                Data_s = Data_b.ToString("X");
                Result += Data_s;

                Data_b = (byte)(Value >> 8);
                if (Data_b < 16) Result += "0";
                Data_s = Data_b.ToString("X");
                Result += Data_s;

                Data_b = (byte)Value;
                if (Data_b < 16) Result += "0";
                Data_s = Data_b.ToString("X");
                Result += Data_s;
            }

            return Result;
        }

        /// <summary>
        /// A request with no payload, under code 322; the modes differ only in the flag.
        /// </summary>
        public string Prepare_GetTotalFuel_Command([MarshalAs(UnmanagedType.U1)] bool Binary, byte DeviceID)
        {
            string Result;

            if (Binary)
            {
                Result = DeviceID + ",322" + ",1,1,1,";
            }
            else
            {
                Result = DeviceID + ",322" + ",0,1,1,";

            }

            return Result;
        }

        /// <summary>
        /// Uses the same four-byte layout again, under code 319. A value of 256 gives "00000100" in
        /// text mode and the chars 0, 0, 1 and 0 in binary mode.
        /// </summary>
        public string Prepare_SetTotalTime_Command([MarshalAs(UnmanagedType.U1)] bool Binary, UInt32 Value, byte DeviceID)
        {
            string Result;


            if (Binary)
            {
                Result = DeviceID + ",319" + ",1,1,1,";
                Result += System.Convert.ToChar(Value >> 24);
                Result += System.Convert.ToChar((Value >> 16) & 0xFF);
                Result += System.Convert.ToChar((Value >> 8) & 0xFF);
                Result += System.Convert.ToChar(Value & 0xFF);
            }
            else
            {
                Result = DeviceID + ",319" + ",0,1,1,";

                byte Data_b = (byte)(Value >> 24);
                string Data_s;

                if (Data_b < 16) Result += "0";
                Data_s = Data_b.ToString("X");
                Result += Data_s;

                Data_b = (byte)(Value >> 16);
                if (Data_b < 16) Result += "0";
                Data_s = Data_b.ToString("X");
                Result += Data_s;

                Data_b = (byte)(Value >> 8);
                if (Data_b < 16) Result += "0";
                Data_s = Data_b.ToString("X");
                Result += Data_s;

                Data_b = (byte)Value;
                if (Data_b < 16) Result += "0";
                Data_s = Data_b.ToString("X");
                Result += Data_s;
            }

            return Result;
        }

        /// <summary>
        /// A request with no payload, under code 320.
        /// </summary>
        public string Prepare_GetTotalTime_Command([MarshalAs(UnmanagedType.U1)] bool Binary, byte DeviceID)
        {
            string Result;

            if (Binary)
            {
                Result = DeviceID + ",320" + ",1,1,1,";
            }
            else
            {
                Result = DeviceID + ",320" + ",0,1,1,";

            }

            return Result;
        }

        /// <summary>
        /// Sends sub-code 30 under code 301, then Car_Type as two big-endian bytes. Example: car
        /// type 258 (0x0102) appends "1E0102" in text mode, because 30 is 0x1E. In binary mode it
        /// appends the chars 30, 1 and 2.
        /// </summary>
        public string Prepare_Set_Car_Type_Command([MarshalAs(UnmanagedType.U1)] bool Binary, UInt16 Car_Type, byte DeviceID)
        {
            string Result;


            if (Binary)
            {
                Result = DeviceID + ",301" + ",1,1,1,";
                Result += System.Convert.ToChar(30);
                Result += System.Convert.ToChar(Car_Type >> 8);
                Result += System.Convert.ToChar(Car_Type & 0xFF);
            }
            else
            {
                Result = DeviceID + ",301" + ",0,1,1," + Get_Byte_As_String_Hex(30);

                byte Data_b = (byte)(Car_Type >> 8);
                string Data_s;

                if (Data_b < 16) Result += "0";
                Data_s = Data_b.ToString("X");
                
                Result += Data_s;

                Data_b = (byte)Car_Type;
                if (Data_b < 16) Result += "0";
                
                Data_s = Data_b.ToString("X");

                Result += Data_s;

            }

            return Result;
        }

        /// <summary>
        /// Sends sub-code 31 and no further data, so a text-mode command ends in "1F".
        /// </summary>
        public string Prepare_Get_Car_Type_Command([MarshalAs(UnmanagedType.U1)] bool Binary, byte DeviceID)
        {
            string Result;

            if (Binary)
            {
                Result = DeviceID + ",301" + ",1,1,1,";
                Result += System.Convert.ToChar(31);
            }
            else
            {
                Result = DeviceID + ",301" + ",0,1,1," + Get_Byte_As_String_Hex(31);
            }

            return Result;
        }
         
        /// <summary>
        /// Sends sub-code 16, then ParameterID as two big-endian bytes. ID 5 gives the text payload
        /// "100005", because 16 is 0x10.
        /// </summary>
        public string Prepare_Delete_Can_Engine_Specific_Parameter_Command([MarshalAs(UnmanagedType.U1)] bool Binary, UInt16 ParameterID, byte DeviceID)
        {
            string Result;

            if (Binary)
            {
                Result = DeviceID + ",301" + ",1,1,1,";
                Result += System.Convert.ToChar(16);
                Result += System.Convert.ToChar(ParameterID >> 8);
                Result += System.Convert.ToChar(ParameterID & 0xFF);
            }
            else
            {
                Result = DeviceID + ",301" + ",0,1,1," + Get_Byte_As_String_Hex(16);

                byte Data_b = (byte)(ParameterID >> 8);
                string Data_s;

                if (Data_b < 16) Result += "0";
                Data_s = Data_b.ToString("X");

                Result += Data_s;

                Data_b = (byte)(ParameterID);
                if (Data_b < 16) Result += "0";
                Data_s = Data_b.ToString("X");

                Result += Data_s;

            }

            return Result;
        }
         
        /// <summary>
        /// Sends sub-code 10 alone: text mode writes "0A", and binary mode writes one char with
        /// code 10, the line-feed char. A binary command can therefore hold control characters.
        /// </summary>
        public string Prepare_Delete_All_Can_Engine_Parameters_Command([MarshalAs(UnmanagedType.U1)] bool Binary, byte DeviceID)
        {
            string Result;
            

            if (Binary)
            {
                Result = DeviceID + ",301" + ",1,1,1,";
                Result +=  System.Convert.ToChar(10);
            }
            else
            {
                Result = DeviceID + ",301" + ",0,1,1," + Get_Byte_As_String_Hex(10);

                
            }

            return Result;
        }

        /// <summary>
        /// Sends sub-code 13, then ParameterID as two bytes. ID 300 (0x012C) gives the text payload
        /// "0D012C".
        /// </summary>
        public string Prepare_Load_Can_Engine_Specific_Parameter_Command([MarshalAs(UnmanagedType.U1)] bool Binary, UInt16 ParameterID, byte DeviceID)
        {
            string Result;

            if (Binary)
            {
                Result = DeviceID + ",301" + ",1,1,1,";
                Result += System.Convert.ToChar(13);
                Result += System.Convert.ToChar(ParameterID >> 8);
                Result += System.Convert.ToChar(ParameterID & 0xFF);
            }
            else
            {
                Result = DeviceID + ",301" + ",0,1,1," + Get_Byte_As_String_Hex(13);

                byte Data_b = (byte)(ParameterID >> 8);
                string Data_s;

                if (Data_b < 16) Result += "0";
                Data_s = Data_b.ToString("X");

                Result += Data_s;

                Data_b = (byte)ParameterID;
                if (Data_b < 16) Result += "0";

                Data_s = Data_b.ToString("X");

                Result += Data_s;

            }

            return Result;
        }

        /// <summary>
        /// Splits rules into parts the same way Prepare_Send_Can_Engine_Parameters_Commands splits
        /// parameters, but uses type 3 for the first part when Delete_And_Update is set and type 4
        /// for the rest. Null or empty Rules gives an empty list. The part number and last-part
        /// flag are filled in by the same second pass.
        /// </summary>
        public List<string> Prepare_Send_Can_Engine_Rules_Commands(List<RULES.Rule_Struct> Rules, [MarshalAs(UnmanagedType.U1)] bool Binary, int Max_Message_Size, [MarshalAs(UnmanagedType.U1)] bool Delete_And_Update, byte DeviceID)
        {
            List<string> Result = new List<string>();


            if (Rules != null && Rules.Count > 0)
            {
                string Temp_Result = "";

                for (int i = 0; i < Rules.Count; i++)
                {
                    string Parameter_String;



                    if (Binary)
                    {
                        Parameter_String = Rules[i].Get_Rule_As_Binary_String();


                    }
                    else
                    {
                        Parameter_String = Rules[i].Get_Rule_As_Text_String();



                    }



                    // A part is closed when the next rule would push its measured length past
                    // Max_Message_Size. A rule that does not fit even with no part open still
                    // opens a part of its own.
                    if (Parameter_String.Length + Temp_Result.Length > Max_Message_Size)
                    {
                        if (Temp_Result != "")
                        {
                            Result.Add(Temp_Result);
                        }

                    }
                    else
                    {
                        if (Temp_Result != "")
                        {
                            Temp_Result += Parameter_String;
                            // Joins the rule to the open part and skips the header code, so no
                            // second header appears inside a part.
                            continue;
                        }
                    }

                    if (Binary)
                    {
                        Temp_Result = DeviceID + ",301" + ",1,XX,YY,";
                    }
                    else
                    {
                        Temp_Result = DeviceID + ",301" + ",0,XX,YY,";
                    }

                    // Only the first part opened in this call gets type 3, because the local copy
                    // of the flag is cleared right after it is used.
                    if (Delete_And_Update)
                    {
                        Delete_And_Update = false;

                        if (Binary)
                        {

                            Temp_Result += System.Convert.ToChar(3);
                        }
                        else
                        {

                            Temp_Result += Get_Byte_As_String_Hex(3);
                        }

                    }
                    else
                    {
                        if (Binary)
                        {

                            Temp_Result += System.Convert.ToChar(4);
                        }
                        else
                        {

                            Temp_Result += Get_Byte_As_String_Hex(4);
                        }
                    }

                    Temp_Result += Parameter_String;
             
                }

                // Adds the last part, which the loop never closes itself.
                Result.Add(Temp_Result); 

                if (Result.Count > 0)
                {
                    // Numbers the parts from 1 and gives flag 1 only to the final part, replacing
                    // only the first placeholder of each kind in each string.
                    for (int i = 0; i < Result.Count; i++)
                    {
                        int temp_i = i + 1;
                        Result[i] = new Regex("YY").Replace(Result[i], temp_i.ToString(), 1);

                        if (i == Result.Count - 1)
                        {
                            Result[i] = new Regex("XX").Replace(Result[i], "1", 1);
                        }
                        else
                        {
                            Result[i] = new Regex("XX").Replace(Result[i], "0", 1);
                        }
                    }
                }
            }

            return Result;
        }

        /// <summary>
        /// Requests the stored rules using sub-code 8 and a two-byte size limit. A limit of 512
        /// (0x0200) gives the text payload "080200".
        /// </summary>
        public string Prepare_Load_Can_Engine_Rules_Command([MarshalAs(UnmanagedType.U1)] bool Binary, UInt16 Max_Message_Size, byte DeviceID)
        {
            string Result;


            if (Binary)
            {
                Result = DeviceID + ",301" + ",1,1,1,";
                Result += System.Convert.ToChar(8);
                Result += System.Convert.ToChar(Max_Message_Size >> 8);
                Result += System.Convert.ToChar(Max_Message_Size & 0xFF);
            }
            else
            {
                Result = DeviceID + ",301" + ",0,1,1," + Get_Byte_As_String_Hex(8);

                byte Data_b = (byte)(Max_Message_Size >> 8);
                string Data_s;

                if (Data_b < 16) Result += "0";
                Data_s = Data_b.ToString("X");
                Result += Data_s;

                Data_b = (byte)(Max_Message_Size);
                if (Data_b < 16) Result += "0";
                Data_s = Data_b.ToString("X");
                Result += Data_s;


            }

            return Result;
        }

        /// <summary>
        /// Sends sub-code 14, then RuleID as two big-endian bytes. RuleID 1 gives "0E0001" in text
        /// mode.
        /// </summary>
        public string Prepare_Load_Specific_Can_Engine_Rule_Command([MarshalAs(UnmanagedType.U1)] bool Binary, UInt16 RuleID, byte DeviceID)
        {
            string Result;

            if (Binary)
            {
                Result = DeviceID + ",301" + ",1,1,1,";
                Result += System.Convert.ToChar(14);
                Result += System.Convert.ToChar(RuleID >> 8);
                Result += System.Convert.ToChar(RuleID & 0xFF);
            }
            else
            {
                Result = DeviceID + ",301" + ",0,1,1," + Get_Byte_As_String_Hex(14);

                byte Data_b = (byte)(RuleID >> 8);
                string Data_s;

                if (Data_b < 16) Result += "0";
                Data_s = Data_b.ToString("X");

                Result += Data_s;

                Data_b = (byte)(RuleID);
                if (Data_b < 16) Result += "0";

                Data_s = Data_b.ToString("X");

                Result += Data_s;
            }

            return Result;
        }

        /// <summary>
        /// Sends sub-code 17 (0x11), then RuleID. RuleID 255 gives the text payload "1100FF".
        /// </summary>
        public string Prepare_Delete_Specific_Can_Engine_Rule_Command([MarshalAs(UnmanagedType.U1)] bool Binary, UInt16 RuleID, byte DeviceID)
        {
            string Result;

            if (Binary)
            {
                Result = DeviceID + ",301" + ",1,1,1,";
                Result += System.Convert.ToChar(17);
                Result += System.Convert.ToChar(RuleID >> 8);
                Result += System.Convert.ToChar(RuleID & 0xFF);
            }
            else
            {
                Result = DeviceID + ",301" + ",0,1,1," + Get_Byte_As_String_Hex(17);

                byte Data_b = (byte)(RuleID >> 8);
                string Data_s;

                if (Data_b < 16) Result += "0";
                Data_s = Data_b.ToString("X");

                Result += Data_s;

                Data_b = (byte)(RuleID);
                if (Data_b < 16) Result += "0";

                Data_s = Data_b.ToString("X");

                Result += Data_s;
            }

            return Result;
        }

        /// <summary>
        /// Sends sub-code 11 alone, written as "0B" in text mode.
        /// </summary>
        public string Prepare_Delete_All_Can_Engine_Rules_Command([MarshalAs(UnmanagedType.U1)] bool Binary, byte DeviceID)
        {
            string Result;
            

            if (Binary)
            {
                Result = DeviceID + ",301" + ",1,1,1,";
                Result +=  System.Convert.ToChar(11);
            }
            else
            {
                Result = DeviceID + ",301" + ",0,1,1," + Get_Byte_As_String_Hex(11);

                
            }

            return Result;
        }

        /// <summary>
        /// Sends code 302 followed by every byte of Global_Params_List in list order, one char per
        /// byte in binary mode or two hex digits per byte in text mode. Unlike the split sends,
        /// this always gives a single command with no size limit. Example: the bytes 1 and 255 give
        /// the text payload "01FF".
        /// </summary>
        public string Prepare_Send_Global_Parameters_Commands(List<byte> Global_Params_List, [MarshalAs(UnmanagedType.U1)] bool Binary, byte DeviceID)
        {
            string Result;
            


            if (Binary)
            {
                Result = DeviceID + ",302" + ",1,1,1,";

             

            }
            else
            {
                Result = DeviceID + ",302" + ",0,1,1,";

                

            }

            // A null or empty list still returns the bare header, so callers always get a command
            // string back.
            if (Global_Params_List != null && Global_Params_List.Count > 0)
            {
                for (int i = 0; i < Global_Params_List.Count; i++)
                {
                    if (Binary)
                    {
                        Result += System.Convert.ToChar(Global_Params_List[i]);
                    }
                    else
                    {
                        Result += Get_Byte_As_String_Hex(Global_Params_List[i]);
                    }
                }
            }
            

            return Result;
        }

        /// <summary>
        /// A request with no payload, under code 303.
        /// </summary>
        public string Prepare_Load_Global_Parameters_Command([MarshalAs(UnmanagedType.U1)] bool Binary, byte DeviceID)
        {
            string Result;


            if (Binary)
            {
                Result = DeviceID + ",303" + ",1,1,1,";
               
            }
            else
            {
                Result = DeviceID + ",303" + ",0,1,1,";
            }

            return Result;
        }

        /// <summary>
        /// A command with no payload, under code 309.
        /// </summary>
        public string Prepare_Start_Version_Upgrade_Command([MarshalAs(UnmanagedType.U1)] bool Binary, byte DeviceID)
        {
            string Result;


            if (Binary)
            {
                Result = DeviceID + ",309" + ",1,1,1,";
                
            }
            else
            {
                Result = DeviceID + ",309" + ",0,1,1,";
            }

            return Result;
        }

        /// <summary>
        /// A command with no payload, under code 304.
        /// </summary>
        public string Prepare_Set_To_Defaults_Command([MarshalAs(UnmanagedType.U1)] bool Binary, byte DeviceID)
        {
            string Result;


            if (Binary)
            {
                Result = DeviceID + ",304" + ",1,1,1,";

            }
            else
            {
                Result = DeviceID + ",304" + ",0,1,1,";
            }

            return Result;
        }

        /// <summary>
        /// A command with no payload, under code 305.
        /// </summary>
        public string Prepare_Do_Reset_Command([MarshalAs(UnmanagedType.U1)] bool Binary, byte DeviceID)
        {
            string Result;

            if (Binary)
            {
                Result = DeviceID + ",305" + ",1,1,1,";
            }
            else
            {
                Result = DeviceID + ",305" + ",0,1,1,";
            }

            return Result;
        }

        /// <summary>
        /// A request with no payload, under code 324.
        /// </summary>
        public string Prepare_Get_Current_Values_Command([MarshalAs(UnmanagedType.U1)] bool Binary, byte DeviceID)
        {
            string Result;

            if (Binary)
            {
                Result = DeviceID + ",324" + ",1,1,1,";
            }
            else
            {
                Result = DeviceID + ",324" + ",0,1,1,";
            }

            return Result;
        }

        /// <summary>
        /// A command with no payload, under code 314; the matching enable builder below uses 315.
        /// </summary>
        public string Prepare_Disable_Starlink_Command([MarshalAs(UnmanagedType.U1)] bool Binary, byte DeviceID)
        {
            string Result;

            if (Binary)
            {
                Result = DeviceID + ",314" + ",1,1,1,";
            }
            else
            {
                Result = DeviceID + ",314" + ",0,1,1,";
            }

            return Result;
        }

        /// <summary>
        /// A command with no payload, under code 315.
        /// </summary>
        public string Prepare_Enable_Starlink_Command([MarshalAs(UnmanagedType.U1)] bool Binary, byte DeviceID)
        {
            string Result;

            if (Binary)
            {
                Result = DeviceID + ",315" + ",1,1,1,";
            }
            else
            {
                Result = DeviceID + ",315" + ",0,1,1,";
            }

            return Result;
        }

        /// <summary>
        /// A command with no payload, under code 312.
        /// </summary>
        public string Prepare_Scan_Fms_Command([MarshalAs(UnmanagedType.U1)] bool Binary, byte DeviceID)
        {
            string Result;

            if (Binary)
            {
                Result = DeviceID + ",312" + ",1,1,1,";
            }
            else
            {
                Result = DeviceID + ",312" + ",0,1,1,";
            }

            return Result;
        }

        /// <summary>
        /// A command with no payload, under code 313.
        /// </summary>
        public string Prepare_Can_IDX_Command([MarshalAs(UnmanagedType.U1)] bool Binary, byte DeviceID)
        {
            string Result;

            if (Binary)
            {
                Result = DeviceID + ",313" + ",1,1,1,";
            }
            else
            {
                Result = DeviceID + ",313" + ",0,1,1,";
            }

            return Result;
        }

        /// <summary>
        /// Sends code 323 followed by Id as four big-endian bytes. Text mode formats the whole
        /// value with "X8" in one step, which pads it to eight uppercase hex digits. Example:
        /// 0x18FEF1 gives "0018FEF1" in text mode and the chars 0, 24, 254 and 241 in binary mode.
        /// </summary>
        public string Prepare_Can_MSGX_Command([MarshalAs(UnmanagedType.U1)] bool Binary, UInt32 Id, byte DeviceID)
        {
            string Result, Data_s = "";



            if (Binary)
            {
                Result = DeviceID + ",323" + ",1,1,1,";
                Result += System.Convert.ToChar(Id >> 24);
                Result += System.Convert.ToChar((Id >> 16) & 0xFF);
                Result += System.Convert.ToChar((Id >> 8) & 0xFF);
                Result += System.Convert.ToChar(Id & 0xFF);
            }
            else
            {
                Result = DeviceID + ",323" + ",0,1,1,";

                UInt32 Data_b = Id;
                Data_s = Data_b.ToString("X8");

                Result += Data_s;

            }

            return Result;
        }

        /// <summary>
        /// Sends code 316 followed by minusTime as a single byte. A value of 10 gives "0A" in text
        /// mode.
        /// </summary>
        public string Prepare_TestMinus_Command([MarshalAs(UnmanagedType.U1)] bool Binary, byte minusTime, byte DeviceID)
        {
            string Result;

            if (Binary)
            {
                Result = DeviceID + ",316" + ",1,1,1,";
                Result += System.Convert.ToChar(minusTime);
            }
            else
            {
                Result = DeviceID + ",316" + ",0,1,1,";

                Result +=Get_Byte_As_String_Hex(minusTime);

            }

            return Result;
        }

        /// <summary>
        /// Sends code 325 followed by minus as a single byte, the same one-byte layout as the code
        /// 316 builder above.
        /// </summary>
        public string Prepare_SetMinus_Command([MarshalAs(UnmanagedType.U1)] bool Binary, byte minus, byte DeviceID)
        {
            string Result;

            if (Binary)
            {
                Result = DeviceID + ",325" + ",1,1,1,";
                Result += System.Convert.ToChar(minus);
            }
            else
            {
                Result = DeviceID + ",325" + ",0,1,1,";

                Result += Get_Byte_As_String_Hex(minus);

            }

            return Result;
        }

        /// <summary>
        /// A request with no payload, under code 306.
        /// </summary>
        public string Prepare_Get_Diagnostic_Command([MarshalAs(UnmanagedType.U1)] bool Binary, byte DeviceID)
        {
            string Result;

            if (Binary)
            {
                Result = DeviceID + ",306" + ",1,1,1,";
            }
            else
            {
                Result = DeviceID + ",306" + ",0,1,1,";
            }

            return Result;
        }

        /// <summary>
        /// A request with no payload, under code 308.
        /// </summary>
        public string Prepare_Load_Version_Command([MarshalAs(UnmanagedType.U1)] bool Binary, byte DeviceID)
        {
            string Result;

            if (Binary)
            {
                Result = DeviceID + ",308" + ",1,1,1,";
            }
            else
            {
                Result = DeviceID + ",308" + ",0,1,1,";
            }

            return Result;
        }

        /// <summary>
        /// Sends sub-code 25, written as "19" in text mode.
        /// </summary>
        public string Prepare_Get_Exist_Fault_Codes_Command([MarshalAs(UnmanagedType.U1)] bool Binary, byte DeviceID)
        {
            string Result;


            if (Binary)
            {
                Result = DeviceID + ",301" + ",1,1,1,";
                Result += System.Convert.ToChar(25);
            }
            else
            {
                Result = DeviceID + ",301" + ",0,1,1," + Get_Byte_As_String_Hex(25);
            }

            return Result;
        }

        /// <summary>
        /// Sends sub-code 26, written as "1A" in text mode.
        /// </summary>
        public string Prepare_Reset_Exist_Fault_Codes_Command([MarshalAs(UnmanagedType.U1)] bool Binary, byte DeviceID)
        {
            string Result;

            if (Binary)
            {
                Result = DeviceID + ",301" + ",1,1,1,";
                Result += System.Convert.ToChar(26);
            }
            else
            {
                Result = DeviceID + ",301" + ",0,1,1," + Get_Byte_As_String_Hex(26);
            }

            return Result;
        }

        /// <summary>
        /// Sends sub-code 27, written as "1B" in text mode.
        /// </summary>
        public string Prepare_Reset_DTCs_From_Car_Command([MarshalAs(UnmanagedType.U1)] bool Binary, byte DeviceID)
        {
            string Result;

            if (Binary)
            {
                Result = DeviceID + ",301" + ",1,1,1,";
                Result += System.Convert.ToChar(27);
            }
            else
            {
                Result = DeviceID + ",301" + ",0,1,1," + Get_Byte_As_String_Hex(27);
            }

            return Result;
        }

        /// <summary>
        /// Sends sub-code 28, written as "1C" in text mode.
        /// </summary>
        public string Prepare_GET_Vin_Number_Command([MarshalAs(UnmanagedType.U1)] bool Binary, byte DeviceID)
        {
            string Result;

            if (Binary)
            {
                Result = DeviceID + ",301" + ",1,1,1,";
                Result += System.Convert.ToChar(28);
            }
            else
            {
                Result = DeviceID + ",301" + ",0,1,1," + Get_Byte_As_String_Hex(28);
            }

            return Result;
        }

        /// <summary>
        /// Sends sub-code 35, written as "23" in text mode.
        /// </summary>
        public string Prepare_Get_DriverID_Command([MarshalAs(UnmanagedType.U1)] bool Binary, byte DeviceID)
        {
            string Result;

            if (Binary)
            {
                Result = DeviceID + ",301" + ",1,1,1,";
                Result += System.Convert.ToChar(35);
            }
            else
            {
                Result = DeviceID + ",301" + ",0,1,1," + Get_Byte_As_String_Hex(35);
            }

            return Result;
        }

        /// <summary>
        /// Sends code 307 with Total_Time and then Time_Intreval, each as two big-endian bytes,
        /// four bytes in all. Example: 600 and 10 give the text payload "0258000A", because 600 is
        /// 0x0258, and the binary chars 2, 88, 0 and 10. Here the code and header are written as
        /// one literal rather than being joined.
        /// </summary>
        public string Prepare_Start_Dashboard_Command([MarshalAs(UnmanagedType.U1)] bool Binary, UInt16 Total_Time, UInt16 Time_Intreval, byte DeviceID)
        {
            string Result;

            if (Binary)
            {
                Result = DeviceID + ",307,1,1,1,";
                Result += System.Convert.ToChar(Total_Time >> 8);
                Result += System.Convert.ToChar(Total_Time & 0xFF);
                Result += System.Convert.ToChar(Time_Intreval >> 8);
                Result += System.Convert.ToChar(Time_Intreval & 0xFF);
            }
            else
            {
                Result = DeviceID + ",307,0,1,1,";

                byte Data_b = (byte)(Total_Time >> 8);
                string Data_s;

                if (Data_b < 16) Result += "0";
                Data_s = Data_b.ToString("X");
                Result += Data_s;

                Data_b = (byte)Total_Time;
                if (Data_b < 16) Result += "0";
                Data_s = Data_b.ToString("X");
                Result += Data_s;

                Data_b = (byte)(Time_Intreval >> 8);
                if (Data_b < 16) Result += "0";
                Data_s = Data_b.ToString("X");
                Result += Data_s;

                Data_b = (byte)Time_Intreval;
                if (Data_b < 16) Result += "0";
                Data_s = Data_b.ToString("X");
                Result += Data_s;
            }

            return Result;
        }

        /// <summary>
        /// Splits histograms into size-limited parts the same way as the parameter and rule
        /// methods, using type 5 for the first part when Delete_And_Update is set and type 6 for
        /// the rest. Null or empty Histograms gives an empty list.
        /// </summary>
        public List<string> Prepare_Send_Can_Engine_Histograms_Commands(List<HISTOGRAM_PARAMETER.Histogram_Parameter_Struct> Histograms, [MarshalAs(UnmanagedType.U1)] bool Binary, int Max_Message_Size, [MarshalAs(UnmanagedType.U1)] bool Delete_And_Update, byte DeviceID)
        {
            List<string> Result = new List<string>();


            if (Histograms != null && Histograms.Count > 0)
            {
                string Temp_Result = "";

                for (int i = 0; i < Histograms.Count; i++)
                {
                    string Parameter_String;



                    if (Binary)
                    {
                        Parameter_String = Histograms[i].Get_Histogram_As_Binary_String();


                    }
                    else
                    {
                        Parameter_String = Histograms[i].Get_Histogram_As_Text_String();
                    }




                    // The test is strictly greater than, so a part whose length lands exactly on
                    // Max_Message_Size still takes the histogram.
                    if (Parameter_String.Length + Temp_Result.Length > Max_Message_Size)
                    {
                        if (Temp_Result != "")
                        {
                            Result.Add(Temp_Result);
                        }

                    }
                    else
                    {
                        if (Temp_Result != "")
                        {
                            Temp_Result += Parameter_String;
                            continue;
                        }
                    }

                    if (Binary)
                    {
                        Temp_Result = DeviceID + ",301" + ",1,XX,YY,";
                    }
                    else
                    {
                        Temp_Result = DeviceID + ",301" + ",0,XX,YY,";
                    }

                    // Only the first part gets type 5; clearing the local flag sends every later
                    // part to type 6.
                    if (Delete_And_Update)
                    {
                        Delete_And_Update = false;

                        if (Binary)
                        {

                            Temp_Result += System.Convert.ToChar(5);
                        }
                        else
                        {

                            Temp_Result += Get_Byte_As_String_Hex(5);
                        }

                    }
                    else
                    {
                        if (Binary)
                        {

                            Temp_Result += System.Convert.ToChar(6);
                        }
                        else
                        {

                            Temp_Result += Get_Byte_As_String_Hex(6);
                        }
                    }

                    Temp_Result += Parameter_String;

                }

                // Adds the last part, which the loop never closes itself.
                Result.Add(Temp_Result);

                if (Result.Count > 0)
                {
                    // Numbers the parts from 1 and marks only the final one with flag 1.
                    for (int i = 0; i < Result.Count; i++)
                    {
                        int temp_i = i + 1;
                        Result[i] = new Regex("YY").Replace(Result[i], temp_i.ToString(), 1);

                        if (i == Result.Count - 1)
                        {
                            Result[i] = new Regex("XX").Replace(Result[i], "1", 1);
                        }
                        else
                        {
                            Result[i] = new Regex("XX").Replace(Result[i], "0", 1);
                        }
                    }
                }
            }

            return Result;
        }

        /// <summary>
        /// Requests the stored histograms using sub-code 9 and a two-byte size limit. A limit of
        /// 1000 gives the text payload "0903E8".
        /// </summary>
        public string Prepare_Load_Can_Engine_Histograms_Command([MarshalAs(UnmanagedType.U1)] bool Binary, UInt16 Max_Message_Size, byte DeviceID)
        {
            string Result;


            if (Binary)
            {
                Result = DeviceID + ",301" + ",1,1,1,";
                Result += System.Convert.ToChar(9);
                Result += System.Convert.ToChar(Max_Message_Size >> 8);
                Result += System.Convert.ToChar(Max_Message_Size & 0xFF);
            }
            else
            {
                Result = DeviceID + ",301"  + ",0,1,1," + Get_Byte_As_String_Hex(9);

                byte Data_b = (byte)(Max_Message_Size >> 8);
                string Data_s;

                if (Data_b < 16) Result += "0";
                Data_s = Data_b.ToString("X");
                Result += Data_s;

                Data_b = (byte)(Max_Message_Size);
                if (Data_b < 16) Result += "0";
                Data_s = Data_b.ToString("X");
                Result += Data_s;


            }

            return Result;
        }

        /// <summary>
        /// Sends sub-code 15, then HistogramID as two bytes. ID 2 gives "0F0002" in text mode.
        /// </summary>
        public string Prepare_Load_Specific_Can_Engine_Histogram_Command([MarshalAs(UnmanagedType.U1)] bool Binary, UInt16 HistogramID, byte DeviceID)
        {
            string Result;

            if (Binary)
            {
                Result = DeviceID + ",301" + ",1,1,1,";
                Result += System.Convert.ToChar(15);
                Result += System.Convert.ToChar(HistogramID >> 8);
                Result += System.Convert.ToChar(HistogramID & 0xFF);
            }
            else
            {
                Result = DeviceID + ",301" + ",0,1,1," + Get_Byte_As_String_Hex(15);

                byte Data_b = (byte)(HistogramID >> 8);
                string Data_s;

                if (Data_b < 16) Result += "0";
                Data_s = Data_b.ToString("X");

                Result += Data_s;

                Data_b = (byte)(HistogramID);
                if (Data_b < 16) Result += "0";

                Data_s = Data_b.ToString("X");

                Result += Data_s;
            }

            return Result;
        }

        /// <summary>
        /// Sends sub-code 18 (0x12), then HistogramID. ID 2 gives "120002" in text mode.
        /// </summary>
        public string Prepare_Delete_Specific_Can_Engine_Histogram_Command([MarshalAs(UnmanagedType.U1)] bool Binary, UInt16 HistogramID, byte DeviceID)
        {
            string Result;

            if (Binary)
            {
                Result = DeviceID + ",301" + ",1,1,1,";
                Result += System.Convert.ToChar(18);
                Result += System.Convert.ToChar(HistogramID >> 8);
                Result += System.Convert.ToChar(HistogramID & 0xFF);
            }
            else
            {
                Result = DeviceID + ",301" + ",0,1,1," + Get_Byte_As_String_Hex(18);

                byte Data_b = (byte)(HistogramID >> 8);
                string Data_s;

                if (Data_b < 16) Result += "0";
                Data_s = Data_b.ToString("X");

                Result += Data_s;

                Data_b = (byte)(HistogramID);
                if (Data_b < 16) Result += "0";

                Data_s = Data_b.ToString("X");

                Result += Data_s;
            }

            return Result;
        }

        /// <summary>
        /// Sends sub-code 12 alone, written as "0C" in text mode.
        /// </summary>
        public string Prepare_Delete_All_Can_Engine_Histograms_Command([MarshalAs(UnmanagedType.U1)] bool Binary, byte DeviceID)
        {
            string Result;


            if (Binary)
            {
                Result = DeviceID + ",301" + ",1,1,1,";
                Result += System.Convert.ToChar(12);
            }
            else
            {
                Result = DeviceID + ",301" + ",0,1,1," + Get_Byte_As_String_Hex(12);
            }

            return Result;
        }

        /// <summary>
        /// Returns two uppercase hex digits for any byte: 7 gives "07", 200 gives "C8" and 255
        /// gives "FF". The leading zero is added only below 16, because ToString("X") writes one
        /// digit for 0 to 15 and two digits above that.
        /// </summary>
        string Get_Byte_As_String_Hex(byte Data)
        {
            string String_Data = "", Hex_Data;
            byte Temp_Data;


            if (Data < 16)
            {
                String_Data += "0";
            }

            Temp_Data = (byte)Data;

            Hex_Data = Temp_Data.ToString("X");
            String_Data = String_Data + Hex_Data;

            return String_Data;
        }

        /// <summary>
        /// Writes a UInt32 as eight uppercase hex digits with zero padding; for example, 255 gives
        /// "000000FF". The "X8" format does the padding, so no loop over the bytes is needed.
        /// </summary>
        string Get_Long_As_String_Hex(UInt32 Data)
        {
            string Data_s;
            UInt32 Data_b;


            Data_b = Data;
            Data_s = Data_b.ToString("X8");

            return Data_s;
        }

        /// <summary>
        /// Builds a global-parameters command for FromDevice_ID and wraps it. The inner header and
        /// the outer prefix both carry FromDevice_ID, and the global-parameter bytes form the
        /// payload. The wrapping is the same as Create_Command's.
        /// </summary>
        public string ChangeID_Command(byte FromDevice_ID, byte ToDevice_ID, List<byte> Global_Parameters_Binary_List, [MarshalAs(UnmanagedType.U1)] bool Binary, [MarshalAs(UnmanagedType.U1)] bool Zaltazo_Protocol)
        {


            string Command;
            Command = Prepare_Send_Global_Parameters_Commands(Global_Parameters_Binary_List, Binary, FromDevice_ID);



            return Create_ChangeID_Command(Zaltazo_Protocol, FromDevice_ID, Command);

        }

        /// <summary>
        /// Like the short wrappers below it, this builds one bare command with the chosen encoding
        /// and passes it to Create_Command. The same Device_ID therefore appears in the outer
        /// prefix and in the inner header.
        /// </summary>
        public string Diagnostic_Command([MarshalAs(UnmanagedType.U1)] bool Binary, [MarshalAs(UnmanagedType.U1)] bool Zaltazo_Protocol, byte Device_ID)
        {
            string Command;
            

            Command = Prepare_Get_Diagnostic_Command(Binary, Device_ID);

            return Create_Command(Zaltazo_Protocol, Device_ID, Command);
        }

        public string FMS_Command([MarshalAs(UnmanagedType.U1)] bool Binary, [MarshalAs(UnmanagedType.U1)] bool Zaltazo_Protocol, byte Device_ID)
        {
            string Command;

            Command = Prepare_Scan_Fms_Command(Binary, Device_ID);

            return Create_Command(Zaltazo_Protocol, Device_ID, Command);
        }

        public string IDX_Command([MarshalAs(UnmanagedType.U1)] bool Binary, [MarshalAs(UnmanagedType.U1)] bool Zaltazo_Protocol, byte Device_ID)
        {
            string Command;

            Command = Prepare_Can_IDX_Command(Binary, Device_ID);

            return Create_Command(Zaltazo_Protocol, Device_ID, Command);
        }

        /// <summary>
        /// Id passes through unchanged as the four-byte payload of the code 323 command.
        /// </summary>
        public string MSGX_Command([MarshalAs(UnmanagedType.U1)] bool Binary, [MarshalAs(UnmanagedType.U1)] bool Zaltazo_Protocol, byte Device_ID, UInt32 Id)
        {
            string Command;

            Command = Prepare_Can_MSGX_Command(Binary, Id, Device_ID);

            return Create_Command(Zaltazo_Protocol, Device_ID, Command);
        }

        /// <summary>
        /// MinusTime becomes the single-byte payload of the code 316 command.
        /// </summary>
        public string Minus_Command([MarshalAs(UnmanagedType.U1)] bool Binary, [MarshalAs(UnmanagedType.U1)] bool Zaltazo_Protocol, byte Device_ID, byte MinusTime)
        {
            string Command;

            Command = Prepare_TestMinus_Command(Binary, MinusTime, Device_ID);

            return Create_Command(Zaltazo_Protocol, Device_ID, Command);
        }

        /// <summary>
        /// Value is sent as the four-byte big-endian payload of code 317.
        /// </summary>
        public string SetOdometer_Command([MarshalAs(UnmanagedType.U1)] bool Binary, [MarshalAs(UnmanagedType.U1)] bool Zaltazo_Protocol, byte Device_ID, uint Value)
        {

            string Command;
            Command = Prepare_SetOdometer_Command(Binary, Value, Device_ID);

 

            return Create_Command(Zaltazo_Protocol, Device_ID, Command);
        }

        /// <summary>
        /// Value is sent as the single-byte payload of code 325.
        /// </summary>
        public string SetMinus_Command([MarshalAs(UnmanagedType.U1)] bool Binary, [MarshalAs(UnmanagedType.U1)] bool Zaltazo_Protocol, byte Device_ID, byte Value)
        {

            string Command;
            Command = Prepare_SetMinus_Command(Binary, Value, Device_ID);


            return Create_Command(Zaltazo_Protocol, Device_ID, Command);
        }

        public string GetOdometer_Command([MarshalAs(UnmanagedType.U1)] bool Binary, [MarshalAs(UnmanagedType.U1)] bool Zaltazo_Protocol, byte Device_ID)
        {

            string Command;
            Command = Prepare_GetOdometer_Command(Binary, Device_ID);

            return Create_Command(Zaltazo_Protocol, Device_ID, Command);
        }

        /// <summary>
        /// Value is sent as the four-byte payload of code 319.
        /// </summary>
        public string SetTotalTime_Command([MarshalAs(UnmanagedType.U1)] bool Binary, [MarshalAs(UnmanagedType.U1)] bool Zaltazo_Protocol, byte Device_ID, uint Value)
        {

            string Command;
            Command = Prepare_SetTotalTime_Command(Binary, Value, Device_ID);

            

            return Create_Command(Zaltazo_Protocol, Device_ID, Command);
        }

        public string GetTotalTime_Command([MarshalAs(UnmanagedType.U1)] bool Binary, [MarshalAs(UnmanagedType.U1)] bool Zaltazo_Protocol, byte Device_ID)
        {

            string Command;
            Command = Prepare_GetTotalTime_Command(Binary, Device_ID);

            return Create_Command(Zaltazo_Protocol, Device_ID, Command);
        }

        /// <summary>
        /// Value is sent as the four-byte payload of code 321.
        /// </summary>
        public string SetTotalFuel_Command([MarshalAs(UnmanagedType.U1)] bool Binary, [MarshalAs(UnmanagedType.U1)] bool Zaltazo_Protocol, byte Device_ID, uint Value)
        {

            string Command;
            Command = Prepare_SetTotalFuel_Command(Binary, Value, Device_ID);

            

            return Create_Command(Zaltazo_Protocol, Device_ID, Command);
        }

        public string GetTotalFuel_Command([MarshalAs(UnmanagedType.U1)] bool Binary, [MarshalAs(UnmanagedType.U1)] bool Zaltazo_Protocol, byte Device_ID)
        {

            string Command;
            Command = Prepare_GetTotalFuel_Command(Binary, Device_ID);

            return Create_Command(Zaltazo_Protocol, Device_ID, Command);
        }

        /// <summary>
        /// Builds a printable list of every command, in a fixed order. Banner lines and 54-space
        /// blank lines are interleaved in the same list as the wrapped commands, so an entry is a
        /// command only if it is not a banner or a blank. Total_Dashboard_Time and
        /// Dashboard_Message_Time_Interval appear in the signature, but no list entry is built from
        /// them.
        /// </summary>
        public List<string> Create_All_Serevr_Commands(List<PARAMETERS.Parameter_Struct> Params, List<RULES.Rule_Struct> Rules, List<HISTOGRAM_PARAMETER.Histogram_Parameter_Struct> Histograms, List<byte> Global_Parameters_Binary_List, UInt16 Total_Dashboard_Time, UInt16 Dashboard_Message_Time_Interval, UInt16 Selected_Car_ID, byte Device_ID, byte MinusTime, byte MinusOption, uint Odometer, uint TotalTime, uint TotalFuel, int Max_Message_Size, [MarshalAs(UnmanagedType.U1)] bool Binary, [MarshalAs(UnmanagedType.U1)] bool Zaltazo_Protocol)
        {
            List<string> Result = new List<string>();

            Result.Add("****** SET GLOBAL SETTINGS ***************************");
            Result.Add("                                                      ");
            // Global settings always come first and are always present; with a null or empty byte
            // list the entry is just the wrapped header.
            string Command = Prepare_Send_Global_Parameters_Commands(Global_Parameters_Binary_List, Binary, Device_ID);

            Result.Add(Create_Command(Zaltazo_Protocol, Device_ID, Command));

            if (Params != null && Params.Count > 0)
            {
                List<string> Parameters_List;

                // Passing true makes the first part carry type 1, just as the Fill_ path below
                // does.
                Parameters_List = Prepare_Send_Can_Engine_Parameters_Commands(Params, Binary, Max_Message_Size, true, Device_ID);

                if (Parameters_List != null && Parameters_List.Count > 0)
                {
                    Result.Add("                                                      ");
                    Result.Add("****** SET PARAMETERS SETTINGS ***********************");
                    Result.Add("                                                      ");

                    for (int i = 0; i < Parameters_List.Count; i++)
                    {
                        // Each part gets a line such as "Message #\t1\tFrom\t3\tMessages\t\t"
                        // followed by the wrapped command, giving both its position and the total
                        // number of parts.
                        Result.Add("Message #" + "\t" + (i + 1) + "\t" + "From" + "\t" + Parameters_List.Count + "\t" + "Messages" + "\t\t" + Create_Command(Zaltazo_Protocol, Device_ID, Parameters_List[i]));
                    }

                }
            }

            if (Rules != null && Rules.Count > 0)
            {
                List<string> Rules_List;

                Rules_List = Prepare_Send_Can_Engine_Rules_Commands(Rules, Binary, Max_Message_Size, true, Device_ID);

                if (Rules_List != null && Rules_List.Count > 0)
                {
                    Result.Add("                                                      ");
                    Result.Add("****** SET RULES *************************************");
                    Result.Add("                                                      ");

                    for (int i = 0; i < Rules_List.Count; i++)
                    {
                        Result.Add("Message #" + "\t" + (i + 1) + "\t" + "From" + "\t" + Rules_List.Count + "\t" + "Messages" + "\t\t" + Create_Command(Zaltazo_Protocol, Device_ID, Rules_List[i]));
                    }
                }

            }

            if (Histograms != null && Histograms.Count > 0)
            {
                List<string> Histograms_List;

                Histograms_List = Prepare_Send_Can_Engine_Histograms_Commands(Histograms, Binary, Max_Message_Size, true, Device_ID);

                if (Histograms_List != null && Histograms_List.Count > 0)
                {
                    Result.Add("                                                      ");
                    Result.Add("****** SET HISTOGRAMS ********************************");
                    Result.Add("                                                      ");

                    for (int i = 0; i < Histograms_List.Count; i++)
                    {
                        Result.Add("Message #" + "\t" + (i + 1) + "\t" + "From" + "\t" + Histograms_List.Count + "\t" + "Messages" + "\t\t" + Create_Command(Zaltazo_Protocol, Device_ID, Histograms_List[i]));
                    }
                }
            }

            Result.Add("                                                      ");
            Result.Add("****** SET VEHICLE ***********************************");
            Result.Add("                                                      ");


            Result.Add(Create_Command(Zaltazo_Protocol, Device_ID, Prepare_Set_Car_Type_Command(Binary, Selected_Car_ID, Device_ID)));

            Result.Add("                                                      ");
            Result.Add("****** GET GLOBAL SETTINGS ***************************");
            Result.Add("                                                      ");

            Result.Add(Create_Command(Zaltazo_Protocol, Device_ID, Prepare_Load_Global_Parameters_Command(Binary, Device_ID)));

            // The load commands take the size as a UInt16, so the int is narrowed here. Under C#'s
            // default unchecked context only the low 16 bits remain; for example, 70000 becomes
            // 4464.
            UInt16 Max_Message_Size2 = (UInt16)Max_Message_Size;
            Result.Add("                                                      ");
            Result.Add("****** GET PARAMETERS SETTINGS ***********************");
            Result.Add("                                                      ");

            Result.Add(Create_Command(Zaltazo_Protocol, Device_ID, Prepare_Load_Can_Engine_Parameters_Command(Binary, Max_Message_Size2, Device_ID)));

            Result.Add("                                                      ");
            Result.Add("****** GET RULES *************************************");
            Result.Add("                                                      ");

            Result.Add(Create_Command(Zaltazo_Protocol, Device_ID, Prepare_Load_Can_Engine_Rules_Command(Binary, Max_Message_Size2, Device_ID)));


            

            Result.Add("                                                      ");
            Result.Add("****** DELETE RULES **********************************");
            Result.Add("                                                      ");

            // The delete-all-rules entry comes right after the rules read entry, and the
            // histograms follow the same read-then-delete pair below.
            Result.Add(Create_Command(Zaltazo_Protocol, Device_ID, Prepare_Delete_All_Can_Engine_Rules_Command(Binary, Device_ID)));

           

            Result.Add("                                                      ");
            Result.Add("****** GET HISTOGRAMS ********************************");
            Result.Add("                                                      ");

            Result.Add(Create_Command(Zaltazo_Protocol, Device_ID, Prepare_Load_Can_Engine_Histograms_Command(Binary, Max_Message_Size2, Device_ID)));

            

            Result.Add("                                                      ");
            Result.Add("****** DELETE HISTOGRAMS *****************************");
            Result.Add("                                                      ");

            Result.Add(Create_Command(Zaltazo_Protocol, Device_ID, Prepare_Delete_All_Can_Engine_Histograms_Command(Binary, Device_ID)));


            Result.Add("                                                      ");
            Result.Add("****** GET VEHICLE ***********************************");
            Result.Add("                                                      ");

            Result.Add(Create_Command(Zaltazo_Protocol, Device_ID, Prepare_Get_Car_Type_Command(Binary, Device_ID)));

            Result.Add("                                                      ");
            Result.Add("****** RESET *****************************************");
            Result.Add("                                                      ");

            // The reset entry sits in the middle of the listing; entries after it are listed
            // regardless of it.
            Result.Add(Create_Command(Zaltazo_Protocol, Device_ID, Prepare_Do_Reset_Command(Binary, Device_ID)));

            Result.Add("                                                      ");
            Result.Add("****** GET UNIT DIAGNOSTIC ***************************");
            Result.Add("                                                      ");

            Result.Add(Create_Command(Zaltazo_Protocol, Device_ID, Prepare_Get_Diagnostic_Command(Binary, Device_ID)));



            Result.Add("                                                      ");
            Result.Add("****** GET VERSION ***********************************");
            Result.Add("                                                      ");

            Result.Add(Create_Command(Zaltazo_Protocol, Device_ID, Prepare_Load_Version_Command(Binary, Device_ID)));




            Result.Add("                                                      ");
            Result.Add("****** GET DTC ***************************************");
            Result.Add("                                                      ");

            Result.Add(Create_Command(Zaltazo_Protocol, Device_ID, Prepare_Get_Exist_Fault_Codes_Command(Binary, Device_ID)));



            Result.Add("                                                      ");
            Result.Add("****** CLEAR UNIT DTC ********************************");
            Result.Add("                                                      ");

            Result.Add(Create_Command(Zaltazo_Protocol, Device_ID, Prepare_Reset_Exist_Fault_Codes_Command(Binary, Device_ID)));


            Result.Add("                                                      ");
            Result.Add("****** CLEAR VEHICLE DTC *****************************");
            Result.Add("                                                      ");

            Result.Add(Create_Command(Zaltazo_Protocol, Device_ID, Prepare_Reset_DTCs_From_Car_Command(Binary, Device_ID)));


            Result.Add("                                                      ");
            Result.Add("****** READ VIN NUMBER *******************************");
            Result.Add("                                                      ");

            Result.Add(Create_Command(Zaltazo_Protocol, Device_ID, Prepare_GET_Vin_Number_Command(Binary, Device_ID)));



            Result.Add("                                                      ");
            Result.Add("****** READ TACHO DRIVER ID **************************");
            Result.Add("                                                      ");

            Result.Add(Create_Command(Zaltazo_Protocol, Device_ID, Prepare_Get_DriverID_Command(Binary, Device_ID)));



            Result.Add("                                                      ");
            Result.Add("****** SCAN ALL FMS PARAMETERS COMMAND ***************");
            Result.Add("                                                      ");

            Result.Add(Create_Command(Zaltazo_Protocol, Device_ID, Prepare_Scan_Fms_Command(Binary, Device_ID)));


            Result.Add("                                                      ");
            Result.Add("****** CAN IDX SNIFFER COMMAND ***********************");
            Result.Add("                                                      ");

            Result.Add(Create_Command(Zaltazo_Protocol, Device_ID, Prepare_Can_IDX_Command(Binary, Device_ID)));



            Result.Add("                                                      ");
            Result.Add("****** MINUS COMMAND *********************************");
            Result.Add("                                                      ");

            // MinusTime feeds the code 316 entry, while MinusOption feeds the code 325 entry at
            // the end.
            Result.Add(Create_Command(Zaltazo_Protocol, Device_ID, Prepare_TestMinus_Command(Binary, MinusTime, Device_ID)));



            Result.Add("                                                      ");
            Result.Add("****** SET ODOMETER **********************************");
            Result.Add("                                                      ");

            Result.Add(Create_Command(Zaltazo_Protocol, Device_ID, Prepare_SetOdometer_Command(Binary, Odometer, Device_ID)));

            Result.Add("                                                      ");
            Result.Add("****** GET ODOMETER **********************************");
            Result.Add("                                                      ");

            Result.Add(Create_Command(Zaltazo_Protocol, Device_ID, Prepare_GetOdometer_Command(Binary, Device_ID)));


            Result.Add("                                                      ");
            Result.Add("****** SET TOTAL TIME ********************************");
            Result.Add("                                                      ");

            Result.Add(Create_Command(Zaltazo_Protocol, Device_ID, Prepare_SetTotalTime_Command(Binary, TotalTime, Device_ID)));

            Result.Add("                                                      ");
            Result.Add("****** GET TOTAL TIME ********************************");
            Result.Add("                                                      ");

            Result.Add(Create_Command(Zaltazo_Protocol, Device_ID, Prepare_GetTotalTime_Command(Binary, Device_ID)));


            Result.Add("                                                      ");
            Result.Add("****** SET TOTAL FUEL ********************************");
            Result.Add("                                                      ");

            Result.Add(Create_Command(Zaltazo_Protocol, Device_ID, Prepare_SetTotalFuel_Command(Binary, TotalFuel, Device_ID)));

            Result.Add("                                                      ");
            Result.Add("****** GET TOTAL FUEL ********************************");
            Result.Add("                                                      ");

            Result.Add(Create_Command(Zaltazo_Protocol, Device_ID, Prepare_GetTotalFuel_Command(Binary, Device_ID)));

            Result.Add("                                                      ");
            Result.Add("****** GET CURRENT VALUES ****************************");
            Result.Add("                                                      ");

            Result.Add(Create_Command(Zaltazo_Protocol, Device_ID, Prepare_Get_Current_Values_Command(Binary, Device_ID)));


            

            Result.Add("                                                      ");
            Result.Add("****** SET MINUS OPTION COMMAND **********************");
            Result.Add("                                                      ");

            Result.Add(Create_Command(Zaltazo_Protocol, Device_ID, Prepare_SetMinus_Command(Binary, MinusOption, Device_ID)));

            return Result;
        }


        /// <summary>
        /// Wraps a command for one of two server formats. When Zaltazo_Protocol is set, the result
        /// is "153,&lt;id&gt;," followed by the command in double quotes. Otherwise it is
        /// "30,1,&lt;id&gt;,0," followed by the command without quotes. The device ID is written in
        /// decimal.
        /// </summary>
        string Create_Command([MarshalAs(UnmanagedType.U1)] bool Zaltazo_Protocol, byte Device_ID, string Command)
        {
            string Temp_Command;
            string Result;


            // Example with Device_ID 5 and the command "5,305,0,1,1,": the quoted form gives
            // 153,5,"5,305,0,1,1," and the other form gives 30,1,5,0,5,305,0,1,1,. The command is
            // inserted as it is, so a binary command's control chars remain in the result.
            if (Zaltazo_Protocol)
            {
                Temp_Command = "\"";
                Result = "153," + Device_ID.ToString() + "," + Temp_Command + Command + Temp_Command;



                return Result;
            }
            else
            {
                Result = "30,1," + Device_ID.ToString() + ",0," + Command + "";

                return Result;
            }

        }

        /// <summary>
        /// Gives the same output as Create_Command for the same arguments; it serves only
        /// ChangeID_Command.
        /// </summary>
        string Create_ChangeID_Command([MarshalAs(UnmanagedType.U1)] bool Zaltazo_Protocol, byte Device_ID, string Command)
        {
            string Temp_Command;
            string Result;


            if (Zaltazo_Protocol)
            {
                Temp_Command = "\"";
                Result = "153," + Device_ID.ToString() + "," + Temp_Command + Command + Temp_Command;



                return Result;
            }
            else
            {
                Result = "30,1," + Device_ID.ToString() + ",0," + Command + "";

                return Result;
            }

        }

        /// <summary>
        /// Rebuilds Result_List from scratch as one send sequence: three delete-all commands, the
        /// set commands for each non-empty list, the global parameters and the car type. Every
        /// command uses binary mode and global.Device_ID, not an argument. If Result_List is null,
        /// nothing happens.
        /// </summary>
        public void Fill_Commands_List_With_Set_Settings_In_Device_Command_To_Send(List<Command_To_Send_Object> Result_List, List<PARAMETERS.Parameter_Struct> Params_List, List<RULES.Rule_Struct> Rules_List, List<HISTOGRAM_PARAMETER.Histogram_Parameter_Struct> Histograms_List, int CarID, GLOBAL_PARAMETERS.Global_Params_Struct Global_Parameters)
        {
            if (Result_List != null)
            {
                // Clearing first ensures the list holds only this sequence and nothing queued
                // before.
                Result_List.Clear();

                // The three delete-all commands are queued before any set command, and they are
                // queued even when the matching list is null or empty.
                Fill_Commands_List_With_Delete_All_Can_Engine_Parameters_Command(Result_List);

                Fill_Commands_List_With_Delete_All_Can_Engine_Rules_Command(Result_List);

                Fill_Commands_List_With_Delete_All_Can_Engine_Histograms_Command(Result_List);

                if (Params_List != null && Params_List.Count > 0)
                {
                    // Parts are built in binary mode with a limit of 1000 and with
                    // Delete_And_Update set, so the first parameter part carries type 1.
                    Fill_Commands_List_With_Set_Can_Engine_Parameters_Commands(Result_List, Params_List);
                }

                if (Rules_List != null && Rules_List.Count > 0)
                {
                    Fill_Commands_List_With_Set_Can_Engine_Rules_Commands(Result_List, Rules_List);
                }

                if (Histograms_List != null && Histograms_List.Count > 0)
                {
                    Fill_Commands_List_With_Set_Can_Engine_Histograms_Commands(Result_List, Histograms_List);
                }

                // A null Global_Parameters queues no code 302 command at all; it does not queue an
                // empty one.
                if (Global_Parameters != null)
                {
                    Fill_Commands_List_With_Set_Global_Parameters_Command(Result_List, Global_Parameters);
                }

                // The car type is queued only when parameters were given. CarID is cast to UInt16,
                // so only its low 16 bits are sent.
                if (Params_List != null && Params_List.Count > 0)
                {
                    Result_List.Add(new Command_To_Send_Object((int)global.Command_To_Send_Enum.TASK_15_COMMAND_5, Prepare_Set_Car_Type_Command(true, (UInt16)CarID, global.Device_ID)));
                }

                
            }
        }

        /// <summary>
        /// Clears the list, then queues five read requests in this order: car type, global
        /// parameters, rules, histograms and parameters.
        /// </summary>
        public void Fill_Commands_List_With_Get_Settings_From_Device_Command_To_Send(List<Command_To_Send_Object> Result_List)
        {
            if (Result_List != null)
            {
                Result_List.Clear();

                Fill_Commands_List_With_Get_Car_Type_From_Device_Command_To_Send(Result_List);

                Fill_Commands_List_With_Get_All_Can_Engine_Global_Parameters_Command(Result_List);

                Fill_Commands_List_With_Get_All_Can_Engine_Rules_Command(Result_List);

                Fill_Commands_List_With_Get_All_Can_Engine_Histograms_Command(Result_List);

                Fill_Commands_List_With_Get_All_Can_Engine_Parameters_Command(Result_List);
            }
        }

        /// <summary>
        /// Clears the list and queues only the rules read request, the same request the full get
        /// sequence queues third.
        /// </summary>
        public void Fill_Commands_List_With_Get_Rules_From_Device_Command_To_Send(List<Command_To_Send_Object> Result_List)
        {
            if (Result_List != null)
            {
                Result_List.Clear();                
                Fill_Commands_List_With_Get_All_Can_Engine_Rules_Command(Result_List);
            }
        }

        /// <summary>
        /// Appends without clearing, unlike the methods above, so it can add to a sequence already
        /// built. There is no null guard here, so a null Result_List throws NullReferenceException.
        /// </summary>
        public void Fill_Commands_List_With_Get_Version_From_Device_Command_To_Send(List<Command_To_Send_Object> Result_List)
        {
            Result_List.Add(new Command_To_Send_Object((int)global.Command_To_Send_Enum.GET_VERSION, Prepare_Load_Version_Command(true, global.Device_ID)));
        }

        public void Fill_Commands_List_With_Do_Reset_To_Device_Command_To_Send(List<Command_To_Send_Object> Result_List)
        {
            Result_List.Add(new Command_To_Send_Object((int)global.Command_To_Send_Enum.DO_RESET, Prepare_Do_Reset_Command(true, global.Device_ID)));
        }

        public void Fill_Commands_List_With_Get_Current_Values_Command_To_Send(List<Command_To_Send_Object> Result_List)
        {
            Result_List.Add(new Command_To_Send_Object((int)global.Command_To_Send_Enum.GET_CURRENT_SENSOR_VALUES, Prepare_Get_Current_Values_Command(true, global.Device_ID)));
        }
        
        /// <summary>
        /// Value goes out as four big-endian binary bytes through Prepare_SetOdometer_Command.
        /// </summary>
        public void Fill_Commands_List_With_SetOdometer_Command_To_Send(List<Command_To_Send_Object> Result_List, UInt32 Value)
        {
            Result_List.Add(new Command_To_Send_Object((int)global.Command_To_Send_Enum.SET_ODOMETER, Prepare_SetOdometer_Command(true, Value, global.Device_ID)));
        }

        public void Fill_Commands_List_With_GetOdometer_Command_To_Send(List<Command_To_Send_Object> Result_List)
        {
            Result_List.Add(new Command_To_Send_Object((int)global.Command_To_Send_Enum.GET_ODOMETER, Prepare_GetOdometer_Command(true, global.Device_ID)));
        }

        /// <summary>
        /// Value goes out as four binary bytes under code 319.
        /// </summary>
        public void Fill_Commands_List_With_SetTotalTime_Command_To_Send(List<Command_To_Send_Object> Result_List, UInt32 Value)
        {
            Result_List.Add(new Command_To_Send_Object((int)global.Command_To_Send_Enum.SET_TOTAL_TIME, Prepare_SetTotalTime_Command(true, Value, global.Device_ID)));
        }

        public void Fill_Commands_List_With_GetTotalTime_Command_To_Send(List<Command_To_Send_Object> Result_List)
        {
            Result_List.Add(new Command_To_Send_Object((int)global.Command_To_Send_Enum.GET_TOTAL_TIME, Prepare_GetTotalTime_Command(true, global.Device_ID)));
        }

        /// <summary>
        /// Value goes out as four binary bytes under code 321.
        /// </summary>
        public void Fill_Commands_List_With_SetTotalFuel_Command_To_Send(List<Command_To_Send_Object> Result_List, UInt32 Value)
        {
            Result_List.Add(new Command_To_Send_Object((int)global.Command_To_Send_Enum.SET_TOTAL_FUEL, Prepare_SetTotalFuel_Command(true, Value, global.Device_ID)));
        }

        public void Fill_Commands_List_With_GetTotalFuel_Command_To_Send(List<Command_To_Send_Object> Result_List)
        {
            Result_List.Add(new Command_To_Send_Object((int)global.Command_To_Send_Enum.GET_TOTAL_FUEL, Prepare_GetTotalFuel_Command(true, global.Device_ID)));
        }

        public void Fill_Commands_List_With_Disable_Starlink_Command_To_Send(List<Command_To_Send_Object> Result_List)
        {
            Result_List.Add(new Command_To_Send_Object((int)global.Command_To_Send_Enum.DISABLE_STARLINK, Prepare_Disable_Starlink_Command(true, global.Device_ID)));
        }

        public void Fill_Commands_List_With_Enable_Starlink_Command_To_Send(List<Command_To_Send_Object> Result_List)
        {
            Result_List.Add(new Command_To_Send_Object((int)global.Command_To_Send_Enum.ENABLE_STARLINK, Prepare_Enable_Starlink_Command(true, global.Device_ID)));
        }

        public void Fill_Commands_List_With_Scan_Fms_Parameters_Command_To_Send(List<Command_To_Send_Object> Result_List)
        {
            Result_List.Add(new Command_To_Send_Object((int)global.Command_To_Send_Enum.SCAN_FMS_PARAMETERS, Prepare_Scan_Fms_Command(true, global.Device_ID)));
        }

        public void Fill_Commands_List_With_CanIDX_Command_To_Send(List<Command_To_Send_Object> Result_List)
        {
            Result_List.Add(new Command_To_Send_Object((int)global.Command_To_Send_Enum.CAN_IDX, Prepare_Can_IDX_Command(true, global.Device_ID)));
        }

        /// <summary>
        /// Id goes out as the four-byte binary payload of code 323.
        /// </summary>
        public void Fill_Commands_List_With_CanMSGX_Command_To_Send(List<Command_To_Send_Object> Result_List, UInt32 Id)
        {
            Result_List.Add(new Command_To_Send_Object((int)global.Command_To_Send_Enum.CAN_MSGX, Prepare_Can_MSGX_Command(true, Id, global.Device_ID)));
        }

        /// <summary>
        /// minusTime goes out as one binary byte under code 316.
        /// </summary>
        public void Fill_Commands_List_With_TestMinus_Command_To_Send(List<Command_To_Send_Object> Result_List, byte minusTime)
        {
            Result_List.Add(new Command_To_Send_Object((int)global.Command_To_Send_Enum.TESTMINUS, Prepare_TestMinus_Command(true, minusTime, global.Device_ID)));
        }


        /// <summary>
        /// The diagnostic request is tagged TASK_15_COMMAND_11 rather than with a name of its own.
        /// </summary>
        public void Fill_Commands_List_With_Get_Diagnostic_From_Device_Command_To_Send(List<Command_To_Send_Object> Result_List)
        {
            Result_List.Add(new Command_To_Send_Object((int)global.Command_To_Send_Enum.TASK_15_COMMAND_11, Prepare_Get_Diagnostic_Command(true, global.Device_ID)));
        }

        public void Fill_Commands_List_With_Get_VIN_Number_From_Device_Command_To_Send(List<Command_To_Send_Object> Result_List)
        {
            Result_List.Add(new Command_To_Send_Object((int)global.Command_To_Send_Enum.GET_VIN_NUMBER, Prepare_GET_Vin_Number_Command(true, global.Device_ID)));
        }

        public void Fill_Commands_List_With_Get_DriverID_From_Device_Command_To_Send(List<Command_To_Send_Object> Result_List)
        {
            Result_List.Add(new Command_To_Send_Object((int)global.Command_To_Send_Enum.GET_DRIVERID, Prepare_Get_DriverID_Command(true, global.Device_ID)));
        }

        /// <summary>
        /// The two UInt16 values become the four-byte payload of code 307, total time first.
        /// </summary>
        public void Fill_Commands_List_With_Start_DashBoard_Command_To_Send(List<Command_To_Send_Object> Result_List, UInt16 Report_Total_Time, UInt16 Report_Time_Interval)
        {
            Result_List.Add(new Command_To_Send_Object((int)global.Command_To_Send_Enum.START_DASHBOARD, Prepare_Start_Dashboard_Command(true, Report_Total_Time, Report_Time_Interval, global.Device_ID)));
        }
        
        public void Fill_Commands_List_With_Get_Exist_Fault_Codes_Command_To_Send(List<Command_To_Send_Object> Result_List)
        {
            Result_List.Add(new Command_To_Send_Object((int)global.Command_To_Send_Enum.GET_EXIST_FAULT_CODES, Prepare_Get_Exist_Fault_Codes_Command(true, global.Device_ID)));
        }

        public void Fill_Commands_List_With_Reset_Exist_Fault_Codes_Command_To_Send(List<Command_To_Send_Object> Result_List)
        {
            Result_List.Add(new Command_To_Send_Object((int)global.Command_To_Send_Enum.RESET_EXIST_FAULT_CODES, Prepare_Reset_Exist_Fault_Codes_Command(true, global.Device_ID)));
        }

        public void Fill_Commands_List_With_Reset_DTCs_From_Car_Command_To_Send(List<Command_To_Send_Object> Result_List)
        {
            Result_List.Add(new Command_To_Send_Object((int)global.Command_To_Send_Enum.RESET_DTCS_FROM_CAR, Prepare_Reset_DTCs_From_Car_Command(true, global.Device_ID)));
        }

        /// <summary>
        /// Uses the same TASK_15_COMMAND_5 tag as the car type queued at the end of the
        /// set-settings sequence.
        /// </summary>
        public void  Fill_Commands_List_With_Set_Car_Type_Command_To_Send(List<Command_To_Send_Object> Result_List, UInt16 Car_Type)
        {
            Result_List.Add(new Command_To_Send_Object((int)global.Command_To_Send_Enum.TASK_15_COMMAND_5, Prepare_Set_Car_Type_Command(true, Car_Type, global.Device_ID)));
        }

        public void Fill_Commands_List_With_Get_Car_Type_From_Device_Command_To_Send(List<Command_To_Send_Object> Result_List)
        {
            Result_List.Add(new Command_To_Send_Object((int)global.Command_To_Send_Enum.GET_CAN_ENGINE_CAR_TYPE, Prepare_Get_Car_Type_Command(true, global.Device_ID)));
        }

        /// <summary>
        /// Every part gets the same TASK_15_COMMAND_1 tag. The fixed limit of 1000 matches the size
        /// sent in the parameters read request further down.
        /// </summary>
        private void Fill_Commands_List_With_Set_Can_Engine_Parameters_Commands(List<Command_To_Send_Object> Result_List, List<PARAMETERS.Parameter_Struct> Params_List)
        {
            List<string> Parameters_List;

            Parameters_List = Prepare_Send_Can_Engine_Parameters_Commands(Params_List, true, 1000, true, global.Device_ID);

            for (int i = 0; i < Parameters_List.Count; i++)
            {
                Result_List.Add(new Command_To_Send_Object((int)global.Command_To_Send_Enum.TASK_15_COMMAND_1, Parameters_List[i]));
            }
        }

        /// <summary>
        /// Rule parts are tagged TASK_15_COMMAND_2; the first part carries type 3 because
        /// Delete_And_Update is passed as true.
        /// </summary>
        private void Fill_Commands_List_With_Set_Can_Engine_Rules_Commands(List<Command_To_Send_Object> Result_List, List<RULES.Rule_Struct> Rules_List)
        {
            List<string> Parameters_List;

            Parameters_List = Prepare_Send_Can_Engine_Rules_Commands(Rules_List, true, 1000, true, global.Device_ID);

            for (int i = 0; i < Parameters_List.Count; i++)
            {
                Result_List.Add(new Command_To_Send_Object((int)global.Command_To_Send_Enum.TASK_15_COMMAND_2, Parameters_List[i]));
            }
        }

        /// <summary>
        /// Histogram parts are tagged TASK_15_COMMAND_3; the first part carries type 5.
        /// </summary>
        private void Fill_Commands_List_With_Set_Can_Engine_Histograms_Commands(List<Command_To_Send_Object> Result_List, List<HISTOGRAM_PARAMETER.Histogram_Parameter_Struct> Histograms_List)
        {
            List<string> Parameters_List;

            Parameters_List = Prepare_Send_Can_Engine_Histograms_Commands(Histograms_List, true, 1000, true, global.Device_ID);

            for (int i = 0; i < Parameters_List.Count; i++)
            {
                Result_List.Add(new Command_To_Send_Object((int)global.Command_To_Send_Enum.TASK_15_COMMAND_3, Parameters_List[i]));
            }

        }

        /// <summary>
        /// Global_Parameters supplies its own byte list, which becomes a single binary command
        /// under code 302 tagged TASK_15_COMMAND_4.
        /// </summary>
        private void Fill_Commands_List_With_Set_Global_Parameters_Command(List<Command_To_Send_Object> Result_List, GLOBAL_PARAMETERS.Global_Params_Struct Global_Parameters)
        {
            List<byte> Parameters_List;

            Parameters_List = Global_Parameters.Get_Params_As_Binary_List();

            Result_List.Add(new Command_To_Send_Object((int)global.Command_To_Send_Enum.TASK_15_COMMAND_4, Prepare_Send_Global_Parameters_Commands(Parameters_List, true, global.Device_ID)));
        }

        /// <summary>
        /// Queues sub-code 10 tagged TASK_15_COMMAND_14; the rules and histograms deletes below use
        /// tags 15 and 16.
        /// </summary>
        private void Fill_Commands_List_With_Delete_All_Can_Engine_Parameters_Command(List<Command_To_Send_Object> Result_List)
        {
            Result_List.Add(new Command_To_Send_Object((int)global.Command_To_Send_Enum.TASK_15_COMMAND_14, Prepare_Delete_All_Can_Engine_Parameters_Command(true, global.Device_ID)));

        }

        private void Fill_Commands_List_With_Delete_All_Can_Engine_Rules_Command(List<Command_To_Send_Object> Result_List)
        {
            Result_List.Add(new Command_To_Send_Object((int)global.Command_To_Send_Enum.TASK_15_COMMAND_15, Prepare_Delete_All_Can_Engine_Rules_Command(true, global.Device_ID)));
        }

        private void Fill_Commands_List_With_Delete_All_Can_Engine_Histograms_Command(List<Command_To_Send_Object> Result_List)
        {
            Result_List.Add(new Command_To_Send_Object((int)global.Command_To_Send_Enum.TASK_15_COMMAND_16, Prepare_Delete_All_Can_Engine_Histograms_Command(true, global.Device_ID)));
        }

        /// <summary>
        /// Asks for the parameters with a size of 1000, the same limit used when they are sent.
        /// </summary>
        private void Fill_Commands_List_With_Get_All_Can_Engine_Parameters_Command(List<Command_To_Send_Object> Result_List)
        {
            Result_List.Add(new Command_To_Send_Object((int)global.Command_To_Send_Enum.TASK_15_COMMAND_6, Prepare_Load_Can_Engine_Parameters_Command(true, 1000, global.Device_ID)));
        }

        /// <summary>
        /// This is public, unlike its neighbours, so it can be queued on its own as well as through
        /// Fill_Commands_List_With_Get_Rules_From_Device_Command_To_Send.
        /// </summary>
        public void Fill_Commands_List_With_Get_All_Can_Engine_Rules_Command(List<Command_To_Send_Object> Result_List)
        {
            Result_List.Add(new Command_To_Send_Object((int)global.Command_To_Send_Enum.TASK_15_COMMAND_7, Prepare_Load_Can_Engine_Rules_Command(true, 1000, global.Device_ID)));
        }

        private void Fill_Commands_List_With_Get_All_Can_Engine_Histograms_Command(List<Command_To_Send_Object> Result_List)
        {
            Result_List.Add(new Command_To_Send_Object((int)global.Command_To_Send_Enum.TASK_15_COMMAND_8, Prepare_Load_Can_Engine_Histograms_Command(true, 1000, global.Device_ID)));
        }

        /// <summary>
        /// Queues the code 303 request tagged TASK_15_COMMAND_9; the full get sequence puts it
        /// second, after the car type.
        /// </summary>
        private void Fill_Commands_List_With_Get_All_Can_Engine_Global_Parameters_Command(List<Command_To_Send_Object> Result_List)
        {
            Result_List.Add(new Command_To_Send_Object((int)global.Command_To_Send_Enum.TASK_15_COMMAND_9, Prepare_Load_Global_Parameters_Command(true, global.Device_ID)));
        }
    }
}
