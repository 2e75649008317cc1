/*
 * Holds the result of one rule, meaning its ID, name, event ID, time and counter, starting from
 * zeros and a placeholder name.
 */
using System;

namespace RULES
{
    class Rule_Result_Struct
    {
        public UInt16 Rule_ID;
        public String Rule_Name;
        public UInt16 Event_ID;
        public UInt32 Rule_Time;
        public UInt16 Rule_Counter;

        public Rule_Result_Struct()
        {
            Rule_ID = 0;
            Rule_Name = "Unknown Rule Name";
            Event_ID = 0;
            Rule_Time = 0;
            Rule_Counter = 0;
        }
    }
}
