/*
 * Holds the device's global settings and moves them to and from a flat byte block in which
 * multi-byte values are stored high byte first. The constructor calls Set_Params_To_Default to
 * fill in starting values. Update_Params_Values reads a received block field by field at fixed
 * offsets through Get_Data_From_List. Get_Params_As_Binary_List writes the fields back out in the
 * same order, using Add_UInt32 for the 32-bit counters. A list built by Get_Params_As_Binary_List
 * and read back by Update_Params_Values restores every field except Car_Type_ID, which neither
 * method touches.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace GLOBAL_PARAMETERS
{
    /// <summary>
    /// Plain public fields with no validation: callers read and write them directly, and each byte
    /// field holds whatever value was last assigned or decoded.
    /// </summary>
    class Global_Params_Struct
    {
        public UInt16 Configuration_ID;

        public UInt16 Message_Max_Size;
        public Byte Debounce_Time_For_Ignition_On;
        public Byte Debounce_Time_For_Ignition_Off;

        public Byte Canbus_1_Baud_Rate;
        public Byte Process_Canbus_When_Ignition_Off;
        public Byte Send_Parameters_In_Trip_End;
        public Byte Send_Histograms_In_Trip_End;
        public Byte Send_Data_Binary;
        public Byte Canbus_1_In_Silent_Mode;
        public Byte Canbus_2_In_Silent_Mode;
        public Byte OBD_Unit;          // 0 - english  1 - metric

        public Byte OBD_Protocols_BitMask;
        public Byte Regular_Protocols_BitMask;

        public Byte Device_ID;
        public Byte Report_Params_When_Rule_Occures;
        public Byte Process_FMS_DTCs;
        public Byte Send_Odometer_Options;

        public Byte Debounce_Cnt_Accept_DTC;
        public Byte Debounce_Cnt_Decline_DTC;

        public Byte Report_Params_When_Fault_Code_Occures;
        /// <summary>
        /// EnableMinus and SendParamsOnIgnOffAndCanAlive are not assigned in Set_Params_To_Default,
        /// so after construction they stay 0 until Update_Params_Values runs.
        /// </summary>
        public Byte EnableMinus;
        public Byte SendParamsOnIgnOffAndCanAlive;
        public UInt16 Car_Type_ID;
        /// <summary>
        /// Set_Params_To_Default makes this array five entries long, and the serialized block
        /// carries five codes at two bytes each in offsets 25 to 34.
        /// </summary>
        public UInt16[] DTC_To_Ignore_Array;
        /// <summary>
        /// Current_Odometer, Current_Time and Current_Fuel use the all-ones value 0xFFFFFFFF both
        /// as their default and as their fallback when the block is too short.
        /// </summary>
        public UInt32 Current_Odometer;

        public Byte Send_TotalTime_Options;
        public UInt32 Current_Time;

        public Byte Send_TotalFuel_Options;
        public UInt32 Current_Fuel;

        public Global_Params_Struct()
        {
            Set_Params_To_Default();
        }

        /// <summary>
        /// The constructor calls this, and it can be called again later to reset every field it
        /// sets.
        /// </summary>
        public void Set_Params_To_Default()
        {
            // Configuration_ID 1001 and Message_Max_Size 1000 are also the fallbacks
            // Update_Params_Values uses for these two fields.
            Configuration_ID = 1001;

            Message_Max_Size = 1000;
            Debounce_Time_For_Ignition_On = 10;
            Debounce_Time_For_Ignition_Off = 10;

            Canbus_1_Baud_Rate = 9;
            Process_Canbus_When_Ignition_Off = 0;       // When ignition is Off - Processing Canbus is done
            Send_Parameters_In_Trip_End = 1;
            Send_Histograms_In_Trip_End = 1;
            Send_Data_Binary = 0;
            Canbus_1_In_Silent_Mode = 0;
            Canbus_2_In_Silent_Mode = 0;
            OBD_Unit = 0;           // English

            OBD_Protocols_BitMask = 0x0;
            Regular_Protocols_BitMask = 0x3;

            Device_ID = 19;
            Report_Params_When_Rule_Occures = 1;
            Process_FMS_DTCs = 0;
            Send_Odometer_Options = 0;

            Debounce_Cnt_Accept_DTC = 3;
            Debounce_Cnt_Decline_DTC = 3;

            Report_Params_When_Fault_Code_Occures = 1;
            Car_Type_ID = 0;
            // This creates a new zeroed array rather than clearing the old one, so any reference
            // taken earlier still sees the old codes.
            DTC_To_Ignore_Array = new UInt16[5];
            Current_Odometer = 0xFFFFFFFF;
            Send_TotalTime_Options = 0;
            Current_Time = 0xFFFFFFFF;
            Send_TotalFuel_Options = 0;
            Current_Fuel = 0xFFFFFFFF;
        }

        /// <summary>
        /// A field is read only when the list holds all of its bytes, tested as offset plus size
        /// not exceeding Count; otherwise the field gets a fallback value written inline here, not
        /// taken from Set_Params_To_Default. An empty list sets every field to its fallback, and a
        /// 20-byte list fills offsets 0 to 19 and falls back for the rest. A null list throws on
        /// the first Count access.
        /// </summary>
        public void Update_Params_Values(List<Byte> Binary_Data_List)
        {
            // Example: a list starting 0x03, 0xE9 gives Configuration_ID 0x03E9 = 1001, high byte
            // first.
            if (0 + sizeof(UInt16) <= Binary_Data_List.Count)
                Configuration_ID = (UInt16)Get_Data_From_List(Binary_Data_List, 0, sizeof(UInt16));
            else
                Configuration_ID = 1001;

            if (2 + sizeof(UInt16) <= Binary_Data_List.Count)
                Message_Max_Size = (UInt16)Get_Data_From_List(Binary_Data_List, 2, sizeof(UInt16));
            else
                Message_Max_Size = 1000;

            // From offset 4 to offset 24 each single-byte field has its own offset and is read
            // with size 1.
            if (4 + sizeof(Byte) <= Binary_Data_List.Count)
                Debounce_Time_For_Ignition_On = (Byte)Get_Data_From_List(Binary_Data_List, 4, sizeof(Byte));
            else
                Debounce_Time_For_Ignition_On = 10;

            if (5 + sizeof(Byte) <= Binary_Data_List.Count)
                Debounce_Time_For_Ignition_Off = (Byte)Get_Data_From_List(Binary_Data_List, 5, sizeof(Byte));
            else
                Debounce_Time_For_Ignition_Off = 10;

            if (6 + sizeof(Byte) <= Binary_Data_List.Count)
                Canbus_1_Baud_Rate = (Byte)Get_Data_From_List(Binary_Data_List, 6, sizeof(Byte));
            else
                Canbus_1_Baud_Rate = 9;

            if (7 + sizeof(Byte) <= Binary_Data_List.Count)
                Process_Canbus_When_Ignition_Off = (Byte)Get_Data_From_List(Binary_Data_List, 7, sizeof(Byte));
            else
                Process_Canbus_When_Ignition_Off = 9;

            if (8 + sizeof(Byte) <= Binary_Data_List.Count)
                Send_Parameters_In_Trip_End = (Byte)Get_Data_From_List(Binary_Data_List, 8, sizeof(Byte));
            else
                Send_Parameters_In_Trip_End = 1;

            if (9 + sizeof(Byte) <= Binary_Data_List.Count)
                Send_Histograms_In_Trip_End = (Byte)Get_Data_From_List(Binary_Data_List, 9, sizeof(Byte));
            else
                Send_Histograms_In_Trip_End = 1;

            if (10 + sizeof(Byte) <= Binary_Data_List.Count)
                Send_Data_Binary = (Byte)Get_Data_From_List(Binary_Data_List, 10, sizeof(Byte));
            else
                Send_Data_Binary = 0;

            if (11 + sizeof(Byte) <= Binary_Data_List.Count)
                Canbus_1_In_Silent_Mode = (Byte)Get_Data_From_List(Binary_Data_List, 11, sizeof(Byte));
            else
                Canbus_1_In_Silent_Mode = 1;

            if (12 + sizeof(Byte) <= Binary_Data_List.Count)
                Canbus_2_In_Silent_Mode = (Byte)Get_Data_From_List(Binary_Data_List, 12, sizeof(Byte));
            else
                Canbus_2_In_Silent_Mode = 1;

            if (13 + sizeof(Byte) <= Binary_Data_List.Count)
                OBD_Unit = (Byte)Get_Data_From_List(Binary_Data_List, 13, sizeof(Byte));
            else
                OBD_Unit = 1;

            if (14 + sizeof(Byte) <= Binary_Data_List.Count)
                OBD_Protocols_BitMask = (Byte)Get_Data_From_List(Binary_Data_List, 14, sizeof(Byte));
            else
                OBD_Protocols_BitMask = 0x0F;

            if (15 + sizeof(Byte) <= Binary_Data_List.Count)
                Regular_Protocols_BitMask = (Byte)Get_Data_From_List(Binary_Data_List, 15, sizeof(Byte));
            else
                Regular_Protocols_BitMask = 0;

            if (16 + sizeof(Byte) <= Binary_Data_List.Count)
                Device_ID = (Byte)Get_Data_From_List(Binary_Data_List, 16, sizeof(Byte));
            else
                Device_ID = 19;

            if (17 + sizeof(Byte) <= Binary_Data_List.Count)
                Report_Params_When_Rule_Occures = (Byte)Get_Data_From_List(Binary_Data_List, 17, sizeof(Byte));
            else
                Report_Params_When_Rule_Occures = 0;

            if (18 + sizeof(Byte) <= Binary_Data_List.Count)
                Process_FMS_DTCs = (Byte)Get_Data_From_List(Binary_Data_List, 18, sizeof(Byte));
            else
                Process_FMS_DTCs = 0x18;

            if (19 + sizeof(Byte) <= Binary_Data_List.Count)
                Send_Odometer_Options = (Byte)Get_Data_From_List(Binary_Data_List, 19, sizeof(Byte));
            else
                Send_Odometer_Options = 0;

            if (20 + sizeof(Byte) <= Binary_Data_List.Count)
                Debounce_Cnt_Accept_DTC = (Byte)Get_Data_From_List(Binary_Data_List, 20, sizeof(Byte));
            else
                Debounce_Cnt_Accept_DTC = 3;

            if (21 + sizeof(Byte) <= Binary_Data_List.Count)
                Debounce_Cnt_Decline_DTC = (Byte)Get_Data_From_List(Binary_Data_List, 21, sizeof(Byte));
            else
                Debounce_Cnt_Decline_DTC = 3;

            if (22 + sizeof(Byte) <= Binary_Data_List.Count)
                Report_Params_When_Fault_Code_Occures = (Byte)Get_Data_From_List(Binary_Data_List, 22, sizeof(Byte));
            else
                Report_Params_When_Fault_Code_Occures = 1;

            if (23 + sizeof(Byte) <= Binary_Data_List.Count)
                EnableMinus = (Byte)Get_Data_From_List(Binary_Data_List, 23, sizeof(Byte));
            else
                EnableMinus = 0;

            if (24 + sizeof(Byte) <= Binary_Data_List.Count)
                SendParamsOnIgnOffAndCanAlive = (Byte)Get_Data_From_List(Binary_Data_List, 24, sizeof(Byte));
            else
                SendParamsOnIgnOffAndCanAlive = 1;

           
            // The ignored DTC codes are read as one unit: unless all ten bytes up to offset 34 are
            // present, every entry is set to 0, even the ones that would fit.
            if (25 + sizeof(UInt16)*5 <= Binary_Data_List.Count)
            {
                for (int i = 0; i < DTC_To_Ignore_Array.Length; i++)
                    DTC_To_Ignore_Array[i] = (UInt16)Get_Data_From_List(Binary_Data_List, 25 + i * sizeof(UInt16), sizeof(UInt16));
            }
            else
            {
                for (int i = 0; i < DTC_To_Ignore_Array.Length; i++)
                    DTC_To_Ignore_Array[i] = 0;
            }


            // 32-bit values come straight from Get_Data_From_List with no cast.
            if (35 + sizeof(UInt32) <= Binary_Data_List.Count)
                Current_Odometer = Get_Data_From_List(Binary_Data_List, 35, sizeof(UInt32));
            else
                Current_Odometer = 0xFFFFFFFF;

            // Offset 39 is a single byte between two 32-bit values, so Current_Time starts at 40
            // and Current_Fuel at 45, and the block ends at byte 48.
            if (39 + sizeof(Byte) <= Binary_Data_List.Count)
                Send_TotalTime_Options = (Byte)Get_Data_From_List(Binary_Data_List, 39, sizeof(Byte));
            else
                Send_TotalTime_Options = 0;

            if (40 + sizeof(UInt32) <= Binary_Data_List.Count)
                Current_Time = Get_Data_From_List(Binary_Data_List, 40, sizeof(UInt32));
            else
                Current_Time = 0xFFFFFFFF;

            if (44 + sizeof(Byte) <= Binary_Data_List.Count)
                Send_TotalFuel_Options = (Byte)Get_Data_From_List(Binary_Data_List, 44, sizeof(Byte));
            else
                Send_TotalFuel_Options = 0;

            if (45 + sizeof(UInt32) <= Binary_Data_List.Count)
                Current_Fuel = Get_Data_From_List(Binary_Data_List, 45, sizeof(UInt32));
            else
                Current_Fuel = 0xFFFFFFFF;
        }

        /// <summary>
        /// The 49-byte block that Update_Params_Values reads, at the same offsets. Car_Type_ID is
        /// sent in a command of its own.
        /// </summary>
        public List<Byte> Get_Params_As_Binary_List()
        {
            // The first 25 bytes cover offsets 0 to 24, with each UInt16 written high byte first
            // to match how Get_Data_From_List reads it.
            List<Byte> Result = new List<Byte>() {
                (Byte)(Configuration_ID >> 8), (Byte)Configuration_ID,
                (Byte)(Message_Max_Size >> 8), (Byte)Message_Max_Size,
                Debounce_Time_For_Ignition_On, Debounce_Time_For_Ignition_Off,
                Canbus_1_Baud_Rate, Process_Canbus_When_Ignition_Off,
                Send_Parameters_In_Trip_End, Send_Histograms_In_Trip_End, Send_Data_Binary,
                Canbus_1_In_Silent_Mode, Canbus_2_In_Silent_Mode, OBD_Unit,
                OBD_Protocols_BitMask, Regular_Protocols_BitMask,
                Device_ID, Report_Params_When_Rule_Occures, Process_FMS_DTCs, Send_Odometer_Options,
                Debounce_Cnt_Accept_DTC, Debounce_Cnt_Decline_DTC,
                Report_Params_When_Fault_Code_Occures, EnableMinus, SendParamsOnIgnOffAndCanAlive };

            // Five codes at two bytes each, high byte first, fill offsets 25 to 34.
            for (int i = 0; i < 5; i++)
            {
                Result.Add((Byte)(DTC_To_Ignore_Array[i] >> 8));
                Result.Add((Byte)DTC_To_Ignore_Array[i]);
            }
            // Offsets 35 to 48 hold the odometer, time option, time, fuel option and fuel,
            // matching the offsets Update_Params_Values reads.
            Add_UInt32(Result, Current_Odometer);
            Result.Add(Send_TotalTime_Options);
            Add_UInt32(Result, Current_Time);
            Result.Add(Send_TotalFuel_Options);
            Add_UInt32(Result, Current_Fuel);
            return Result;
        }

        /// <summary>
        /// Appends Value as four bytes, most significant first; for example, 0x01020304 appends
        /// 0x01, 0x02, 0x03, 0x04.
        /// </summary>
        private void Add_UInt32(List<Byte> Data_List, UInt32 Value)
        {
            for (int Shift = 24; Shift >= 0; Shift -= 8)
                Data_List.Add((Byte)(Value >> Shift));
        }

        /// <summary>
        /// Builds an unsigned value from Total_Data_Bytes bytes starting at Start_Pos, shifting the
        /// running result left by eight before each new byte, so the first byte ends up most
        /// significant. Returns 0 when the list is null or too short. At most four bytes fit into
        /// the result; any extra bytes would shift the earlier ones out.
        /// </summary>
        private UInt32 Get_Data_From_List(List<Byte> Data_List, int Start_Pos, int Total_Data_Bytes)
        {
            UInt32 Result = 0;
            // This is the same test as Start_Pos + Total_Data_Bytes <= Count, because the last
            // byte read is at Start_Pos + Total_Data_Bytes - 1.
            if (Data_List != null && Total_Data_Bytes + Start_Pos - 1 < Data_List.Count)
            {
                while (Total_Data_Bytes != 0)
                {
                    Result <<= 8;
                    Result |= Data_List[Start_Pos];
                    ++Start_Pos;
                    --Total_Data_Bytes;
                }

            }
            return Result;
        }
    }
}
