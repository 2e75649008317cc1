/*
 * Checks the data layer with no device attached. A settings file written by APPLICATION_SETTINGS
 * must load back into equal parameters, rules, histograms and globals, and each record's hex text
 * must follow a fixed field layout. The layout tests trace every field to its bytes, so a change
 * to field order or width in the serializers shows up here as a differing string.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using GLOBAL_PARAMETERS;
using HISTOGRAM_PARAMETER;
using IniFile;
using PARAMETERS;
using RULES;
using Xunit;

namespace CAN_Engine_Config.Tests
{
    public class Data_Layer_Tests
    {
        [Fact]
        public void Settings_File_Saved_Loads_Back_The_Same()
        {
            var Param = new Parameter_Struct { Parameter_Name = "Engine Speed", Parameter_ID = 0x1BE, Header_ID = 0x18FEF100, Start_Bit = 24, Bit_Count = 16,
                Multiplying = 125, Divide = 1000, Offset = -40, Filter_Mask = 0xFF, Filter_Value = 0x12, Type = 2, Parameter_Flags = 0x81, Send_Parameter_Time_Interval = 30 };
            // Replace removes the space, so the stored binary text is contiguous hex.
            var Rule = new Rule_Struct { Rule_ID = 7, Rule_Name = "Over speed", Event_ID_When_Rule_Become_True = 0x107, Event_ID_When_Rule_Become_False = 0x207,
                Debounce_Time = 300, Rule_Equation = "([Engine Speed] = 3000)", Rule_Binary_Data_As_Text = "0502150 1BE100BB8".Replace(" ", "") };
            // The trailing comma does not survive: the reloaded rule gives back just "1BE".
            Rule.Update_Rule_Releated_Parameters_List("1BE,");
            // A name holding a semicolon and a space checks that such characters reach the file
            // and come back unchanged.
            var Histogram = new Histogram_Parameter_Struct { Histogram_Name = "Speed; bands", Histogram_ID = 3, Main_Parameter_ID = 0x1BE, Start_Range = -100, End_Range = 5000, Total_Columns = 10, Time_Interval = 120 };
            Histogram.Connected_Parameters_List.Add(Histogram.Get_Related_Parameter_By_Parameter_ID(0x1BE, new List<Parameter_Struct> { Param }));
            var Globals = new Global_Params_Struct { Configuration_ID = 4321, Message_Max_Size = 600, Device_ID = 5, Car_Type_ID = 12, Current_Odometer = 123456, Send_TotalFuel_Options = 2 };
            Globals.DTC_To_Ignore_Array[2] = 0xC123;
            // GetTempFileName creates an empty file, which Save overwrites. The file is deleted
            // right after loading, before any assert can stop the test.
            string Path = System.IO.Path.GetTempFileName();

            new APPLICATION_SETTINGS().Save_Application_Settings(new List<Parameter_Struct> { Param }, new List<Rule_Struct> { Rule }, new List<Histogram_Parameter_Struct> { Histogram }, Globals, Path);
            var Params = new List<Parameter_Struct>();
            var Rules = new List<Rule_Struct>();
            var Histograms = new List<Histogram_Parameter_Struct>();
            var Loaded_Globals = new Global_Params_Struct();
            // Load fills the lists through ref arguments and returns an error count, which must be
            // zero.
            int Errors = new APPLICATION_SETTINGS().Load_Application_Settings(ref Params, ref Rules, ref Histograms, ref Loaded_Globals, Path);
            File.Delete(Path);

            Assert.Equal(0, Errors);
            Assert.Equal(Param.Get_Parameter_As_Text_String(), Params.Single().Get_Parameter_As_Text_String());
            Assert.Equal("Engine Speed", Params[0].Parameter_Name);
            Assert.Equal(Rule.Get_Rule_As_Text_String(), Rules.Single().Get_Rule_As_Text_String());
            Assert.Equal(new object[] { "Over speed", "([Engine Speed] = 3000)", "1BE" }, new object[] { Rules[0].Rule_Name, Rules[0].Rule_Equation, Rules[0].Get_Rule_Releated_Parameters_List_As_String() });
            Assert.Equal(Histogram.Get_Histogram_As_Text_String(), Histograms.Single().Get_Histogram_As_Text_String());
            Assert.Equal("Speed; bands", Histograms[0].Histogram_Name);
            // The related parameter found by ID at setup shows in the GUI string by its name,
            // followed by a semicolon.
            Assert.Equal("Engine Speed;", Histograms[0].Get_Related_Params_As_String_For_GUI());
            Assert.Equal(Globals.Get_Params_As_Binary_List(), Loaded_Globals.Get_Params_As_Binary_List());
            Assert.Equal(12, Loaded_Globals.Car_Type_ID);
        }

        [Fact]
        public void Parameter_Record_Follows_The_Device_Layout()
        {
            var Param = new Parameter_Struct { Parameter_ID = 0x0102, Header_ID = 0x03040506, Start_Bit = 7, Bit_Count = 8, Multiplying = 0x090A, Divide = 0x0B0C,
                Offset = -2, Filter_Mask = 0x0F10, Filter_Value = 0x1112, Type = 0x13, Parameter_Flags = 0x14, Send_Parameter_Time_Interval = 0x1516 };

            // Each field is fixed-width big-endian hex: Parameter_ID 0x0102 is 0102, Header_ID
            // takes 8 digits, and Start_Bit and Bit_Count take 2 each. Offset -2 is FFFE as a
            // 16-bit two's complement, Type and flags take 2 digits each, and the interval takes
            // 4.
            Assert.Equal("0102030405060708090A0B0CFFFE0F10111213141516", Param.Get_Parameter_As_Text_String());
        }

        [Fact]
        public void Rule_And_Histogram_Records_Follow_The_Device_Layout()
        {
            var Rule = new Rule_Struct { Rule_ID = 1, Event_ID_When_Rule_Become_True = 0x101, Event_ID_When_Rule_Become_False = 0x201, Debounce_Time = 500, Rule_Binary_Data_As_Text = "0F05" };
            var Histogram = new Histogram_Parameter_Struct { Histogram_ID = 2, Main_Parameter_ID = 0x1BE, Start_Range = -1, End_Range = 70000, Total_Columns = 4, Time_Interval = 60 };
            Histogram.Connected_Parameters_List.Add(new Simple_Parameter_Details_Struct { Parameter_ID = 0x5C });
            Histogram.Connected_Parameters_List.Add(new Simple_Parameter_Details_Struct { Parameter_ID = 0x70B });

            // The rule reads 0001 for its ID, 0101 and 0201 for its events and 01F4 for debounce
            // 500. It then has 02, the byte count of the binary 0F05 that follows.
            Assert.Equal("00010101020101F4020F05", Rule.Get_Rule_As_Text_String());
            // The histogram reads 0002, then 01BE, then FFFFFFFF for -1 and 00011170 for 70000,
            // each range taking four bytes. After that come 04 columns and 003C for 60, then 02 as
            // the count of the connected IDs 005C and 070B.
            Assert.Equal("000201BEFFFFFFFF0001117004003C02005C070B", Histogram.Get_Histogram_As_Text_String());
        }

        [Fact]
        public void Global_Block_Reads_Back_Through_Its_Own_Decoder()
        {
            var Globals = new Global_Params_Struct { Configuration_ID = 0xABCD, Canbus_1_Baud_Rate = 4, EnableMinus = 1, Current_Time = 0x01020304, Current_Fuel = 99 };
            Globals.DTC_To_Ignore_Array[4] = 0x1234;
            var Decoded = new Global_Params_Struct();

            List<byte> Block = Globals.Get_Params_As_Binary_List();
            Decoded.Update_Params_Values(Block);

            // The global block is 49 bytes here. Decoding it and encoding it again must give the
            // same bytes and the same field values.
            Assert.Equal(49, Block.Count);
            Assert.Equal(Block, Decoded.Get_Params_As_Binary_List());
            Assert.Equal(new object[] { (ushort)0xABCD, (byte)4, (byte)1, 0x01020304u, 99u, (ushort)0x1234 },
                new object[] { Decoded.Configuration_ID, Decoded.Canbus_1_Baud_Rate, Decoded.EnableMinus, Decoded.Current_Time, Decoded.Current_Fuel, Decoded.DTC_To_Ignore_Array[4] });
        }
    }
}
