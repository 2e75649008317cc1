/*
 * Builds rule expression trees by hand and checks three outputs. These are the binary encoding,
 * compared as hex, the display equation, and the error flag for malformed nodes.
 */
using CAN_Engine_Processor;
using INCOMING_MESSAGE_PARSER;
using Xunit;

namespace CAN_Engine_Config.Tests
{
    public class Rule_Nodes_Tests
    {
        /// <summary>
        /// Non-node children such as ints or strings are wrapped as raw values from their ToString.
        /// So 300 becomes "300" and "12x" stays as text, and the parent is returned so calls can
        /// nest.
        /// </summary>
        private static CAN_Engine_Base_Object Node(CAN_Engine_Base_Object Parent, params object[] Children)
        {
            foreach (object Child in Children)
                Parent.Add_Child(Child as CAN_Engine_Base_Object ?? new CAN_Engine_Raw_Value(Child.ToString()));
            return Parent;
        }

        [Fact]
        public void Sample_Rule_Tree_Gives_Its_Binary_And_Equation_Text()
        {
            // The sample rule of Form1.Rule_Equations.cs (Fill_Rules_For_Debug).
            var Tree = Node(new CanEngine_Op_Or(),
                Node(new CanEngine_Op_Less_Equall(),
                    Node(new CanEngine_Op_Multiply(),
                        Node(new CanEngine_Op_Minus(), Node(new CanEngine_Op_Plus(), 0, 1, 2), Node(new CanEngine_Op_Divide(), 3, 4)),
                        Node(new CanEngine_Op_Less(), Node(new CanEngine_Op_Greater(), 5, 6), Node(new CanEngine_Op_Greater_Equall(), 7, 8))),
                    Node(new CanEngine_Op_Not_Equal(), Node(new CanEngine_Op_Equal(), 9, 10), Node(new CanEngine_Op_Diff(), 11, 12))),
                Node(new CanEngine_Op_And(), 13, Node(new CanEngine_Fn_Time(), Node(new CanEngine_Op_Plus(), 14, Node(new CanEngine_Fn_Count(), 15)))));

            // A well-formed tree reports no error before its outputs are compared.
            Assert.False(Tree.Get_Error());
            Assert.Equal("0C020A020302020201030F000F010F0204020F030F04090207020F050F0608020F070F08060205020F090F0A0B020F0B0F0C0D020F0D1601020F0E170F0F",
                Message_Parser_Class.Convert_String_To_Hex(Tree.Get_Binary_Data()));
            // Every operator node is wrapped in parentheses with its operands joined by the
            // operator, and functions print as $Name(...).
            Assert.Equal("(((((0 + 1 + 2) - (3 / 4)) * ((5 > 6) < (7 >= 8))) <= ((9 = 10) != (11 -- 12))) or (13 and $TimeOf(14 + $Count(15))))",
                Tree.Get_Display_Text());
        }

        [Fact]
        public void Values_Parameters_And_Errors_Encode_As_The_Decoder_Reads_Them()
        {
            // One Mod node takes four operands: a CAN parameter, a positive and a negative value,
            // and a function node.
            var Tree = Node(new CanEngine_Op_Mod(), new CAN_Engine_CAN_Parameter(0x1BE, "Engine Speed"), 300, -70000, Node(new CanEngine_Fn_Sum(), -5));

            Assert.Equal("0E041501BE10012C1400011170181205", Message_Parser_Class.Convert_String_To_Hex(Tree.Get_Binary_Data()));
            Assert.Equal("([Engine Speed] mod 300 mod -70000 mod $Sum(-5))", Tree.Get_Display_Text());
            // Only the CAN parameter is listed, as hex with a trailing comma; raw values add
            // nothing.
            Assert.Equal("1BE,", Tree.Get_Rule_Releated_Parameters_List());

            // A Plus with one operand, a Count with none, and an And with the non-numeric "12x"
            // must each report an error.
            Assert.True(Node(new CanEngine_Op_Plus(), 1).Get_Error());
            Assert.True(new CanEngine_Fn_Count().Get_Error());
            Assert.True(Node(new CanEngine_Op_And(), 1, "12x").Get_Error());
        }
    }
}
