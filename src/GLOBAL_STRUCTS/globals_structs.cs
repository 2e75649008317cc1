namespace GLOBAL_STRUCTS {
    using System;
    using System.Windows.Forms;

    // ** THIS CLASS IS USED FOR ADDING THE RULE INFORMATION TO THE RULE DETAILS BOX **
    public class Rule_Details {
        public ushort Rule_ID;
        public String Rule_Name;

        /// <summary>
        /// New records start with ID 0 and a placeholder name until filled in from device data.
        /// </summary>
        public Rule_Details () {
            Rule_ID = 0;
            Rule_Name = "Unknown Rule Name";
        }	
    }
	
	// ** THIS CLASS IS USED FOR ADDING THE RULE INFORMATION TO THE RULE DETAILS BOX **
	class Rule_Result_Struct {
        public ushort Rule_ID;
        public String Rule_Name;
        public ushort Event_ID;
        public UInt32 Rule_Time;
        public ushort Rule_Counter;

        public Rule_Result_Struct () {
			Rule_ID = 0;
            Rule_Name = "Unknown Rule Name";
            Event_ID = 0;
            Rule_Time = 0;
            Rule_Counter = 0;
        }
    }

	// ** THIS CLASS IS USED FOR ADDING THE RULE INFORMATION TO THE RULE DETAILS BOX **
	class Param_Result_Struct {
        public ushort Param_ID;
        public String Param_Name;
        public byte Param_Type;
        public byte Param_Size;
        public byte Param_Update_Source;
        public Int32 Param_Last_Value;
        public String Last_Update_Time;

        public Param_Result_Struct () {
			Param_ID = 0;
            Param_Name = "Unknown Parameter Name";
            Param_Type = 0;
            Param_Size = 0;
            Param_Update_Source = 0;
            Param_Last_Value = 0;
            // The time is taken as local long-time text when the record is created, so a record
            // never updated still shows its creation time.
            Last_Update_Time = DateTime.Now.ToLongTimeString();
        }
    }
	
	// ** THIS CLASS IS USED BY THE OTHER CONFIGURATION PARTS OF THE APPLICATION
	class Simple_Parameter_Details_Struct {
		public ushort Parameter_ID;
		public String Parameter_Name;
		public byte Parameter_Type;
		
		public Simple_Parameter_Details_Struct () {
			Parameter_ID = 0;
			Parameter_Name = "Unknown Parameter";
			Parameter_Type = 0;
		}
	}
	
    // ** THIS CLASS IS USED FOR HOLDING THE COMMAND DETAILS FOR COMMANDS TO SEND ON REQUEST **
    public class Command_To_Send_Details_Object
    {
		public byte Can_Type;
        public uint Arb_ID;
		public byte Length;
		public byte Data_Byte_1;
        public byte Data_Byte_2;
        public byte Data_Byte_3;
        public byte Data_Byte_4;
        public byte Data_Byte_5;
        public byte Data_Byte_6;
        public byte Data_Byte_7;
        public byte Data_Byte_8;
        public ushort Total_Retries;
        public ushort Time_Interval;
        public byte XOR;

        /// <summary>
        /// All data bytes start at zero so unused bytes beyond Length are sent as zero.
        /// </summary>
        public Command_To_Send_Details_Object()
        {
            Can_Type = 0;
            Arb_ID = 0;
            Length = 0;
            Data_Byte_1 = 0;
            Data_Byte_2 = 0;
            Data_Byte_3 = 0;
            Data_Byte_4 = 0;
            Data_Byte_5 = 0;
            Data_Byte_6 = 0;
            Data_Byte_7 = 0;
            Data_Byte_8 = 0;
            Total_Retries = 0;
            Time_Interval = 0;
            // XOR starts at 0xFF rather than zero, unlike every other field.
            XOR = 0xFF;
        }
    }
}
