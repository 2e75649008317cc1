/*
 * Builds a tree of rule expression nodes (numbers, operators, functions and car parameters) and
 * renders it three ways: readable text, a compact binary string and a list of the parameter IDs it
 * uses. Each node keeps its children in order. Each rendering recurses from the root: a node
 * writes its own part and then asks its children for theirs. Binary output is a String in which
 * each char carries one byte value, made by casting numbers to char. A bad number or a null child
 * flags its node, and Get_Error finds the flag by walking the tree.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace CAN_Engine_Processor
{
    /// <summary>
    /// Shared base of all nodes. The base Get_Display_Text and Get_Binary_Data return "ERROR", so
    /// only subclasses that override them render properly; the tree walks for errors and for
    /// parameters live here.
    /// </summary>
    class CAN_Engine_Base_Object
    {
        /// <summary>
        /// Ordered children; the order is kept in the text, the binary and the parameter list
        /// output.
        /// </summary>
        public List<CAN_Engine_Base_Object> Children;
        /// <summary>
        /// Minimum count checked by Get_Error; Add_Child sets no upper limit, so extra children are
        /// accepted.
        /// </summary>
        public int NeededChildren;
        /// <summary>
        /// Set by Add_Child on a null child or by a number that fails to parse; it marks only this
        /// node, and Get_Error carries it up the tree.
        /// </summary>
        public bool Have_Error;
        /// <summary>
        /// This node's own part of the parameter list; it stays empty except on parameter nodes,
        /// which store their hex ID and a comma here.
        /// </summary>
        public String Rule_Releated_Parameters_List;       // RRPL

        public CAN_Engine_Base_Object(int NumberOfChildren)
        {
            Children = new List<CAN_Engine_Base_Object>();
            NeededChildren = NumberOfChildren;
            Have_Error = false;
            Rule_Releated_Parameters_List = "";
        }

        /// <summary>
        /// Returns null for an index at or past the end; a negative index still reaches the list
        /// indexer and throws.
        /// </summary>
        public CAN_Engine_Base_Object Get_Child(int Index)
        {
            if (Index < Children.Count) return Children[Index];
            else return null;
        }

        public int Get_Total_Children()
        {
            return Children.Count;
        }

        public int Get_Needed_Children()
        {
            return NeededChildren;
        }

        /// <summary>
        /// A null child is not stored and only flags the error, so the child count also stays
        /// short.
        /// </summary>
        public virtual void Add_Child (CAN_Engine_Base_Object Child)
        {
            if (Child == null)
            {
                Have_Error = true;
                return;
            }
            Children.Add(Child);
        }

        public virtual String Get_Display_Text()
        {
            return "ERROR";
        }

        public virtual String Get_Binary_Data()
        {
            return "ERROR";
        }

        /// <summary>
        /// True when this node is flagged, has fewer children than needed, or any descendant
        /// reports an error; the walk is depth first and stops at the first hit. Example: a plus
        /// node with one child compares 2 &gt; 1 and returns true even if that child is fine.
        /// </summary>
        public virtual bool Get_Error()
        {
            int Children_Cnt = Children.Count;

            if (Have_Error) return true;

            if (NeededChildren > Children_Cnt) return true;

            for (int i = 0; i < Children_Cnt; i++)
            {
                if (Children[i].Get_Error()) return true;
            }

            return false;
        }

        /// <summary>
        /// Joins the own lists of this node and all descendants in pre-order and keeps repeats: a
        /// rule that uses parameter 0x1A2 twice yields "1A2,1A2,".
        /// </summary>
        public virtual String Get_Rule_Releated_Parameters_List()
        {
            int Children_Cnt = Children.Count;
            String RRPL = this.Rule_Releated_Parameters_List;

            for (int i = 0; i < Children_Cnt; i++)
            {
                RRPL += Children[i].Get_Rule_Releated_Parameters_List();
            }

            return RRPL;
        }
    }


    /// <summary>
    /// Holds an int parsed from text and needs no children.
    /// </summary>
    class CAN_Engine_Raw_Value : CAN_Engine_Base_Object       // any Number value
    {
        public int Value;

        public CAN_Engine_Raw_Value(String MyValue) : base(0)
        {
            // Text that is not a valid Int32, including an out-of-range number, leaves Value at 0
            // and flags the node, so the tree reports an error instead of encoding a wrong number.
            try
            {
                Value = System.Convert.ToInt32(MyValue);
            }
            catch (Exception)
            {
                Value = 0;          // default
                Have_Error = true;
            }           
        }

        public override String Get_Display_Text()
        {
            return Value.ToString();
        }

        /// <summary>
        /// The shortest form that holds the magnitude: 1, 2 or 4 bytes big-endian after the type,
        /// and the sign in the type.
        /// </summary>
        public override String Get_Binary_Data()
        {
            // Widening to long before Math.Abs keeps int.MinValue from overflowing; its magnitude
            // 2147483648 still fits the 4-byte form.
            long Magnitude = Math.Abs((long)Value);
            // Example: Value -300 gives magnitude 300, above 0xFF but within 0xFFFF, so 2 bytes
            // and type RAW_VALUE_0_2_BYTE_POS (16).
            int Total_Bytes = Magnitude <= 0xFF ? 1 : (Magnitude <= 0xFFFF ? 2 : 4);
            CAN_Engine_Object_Type Type = Total_Bytes == 1 ? CAN_Engine_Object_Type.RAW_VALUE_0_1_BYTE_POS :
                (Total_Bytes == 2 ? CAN_Engine_Object_Type.RAW_VALUE_0_2_BYTE_POS : CAN_Engine_Object_Type.RAW_VALUE_0_4_BYTE_POS);

            // Each NEG member sits 3 places after its POS member, so adding that gap moves to the
            // negative type of the same width: 16 becomes 19 for -300.
            if (Value < 0)
                Type += CAN_Engine_Object_Type.RAW_VALUE_0_1_BYTE_NEG - CAN_Engine_Object_Type.RAW_VALUE_0_1_BYTE_POS;

            String Result = ((char)Type).ToString();
            // High byte first: 300 is 0x012C, written as chars 0x01 then 0x2C after the type char
            // 19.
            for (int i = Total_Bytes - 1; i >= 0; i--)
                Result += (char)((Magnitude >> (i * 8)) & 0xFF);
            return Result;
        }
    }

    /// <summary>
    /// Byte-sized codes written as the first char of each node's binary form. The members count up
    /// from OP_PLUS = 1, so order matters: inserting a member shifts every later code, and
    /// Raw_Value relies on the POS and NEG groups being in the same order.
    /// </summary>
    enum CAN_Engine_Object_Type : byte
    {
        OP_PLUS = 1, OP_MINUS, OP_MULTI, OP_DIVIDE, OP_EQUALL, OP_NOT_EQUALL, OP_GREATER, OP_GREATER_EQULL,
        OP_LESS, OP_LESS_EQULL, OP_DIFF, OP_CAN_OR, OP_CAN_AND, OP_MOD,
        RAW_VALUE_0_1_BYTE_POS, RAW_VALUE_0_2_BYTE_POS, RAW_VALUE_0_4_BYTE_POS,
        RAW_VALUE_0_1_BYTE_NEG, RAW_VALUE_0_2_BYTE_NEG, RAW_VALUE_0_4_BYTE_NEG,
        OBJECT_PARAMETER, FN_TIMEOF, FN_COUNT, FN_SUM
    }

    /// <summary>
    /// An operator over two or more children: binary is the type, the child count and each
    /// child's binary; text is the children joined by the token, in parentheses.
    /// </summary>
    class CAN_Engine_Operator : CAN_Engine_Base_Object
    {
        /// <summary>
        /// Code written first in the binary form.
        /// </summary>
        protected CAN_Engine_Object_Type Type;
        /// <summary>
        /// Shown between children in the text; for functions it is the name.
        /// </summary>
        protected String Token;

        /// <summary>
        /// Two children by default; functions pass 1.
        /// </summary>
        public CAN_Engine_Operator(CAN_Engine_Object_Type _Type, String _Token, int NumberOfChildren = 2) : base(NumberOfChildren)
        {
            Type = _Type;
            Token = _Token;
        }

        public override String Get_Display_Text()
        {
            // Example: children [Speed] and 100 under a plus give "([Speed] + 100)"; with three
            // children the token appears twice.
            return "(" + String.Join(" " + Token + " ", Children.Select(Child => Child.Get_Display_Text())) + ")";
        }

        public override String Get_Binary_Data()
        {
            // The count takes one char, so a plus over a parameter and the number 5 gives type 1,
            // count 2, the parameter's 3 chars, then 15 and 5.
            return ((char)Type).ToString() + (char)Children.Count + String.Concat(Children.Select(Child => Child.Get_Binary_Data()));
        }
    }

    /// <summary>
    /// Each subclass only fixes its type code and token; all rendering comes from
    /// CAN_Engine_Operator.
    /// </summary>
    class CanEngine_Op_Plus : CAN_Engine_Operator { public CanEngine_Op_Plus() : base(CAN_Engine_Object_Type.OP_PLUS, "+") { } }
    class CanEngine_Op_Minus : CAN_Engine_Operator { public CanEngine_Op_Minus() : base(CAN_Engine_Object_Type.OP_MINUS, "-") { } }
    class CanEngine_Op_Multiply : CAN_Engine_Operator { public CanEngine_Op_Multiply() : base(CAN_Engine_Object_Type.OP_MULTI, "*") { } }
    class CanEngine_Op_Divide : CAN_Engine_Operator { public CanEngine_Op_Divide() : base(CAN_Engine_Object_Type.OP_DIVIDE, "/") { } }
    class CanEngine_Op_Equal : CAN_Engine_Operator { public CanEngine_Op_Equal() : base(CAN_Engine_Object_Type.OP_EQUALL, "=") { } }
    class CanEngine_Op_Not_Equal : CAN_Engine_Operator { public CanEngine_Op_Not_Equal() : base(CAN_Engine_Object_Type.OP_NOT_EQUALL, "!=") { } }
    class CanEngine_Op_Greater : CAN_Engine_Operator { public CanEngine_Op_Greater() : base(CAN_Engine_Object_Type.OP_GREATER, ">") { } }
    class CanEngine_Op_Greater_Equall : CAN_Engine_Operator { public CanEngine_Op_Greater_Equall() : base(CAN_Engine_Object_Type.OP_GREATER_EQULL, ">=") { } }
    class CanEngine_Op_Less : CAN_Engine_Operator { public CanEngine_Op_Less() : base(CAN_Engine_Object_Type.OP_LESS, "<") { } }
    class CanEngine_Op_Less_Equall : CAN_Engine_Operator { public CanEngine_Op_Less_Equall() : base(CAN_Engine_Object_Type.OP_LESS_EQULL, "<=") { } }
    class CanEngine_Op_Diff : CAN_Engine_Operator { public CanEngine_Op_Diff() : base(CAN_Engine_Object_Type.OP_DIFF, "--") { } }
    class CanEngine_Op_Or : CAN_Engine_Operator { public CanEngine_Op_Or() : base(CAN_Engine_Object_Type.OP_CAN_OR, "or") { } }
    class CanEngine_Op_And : CAN_Engine_Operator { public CanEngine_Op_And() : base(CAN_Engine_Object_Type.OP_CAN_AND, "and") { } }
    class CanEngine_Op_Mod : CAN_Engine_Operator { public CanEngine_Op_Mod() : base(CAN_Engine_Object_Type.OP_MOD, "mod") { } }

    /// <summary>
    /// A function of one child: binary is the type then the child's binary, with no count; text
    /// is the name and the child in parentheses (an operator child brings its own).
    /// </summary>
    class CAN_Engine_Function : CAN_Engine_Operator
    {
        /// <summary>
        /// Needs one child for Get_Error to pass, though more can be added.
        /// </summary>
        public CAN_Engine_Function(CAN_Engine_Object_Type _Type, String _Name) : base(_Type, _Name, 1)
        {
        }

        public override String Get_Display_Text()
        {
            // With no child the text is the name followed by "()".
            String Child_Text = Children.Count > 0 ? Children[0].Get_Display_Text() : "";
            // An operator child already starts with "(", so $Sum over a plus shows "$Sum([A] + 1)"
            // without doubled parentheses; a number or parameter gets wrapped, as in
            // "$Count([A])".
            return Token + (Child_Text.StartsWith("(") ? Child_Text : "(" + Child_Text + ")");
        }

        public override String Get_Binary_Data()
        {
            // No count char is written, so a reader must know a function takes one operand; any
            // extra children would still be concatenated.
            return ((char)Type).ToString() + String.Concat(Children.Select(Child => Child.Get_Binary_Data()));
        }
    }

    /// <summary>
    /// Each subclass only fixes its type code and the name shown in text.
    /// </summary>
    class CanEngine_Fn_Time : CAN_Engine_Function { public CanEngine_Fn_Time() : base(CAN_Engine_Object_Type.FN_TIMEOF, "$TimeOf") { } }
    class CanEngine_Fn_Count : CAN_Engine_Function { public CanEngine_Fn_Count() : base(CAN_Engine_Object_Type.FN_COUNT, "$Count") { } }
    class CanEngine_Fn_Sum : CAN_Engine_Function { public CanEngine_Fn_Sum() : base(CAN_Engine_Object_Type.FN_SUM, "$Sum") { } }

    /// <summary>
    /// A parameter of the car, by ID; it adds its ID in hex and a "," to the rule's list of
    /// related parameters.
    /// </summary>
    class CAN_Engine_CAN_Parameter : CAN_Engine_Base_Object
    {
        /// <summary>
        /// 16-bit ID, written as two bytes in the binary and as hex text in the parameter list.
        /// </summary>
        public UInt16 Parameter_ID;
        public String Parameter_Name;

        public CAN_Engine_CAN_Parameter(UInt16 _Parameter_ID, String _Parameter_Name) : base(0)
        {
            Parameter_ID = _Parameter_ID;
            Parameter_Name = _Parameter_Name;
            // Example: ID 418 (0x1A2) stores "1A2,"; ToString("X") gives uppercase hex with no
            // leading zeros.
            Rule_Releated_Parameters_List = Parameter_ID.ToString("X") + ",";
        }

        public override String Get_Display_Text()
        {
            return "[" + Parameter_Name + "]";
        }

        public override String Get_Binary_Data()
        {
            // Type 21, then the high and low byte of the ID: 0x1A2 becomes chars 21, 0x01, 0xA2.
            return ((char)CAN_Engine_Object_Type.OBJECT_PARAMETER).ToString() + (char)(Parameter_ID >> 8) + (char)(Parameter_ID & 0xFF);
        }
    }
}
