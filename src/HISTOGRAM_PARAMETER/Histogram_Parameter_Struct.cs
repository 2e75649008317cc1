/*
 * Describes a histogram and the parameters linked to it, and encodes it as bytes.
 * Simple_Parameter_Details_Struct is the small ID-and-name record kept in
 * Connected_Parameters_List, and the two lookup methods build such records from a full list of
 * Parameter_Struct entries. Get_Histogram_As_Binary_Array produces the bytes and
 * Get_Histogram_As_Binary_String maps each byte to one char. Get_Histogram_As_Text_String then
 * turns those chars into hex, two digits per byte.
 */
using System;
using System.Collections.Generic;

namespace HISTOGRAM_PARAMETER
{
    /// <summary>
    /// Neither lookup method in Histogram_Parameter_Struct sets Parameter_Type, so records built
    /// there keep 0.
    /// </summary>
    class Simple_Parameter_Details_Struct
    {
        public UInt16 Parameter_ID;
        public String Parameter_Name;
        public Byte   Parameter_Type; 


        public Simple_Parameter_Details_Struct()
        {
            Parameter_ID = 0;
            Parameter_Name = "Unknown Parameter";
            Parameter_Type = 0;

        }
    }

    partial class Histogram_Parameter_Struct
    {
        public String Histogram_Name;
        public UInt16 Histogram_ID;
        public UInt16 Main_Parameter_ID;
        public Int32  Start_Range;
        public Int32  End_Range;
        public Byte   Total_Columns;
        public UInt16 Time_Interval;
        public List<Simple_Parameter_Details_Struct> Connected_Parameters_List;

        public Histogram_Parameter_Struct()
        {
            Histogram_Name = "Unknown Histogram Name";
            Histogram_ID = 0;
            Main_Parameter_ID = 0;
            Start_Range = 0;
            End_Range = 0;
            Total_Columns = 0x1;
            Time_Interval = 0x3C;       // 60 seconds

            Connected_Parameters_List = new List<Simple_Parameter_Details_Struct>();
        }

        /// <summary>
        /// Searches the list in order for the first entry whose name matches exactly,
        /// case-sensitive. Returns a new record with that entry's ID and name, or null when the
        /// name is null or empty, the list is null or empty, or nothing matches.
        /// </summary>
        public Simple_Parameter_Details_Struct Get_Related_Parameter_By_Parameter_Name(String Parameter_Name, List<PARAMETERS.Parameter_Struct> AllParamsList)
        {
            if (Parameter_Name != null && Parameter_Name != "" && AllParamsList != null && AllParamsList.Count > 0)
            {
                for (int i = 0; i < AllParamsList.Count; i++)
                {
                    if (AllParamsList[i].Parameter_Name == Parameter_Name)
                    {
                        Simple_Parameter_Details_Struct Temp = new Simple_Parameter_Details_Struct();
                        Temp.Parameter_ID = AllParamsList[i].Parameter_ID;
                        Temp.Parameter_Name = AllParamsList[i].Parameter_Name;
                        return Temp;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Unlike the name lookup, this never returns null. With no match, or with a null or empty
        /// list, the record keeps the requested ID and gets a placeholder name, so a miss cannot be
        /// detected by checking for null.
        /// </summary>
        public Simple_Parameter_Details_Struct Get_Related_Parameter_By_Parameter_ID(UInt16 ParameterID, List<PARAMETERS.Parameter_Struct> AllParamsList)
        {
            Simple_Parameter_Details_Struct Temp = new Simple_Parameter_Details_Struct();

            if (AllParamsList != null && AllParamsList.Count > 0)
            {
                for (int i = 0; i < AllParamsList.Count; i++)
                {
                    if (AllParamsList[i].Parameter_ID == ParameterID)
                    {
                        Temp.Parameter_ID = AllParamsList[i].Parameter_ID;
                        Temp.Parameter_Name = AllParamsList[i].Parameter_Name;
                        return Temp;
                    }
                }
            }

            Temp.Parameter_ID = ParameterID;
            Temp.Parameter_Name = "Unknown Parametr Name";
            return Temp;
        }

        /// <summary>
        /// Every name is followed by a semicolon, including the last, so two parameters give
        /// "Speed;RPM;"; an empty list gives an empty string.
        /// </summary>
        public String Get_Related_Params_As_String_For_GUI()
        {
            String Str_Result = "";
            for (int i = 0; i < Connected_Parameters_List.Count; i++)
            {
                Str_Result += Connected_Parameters_List[i].Parameter_Name + ";";
            }
            return Str_Result;
        }

        /// <summary>
        /// Each char carries one byte value from 0 to 255, printed as two uppercase hex digits with
        /// a leading zero below 0x10; for example, Histogram_ID 0x0102 starts the text with "0102".
        /// </summary>
        public String Get_Histogram_As_Text_String()
        {
            String StrHistogramResult = "";

            String StrHistogram_Binary = Get_Histogram_As_Binary_String();
            for (int i = 0; i < StrHistogram_Binary.Length; i++)
            {
                Byte TempVal = Convert.ToByte(StrHistogram_Binary[i]);
                if (TempVal < 0x10)
                    StrHistogramResult += "0";

                StrHistogramResult += TempVal.ToString("X");
            }
            return StrHistogramResult;
        }

        /// <summary>
        /// ID, main parameter, start and end of range, total columns, time interval, then the
        /// count of connected parameters and their IDs, all big-endian.
        /// </summary>
        public List<Byte> Get_Histogram_As_Binary_Array()
        {
            // Start_Range and End_Range are signed, so a negative value goes out in two's
            // complement, with -1 written as FF FF FF FF. The connected-parameter count takes a
            // single byte, so it only holds 0 to 255.
            List<Byte> Result = new List<Byte>() {
                (Byte)(Histogram_ID >> 8), (Byte)Histogram_ID,
                (Byte)(Main_Parameter_ID >> 8), (Byte)Main_Parameter_ID,
                (Byte)(Start_Range >> 24), (Byte)(Start_Range >> 16), (Byte)(Start_Range >> 8), (Byte)Start_Range,
                (Byte)(End_Range >> 24), (Byte)(End_Range >> 16), (Byte)(End_Range >> 8), (Byte)End_Range,
                Total_Columns,
                (Byte)(Time_Interval >> 8), (Byte)Time_Interval,
                (Byte)Connected_Parameters_List.Count };

            for (int i = 0; i < Connected_Parameters_List.Count; i++)
            {
                Result.Add((Byte)(Connected_Parameters_List[i].Parameter_ID >> 8));
                Result.Add((Byte)Connected_Parameters_List[i].Parameter_ID);
            }
            return Result;
        }

        /// <summary>
        /// Produces one char per byte, with each char code equal to the byte value;
        /// Get_Histogram_As_Text_String reads it back one char at a time.
        /// </summary>
        public String Get_Histogram_As_Binary_String()
        {
            String StrResult = "";
            List<Byte> Rule_Byte_List = Get_Histogram_As_Binary_Array();

            for (int i = 0; i < Rule_Byte_List.Count; i++)
                StrResult += Convert.ToChar(Rule_Byte_List[i]);

            return StrResult;
        }

    }
}
