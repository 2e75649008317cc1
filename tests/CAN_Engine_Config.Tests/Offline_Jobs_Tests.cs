using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using HISTOGRAM_PARAMETER;
using Xunit;

namespace CAN_Engine_Config.Tests
{
    public class Offline_Jobs_Tests : Form1_Test_Base
    {
        private readonly string Folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"))).FullName;

        [Theory]
        [InlineData(0)]
        [InlineData(1)]
        public void Server_Commands_File_Loads_Back_Over_Several_Messages(int Link_Type)
        {
            DataGridView Parameters_Grid = Field<DataGridView>("Parameters_Grid");
            Parameters_Grid.Rows[0].Cells[2].Value = "30";
            Call("Fill_Rules_For_Debug", null, EventArgs.Empty);
            for (ushort Id = 1; Id <= 2; Id++)
            {
                var Histogram = new Histogram_Parameter_Struct { Histogram_ID = Id, Main_Parameter_ID = 2, Start_Range = -5, End_Range = 250, Total_Columns = 5 };
                for (int i = 0; i < 15; i++)
                    Histogram.Connected_Parameters_List.Add(Histogram.Get_Related_Parameter_By_Parameter_ID(1, Field<List<PARAMETERS.Parameter_Struct>>("Current_Category_Parameters_List")));
                Call("Update_Recieved_Histogram_From_Comm", Histogram);
            }
            Call("Update_Histograms_On_GUI");
            Field<NumericUpDown>("Send_Params_Max_Message_Size").Value = 200;
            Field<ComboBox>("Star_Link_Type_Combo").SelectedIndex = Link_Type;
            string Expected_Rules = string.Join("|", Field<List<RULES.Rule_Struct>>("Rules_List").Select(Rule => Rule.Rule_Equation + Rule.Debounce_Time));
            string Expected_Histograms = string.Join("|", Field<List<Histogram_Parameter_Struct>>("Histograms_List").Select(Histogram => Histogram.Get_Histogram_As_Text_String()));
            string File_Name = Path.Combine(Folder, "commands.txt");

            Answer_File_Dialogs(File_Name);
            Call("Create_Server_Commands_Click", null, EventArgs.Empty);
            string Text = File.ReadAllText(File_Name);
            Assert.Contains(Link_Type == 1 ? "153," : "30,1,", Text);
            Assert.Contains(",301,0,0,2,04", Text);
            Assert.Contains(",301,0,1,2,06", Text);

            Field<DataGridView>("Rules_Grid").Rows.Clear();
            Field<List<Histogram_Parameter_Struct>>("Histograms_List").Clear();
            Parameters_Grid.Rows[0].Cells[2].Value = "0";
            Answer_File_Dialogs(File_Name);
            Call("Decode_Server_Commands_Click", null, EventArgs.Empty);

            Assert.Equal(new[] { "The commands file was successfully created.\r\nDo you want to save Settings file ?" }, Messages);
            Assert.Equal("30", Parameters_Grid.Rows[0].Cells[2].Value);
            Assert.Equal(Expected_Rules, string.Join("|", Field<List<RULES.Rule_Struct>>("Rules_List").Select(Rule => Rule.Rule_Equation + Rule.Debounce_Time)));
            Assert.Equal(Expected_Histograms, string.Join("|", Field<List<Histogram_Parameter_Struct>>("Histograms_List").Select(Histogram => Histogram.Get_Histogram_As_Text_String())));
        }

        [Fact]
        public void Choosing_A_Version_Section_Makes_It_The_One_To_Burn()
        {
            string File_Name = Path.Combine(Folder, "version.ini");
            File.WriteAllText(File_Name, "[FIRST]\nBlocks=0002\nCRC=1234\n0=00112233\n1=44556677\n[SECOND]\nBlocks=0002\nCRC=5678\n0=8899AABB\n1=CCDDEEFF\n");

            Answer_File_Dialogs(File_Name);
            Call("Open_Version_File_Button_Click", null, EventArgs.Empty);
            Field<ComboBox>("Version_Id_Combo_Box").SelectedIndex = 1;

            Assert.Equal("SECOND", Field<string>("Vesrion_Upgrade_Section_Name"));
        }

        [Fact]
        public void Edit_Rule_Marks_A_Newly_Used_Parameter_In_Use()
        {
            var Rule = new RULES.Rule_Struct { Rule_ID = 1, Rule_Name = "Idle", Debounce_Time = 10, Rule_Equation = "(1 + 2)", Rule_Binary_Data_As_Text = "0102 0F01 0F02".Replace(" ", "") };
            Call("Add_Rules_To_Grid", new List<RULES.Rule_Struct> { Rule });

            Call("Edit_Rule_Button_Click", null, EventArgs.Empty);
            Field<RichTextBox>("Edit_Rule_TextBox").Text = "([Engine Speed] > 3000)";
            Call("Edit_Rule_Button_Click", null, EventArgs.Empty);

            Assert.Equal("([Engine Speed] > 3000)", Field<List<RULES.Rule_Struct>>("Rules_List").Single().Rule_Equation);
            Assert.Equal("Used By Rules", Field<DataGridView>("Parameters_Grid").Rows[0].Cells[3].Value);
        }
    }
}
