/*
 * Parses replies written as comma-separated ASCII into header fields and a byte payload, and holds
 * hex helpers. Check_If_Message_Is_Match reads the own protocol header (type, binary flag, last
 * flag, message number, configuration ID), or the Zaltazo header with the same fields from field 2
 * on, into fields. Try_To_Parse_Message then finds the payload after the fifth or seventh comma
 * and decodes it. The decode depends on Is_Binary_Message from the header, so the match call has
 * to come first on the same instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace INCOMING_MESSAGE_PARSER
{
    class Message_Parser_Class
    {
        public byte Is_Binary_Message;              // 1= binary message - dont need to convert from ASCII to Binary, 0= ASCII message
        public byte Is_Last_Message;                // 1 = this is the last this specified message
        public byte Message_Number;                 // if message is too long (more than 255) this is the number of message for "collecting"
        public UInt16 Configuration_ID;             // Get_Last_Fixed_Configuration_Messages - from here i will recieve the configuration id
        public int Current_Message_Type;
        /// <summary>
        /// Cleared and refilled by each Try_To_Parse_Message call that finds a data start.
        /// </summary>
        public List<byte> Binary_Result_List;                   // Resulted Data after parse

        public Message_Parser_Class()
        {
            Is_Binary_Message = 0;
            Is_Last_Message = 0;
            Message_Number = 0;
            Configuration_ID = 0;
            Current_Message_Type = 0;
            Binary_Result_List = new List<byte>();
        }

        /// <summary>
        /// Example, own protocol: "12,0,1,0,7,A1FF" splits into six fields, so with Message_Type 12
        /// it sets binary flag 0, last flag 1, message number 0 and configuration ID 7. A field
        /// that is not a number throws and returns false, though fields set before it keep their
        /// new values.
        /// </summary>
        public bool Check_If_Message_Is_Match(int Message_Type, List<byte> Incoming_Data_Buffer, bool Zaltazo_Protocol)
        {
            try
            {
                String Received_Message = System.Text.Encoding.ASCII.GetString(Incoming_Data_Buffer.ToArray());
                String[] Parsed_Message = Received_Message.Trim().Split(',');           // remove and split

                if (Zaltazo_Protocol == false)       // our protocol
                {
                    if (Parsed_Message.Length < 6) return false;
                    // Uses the digits before the first comma instead of field 0 as split, so
                    // non-digit bytes there are skipped.
                    if (Get_Message_Type_From_Data_Buffer(Incoming_Data_Buffer) != Message_Type) return false;

                    Is_Binary_Message = System.Convert.ToByte(Parsed_Message[1]);
                    Is_Last_Message = System.Convert.ToByte(Parsed_Message[2]);
                    Message_Number = System.Convert.ToByte(Parsed_Message[3]);
                    Configuration_ID = System.Convert.ToUInt16(Parsed_Message[4]);
                    Current_Message_Type = Message_Type;
                }
                else
                {
                    if (Parsed_Message.Length < 7) return false;
                    if (System.Convert.ToUInt16(Parsed_Message[2]) != Message_Type) return false;

                    Is_Binary_Message = System.Convert.ToByte(Parsed_Message[3]);
                    Is_Last_Message = System.Convert.ToByte(Parsed_Message[4]);
                    Message_Number = System.Convert.ToByte(Parsed_Message[5]);
                    Configuration_ID = System.Convert.ToUInt16(Parsed_Message[6]);
                    Current_Message_Type = Message_Type;
                }

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public bool Try_To_Parse_Message(List<byte> Incoming_Data_Buffer, bool Have_Message_Type_Inside_Binary_Data, bool Zaltazo_Protocol)
        {
            // In the example above the fifth comma is at index 10, so data starts at 11, or at 13
            // when the message type sits inside the data.
            int Start_Data_Position = Get_Start_Of_Data_Position(Incoming_Data_Buffer, Have_Message_Type_Inside_Binary_Data, Zaltazo_Protocol);
            
            // A start equal to the count means no data bytes, which also counts as failure.
            if (Start_Data_Position != -1 && Start_Data_Position < Incoming_Data_Buffer.Count)
            {
                Binary_Result_List.Clear();

                for (int i = Start_Data_Position; i < Incoming_Data_Buffer.Count; )         // dont do "i++" in "for" !!!
                {
                    if (Is_Binary_Message != 0)     // binary result, as is
                    {
                        byte Tmp_Byte = (byte)(Incoming_Data_Buffer[i]);
                        Binary_Result_List.Add(Tmp_Byte);
                        i++;
                    }
                    else
                    {
                        // An odd number of hex characters leaves no second digit, so the call
                        // returns false. A non-hex character maps to 255, which corrupts
                        // the nibble.
                        if (i + 1 >= Incoming_Data_Buffer.Count) return false;
                        // Example: "A1" becomes 0xA0 | 0x01 = 0xA1, so "A1FF" gives bytes 0xA1 and
                        // 0xFF.
                        byte Upper_Nibble = (byte)(HexToNibble((byte)(Incoming_Data_Buffer[i])) << 4);
                        i++;
                        byte Bottom_Nibble = (byte)(HexToNibble((byte)(Incoming_Data_Buffer[i])));
                        i++;

                        byte Tmp_Byte = (byte)(Upper_Nibble | Bottom_Nibble);
                        Binary_Result_List.Add(Tmp_Byte);
                    }
                }

                return true;
            }
            else return false;
        }

        /// <summary>
        /// Returns the index after the needed comma, the fifth for the own protocol and the seventh
        /// for Zaltazo; later commas in the data are not counted. With the type inside the data it
        /// also skips that type: one byte when binary, two hex chars otherwise. Returns -1 when
        /// there are too few commas.
        /// </summary>
        private int Get_Start_Of_Data_Position(List<byte> Incoming_Data_Buffer, bool Have_Message_Type_Inside_Binary_Data, bool Zaltazo_Protocol)
        {
            int Delmiters_Count = 0;
            int Delmiters_Until_Start_Of_File;
            if (Zaltazo_Protocol) Delmiters_Until_Start_Of_File = 7;
            else Delmiters_Until_Start_Of_File = 5;

            for (int i = 0; i < Incoming_Data_Buffer.Count; i++)
            {
                if (Incoming_Data_Buffer[i] == 44)      // this is ','
                {
                    Delmiters_Count++;
                    if (Delmiters_Count >= Delmiters_Until_Start_Of_File)
                    {
                        if (Have_Message_Type_Inside_Binary_Data)
                        {
                            if (Is_Binary_Message != 0) return i + 2;
                            else return i + 3;
                        }
                        else return i + 1;
                    }
                }
            }
            return -1;
        }

        /// <summary>
        /// Turns a string of hex digit pairs into bytes. An odd length gives an empty list, and a
        /// pair that is not hex is skipped, so "0AZZ10" gives 0x0A and 0x10.
        /// </summary>
        public static List<byte> Get_Binary_Data_List(String Data)
        {
            List<byte> Result = new List<byte>();
            String Tmp_String = "";

            if (Data.Length % 2 == 0)
            {
                for (int i = 0; i < Data.Length; )
                {
                    try
                    {
                        Tmp_String = Tmp_String + (Data[i++]);
                        Tmp_String = Tmp_String + (Data[i++]);
                        byte Res = System.Convert.ToByte(Tmp_String, 16);
                        Result.Add(Res);
                        Res = 0;
                        // The reset must run for every pair. When a conversion throws it is
                        // done in the catch, so the bad pair does not reach the next pair.
                        Tmp_String = "";
                    }
                    catch (Exception) { Tmp_String = ""; }
                }
            }

            return Result;
        }

        /// <summary>
        /// Returns the number formed by the digits before the first comma and ignores other bytes,
        /// e.g. "154,1" gives 154. No comma, no digits or a value above 65535 gives -1.
        /// </summary>
        public int Get_Message_Type_From_Data_Buffer(List<byte> Incoming_Data_Buffer)
        {
            String TmpStr = "";
            bool Started = false;

            for (int i = 0; i < Incoming_Data_Buffer.Count && Started == false; i++)
            {
                if (Incoming_Data_Buffer[i] == 44)      // this is ','
                {
                    Started = true;
                    try
                    {
                        int Res = System.Convert.ToUInt16(TmpStr);
                        return Res;
                    }
                    catch (Exception) { return -1;}
                }

                if ((Incoming_Data_Buffer[i] >= 48) && (Incoming_Data_Buffer[i] <= 57))
                    TmpStr = TmpStr + System.Convert.ToChar(Incoming_Data_Buffer[i]);
            }

            return -1;
        }

        /// <summary>
        /// Maps an ASCII hex digit of either case to 0 through 15; anything else gives 255.
        /// </summary>
        public static byte HexToNibble(byte Nibble)
        {
            if ((Nibble >= '0') && (Nibble <= '9')) return (byte)(Nibble - '0');
            if ((Nibble >= 'a') && (Nibble <= 'f')) return (byte)(Nibble - 'a' + 10);
            if ((Nibble >= 'A') && (Nibble <= 'F')) return (byte)(Nibble - 'A' + 10);
            return 255;
        }

        /// <summary>
        /// Uses only the low four bits and gives uppercase: 0x0B becomes 0x3B, which is past '9',
        /// and adding 7 gives 'B'.
        /// </summary>
        public static byte NibbleToHex(byte Nibble)
        {
            Nibble = (byte)((Nibble & 0x0f) | 0x30);
            if (Nibble > '9') Nibble += 7;
            return Nibble;
        }

        /// <summary>
        /// Writes each char as two uppercase hex digits, e.g. "A\n" becomes "410A"; a char above
        /// 255 throws from Convert.ToByte and is not caught here.
        /// </summary>
        public static string Convert_String_To_Hex(String Original)
        {
            String TmpStr = "";

            for (int i = 0; i < Original.Length; i++)
            {
                byte Tmp1 = System.Convert.ToByte(Original[i]);

                // ToString("X") gives one digit below 0x10, so the leading zero keeps every char
                // at two digits.
                if (Tmp1 < 0x10) TmpStr = TmpStr + "0";
                byte Tmp2 = Tmp1;
                TmpStr = TmpStr + (Tmp2.ToString("X"));
            }

            return TmpStr;
        }
    }
}
