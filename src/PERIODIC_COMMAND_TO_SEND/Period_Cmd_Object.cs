/*
 * Turns one grid row describing a periodic CAN command into an object, and serializes that object
 * into a byte sequence and two string forms. Get_Command_To_Send_From_Row builds a new object from
 * the row's cell text, so it works on any instance and returns null when parsing or checks fail.
 * Both string methods call the private byte-array builder, so the field order in that builder sets
 * the layout of both outputs.
 */
namespace PERIODIC_COMMAND_TO_SEND {
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
	
	using GLOBAL_STRUCTS;
	using CAN_Engine_Config;
	using Configuration;
	
    class Period_Cmd_Object
    {
        public byte ID;
        public string Description;
        public byte CAN_Type;
        public UInt32 Header_ID;
        public byte Length;
        public UInt32 Time_Interval;
        public byte Data_Byte_1;
        public byte Data_Byte_2;
        public byte Data_Byte_3;
        public byte Data_Byte_4;
        public byte Data_Byte_5;
        public byte Data_Byte_6;
        public byte Data_Byte_7;
        public byte Data_Byte_8;
        public byte Dependence_Cmd_ID;

        public Period_Cmd_Object()
        {
            ID = 0;
            Description = "";
            CAN_Type = 0;
            Header_ID = 0;
            Length = 0;
            Time_Interval = 0;
            Data_Byte_1 = 0;
            Data_Byte_2 = 0;
            Data_Byte_3 = 0;
            Data_Byte_4 = 0;
            Data_Byte_5 = 0;
            Data_Byte_6 = 0;
            Data_Byte_7 = 0;
            Data_Byte_8 = 0;
            Dependence_Cmd_ID = 0;
        }

        /// <summary>
        /// Each cell value is cast to string and parsed. ID, length, interval and dependence ID are
        /// read as decimal, while the header and data bytes are read as hex. A null cell,
        /// non-numeric text or a value too large for its type throws, and the catch turns that into
        /// a null result.
        /// </summary>
        public Period_Cmd_Object Get_Command_To_Send_From_Row(DataGridViewRow Row)
        {
            try
            {
                Period_Cmd_Object dataObject = new Period_Cmd_Object();

                DataGridViewComboBoxCell Cell = (DataGridViewComboBoxCell)Row.Cells[ConstantValues.PC_TYPE];

                dataObject.ID = Convert.ToByte(((string)Row.Cells[ConstantValues.PC_ID].Value));
                dataObject.Description = Convert.ToString(((string)Row.Cells[ConstantValues.PC_DESCRP].Value));
                // CAN_Type is the position of the selected value in the combo cell's item list,
                // not the value itself.
                dataObject.CAN_Type = (byte)Cell.Items.IndexOf(Cell.Value);
                dataObject.Header_ID = Convert.ToUInt32(((string)Row.Cells[ConstantValues.PC_HID].Value), 16);
                dataObject.Length = Convert.ToByte(((string)Row.Cells[ConstantValues.PC_LEN].Value));
                dataObject.Time_Interval = Convert.ToUInt32(((string)Row.Cells[ConstantValues.PC_TIME_INTERVAL].Value));
                dataObject.Data_Byte_1 = Convert.ToByte(((string)Row.Cells[ConstantValues.PC_DB1].Value), 16);
                dataObject.Data_Byte_2 = Convert.ToByte(((string)Row.Cells[ConstantValues.PC_DB2].Value), 16);
                dataObject.Data_Byte_3 = Convert.ToByte(((string)Row.Cells[ConstantValues.PC_DB3].Value), 16);
                dataObject.Data_Byte_4 = Convert.ToByte(((string)Row.Cells[ConstantValues.PC_DB4].Value), 16);
                dataObject.Data_Byte_5 = Convert.ToByte(((string)Row.Cells[ConstantValues.PC_DB5].Value), 16);
                dataObject.Data_Byte_6 = Convert.ToByte(((string)Row.Cells[ConstantValues.PC_DB6].Value), 16);
                dataObject.Data_Byte_7 = Convert.ToByte(((string)Row.Cells[ConstantValues.PC_DB7].Value), 16);
                dataObject.Data_Byte_8 = Convert.ToByte(((string)Row.Cells[ConstantValues.PC_DB8].Value), 16);
                dataObject.Dependence_Cmd_ID = Convert.ToByte(((string)Row.Cells[ConstantValues.PC_DEP_CMD_ID].Value));

                // A row is accepted only when ID, header and interval are nonzero and length is 1
                // to 8. For example, a length of 9 or an interval of 0 falls through to return
                // null. The data bytes are not checked against the length.
                if (dataObject.ID > 0)
                {
                    if (dataObject.Header_ID > 0)
                    {
                        if ((dataObject.Length > 0) && (dataObject.Length < 9))
                        {
                            if (dataObject.Time_Interval > 0)
                            {
                                return dataObject;
                            }
                        }
                    }
                }
            } catch (Exception)
            { }

            return null;
        }

