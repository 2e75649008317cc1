/*
 * Holds the latest value of one parameter with its ID, name, type and size; Last_Update_Time is
 * stamped with the local time when the object is created.
 */
using System;

namespace PARAMETERS
{
    class Param_Result_Struct
    {
        public UInt16 Param_ID;
        public String Param_Name;
        public Byte Param_Type;
        public Byte Param_Size;
        public Int32 Param_Last_Value;
        public String Last_Update_Time;

        public Param_Result_Struct()
        {
            Param_ID = 0;
            Param_Name = "Unknown Parameter Name";
            Param_Type = 0;
            Param_Size = 0;
            Param_Last_Value = 0;
            Last_Update_Time = DateTime.Now.ToLongTimeString();
        }
    }
}
