/*
 * Describes one rule and turns it into a byte record. Get_Rule_From_Row reads a grid row into a
 * new instance, including a comma-separated hex list of related parameter IDs.
 * Update_Rule_Releated_Parameters_List parses that list, and
 * Get_Rule_Releated_Parameters_List_As_String writes it back in the same form.
 * Get_Condition_As_Binary_Array decodes the body kept as hex text, and Get_Rule_As_Binary_Array
 * puts the header in front of it; the string and text methods then map those bytes to chars and
 * then to hex. Rule_Equation is only stored and copied and plays no part in the bytes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace RULES
{
    partial class Rule_Struct
    {
        public UInt16 Rule_ID;
        public String Rule_Name;
        public UInt16 Event_ID_When_Rule_Become_True;
        public UInt16 Event_ID_When_Rule_Become_False;
        public UInt16 Debounce_Time;

        public Byte Rule_Data_Length;
        public String Rule_Equation;
        public String Rule_Binary_Data_As_Text;
        public List<UInt16> Rule_Related_Parameters_List;

        public Rule_Struct()
        {
            Rule_ID = 0;
            String EmptyStr = "";
            Rule_Name = EmptyStr;
            Event_ID_When_Rule_Become_True = 0;
            Event_ID_When_Rule_Become_False = 0;
            Debounce_Time = 0;
            Rule_Equation = EmptyStr;
            Rule_Binary_Data_As_Text = EmptyStr;
            Rule_Related_Parameters_List = new List<UInt16>();

        }

        /// <summary>
        /// Cells 0 and 4 are decimal, cells 2 and 3 are hex, cell 6 is the body as hex text and
        /// cell 7 is the related-parameter list. Any conversion failure is caught and gives null,
        /// and so does a debounce time of 0. The body text is not checked here; bad hex only shows
        /// up when the rule is serialized, as an empty body.
        /// </summary>
        public Rule_Struct Get_Rule_From_Row(DataGridViewRow Row)
        {
            Rule_Struct New_Rule = new Rule_Struct();
            try
            {
                New_Rule.Rule_ID = Convert.ToUInt16((String)Row.Cells[0].Value);
                New_Rule.Rule_Name = Convert.ToString((String)Row.Cells[1].Value);
                New_Rule.Event_ID_When_Rule_Become_True = Convert.ToUInt16((String)Row.Cells[2].Value, 16);
                New_Rule.Event_ID_When_Rule_Become_False = Convert.ToUInt16((String)Row.Cells[3].Value, 16);
                New_Rule.Debounce_Time = Convert.ToUInt16((String)Row.Cells[4].Value);

                New_Rule.Rule_Equation = Convert.ToString((String)Row.Cells[5].Value);
                New_Rule.Rule_Binary_Data_As_Text = Convert.ToString((String)Row.Cells[6].Value);

                New_Rule.Update_Rule_Releated_Parameters_List(Convert.ToString((String)Row.Cells[7].Value));

                if (New_Rule.Debounce_Time == 0)
                    return null;

                return (New_Rule);
            }
            catch (Exception)
            {
            }
            return null;
        }

        /// <summary>
        /// Always clears the list first, so a null or empty argument leaves it empty. Entries are
        /// split on commas and parsed as hex, and any entry that fails to parse is skipped; for
        /// example, "1A,,2B" yields 0x1A and 0x2B.
        /// </summary>
        public void Update_Rule_Releated_Parameters_List(String ParamsData)
        {
            Rule_Related_Parameters_List.Clear();
            if (ParamsData != null && ParamsData != String.Empty)
            {
                String[] Result_List = ParamsData.Trim().Split(new Char[1] { ',' });
                if (Result_List != null && Result_List.Length > 0)
                {
                    for (int i = 0; i < Result_List.Length; i++)
                    {
                        try
                        {
                            Rule_Related_Parameters_List.Add(Convert.ToUInt16(Result_List[i], 16));
                        }
                        catch (Exception)
                        { }
                    }
                }
            }

        }
        /// <summary>
        /// Writes each ID in uppercase hex without leading zeros, separated by commas with no
        /// trailing comma; for example, 0x1A and 0x0100 give "1A,100", the form
        /// Update_Rule_Releated_Parameters_List parses.
        /// </summary>
        public String Get_Rule_Releated_Parameters_List_As_String()
        {
            String StrResult = "";
            if (Rule_Related_Parameters_List.Count > 0)
            {
                for (int i = 0; i < Rule_Related_Parameters_List.Count; i++)
                {
                    UInt16 Param = Rule_Related_Parameters_List[i];
                    StrResult += Param.ToString("X");

                    if (i < Rule_Related_Parameters_List.Count - 1)
                        StrResult += ",";
                }
            }
            return StrResult;
        }

        /// <summary>
        /// Gives two uppercase hex digits per byte, with a leading zero below 0x10; for example,
        /// Rule_ID 5 starts the text with "0005".
        /// </summary>
        public String Get_Rule_As_Text_String()
        {
            String StrRuleResult = "";

            String StrRule_Binary = Get_Rule_As_Binary_String();
            for (int i = 0; i < StrRule_Binary.Length; i++)
            {
                Byte TempVal = Convert.ToByte(StrRule_Binary[i]);
                if (TempVal < 0x10)
                    StrRuleResult += "0";

                StrRuleResult += TempVal.ToString("X");
            }
            return StrRuleResult;
        }

        /// <summary>
        /// Produces one char per byte, with each char code equal to the byte value.
        /// </summary>
        public String Get_Rule_As_Binary_String()
        {
            String StrResult = "";
            List<Byte>  Rule_Byte_List= Get_Rule_As_Binary_Array();

            for (int i = 0; i < Rule_Byte_List.Count; i++)
                StrResult += Convert.ToChar(Rule_Byte_List[i]);

            return StrResult;
        }

        /// <summary>
        /// ID, event on true, event on false and debounce time as big-endian UInt16, then the body
        /// length N and the N body bytes of the compiled equation.
        /// </summary>
        public List<Byte> Get_Rule_As_Binary_Array()
        {
            // A body that fails to decode becomes empty, so the record then has length byte 0 and
            // nothing after it. The length is one byte, so it covers bodies of up to 255 bytes;
            // for example, the text "0A1F" gives length 2.
            List<Byte> Body = Get_Condition_As_Binary_Array() ?? new List<Byte>();
            List<Byte> Result = new List<Byte>() {
                (Byte)(Rule_ID >> 8), (Byte)Rule_ID,
                (Byte)(Event_ID_When_Rule_Become_True >> 8), (Byte)Event_ID_When_Rule_Become_True,
                (Byte)(Event_ID_When_Rule_Become_False >> 8), (Byte)Event_ID_When_Rule_Become_False,
                (Byte)(Debounce_Time >> 8), (Byte)Debounce_Time,
                (Byte)Body.Count };

            Result.AddRange(Body);
            return Result;
        }

        /// <summary>
        /// Reads two hex characters at a time, so "0A1F" gives 0x0A, 0x1F, and an empty text gives
        /// an empty list. Any failure returns null rather than a partial list. That covers a
        /// non-hex pair and also an odd length, where reading the missing second character throws.
        /// </summary>
        private List<Byte> Get_Condition_As_Binary_Array()
        {
            String TempStr;
            List<Byte> BinaryArray = new List<byte>();

            // First check that the rule is correct as text
            for (int i = 0; i < Rule_Binary_Data_As_Text.Length; i += 2)
            {
                try
                {
                    TempStr = "";
                    TempStr += Rule_Binary_Data_As_Text[i];
                    TempStr += Rule_Binary_Data_As_Text[i + 1];
                    BinaryArray.Add(Convert.ToByte(TempStr, 16));
                }
                catch (Exception)
                {
                    return null;
                }
            }

            return BinaryArray;
        }
    }
}
