/*
 * Turns rule equations into trees of CAN_Engine_Processor objects, supports the rule editor text
 * box, and fills the rule and histogram grids. Text is parsed top-down: Get_Equation_Parts splits
 * an expression into its top-level tokens, and Get_Object_From_Closers_Data recurses on each
 * token, using the Get_*_Object factories to build operator, function, parameter and raw-value
 * nodes. Get_Object_From_Binary_Data rebuilds the same kind of tree from a prefix byte encoding.
 * It eats bytes from the front of one shared list, so each recursive call starts where the
 * previous one stopped. The editor helpers insert operator or function text and highlight the
 * matching parenthesis. The grid helpers copy Rules_List and Histograms_List data into rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Data.SqlClient;


namespace CAN_Engine_Config
{
    public partial class Form1
    {
        /// <summary>
        /// Scans Rules_Events_Grid top to bottom and returns the first row whose column 0 (decimal)
        /// equals Rule_ID and whose column 2, read as hexadecimal text, equals Event_ID. If no row
        /// matches, it returns null.
        /// </summary>
        private DataGridViewRow Get_Rule_Event_Row_From_Rule_ID(UInt16 Rule_ID, UInt16 Event_ID)
        {
            foreach (DataGridViewRow Line in Rules_Events_Grid.Rows)
            {
                try
                {
                    // Column 2 holds the event ID as hex text, so "65" matches Event_ID 101. The
                    // (String) cast throws if the cell holds a value of another type.
                    if (Convert.ToUInt16(Line.Cells[0].Value) == Rule_ID && Convert.ToUInt16((String)Line.Cells[2].Value, 16) == Event_ID)
                    {
                        return Line;
                    }
                }
                catch (System.Exception)       // Invalid data in cell
                {
                    // A row that fails to convert ends the whole scan, and any rows after it are
                    // not checked. The method then returns null.
                    break;
                }
            }
            return null;
        }

        /// <summary>
        /// Builds a five-character fault code. The top two bits pick the letter, bits 13-12 give a
        /// digit from 0 to 3, and the three low nibbles give hex digits. Example: 0x4123 masks to
        /// 0x4000, giving "C"; (0x4123 &gt;&gt; 12) &amp; 3 = 0; the nibbles are 1, 2, 3; the
        /// result is "C0123".
        /// </summary>
        private String Get_Fault_Code_Description(UInt16 Fault_Code)
        {
            String Rule_DESC = "";

            switch (Fault_Code & 0xC000)
            {
                case 0x0000: Rule_DESC += "P"; break;
                case 0x4000: Rule_DESC += "C"; break;
                case 0x8000: Rule_DESC += "B"; break;
                case 0xC000: Rule_DESC += "U"; break;
                default: return "Unknown Fault Code";
            }
            UInt16 i;
            // Only two bits are kept here, because the top two bits were already used for the
            // letter. So this character is always 0-3.
            ushort num = (ushort)((ushort)(Fault_Code >> 12) & 0x3);
            Rule_DESC += num.ToString("X");
            i = (ushort)((ushort)(Fault_Code >> 8) & 0xF);
            Rule_DESC += i.ToString("X");
            i = (ushort)((ushort)(Fault_Code >> 4) & 0xF);
            Rule_DESC += i.ToString("X");
            i = (ushort)(Fault_Code & 0xF);
            Rule_DESC += i.ToString("X");

            return Rule_DESC;
        }

        /// <summary>
        /// Linear search through Rules_List that returns the name of the first rule with this ID.
        /// If there is none, it returns a fixed placeholder text, never null.
        /// </summary>
        private String Get_Rule_Name_From_Rule_ID(UInt16 Rule_ID)
        {
            for (int i = 0; i < Rules_List.Count; i++)
            {
                if (Rules_List[i].Rule_ID == Rule_ID)
                {
                    return Rules_List[i].Rule_Name;
                }
            }
            return "Unknown Rule Name";
        }

        /// <summary>
        /// Same lookup as for rules, but over Histograms_List. A missing ID gives a placeholder
        /// text.
        /// </summary>
        private String Get_Histogram_Name_From_Histogram_ID(UInt16 Histogram_ID)
        {
            for (int i = 0; i < Histograms_List.Count; i++)
            {
                if (Histograms_List[i].Histogram_ID == Histogram_ID)
                {
                    return Histograms_List[i].Histogram_Name;
                }
            }
            return "Unknown Histogram Name";
        }

        /// <summary>
        /// Highlights a parenthesis and its partner in the rule editor. It first resets the whole
        /// text to black and the box font, then checks the character just after the caret (at
        /// SelectionStart). If that character is '(' or ')', it walks forward or backward and
        /// counts nesting until it finds the partner. It does nothing while the box is read-only,
        /// and square brackets are not matched.
        /// </summary>
        private void Set_Closers_Colors()
        {
            if (!Edit_Rule_TextBox.ReadOnly)
            {
                Int32 closeing_Pos = -1;
                Int32 Current_Cursor = Edit_Rule_TextBox.SelectionStart;
                Int32 Current_Selection = Edit_Rule_TextBox.SelectionLength;
                Int32 Ignore_Closer = 0;

                // Bold version of the box font, used only for the matched pair.
                Font Opened_Closer_Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(177)));

                // Clears any highlight from an earlier call. This moves the selection, which is
                // why the caret and selection length were saved above and are put back at the end.
                Edit_Rule_TextBox.SelectionStart = 0;                           // ReSet
                Edit_Rule_TextBox.SelectionLength = Edit_Rule_TextBox.Text.Length;
                Edit_Rule_TextBox.SelectionColor = Color.Black;
                Edit_Rule_TextBox.SelectionFont = Edit_Rule_TextBox.Font;

                // Forward walk, with the counter starting at 1 for the opener itself. For "(a(b))"
                // with the caret at 0, the counter goes 2 at position 2, 1 at position 4 and 0 at
                // position 5, so position 5 is the partner.
                if (Current_Cursor < Edit_Rule_TextBox.Text.Length && Edit_Rule_TextBox.Text[Current_Cursor] == '(')   // Know how to hendle "(...)" 
                {
                    Ignore_Closer = 1;
                    for (Int32 Pos = Current_Cursor + 1; Pos < Edit_Rule_TextBox.Text.Length; Pos++)
                    {
                        if ((Edit_Rule_TextBox.Text[Pos] == ')')) { Ignore_Closer--; }
                        else if ((Edit_Rule_TextBox.Text[Pos] == '(')) { Ignore_Closer++; }

                        if (Ignore_Closer == 0)
                        {
                            closeing_Pos = Pos;
                            break;
                        }
                    }
                }
                else if (Current_Cursor < Edit_Rule_TextBox.Text.Length && Edit_Rule_TextBox.Text[Current_Cursor] == ')')     // Know how to hendle ")..."
                {
                    // Backward walk, mirrored: '(' lowers the count and ')' raises it. Stopping at
                    // zero skips nested pairs between the caret and the partner.
                    Ignore_Closer = 1;
                    for (Int32 Pos = Current_Cursor - 1; Pos >= 0; Pos--)
                    {
                        if ((Edit_Rule_TextBox.Text[Pos] == '(')) { Ignore_Closer--; }
                        else if ((Edit_Rule_TextBox.Text[Pos] == ')')) { Ignore_Closer++; }

                        if (Ignore_Closer == 0)
                        {
                            closeing_Pos = Pos;
                            break;
                        }
                    }
                }

                // Colors are applied only when a partner was found. With unbalanced text the box
                // keeps the plain black reset.
                if (Current_Cursor != -1 && closeing_Pos != -1)
                {
                    Edit_Rule_TextBox.SelectionStart = Current_Cursor;
                    Edit_Rule_TextBox.SelectionLength = 1;
                    Edit_Rule_TextBox.SelectionColor = Color.OrangeRed;
                    Edit_Rule_TextBox.SelectionFont = Opened_Closer_Font;

                    Edit_Rule_TextBox.SelectionStart = closeing_Pos;
                    Edit_Rule_TextBox.SelectionLength = 1;
                    Edit_Rule_TextBox.SelectionColor = Color.OrangeRed;
                    Edit_Rule_TextBox.SelectionFont = Opened_Closer_Font;
                }

                // Puts back the user's caret and selection, so typing continues where it was.
                Edit_Rule_TextBox.SelectionStart = Current_Cursor;
                Edit_Rule_TextBox.SelectionLength = Current_Selection;
            }
        }



        /// <summary>
        /// Returns true when '(' ')' and '[' ']' each balance. Despite its name, Square_Count
        /// tracks round parentheses. The two kinds are counted separately, so interleaved text such
        /// as "([)]" still passes. An empty string returns true.
        /// </summary>
        private Boolean Check_If_Rules_Data_Is_Valid(String Data)
        {
            Int32 Square_Count = 0, Bracket_Count = 0;
            for (Int32 Pos = 0; Pos < Data.Length; Pos++)
            {
                if (Data[Pos] == '(') { Square_Count++; }
                else if (Data[Pos] == ')') { Square_Count--; }
                else if (Data[Pos] == '[') { Bracket_Count++; }
                else if (Data[Pos] == ']') { Bracket_Count--; }

                // A closer that comes before any opener fails at once. For example, ")(" is
                // rejected at position 0 even though its totals would end at zero.
                if (Square_Count < 0 || Bracket_Count < 0) { return false; };
            }
            if (Square_Count == 0 && Bracket_Count == 0) { return true; }
            return false;
        }

        /// <summary>
        /// Strips exactly one outer pair of parentheses, and only when the inner text is still
        /// balanced on its own.
        /// </summary>
        private String Remove_Closers(String Data)
        {
            if (Data == "" || Data[0] != '(' || Data[Data.Length - 1] != ')')
            {
                return Data;        // No closters
            }

            // For "(a) + (b)" the inner text "a) + (b" goes negative, so Data is returned
            // unchanged. For "(a + b)" the result is "a + b".
            String DATA_WITHOUT_CLOSERS = Data.Substring(1, Data.Length - 2);
            if (Check_If_Rules_Data_Is_Valid(DATA_WITHOUT_CLOSERS))
            {
                return DATA_WITHOUT_CLOSERS;
            }
            return Data;
        }

        /// <summary>
        /// Splits an expression into its top-level tokens at spaces that are outside any ( ) or [ ]
        /// group. One outer pair of parentheses is removed first. Example: "[Engine Speed] &gt;
        /// 100" gives "[Engine Speed]", "&gt;", "100". "(0 + 1) * 2" gives "(0 + 1)", "*", "2".
        /// Runs of spaces create no empty tokens, because a part is added only when its trimmed
        /// text is not empty. An empty input gives an empty list.
        /// </summary>
        private List<String> Get_Equation_Parts(String Data)
        {
            List<String> Seperator = new List<String>();

            String Part_Of_Data = "";
            Int32 Opend_Square_Count = 0;
            Int32 Opend_Bracket_Count = 0;

            Data = Remove_Closers(Data);

            for (int Pos = 0; Pos < Data.Length; Pos++)
            {
                if (Data[Pos] == '(') { Opend_Square_Count++; }
                else if (Data[Pos] == ')') { Opend_Square_Count--; }
                else if (Data[Pos] == '[') { Opend_Bracket_Count++; }
                else if (Data[Pos] == ']') { Opend_Bracket_Count--; }

                // Inside square brackets every character, spaces included, is added to the current
                // token, so bracketed names are never split.
                if (Opend_Bracket_Count > 0)       // Parameter Name Can Have Space  
                {
                    Part_Of_Data += Data[Pos];
                }
                else
                {
                    Part_Of_Data += Data[Pos];

                    String Temp_Data_To_Check = Part_Of_Data.Trim();

                    // A token is closed only at depth zero and on a space or the last character.
                    // Text still inside an unclosed group at the end of Data is never added.
                    if (Opend_Square_Count == 0 && Temp_Data_To_Check != "")
                    {
                        if (Data[Pos] == ' ' || (Pos == Data.Length - 1))
                        {
                            Seperator.Add(Temp_Data_To_Check);
                            Part_Of_Data = "";
                        }
                    }
                }
            }

            return Seperator;
        }

        /// <summary>
        /// Recursive parser that turns one expression into an object tree. A single token becomes a
        /// function, a parameter or a raw value. An odd count of three or more tokens is read as
        /// operand, operator, operand and so on, and becomes one operator node with every operand
        /// as a child. Any other count returns null.
        /// </summary>
        private CAN_Engine_Processor.CAN_Engine_Base_Object Get_Object_From_Closers_Data(String Data)
        {
            List<String> Data_After_Split = Get_Equation_Parts(Data);

            CAN_Engine_Processor.CAN_Engine_Base_Object Object = null;
            if (Data_After_Split == null)
            {
                return null;
            }

            if (Data_After_Split.Count == 1)
            {
                // Tokens are never empty because Get_Equation_Parts trims and skips blank text, so
                // indexing the first character is safe here.
                if (Data_After_Split[0][0] == '$')          // Object Is Function
                {
                    Int32 Open_Square_Pos = Data_After_Split[0].IndexOf('(');

                    if (Open_Square_Pos != -1)
                    {
                        // For "$TimeOf(14 + $Count(15))" the name is "TimeOf" and Sub_Data is "(14
                        // + $Count(15))". The recursive call's Remove_Closers strips those
                        // parentheses again. A '$' token with no '(' leaves Object null.
                        String Function_Name = Data_After_Split[0].Substring(1, Open_Square_Pos - 1);
                        String Sub_Data = Data_After_Split[0].Substring(Open_Square_Pos);

                        Object = Get_Function_Object(Function_Name);
                        if (Object != null)
                        {
                            // The parsed argument is passed to Add_Child as returned, even when
                            // the inner parse gave null.
                            Object.Add_Child(Get_Object_From_Closers_Data(Sub_Data));
                        }
                    }
                }
                else if (Data_After_Split[0][0] == '[')     // Parameter
                {
                    // Drops the first and last character, so "[Oil Temp]" looks up "Oil Temp".
                    Object = Get_Parameter_Object(Data_After_Split[0].Substring(1, Data_After_Split[0].Length - 2));
                }
                else
                {
                    Object = Get_Raw_Value_Object(Data_After_Split[0]);
                }
            }
            else if (Data_After_Split.Count % 2 == 1)
            {
                // Operators sit at the odd indexes. Each one must match index 1 exactly, so "1 + 2
                // + 3" is accepted and "1 + 2 * 3" returns null. Mixed operators need parentheses.
                // The comparison is case-sensitive, so "and" next to "AND" is rejected here even
                // though Get_Operator_Object accepts either spelling.
                for (Int32 i = 3; i < Data_After_Split.Count; i += 2)
                {
                    if (Data_After_Split[i] != Data_After_Split[1])       // THE OPERATORS NOT THE SAME
                    {
                        return null;
                    }
                }
                Object = Get_Operator_Object(Data_After_Split[1]);

                if (Object != null)
                {
                    // Operands sit at the even indexes. Each is parsed recursively and added in
                    // left-to-right order, so "1 + 2 + 3" becomes one Plus node with three
                    // children.
                    for (Int32 i = 0; i < Data_After_Split.Count; i += 2)
                    {
                        Object.Add_Child(Get_Object_From_Closers_Data(Data_After_Split[i]));

                    }
                }
            }

            return Object;
        }

        /// <summary>
        /// Rebuilds an object tree from a prefix byte encoding. The first byte is the object type.
        /// Operators add a child-count byte followed by that many child encodings. Raw values carry
        /// 1, 2 or 4 big-endian bytes, and the NEG types negate the result. A parameter carries a
        /// 2-byte ID. A function carries exactly one child and no count byte. Bytes are removed
        /// from the front of Data_List in place, so after the call the caller's list holds whatever
        /// followed this object.
        /// </summary>
        private CAN_Engine_Processor.CAN_Engine_Base_Object Get_Object_From_Binary_Data(List<Byte> Data_List)
        {
            CAN_Engine_Processor.CAN_Engine_Base_Object Object = null;
            // Anything shorter than two bytes returns null without removing bytes. An unknown type
            // byte also returns null with nothing removed.
            if (Data_List == null || Data_List.Count == 0 || Data_List.Count <= 1)
            {
                return null;
            }

            switch (Data_List[0])
            {
                case (Byte)CAN_Engine_Processor.CAN_Engine_Object_Type.OP_PLUS:
                    Object = new CAN_Engine_Processor.CanEngine_Op_Plus();
                    // The header is read before the two RemoveAt calls, which leave the first
                    // child's type byte at index 0 for the recursive call. For the header
                    // {OP_PLUS, 3}, three children are parsed in turn from the same list.
                    Byte Child_Count = Data_List[1];
                    Data_List.RemoveAt(0);
                    Data_List.RemoveAt(0);

                    // A count of zero gives an operator with no children. Otherwise the do-while
                    // decrements first and then parses, so it runs exactly Child_Count times.
                    if (Child_Count != 0)
                    {
                        do
                        {
                            Child_Count--;
                            Object.Add_Child(Get_Object_From_Binary_Data(Data_List));
                        }
                        while (Child_Count != 0);
                    }
                    break;
                // Same header layout as OP_PLUS: type byte, child-count byte, then the children
                // back to back. The operator cases below differ only in the object they create.
                case (Byte)CAN_Engine_Processor.CAN_Engine_Object_Type.OP_MINUS:
                    Object = new CAN_Engine_Processor.CanEngine_Op_Minus();
                    Child_Count = Data_List[1];
                    Data_List.RemoveAt(0);
                    Data_List.RemoveAt(0);
                    if (Child_Count != 0)
                    {
                        do
                        {
                            Child_Count--;
                            Object.Add_Child(Get_Object_From_Binary_Data(Data_List));
                        }
                        while (Child_Count != 0);
                    }
                    break;
                case (Byte)CAN_Engine_Processor.CAN_Engine_Object_Type.OP_MULTI:
                    Object = new CAN_Engine_Processor.CanEngine_Op_Multiply();
                    Child_Count = Data_List[1];
                    Data_List.RemoveAt(0);
                    Data_List.RemoveAt(0);
                    if (Child_Count != 0)
                    {
                        do
                        {
                            Child_Count--;
                            Object.Add_Child(Get_Object_From_Binary_Data(Data_List));
                        }
                        while (Child_Count != 0);
                    }
                    break;
                case (Byte)CAN_Engine_Processor.CAN_Engine_Object_Type.OP_DIVIDE:
                    Object = new CAN_Engine_Processor.CanEngine_Op_Divide();
                    Child_Count = Data_List[1];
                    Data_List.RemoveAt(0);
                    Data_List.RemoveAt(0);
                    if (Child_Count != 0)
                    {
                        do
                        {
                            Child_Count--;
                            Object.Add_Child(Get_Object_From_Binary_Data(Data_List));
                        }
                        while (Child_Count != 0);
                    }
                    break;
                case (Byte)CAN_Engine_Processor.CAN_Engine_Object_Type.OP_EQUALL:
                    Object = new CAN_Engine_Processor.CanEngine_Op_Equal();
                    Child_Count = Data_List[1];
                    Data_List.RemoveAt(0);
                    Data_List.RemoveAt(0);
                    if (Child_Count != 0)
                    {
                        do
                        {
                            Child_Count--;
                            Object.Add_Child(Get_Object_From_Binary_Data(Data_List));
                        }
                        while (Child_Count != 0);
                    }
                    break;
                case (Byte)CAN_Engine_Processor.CAN_Engine_Object_Type.OP_NOT_EQUALL:
                    Object = new CAN_Engine_Processor.CanEngine_Op_Not_Equal();
                    Child_Count = Data_List[1];
                    Data_List.RemoveAt(0);
                    Data_List.RemoveAt(0);
                    if (Child_Count != 0)
                    {
                        do
                        {
                            Child_Count--;
                            Object.Add_Child(Get_Object_From_Binary_Data(Data_List));
                        }
                        while (Child_Count != 0);
                    }
                    break;
                case (Byte)CAN_Engine_Processor.CAN_Engine_Object_Type.OP_GREATER:
                    Object = new CAN_Engine_Processor.CanEngine_Op_Greater();
                    Child_Count = Data_List[1];
                    Data_List.RemoveAt(0);
                    Data_List.RemoveAt(0);
                    if (Child_Count != 0)
                    {
                        do
                        {
                            Child_Count--;
                            Object.Add_Child(Get_Object_From_Binary_Data(Data_List));
                        }
                        while (Child_Count != 0);
                    }
                    break;
                case (Byte)CAN_Engine_Processor.CAN_Engine_Object_Type.OP_GREATER_EQULL:
                    Object = new CAN_Engine_Processor.CanEngine_Op_Greater_Equall();
                    Child_Count = Data_List[1];
                    Data_List.RemoveAt(0);
                    Data_List.RemoveAt(0);
                    if (Child_Count != 0)
                    {
                        do
                        {
                            Child_Count--;
                            Object.Add_Child(Get_Object_From_Binary_Data(Data_List));
                        }
                        while (Child_Count != 0);
                    }
                    break;
                case (Byte)CAN_Engine_Processor.CAN_Engine_Object_Type.OP_LESS:
                    Object = new CAN_Engine_Processor.CanEngine_Op_Less();
                    Child_Count = Data_List[1];
                    Data_List.RemoveAt(0);
                    Data_List.RemoveAt(0);
                    if (Child_Count != 0)
                    {
                        do
                        {
                            Child_Count--;
                            Object.Add_Child(Get_Object_From_Binary_Data(Data_List));
                        }
                        while (Child_Count != 0);
                    }
                    break;
                case (Byte)CAN_Engine_Processor.CAN_Engine_Object_Type.OP_LESS_EQULL:
                    Object = new CAN_Engine_Processor.CanEngine_Op_Less_Equall();
                    Child_Count = Data_List[1];
                    Data_List.RemoveAt(0);
                    Data_List.RemoveAt(0);
                    if (Child_Count != 0)
                    {
                        do
                        {
                            Child_Count--;
                            Object.Add_Child(Get_Object_From_Binary_Data(Data_List));
                        }
                        while (Child_Count != 0);
                    }
                    break;
                case (Byte)CAN_Engine_Processor.CAN_Engine_Object_Type.OP_DIFF:
                    Object = new CAN_Engine_Processor.CanEngine_Op_Diff();
                    Child_Count = Data_List[1];
                    Data_List.RemoveAt(0);
                    Data_List.RemoveAt(0);
                    if (Child_Count != 0)
                    {
                        do
                        {
                            Child_Count--;
                            Object.Add_Child(Get_Object_From_Binary_Data(Data_List));
                        }
                        while (Child_Count != 0);
                    }
                    break;
                // The or/and operators use the same count-prefixed layout. Their children are not
                // limited to two.
                case (Byte)CAN_Engine_Processor.CAN_Engine_Object_Type.OP_CAN_OR:
                    Object = new CAN_Engine_Processor.CanEngine_Op_Or();
                    Child_Count = Data_List[1];
                    Data_List.RemoveAt(0);
                    Data_List.RemoveAt(0);
                    if (Child_Count != 0)
                    {
                        do
                        {
                            Child_Count--;
                            Object.Add_Child(Get_Object_From_Binary_Data(Data_List));
                        }
                        while (Child_Count != 0);
                    }
                    break;
                case (Byte)CAN_Engine_Processor.CAN_Engine_Object_Type.OP_CAN_AND:
                    Object = new CAN_Engine_Processor.CanEngine_Op_And();
                    Child_Count = Data_List[1];
                    Data_List.RemoveAt(0);
                    Data_List.RemoveAt(0);
                    if (Child_Count != 0)
                    {
                        do
                        {
                            Child_Count--;
                            Object.Add_Child(Get_Object_From_Binary_Data(Data_List));
                        }
                        while (Child_Count != 0);
                    }
                    break;
                // The last operator type, also count-prefixed.
                case (Byte)CAN_Engine_Processor.CAN_Engine_Object_Type.OP_MOD:
                    Object = new CAN_Engine_Processor.CanEngine_Op_Mod();
                    Child_Count = Data_List[1];
                    Data_List.RemoveAt(0);
                    Data_List.RemoveAt(0);
                    if (Child_Count != 0)
                    {
                        do
                        {
                            Child_Count--;
                            Object.Add_Child(Get_Object_From_Binary_Data(Data_List));
                        }
                        while (Child_Count != 0);
                    }
                    break;
                // One-byte positive value, 0 to 255. For example, {type, 0xC8} gives "200". The
                // value is kept as decimal text, as the raw-value constructor takes a string.
                case (Byte)CAN_Engine_Processor.CAN_Engine_Object_Type.RAW_VALUE_0_1_BYTE_POS:
                    if (Data_List.Count >= 2)
                    {
                        Int32 Raw_Value = Data_List[1];

                        Object = new CAN_Engine_Processor.CAN_Engine_Raw_Value(Raw_Value.ToString());

                        Data_List.RemoveAt(0);
                        Data_List.RemoveAt(0);
                    }
                    break;
                case (Byte)CAN_Engine_Processor.CAN_Engine_Object_Type.RAW_VALUE_0_2_BYTE_POS:
                    if (Data_List.Count >= 3)
                    {
                        // Big-endian: byte 1 is the high byte. For example, {type, 0x01, 0x2C}
                        // gives 0x012C = 300.
                        Int32 Raw_Value = (Int32)(Data_List[2]) | (Int32)((Int32)Data_List[1] << 8);

                        Object = new CAN_Engine_Processor.CAN_Engine_Raw_Value(Raw_Value.ToString());

                        Data_List.RemoveAt(0);
                        Data_List.RemoveAt(0);
                        Data_List.RemoveAt(0);
                    }
                    break;
                case (Byte)CAN_Engine_Processor.CAN_Engine_Object_Type.RAW_VALUE_0_4_BYTE_POS:
                    if (Data_List.Count >= 5)
                    {
                        // Four big-endian bytes form an Int32, with byte 1 shifted by 24. A byte 1
                        // of 0x80 or more therefore gives a negative result. For example, {type,
                        // 0, 0, 1, 0} gives 256.
                        Int32 Raw_Value = ((Int32)(Data_List[4])) | ((Int32)((Int32)(Data_List[3]) << 8)) | ((Int32)((Int32)(Data_List[2]) << 16)) | ((Int32)((Int32)(Data_List[1]) << 24));

                        Object = new CAN_Engine_Processor.CAN_Engine_Raw_Value(Raw_Value.ToString());

                        Data_List.RemoveAt(0);
                        Data_List.RemoveAt(0);
                        Data_List.RemoveAt(0);
                        Data_List.RemoveAt(0);
                        Data_List.RemoveAt(0);
                    }
                    break;
                // The NEG types store the size of the value and negate it here. For example,
                // {type, 5} gives "-5".
                case (Byte)CAN_Engine_Processor.CAN_Engine_Object_Type.RAW_VALUE_0_1_BYTE_NEG:
                    if (Data_List.Count >= 2)
                    {
                        Int32 Raw_Value = -((Int32)Data_List[1]);

                        Object = new CAN_Engine_Processor.CAN_Engine_Raw_Value(Raw_Value.ToString());

                        Data_List.RemoveAt(0);
                        Data_List.RemoveAt(0);
                    }
                    break;
                case (Byte)CAN_Engine_Processor.CAN_Engine_Object_Type.RAW_VALUE_0_2_BYTE_NEG:
                    if (Data_List.Count >= 3)
                    {
                        // The two bytes are assembled as in the positive case, then negated.
                        // {type, 0x01, 0x2C} gives -300.
                        Int32 Raw_Value = -((Int32)(Data_List[2]) | (Int32)((Int32)Data_List[1] << 8));

                        Object = new CAN_Engine_Processor.CAN_Engine_Raw_Value(Raw_Value.ToString());

                        Data_List.RemoveAt(0);
                        Data_List.RemoveAt(0);
                        Data_List.RemoveAt(0);
                    }
                    break;
                case (Byte)CAN_Engine_Processor.CAN_Engine_Object_Type.RAW_VALUE_0_4_BYTE_NEG:
                    if (Data_List.Count >= 5)
                    {
                        // The four-byte magnitude is assembled as in the positive case and then
                        // negated.
                        Int32 Raw_Value = -(((Int32)(Data_List[4])) | ((Int32)((Int32)(Data_List[3]) << 8)) | ((Int32)((Int32)(Data_List[2]) << 16)) | ((Int32)((Int32)(Data_List[1]) << 24)));

                        Object = new CAN_Engine_Processor.CAN_Engine_Raw_Value(Raw_Value.ToString());

                        Data_List.RemoveAt(0);
                        Data_List.RemoveAt(0);
                        Data_List.RemoveAt(0);
                        Data_List.RemoveAt(0);
                        Data_List.RemoveAt(0);
                    }
                    break;
                // The parameter ID is big-endian in bytes 1-2, and the name comes from the ID
                // lookup.
                case (Byte)CAN_Engine_Processor.CAN_Engine_Object_Type.OBJECT_PARAMETER:
                    if (Data_List.Count >= 3)
                    {
                        UInt16 Parameter_ID = (UInt16)(((UInt16)Data_List[1] << 8) | (UInt16)Data_List[2]);
                        String Parameter_Name = Get_Parameter_Name_From_Parameter_ID(Parameter_ID);

                        // The three bytes are removed whether or not a name was found, so later
                        // siblings still line up. An unknown ID only makes this node null.
                        Data_List.RemoveAt(0);
                        Data_List.RemoveAt(0);
                        Data_List.RemoveAt(0);

                        if (Parameter_Name != "")
                        {
                            Object = new CAN_Engine_Processor.CAN_Engine_CAN_Parameter(Parameter_ID, Parameter_Name);
                        }
                    }
                    break;
                // Functions have no count byte. Only the type byte is removed, and the next object
                // in the list becomes the single argument.
                case (Byte)CAN_Engine_Processor.CAN_Engine_Object_Type.FN_TIMEOF:
                    Object = new CAN_Engine_Processor.CanEngine_Fn_Time();
                    Data_List.RemoveAt(0);
                    Object.Add_Child(Get_Object_From_Binary_Data(Data_List));
                    break;
                case (Byte)CAN_Engine_Processor.CAN_Engine_Object_Type.FN_COUNT:
                    Object = new CAN_Engine_Processor.CanEngine_Fn_Count();
                    Data_List.RemoveAt(0);
                    Object.Add_Child(Get_Object_From_Binary_Data(Data_List));
                    break;
                case (Byte)CAN_Engine_Processor.CAN_Engine_Object_Type.FN_SUM:
                    Object = new CAN_Engine_Processor.CanEngine_Fn_Sum();
                    Data_List.RemoveAt(0);
                    Object.Add_Child(Get_Object_From_Binary_Data(Data_List));
                    break;
            }
            return Object;
        }

        /// <summary>
        /// Maps an operator token to a new operator node. Symbols must match exactly, "--" maps to
        /// the diff operator, and or/and/mod match in any letter case. Any other token, or a
        /// constructor that throws, returns null.
        /// </summary>
        private CAN_Engine_Processor.CAN_Engine_Base_Object Get_Operator_Object(String Operator)
        {
            CAN_Engine_Processor.CAN_Engine_Base_Object Object = null;
            try
            {
                if (Operator == "+") { Object = new CAN_Engine_Processor.CanEngine_Op_Plus(); }
                else if (Operator == "-") { Object = new CAN_Engine_Processor.CanEngine_Op_Minus(); }
                else if (Operator == "*") { Object = new CAN_Engine_Processor.CanEngine_Op_Multiply(); }
                else if (Operator == "/") { Object = new CAN_Engine_Processor.CanEngine_Op_Divide(); }
                else if (Operator == "=") { Object = new CAN_Engine_Processor.CanEngine_Op_Equal(); }
                else if (Operator == "!=") { Object = new CAN_Engine_Processor.CanEngine_Op_Not_Equal(); }
                else if (Operator == ">") { Object = new CAN_Engine_Processor.CanEngine_Op_Greater(); }
                else if (Operator == ">=") { Object = new CAN_Engine_Processor.CanEngine_Op_Greater_Equall(); }
                else if (Operator == "<") { Object = new CAN_Engine_Processor.CanEngine_Op_Less(); }
                else if (Operator == "<=") { Object = new CAN_Engine_Processor.CanEngine_Op_Less_Equall(); }
                else if (Operator == "--") { Object = new CAN_Engine_Processor.CanEngine_Op_Diff(); }
                else if (String.Compare(Operator, "or", true) == 0) { Object = new CAN_Engine_Processor.CanEngine_Op_Or(); }
                else if (String.Compare(Operator, "and", true) == 0) { Object = new CAN_Engine_Processor.CanEngine_Op_And(); }
                else if (String.Compare(Operator, "mod", true) == 0) { Object = new CAN_Engine_Processor.CanEngine_Op_Mod(); }
            }
            catch (System.Exception)
            {
            }
            return Object;
        }

        /// <summary>
        /// Maps a function name (the text after '$') to a new function node, ignoring case. An
        /// unknown name or a constructor exception returns null.
        /// </summary>
        private CAN_Engine_Processor.CAN_Engine_Base_Object Get_Function_Object(String Function_Name)
        {
            CAN_Engine_Processor.CAN_Engine_Base_Object Object = null;
            try
            {
                if (String.Compare(Function_Name, "TimeOf", true) == 0) { Object = new CAN_Engine_Processor.CanEngine_Fn_Time(); }
                else if (String.Compare(Function_Name, "Count", true) == 0) { Object = new CAN_Engine_Processor.CanEngine_Fn_Count(); }
                else if (String.Compare(Function_Name, "Sum", true) == 0) { Object = new CAN_Engine_Processor.CanEngine_Fn_Sum(); }
            }
            catch (System.Exception)
            {
                return null;
            }
            return Object;
        }

        /// <summary>
        /// Resolves the name to an ID first. An ID of 0 is treated as "not found" and returns null,
        /// as does a constructor exception.
        /// </summary>
        private CAN_Engine_Processor.CAN_Engine_Base_Object Get_Parameter_Object(String Parameter_Name)
        {
            CAN_Engine_Processor.CAN_Engine_Base_Object Object = null;
            UInt16 Parameter_ID = Get_Parameter_ID_From_Parameter_Name(Parameter_Name);
            if (Parameter_ID != 0)
            {
                try
                {
                    Object = new CAN_Engine_Processor.CAN_Engine_CAN_Parameter(Parameter_ID, Parameter_Name);
                }
                catch (System.Exception)
                {
                }
            }
            return Object;
        }

        /// <summary>
        /// The token text is passed as is to the raw-value constructor. If the constructor throws,
        /// the exception is swallowed and null is returned.
        /// </summary>
        private CAN_Engine_Processor.CAN_Engine_Base_Object Get_Raw_Value_Object(String Value)
        {
            CAN_Engine_Processor.CAN_Engine_Base_Object Object = null;
            try
            {
                Object = new CAN_Engine_Processor.CAN_Engine_Raw_Value(Value);
            }
            catch (System.Exception)
            {
            }
            return Object;
        }

        /// <summary>
        /// Shared click handler for the operator and function buttons. It picks the text to insert
        /// from the clicked button's Name, replaces the current selection in the editor with that
        /// text padded by spaces, then returns focus to the editor and updates the parenthesis
        /// highlight. Clicks are ignored while the editor is read-only.
        /// </summary>
        private void Add_Operator_Or_Function_Button_Click(object sender, EventArgs e)
        {
            if (!Edit_Rule_TextBox.ReadOnly)
            {
                String Object_Data;

                Button Clicked_Button = (Button)sender;
                if (Clicked_Button.Name == "Add_Plus_Operator_Button") { Object_Data = "+"; }
                else if (Clicked_Button.Name == "Add_Minus_Operator_Button") { Object_Data = "-"; }
                else if (Clicked_Button.Name == "Add_Divide_Operator_Button") { Object_Data = "/"; }
                else if (Clicked_Button.Name == "Add_Multi_Operator_Button") { Object_Data = "*"; }
                else if (Clicked_Button.Name == "Add_Greater_Operator_Button") { Object_Data = ">"; }
                else if (Clicked_Button.Name == "Add_Less_Operator_Button") { Object_Data = "<"; }
                else if (Clicked_Button.Name == "Add_Greater_Or_Equall_Operator_Button") { Object_Data = ">="; }
                else if (Clicked_Button.Name == "Add_Less_Or_Equall_Operator_Button") { Object_Data = "<="; }
                else if (Clicked_Button.Name == "Add_Equall_Operator_Button") { Object_Data = "="; }
                else if (Clicked_Button.Name == "Add_Not_Equall_Operator_Button") { Object_Data = "!="; }
                else if (Clicked_Button.Name == "Add_Diff_Operator_Button") { Object_Data = "--"; }
                else if (Clicked_Button.Name == "Add_Or_Operator_Button") { Object_Data = "or"; }
                else if (Clicked_Button.Name == "Add_And_Operator_Button") { Object_Data = "and"; }
                else if (Clicked_Button.Name == "Add_Modulo_Operator_Button") { Object_Data = "mod"; }
                else if (Clicked_Button.Name == "Add_TimeOf_Function") { Object_Data = " $TimeOf" + "( ?????? )"; }
                else if (Clicked_Button.Name == "Add_Count_Function") { Object_Data = " $Count" + "( ?????? )"; }
                else if (Clicked_Button.Name == "Add_Sum_Function") { Object_Data = " $Sum" + "( ?????? )"; }
                else
                {
                    // Buttons not in the list insert nothing.
                    return;
                }

                String Space = " ";
                // The padding keeps the inserted token separate, since Get_Equation_Parts splits
                // on spaces. The function texts already start with a space, which gives two
                // spaces. That is harmless because blank parts are skipped.
                Edit_Rule_TextBox.SelectedText = Space + Object_Data + Space;
                Edit_Rule_TextBox.Focus();
                // The insert may have put a parenthesis at the caret, so the highlight is worked
                // out again.
                Set_Closers_Colors();
            }
        }

        /// <summary>
        /// Appends one grid row per rule. Both event IDs are shown as hex text; the rule ID and
        /// debounce are shown as decimal. A null or empty list does nothing, including no refresh
        /// calls.
        /// </summary>
        private void Add_Rules_To_Grid(List<RULES.Rule_Struct> Rules_To_Add_List)
        {
            if (Rules_To_Add_List == null || Rules_To_Add_List.Count <= 0)
            {
                return;
            }
            for (Int32 i = 0; i < Rules_To_Add_List.Count; i++)
            {
                Int32 Row_Number = Rules_Grid.Rows.Add();
                DataGridViewRow Row = Rules_Grid.Rows[Row_Number];

                Row.Cells[0].Value = Rules_To_Add_List[i].Rule_ID.ToString();
                Row.Cells[1].Value = Rules_To_Add_List[i].Rule_Name;
                Row.Cells[2].Value = Rules_To_Add_List[i].Event_ID_When_Rule_Become_True.ToString("X");
                Row.Cells[3].Value = Rules_To_Add_List[i].Event_ID_When_Rule_Become_False.ToString("X");
                Row.Cells[4].Value = Rules_To_Add_List[i].Debounce_Time.ToString();
                Row.Cells[5].Value = Rules_To_Add_List[i].Rule_Equation;
                Row.Cells[6].Value = Rules_To_Add_List[i].Rule_Binary_Data_As_Text;
                Row.Cells[7].Value = Rules_To_Add_List[i].Get_Rule_Releated_Parameters_List_As_String();

                // Moves the current cell to each new row in turn, so the grid ends on the last
                // rule added.
                Rules_Grid.CurrentCell = Rules_Grid.Rows[Row.Index].Cells[0];   // For Edit
            }

            // Update_Rules_List and Update_Params_List are called once after all rows are in, not
            // per row.
            Update_Rules_List();
            Update_Params_List(true);
        }

        /// <summary>
        /// Rebuilds Histogram_Grid from Histograms_List while keeping the user's place. It
        /// remembers the histogram ID and column of the current cell, clears and refills the rows,
        /// then selects the row with the same ID. If there is no such row it selects the last row,
        /// in the same column. It then updates the count label and runs the grid click handler and
        /// the parameter list refresh.
        /// </summary>
        private void Update_Histograms_On_GUI()
        {
            Int32 i;
            DataGridViewRow Row;

            Int32 Current_Row = -1, Current_Col = 0;
            UInt16 Histogram_ID = 0;

            // The row check guards against a current cell that points beyond the rows present.
            if (Histogram_Grid.CurrentCell != null && Histogram_Grid.CurrentCell.RowIndex < Histogram_Grid.RowCount)
            {
                Histogram_ID = Convert.ToUInt16(Histogram_Grid.Rows[Histogram_Grid.CurrentCell.RowIndex].Cells[0].Value);
                Current_Col = Histogram_Grid.CurrentCell.ColumnIndex;
            }

            Histogram_Grid.Rows.Clear();

            i = 0;
            while (i < Histograms_List.Count)
            {
                Int32 Row_Number = Histogram_Grid.Rows.Add();
                Row = Histogram_Grid.Rows[Row_Number];

                Row.Cells[0].Value = Histograms_List[i].Histogram_ID.ToString();
                Row.Cells[1].Value = Histograms_List[i].Histogram_Name;
                Row.Cells[2].Value = Histograms_List[i].Main_Parameter_ID.ToString("X");
                Row.Cells[3].Value = Histograms_List[i].Start_Range.ToString();
                Row.Cells[4].Value = Histograms_List[i].End_Range.ToString();
                Row.Cells[5].Value = Histograms_List[i].Total_Columns.ToString();
                Row.Cells[6].Value = Histograms_List[i].Time_Interval.ToString();
                Row.Cells[7].Value = Histograms_List[i].Get_Related_Params_As_String_For_GUI();

                i++;
            }

            // ID 0 stands for "nothing selected", so a histogram whose ID really is 0 is not
            // searched for and selection falls back to the last row.
            if (Histogram_ID != 0)
            {
                foreach (DataGridViewRow Curr_Row in Histogram_Grid.Rows)
                {
                    try
                    {
                        if (Convert.ToUInt16(Curr_Row.Cells[0].Value) == Histogram_ID)
                        {
                            Current_Row = Curr_Row.Index;
                            break;
                        }
                    }
                    catch (System.Exception)       // Invalid data in cell
                    {
                        // Unlike the rule-event search, a cell that fails to convert skips only
                        // this row, and the search goes on.
                        continue;
                    }
                }
            }

            if (Current_Row == -1)
            {
                if (Histogram_Grid.RowCount > 0)
                {
                    // Current_Col comes from the old grid. The rebuilt rows are assumed to have
                    // the same columns.
                    Histogram_Grid.CurrentCell = Histogram_Grid.Rows[Histogram_Grid.RowCount - 1].Cells[Current_Col];
                }
            }
            else
            {
                Histogram_Grid.CurrentCell = Histogram_Grid.Rows[Current_Row].Cells[Current_Col];
            }

            i = Histograms_List.Count;
            Total_Valid_Histograms_Label.Text = i.ToString();

            Histogram_Grid.Refresh();
            // Called with null sender and args so the selection-dependent display matches the
            // restored current cell.
            On_Histogram_Grid_Click(null, null);
            Update_Params_List(true);
        }

        /// <summary>
        /// Builds debug rules and adds them through Add_Rules_To_Grid. Init_Event_Rise starts at
        /// 100 and grows by 100 until it passes 2000, giving 20 rules with IDs 1 to 20.
        /// </summary>
        private void Fill_Rules_For_Debug(object sender, EventArgs e)
        {
            List<RULES.Rule_Struct> Rules_To_Add_List = new List<RULES.Rule_Struct>();

            UInt16 Init_Rule = 1;
            UInt16 Init_Event_Rise = 100;

            do
            {
                RULES.Rule_Struct Rule = new RULES.Rule_Struct();
                Rule.Rule_ID = Init_Rule;
                Rule.Rule_Name = "Test Rule No :" + Init_Rule.ToString();

                // Works out to Init_Rule + 100. Rule 1 gets true event 101 and false event 201,
                // shown in the grid as hex "65" and "C9".
                Rule.Event_ID_When_Rule_Become_True = (UInt16)(Init_Rule + 200 - 100);
                Rule.Event_ID_When_Rule_Become_False = (UInt16)(Init_Rule + 200);
                // The debounce grows by 100 per rule: 100 for rule 1 and 2000 for rule 20.
                Rule.Debounce_Time = Init_Event_Rise;
                // The same equation is used for every rule. It contains each operator the buttons
                // offer except mod, plus the TimeOf and Count functions. Every group holds a
                // single operator, so it satisfies the same-operator rule in
                // Get_Object_From_Closers_Data.
                Rule.Rule_Equation = "(((((0 + 1 + 2) - (3 / 4)) * ((5 > 6) < (7 >= 8))) <= ((9 = 10) != (11 -- 12))) or (13 and $TimeOf(14 + $Count(15))))";
                // The binary text is stored exactly as written and is not produced from the
                // equation here.
                Rule.Rule_Binary_Data_As_Text = "0C020A020302020201030F000F010F0204020F030F04090207020F050F0608020F070F08060205020F090F0A0B020F0B0F0C0D020F0D1601020F0E170F0F";

                Rules_To_Add_List.Add(Rule);
                Init_Rule++;
                Init_Event_Rise += 100;

            } while (Init_Event_Rise <= 2000);

            // All 20 rules are added in one call, so the rule and parameter lists are refreshed
            // only once.
            Add_Rules_To_Grid(Rules_To_Add_List);

        }
    }
}
