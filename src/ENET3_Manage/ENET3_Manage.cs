/*
 * Frames and reads messages on a serial port. Outgoing commands are wrapped as '<' payload
 * checksum '>', with '<', '>' and 0x10 inside escaped as 0x10 plus 0x01, 0x02 or 0x10;
 * Process_Recieved_Byte undoes this into Incoming_Data_Buffer. Each send records its length so
 * Read_Data_From_Comm can drop the port's echo before parsing replies. A flag switches to a
 * version upgrade reader that watches for a four-byte '{' .. '}' reply. Results reach the UI
 * through static fields on Module1: the UI state, LED counters and a silence timer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO.Ports;
using INCOMING_MESSAGE_PARSER;



namespace ENET3_Manage
{
    /// <summary>
    /// Carries the outcome of handling a reply, with text and an icon for a message box; nothing
    /// here checks the codes listed in the field comment.
    /// </summary>
    class Process_Message_Result
    {
        public byte Message_Result;        // 0= Error, 1= sure, 2= timeout
        public String Text_Result;          // if want to show something
        public System.Windows.Forms.MessageBoxIcon Icon_To_Show_On_Result_MessageBox;

        public Process_Message_Result(byte _Message_Result, String _Text_Result, System.Windows.Forms.MessageBoxIcon _Icon_To_Show_On_Result_MessageBox)
        {
            Message_Result = _Message_Result;
            Text_Result = _Text_Result;
            Icon_To_Show_On_Result_MessageBox = _Icon_To_Show_On_Result_MessageBox;
        }

        /// <summary>
        /// Chains to the parameterless constructor for the empty text and the Asterisk icon, then
        /// sets only the code.
        /// </summary>
        public Process_Message_Result(byte _Message_Result) : this()
        {
            Message_Result = _Message_Result;
        }

        public Process_Message_Result()
        {
            Message_Result = 0;
            Text_Result = "";
            Icon_To_Show_On_Result_MessageBox = System.Windows.Forms.MessageBoxIcon.Asterisk;
        }
    }


    /// <summary>
    /// What the form does with a handled reply: 0 ACK and go on, 1 go on (already ACKed), 2 ACK
    /// and show the error, 3 show the error, 4 not this reply.
    /// </summary>
    enum RESULT_TYPE_Enum
    {
        RESULT_ENUM_BINARY_DATA_PROCCED,
        RESULT_ENUM_SPECIAL_TEXT,
        RESULT_ENUM_ERROR_WITH_TEXT,
        RESULT_ENUM_ERROR_NCK,
        RESULT_ENUM_WRONG_TYPE
    }

    class Enet3_Manager
    {
        /// <summary>
        /// Unescaped bytes of the frame being read, without the framing chars; after a good frame
        /// its checksum byte is removed, and the Is_ methods read what is left.
        /// </summary>
        public List<byte> Incoming_Data_Buffer;
        /// <summary>
        /// Nonzero between a '&lt;' and its '&gt;'; bytes outside a frame are rejected.
        /// </summary>
        public byte Recieving;
        /// <summary>
        /// Nonzero after a 0x10, so the next byte is read as an escape code.
        /// </summary>
        public byte ExpectingPadded;
        /// <summary>
        /// Bytes still to drop as the echo of the last write; each send overwrites it with the new
        /// length.
        /// </summary>
        public int Total_Bytes_Send_Cnt;
        /// <summary>
        /// Selects the version upgrade reader instead of the framed one; set through
        /// Start_Version_Upgrade and Stop_Version_Upgrade.
        /// </summary>
        public bool Process_Version_Upgrade_Protocol;

        public Enet3_Manager()
        {
            Incoming_Data_Buffer = new List<byte>();
            Recieving = 0;
            ExpectingPadded = 0;
            Total_Bytes_Send_Cnt = 0;

            Process_Version_Upgrade_Protocol = false;
        }

        /// <summary>
        /// Reads bytes while the port has any and returns true as soon as one full reply is ready,
        /// leaving later bytes for the next call. False means nothing complete yet, no port, a
        /// broken frame or an exception. The caller must use Incoming_Data_Buffer before calling
        /// again, since the next '&lt;' clears it.
        /// </summary>
        public bool Read_Data_From_Comm(SerialPort Port_Connection)
        {
            try
            {
                if (Port_Connection != null)
                {
                    if (Port_Connection.BytesToRead != 0)
                    {
                        while (true)
                        {
                            // Bytes read mid-frame stay in the buffer, so a frame split across
                            // calls still completes.
                            if (Port_Connection.BytesToRead == 0) return false;

                            // The first Total_Bytes_Send_Cnt bytes read after a write are treated
                            // as its echo and dropped without parsing.
                            if (Total_Bytes_Send_Cnt > 0)    // we dont need echo !!!
                            {
                                int J = (int)(Port_Connection.ReadByte());
                                Total_Bytes_Send_Cnt--;
                            }
                            else
                            {
                                byte RcvdByte = (byte)(Port_Connection.ReadByte());

                                if (Process_Version_Upgrade_Protocol == false)      // CAN ENGINE PROTOCOL !!!
                                {
                                    int Tmp = Process_Recieved_Byte(RcvdByte);
                                    switch (Tmp)
                                    {
                                        case 0:
                                            break;

                                        case 1:
                                            break;

                                        case 2:
                                            // A good frame flags the UI to process it and lights
                                            // the RX LED counter.
                                            Module1.UI_Control_Timers_And_Buttons_State = Module1.UI_State.TIME_TO_PROCESS_INCOMING_DATA;
                                            Module1.rx_led_on = 50;         // RX LED lit for 50 ticks
                                            return true;

                                        // A bad byte, escape or checksum drops the partial frame,
                                        // and the method returns false.
                                        case 3: Do_Init(); return false;
                                    }
                                }
                                else        // VERSION UPGRADE !!!
                                {
                                    // This reader returns only 1 or 2, so nothing is discarded in
                                    // this mode.
                                    int Tmp = Process_Recieved_Byte_Version_Upgrade(RcvdByte);
                                    switch (Tmp)
                                    {
                                        case 1:
                                            break;

                                        case 2:
                                            Module1.UI_Control_Timers_And_Buttons_State = Module1.UI_State.TIME_TO_PROCESS_INCOMING_DATA;
                                            Module1.rx_led_on = 50;         // RX LED lit for 50 ticks
                                            return true;

                                        case 3: Do_Init(); return false;
                                    }
                                }
                            }
                        }
                    }
                    else return false;
                }
                else return false;
            }
            catch(Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Returns 1 when the byte was taken, 2 when a frame ended with a matching checksum, and 3
        /// on an error: a byte outside a frame, an unknown escape, fewer than two bytes or a bad
        /// checksum.
        /// </summary>
        private byte Process_Recieved_Byte(byte RcvdByte)
        {
            // Data '<' is always sent escaped, so a raw '<' can only start a frame, and it
            // restarts even in the middle of one.
            if (RcvdByte == '<')
            {
                // new message
                Do_Init();
                Recieving = 1;
                return 1;
            }

            if ((Recieving != 0) && (RcvdByte == '>'))
            {
                byte Sum = 0;
                // end message - lets check the checksum

                if (Incoming_Data_Buffer.Count >= 2)
                {
                    int i = 0;
                    // A leading 0xFF is left out of the sum. Example: the ACK frame FF FF FF sums
                    // only its second byte, 0xFF, which matches the last, leaving FF FF for
                    // Is_Ack_Recieved; the NACK frame 00 00 00 likewise leaves 00 00.
                    if (Incoming_Data_Buffer[0] == 255)
                        i = 1;

                    if (i < (Incoming_Data_Buffer.Count - 1))
                    {
                        // Wrapping 8-bit sum of every byte but the last, which is the checksum:
                        // data 0x31 0x2C must end with 0x5D.
                        do { Sum += (Incoming_Data_Buffer[i]); } while (++i < (Incoming_Data_Buffer.Count - 1));
                    }
                    
                    if (Sum == Incoming_Data_Buffer[Incoming_Data_Buffer.Count - 1])
                    {
                        // remove the checksum
                        Incoming_Data_Buffer.RemoveAt(Incoming_Data_Buffer.Count - 1);
                        
                        return 2;
                    }
                    else return 3;
                }
                else return 3;
            }

            if (Recieving != 0)       // add data
            {
                // Escape codes map back as 0x01 to '<', 0x02 to '>' and 0x10 to 0x10, mirroring
                // Insert_Byte_Into_Array.
                if (ExpectingPadded != 0)
                {
                    switch (RcvdByte)
                    {
                        case 0x01:
                            Incoming_Data_Buffer.Add((byte)'<');
                            break;

                        case 0x02:
                            Incoming_Data_Buffer.Add((byte)'>');
                            break;

                        case 0x10:
                            Incoming_Data_Buffer.Add((byte)0x10);
                            break;

                        default:
                            return 3;
                    }

                    ExpectingPadded = 0;
                    return 1;
                }

                // The 0x10 itself is not stored, only the byte it stands for.
                if (RcvdByte == 0x10)
                {
                    ExpectingPadded = 1;
                    return 1;
                }
                else
                {
                    Incoming_Data_Buffer.Add(RcvdByte);
                    return 1;
                }
            }

            // Outside a frame any byte other than '<' is an error, so the reader resets.
            return 3;
        }
        
        /// <summary>
        /// Builds the frame: '&lt;', 0x00, then ',' and 0xF2 when Zaltazo_Protocol is set or '0'
        /// and 0x03 otherwise, the module serial number, each char of Data as a byte, the checksum
        /// and '&gt;'. The checksum is the 8-bit sum of the unescaped bytes from 0x00 through the
        /// last data byte. Example: Data "A" in the own protocol sums 0x00 + 0x30 + 0x03 + serial +
        /// 0x41.
        /// </summary>
        public bool Send_Command_To_Comm(SerialPort Port_Connection, String Data, bool Zaltazo_Protocol)
        {
            try
            {
                List<byte> Data_List = new List<byte>();
                byte Check_Sum = 0;

                Insert_Byte_Into_Array(ref Data_List, ref Check_Sum, (byte)'<', false, false);
                Insert_Byte_Into_Array(ref Data_List, ref Check_Sum, 0x00, true, true);        // Current NR

                if (Zaltazo_Protocol) Insert_Byte_Into_Array(ref Data_List, ref Check_Sum, (byte)',', true, true);
                else Insert_Byte_Into_Array(ref Data_List, ref Check_Sum, (byte)'0', true, true);        // para 1 is for send message

                if (Zaltazo_Protocol) Insert_Byte_Into_Array(ref Data_List, ref Check_Sum, 0xF2, true, true);     // 242 for cmd
                else Insert_Byte_Into_Array(ref Data_List, ref Check_Sum, 0x03, true, true);

                Insert_Byte_Into_Array(ref Data_List, ref Check_Sum, Module1.Global_Module_Serial_Number, true, true);         // Module Serial Number

                for (int i = 0; i < Data.Length; i++)
                {
                    // Convert.ToByte throws for a char above 255, and the catch returns false
                    // before anything is written.
                    Insert_Byte_Into_Array(ref Data_List, ref Check_Sum, System.Convert.ToByte(Data[i]), true, true);
                }

                // The checksum byte is escaped if it equals '<', '>' or 0x10, but it is not added
                // to itself.
                Insert_Byte_Into_Array(ref Data_List, ref Check_Sum, Check_Sum, true, false);        // Checksum
                // The start and end markers are the only bytes left unescaped.
                Insert_Byte_Into_Array(ref Data_List, ref Check_Sum, (byte)'>', false, false);

                byte[] Final_Array_To_Write = Data_List.ToArray();


                Port_Connection.Write(Final_Array_To_Write, 0, Final_Array_To_Write.Length);
                // Each send restarts the silence timer and the TX LED counter.
                Module1.Max_Silence_Time_Before_Timeout_Timer = 5;
                Module1.tx_led_on = 50;         // TX LED lit for 50 ticks
                // The escaped length, which is what the port echoes back.
                Total_Bytes_Send_Cnt = Final_Array_To_Write.Length;

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Adds the value to the checksum before escaping, so the sum covers the real byte; with
        /// padding, '&lt;', '&gt;' and 0x10 each become two bytes, 0x10 followed by 0x01, 0x02 or
        /// 0x10.
        /// </summary>
        private void Insert_Byte_Into_Array(ref List<byte> Data_List, ref byte Check_Sum, byte Data_Byte, bool Pad_If_Need_To, bool Add_To_CheckSum)
        {
            if (Add_To_CheckSum)
            {
                Check_Sum += Data_Byte;
            }

            if (Pad_If_Need_To == false)
            {
                Data_List.Add(Data_Byte);
            }
            else
            {
                switch (Data_Byte)
                {
                    case (byte)'<':
                        Data_List.Add(0x10);
                        Data_List.Add(0x01);
                        break;

                    case (byte)'>':
                        Data_List.Add(0x10);
                        Data_List.Add(0x02);
                        break;

                    case 0x10:
                        Data_List.Add(0x10);
                        Data_List.Add(0x10);
                        break;

                    default:
                        Data_List.Add(Data_Byte);
                        break;
                }
            }
        }

        /// <summary>
        /// Drops any partial frame and leaves the reader waiting for '&lt;'; the echo count is
        /// kept.
        /// </summary>
        public void Do_Init()
        {
            Incoming_Data_Buffer.Clear();
            Recieving = 0;
            ExpectingPadded = 0;
        }


        // VERSION UPGRADE FUNCTIONS
        public void Start_Version_Upgrade()
        {
            // Clearing first keeps bytes from a half-read frame away from the other reader.
            Do_Init();
            Process_Version_Upgrade_Protocol = true;
        }
        public void Stop_Version_Upgrade()
        {
            Do_Init();
            Process_Version_Upgrade_Protocol = false;
        }
        /// <summary>
        /// Keeps the last four bytes as a sliding window and returns 2 once they read '{', any two
        /// bytes, '}', and 1 otherwise. Example: bytes x { a b } leave the window { a b } after the
        /// fifth byte.
        /// </summary>
        private byte Process_Recieved_Byte_Version_Upgrade(byte RcvdByte)
        {
            Incoming_Data_Buffer.Add(RcvdByte);
            if (Incoming_Data_Buffer.Count > 4)          // remove the "not match" data
                Incoming_Data_Buffer.RemoveAt(0);

            if(Incoming_Data_Buffer.Count < 4) return 1;
            if (Incoming_Data_Buffer[0] != (byte)'{') return 1;
            if (Incoming_Data_Buffer[3] != (byte)'}') return 1;

            return 2;
        }
        /// <summary>
        /// Writes the array as it is, with no framing, escaping or checksum.
        /// </summary>
        public bool Send_Version_Upgrade_Array(byte[] Data_Array, SerialPort Port_Connection)
        {
            try
            {
                Port_Connection.Write(Data_Array, 0, Data_Array.Length);
                Module1.Max_Silence_Time_Before_Timeout_Timer = 5;
                Module1.tx_led_on = 50;         // TX LED lit for 50 ticks
                Total_Bytes_Send_Cnt = Data_Array.Length;

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Fixed five-byte frames written without escaping, since 0xFF and 0x00 need none. On the
        /// receiving side the checksum rule turns such frames into the two-byte buffers that
        /// Is_Ack_Recieved and Is_Nck_Recieved test.
        /// </summary>
        public bool Send_ACK_Or_NCK(SerialPort Port_Connection, bool ACK)
        {
            byte[] Final_Array_To_Write;

            if (ACK)
            {
                Final_Array_To_Write = new byte[5];

                Final_Array_To_Write[0] = (byte)'<';
                Final_Array_To_Write[1] = (byte)0xFF;
                Final_Array_To_Write[2] = (byte)0xFF;
                Final_Array_To_Write[3] = (byte)0xFF;
                Final_Array_To_Write[4] = (byte)'>';
            }
            else            // NACK
            {
                Final_Array_To_Write = new byte[5];

                Final_Array_To_Write[0] = (byte)'<';
                Final_Array_To_Write[1] = (byte)0x00;
                Final_Array_To_Write[2] = (byte)0x00;
                Final_Array_To_Write[3] = (byte)0x00;
                Final_Array_To_Write[4] = (byte)'>';
            }

            try
            {
                Port_Connection.Write(Final_Array_To_Write, 0, Final_Array_To_Write.Length);
                Module1.Max_Silence_Time_Before_Timeout_Timer = 5;
                Module1.tx_led_on = 50;         // TX LED lit for 50 ticks
                Total_Bytes_Send_Cnt = 5;

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Reads a buffer already stripped of its checksum, so it must follow a read that returned
        /// true.
        /// </summary>
        public bool Is_Ack_Recieved()
        {
            if (Incoming_Data_Buffer.Count == 2)
            {
                if ((Incoming_Data_Buffer[0] == 0xFF) && (Incoming_Data_Buffer[1] == 0xFF))
                    return true;
            }

            return false;
        }
        public bool Is_Nck_Recieved()
        {
            if (Incoming_Data_Buffer.Count == 2)
            {
                if ((Incoming_Data_Buffer[0] == 0) && (Incoming_Data_Buffer[1] == 0))
                    return true;
            }

            return false;
        }
        /// <summary>
        /// Reads the buffer as comma-separated ASCII. Zaltazo form: field 2 is "154" and field 3 is
        /// "1". Own form: the digits before the first comma must give 154 and field 1 must be "1";
        /// e.g. "154,1,..." returns true.
        /// </summary>
        public bool Is_Special_Ack_Recieved(bool Zaltazo_Protocol)
        {
            String Received_Message = System.Text.Encoding.ASCII.GetString(Incoming_Data_Buffer.ToArray());
            String[] Parsed_Message = Received_Message.Trim().Split(',');           // remove and split

            if (Zaltazo_Protocol)
            {
                if (Parsed_Message.Length >= 4)
                {
                    if (Parsed_Message[2] == "154")
                        if (Parsed_Message[3] == "1")
                            return true;
                    
                    return false;
                }
                else return false;
            }
            else
            {
                Message_Parser_Class My_Current_Message_Parser = new Message_Parser_Class();
                if (My_Current_Message_Parser.Get_Message_Type_From_Data_Buffer(Incoming_Data_Buffer) != 154)
                    return false;

                if (Parsed_Message.Length >= 2)
                    if (Parsed_Message[1] == "1")
                        return true;

                return false;
            }        
        }
        /// <summary>
        /// Same tests as Is_Special_Ack_Recieved, with "0" in place of "1".
        /// </summary>
        public bool Is_Special_Nck_Recieved(bool Zaltazo_Protocol)
        {
            String Received_Message = System.Text.Encoding.ASCII.GetString(Incoming_Data_Buffer.ToArray());
            String[] Parsed_Message = Received_Message.Trim().Split(',');           // remove and split

            if (Zaltazo_Protocol)
            {
                if (Parsed_Message.Length >= 4)
                {
                    if (Parsed_Message[2] == "154")
                        if (Parsed_Message[3] == "0")
                            return true;

                    return false;
                }
                else return false;
            }
            else
            {
                Message_Parser_Class My_Current_Message_Parser = new Message_Parser_Class();
                if (My_Current_Message_Parser.Get_Message_Type_From_Data_Buffer(Incoming_Data_Buffer) != 154)
                    return false;

                if (Parsed_Message.Length >= 2)
                    if (Parsed_Message[1] == "0")
                        return true;

                return false;
            }      
        }
    }
}
