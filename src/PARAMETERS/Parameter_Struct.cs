/*
 * Describes one parameter and converts it to the fixed 22-byte record. Get_Parameter_From_Row
 * builds a new instance from a grid row holding the name, hex ID and send interval, leaving every
 * other field at its constructor default. Get_Parameter_As_Binary_Array packs the fields and
 * Get_Parameter_As_Binary_String maps each byte to one char. Get_Parameter_As_Text_String then
 * renders those chars as hex.
 */
using System;
using System.Windows.Forms;

namespace PARAMETERS
{
    public partial class Parameter_Struct
    {
        public String Parameter_Name;
        public UInt16 Parameter_ID;
        public UInt32 Header_ID;
        public Byte Start_Bit;
        public Byte Bit_Count;

        public UInt16 Multiplying;
        public UInt16 Divide;
        public Int16 Offset;

        public UInt16 Filter_Mask;
        public UInt16 Filter_Value;

        public Byte Type;
        public Byte Parameter_Flags;

        public UInt16 Send_Parameter_Time_Interval;

        public Parameter_Struct()
        {
            Parameter_Name = "";
            Parameter_ID = 0x0;
            Header_ID = 0x0;
            Start_Bit = 0;
            Bit_Count = 0;
            Multiplying = 0x1;
            Divide = 0x1;
            Offset = 0x0;


            Filter_Mask = 0;
            Filter_Value = 0;

            Type = 0;
            Parameter_Flags = 0;
            Send_Parameter_Time_Interval = 0;       // by default the parameter not Interval
        }

        /// <summary>
        /// Returns a new Parameter_Struct and does not change this instance. Cell 1 is parsed as
        /// hex and cell 2 as decimal, and a bad value in either throws to the caller. An interval
        /// above 65000 is reported in a message box and written back into the cell as "65000"
        /// before parsing, so 70000 becomes 65000 both in the result and in the grid.
        /// </summary>
        public Parameter_Struct Get_Parameter_From_Row(DataGridViewRow Row)
        {
            Parameter_Struct Param = new Parameter_Struct();
            Param.Parameter_Name = Convert.ToString((String)Row.Cells[0].Value);
            Param.Parameter_ID = Convert.ToUInt16((String)Row.Cells[1].Value, 16);

            if (Convert.ToUInt32((String)Row.Cells[2].Value) > 65000)
            {
                MessageBox.Show("The maximum value is 65000.", "eData Monitor", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Row.Cells[2].Value = "65000";
            }
            Param.Send_Parameter_Time_Interval = Convert.ToUInt16((String)Row.Cells[2].Value);
            return Param;
        }

        /// <summary>
        /// The 22 bytes become 44 uppercase hex digits, two per byte, with a leading zero below
        /// 0x10.
        /// </summary>
        public String Get_Parameter_As_Text_String()
        {
            String Str = "";
            String Param_Binary_String = Get_Parameter_As_Binary_String();
            for (int i = 0; i < Param_Binary_String.Length; i++)
            {
                Byte Temp = Convert.ToByte(Param_Binary_String[i]);
                if (Temp < 0x10)
                    Str += "0";
                Str += Temp.ToString("X");
            }
            return Str;
        }

        /// <summary>
        /// The 22-byte record the device stores, all fields big-endian: ID, header ID, start bit,
        /// bit count, multiplying, divide, offset, filter mask, filter value, type, flags and
        /// send interval.
        /// </summary>
        public Byte[] Get_Parameter_As_Binary_Array()
        {
            // Offset is signed, so -1 goes out as FF FF.
            return new Byte[22] {
                (Byte)(Parameter_ID >> 8), (Byte)Parameter_ID,
                (Byte)(Header_ID >> 24), (Byte)(Header_ID >> 16), (Byte)(Header_ID >> 8), (Byte)Header_ID,
                Start_Bit, Bit_Count,
                (Byte)(Multiplying >> 8), (Byte)Multiplying,
                (Byte)(Divide >> 8), (Byte)Divide,
                (Byte)(Offset >> 8), (Byte)Offset,
                (Byte)(Filter_Mask >> 8), (Byte)Filter_Mask,
                (Byte)(Filter_Value >> 8), (Byte)Filter_Value,
                Type, Parameter_Flags,
                (Byte)(Send_Parameter_Time_Interval >> 8), (Byte)Send_Parameter_Time_Interval };
        }

        /// <summary>
        /// Produces one char per byte, with each char code equal to the byte value.
        /// </summary>
        public String Get_Parameter_As_Binary_String()
        {
            String Str = "";
            Byte[] Binary_Data_Array = Get_Parameter_As_Binary_Array();
            for (int i = 0; i < Binary_Data_Array.Length; i++)
                Str += Convert.ToChar(Binary_Data_Array[i]);
            return Str;
        }
    }
}