        /// <summary>
        /// Writes each byte as uppercase hex with no separators, so bytes 0x05 and 0xAB give
        /// "05AB".
        /// </summary>
        public string Get_Cmd_To_Send_As_Text_String()
        {
            string One_Byte;
            string String_To_Send;
            int i;

            byte[] Byte_Array_To_Send = Get_Cmd_To_Send_As_Binary_Array();

            String_To_Send = "";

            i = 0;
            // The guard keeps the do-while loop from reading index 0 of an empty array.
            if (0 < Byte_Array_To_Send.Length)
            {
                do
                {
                    One_Byte = Byte_Array_To_Send[i].ToString("X");
                    // The "X" format drops leading zeros: 0x05 formats as "5", so a "0" is added
                    // to give "05".
                    if (One_Byte.Length < ConstantValues.TWO_DIGITS_LENGTH)
                        String_To_Send += "0";
                    String_To_Send += One_Byte;
                    i++;
                }
                while (i < Byte_Array_To_Send.Length);
            }  

            return String_To_Send;
        }

        /// <summary>
        /// Maps each byte to the char with the same code, so 0x41 becomes 'A' and every byte
        /// becomes exactly one char.
        /// </summary>
        public string Get_Cmd_To_Send_As_Binary_String()
        {
            int i;
            string String_To_Send;

            byte[] Byte_Array_To_Send = Get_Cmd_To_Send_As_Binary_Array();

            String_To_Send = "";

            i = 0;
            if (0 < Byte_Array_To_Send.Length)
            {
                do
                {
                    String_To_Send += Convert.ToChar(Byte_Array_To_Send[i]);
                    i++;
                }
                while (i < Byte_Array_To_Send.Length);
            }

            return String_To_Send;
        }

        /// <summary>
        /// The bytes go in this order: ID, CAN_Type, Header_ID through Module1.hcm, Length,
        /// Time_Interval through Module1.hcm, all eight data bytes, then the dependence ID. All
        /// eight data bytes are added whatever Length says.
        /// </summary>
        private byte[] Get_Cmd_To_Send_As_Binary_Array()
        {
            byte[] Byte_Array_To_Send = null;
            List<byte> New_Byte_Array = null;

            New_Byte_Array = new List<byte>();

            New_Byte_Array.Add(ID);
            New_Byte_Array.Add(CAN_Type);
            // Module1.hcm takes the list by ref along with the value, so whatever it appends lands
            // in place between the neighbouring fields.
            Module1.hcm(ref New_Byte_Array, Header_ID);
            New_Byte_Array.Add(Length);
            Module1.hcm(ref New_Byte_Array, Time_Interval);
            New_Byte_Array.Add(Data_Byte_1);
            New_Byte_Array.Add(Data_Byte_2);
            New_Byte_Array.Add(Data_Byte_3);
            New_Byte_Array.Add(Data_Byte_4);
            New_Byte_Array.Add(Data_Byte_5);
            New_Byte_Array.Add(Data_Byte_6);
            New_Byte_Array.Add(Data_Byte_7);
            New_Byte_Array.Add(Data_Byte_8);
            New_Byte_Array.Add(Dependence_Cmd_ID);

            Byte_Array_To_Send = New_Byte_Array.ToArray();

            return Byte_Array_To_Send;
        }
    }
}
