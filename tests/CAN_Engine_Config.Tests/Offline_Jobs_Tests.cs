/*
 * Drives the form's offline features end to end: writing and reloading a server commands file,
 * converting pasted server messages, picking a version section, editing rules and histograms, and
 * opening settings and events files. Each test instance writes into its own new temporary folder.
 * File dialogs and message boxes are answered through the base class, so a path is queued before
 * the handler that opens the dialog is called. State is set through the form's private fields and
 * handlers, and results are read back from its grids, lists and recorded messages.
 */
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
        /// <summary>
        /// A GUID folder name keeps each test instance's files apart from other runs.
        /// </summary>
        private readonly string Folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"))).FullName;

        /// <summary>
        /// Runs once for each of the first two link-type entries; the asserted header text differs
        /// between them.
        /// </summary>
        [Theory]
        [InlineData(0)]
        [InlineData(1)]
        public void Server_Commands_File_Loads_Back_Over_Several_Messages(int Link_Type)
        {
            DataGridView Parameters_Grid = Field<DataGridView>("Parameters_Grid");
            // Interval 30 on the first parameter; it is reset to 0 later and must come back from
            // the file.
            Parameters_Grid.Rows[0].Cells[2].Value = "30";
            Call("Fill_Rules_For_Debug", null, EventArgs.Empty);
            for (ushort Id = 1; Id <= 2; Id++)
            {
                // Two histograms with IDs 1 and 2, each with 15 connected parameters, so together
                // with the 200 byte message limit below their data does not fit one message.
                var Histogram = new Histogram_Parameter_Struct { Histogram_ID = Id, Main_Parameter_ID = 2, Start_Range = -5, End_Range = 250, Total_Columns = 5 };
                for (int i = 0; i < 15; i++)
                    Histogram.Connected_Parameters_List.Add(Histogram.Get_Related_Parameter_By_Parameter_ID(1, Field<List<PARAMETERS.Parameter_Struct>>("Current_Category_Parameters_List")));
                // Histograms go in through the same path as ones received over the link, then the
                // GUI refresh puts them in Histograms_List.
                Call("Update_Recieved_Histogram_From_Comm", Histogram);
            }
            Call("Update_Histograms_On_GUI");
            Field<NumericUpDown>("Send_Params_Max_Message_Size").Value = 200;
            Field<ComboBox>("Star_Link_Type_Combo").SelectedIndex = Link_Type;
            // Rules and histograms are reduced to text before the file is written, so they can be
            // compared after everything is cleared and reloaded.
            string Expected_Rules = string.Join("|", Field<List<RULES.Rule_Struct>>("Rules_List").Select(Rule => Rule.Rule_Equation + Rule.Debounce_Time));
            string Expected_Histograms = string.Join("|", Field<List<Histogram_Parameter_Struct>>("Histograms_List").Select(Histogram => Histogram.Get_Histogram_As_Text_String()));
            string File_Name = Path.Combine(Folder, "commands.txt");

            Answer_File_Dialogs(File_Name);
            // The save dialog takes the queued path. The follow-up question box is closed with its
            // last button, so no settings file is saved.
            Call("Create_Server_Commands_Click", null, EventArgs.Empty);
            string Text = File.ReadAllText(File_Name);
            Assert.Contains(Link_Type == 1 ? "153," : "30,1,", Text);
            Assert.Contains(",301,0,0,2,04", Text);
            Assert.Contains(",301,0,1,2,06", Text);

            // Clearing the grid, the list and the interval means every asserted value below must
            // come from the decoded file.
            Field<DataGridView>("Rules_Grid").Rows.Clear();
            Field<List<Histogram_Parameter_Struct>>("Histograms_List").Clear();
            Parameters_Grid.Rows[0].Cells[2].Value = "0";
            Answer_File_Dialogs(File_Name);
            Call("Decode_Server_Commands_Click", null, EventArgs.Empty);
            // Writing the file again fails while the loader still holds it open.
            File.WriteAllText(File_Name, Text);

            // Only the creation message is recorded, so decoding the file raised no message box.
            Assert.Equal(new[] { "The commands file was successfully created.\r\nDo you want to save Settings file ?" }, Messages);
            Assert.Equal("30", Parameters_Grid.Rows[0].Cells[2].Value);
            Assert.Equal(Expected_Rules, string.Join("|", Field<List<RULES.Rule_Struct>>("Rules_List").Select(Rule => Rule.Rule_Equation + Rule.Debounce_Time)));
            Assert.Equal(Expected_Histograms, string.Join("|", Field<List<Histogram_Parameter_Struct>>("Histograms_List").Select(Histogram => Histogram.Get_Histogram_As_Text_String())));
        }

        // Incoming server messages as pasted into the Server Commands tab, each converted by its
        // Convert button: vehicle (416), parameters (401), rules in two parts (402), globals (410).
        [Fact]
        public void Server_Messages_Convert_Into_The_Settings()
        {
            Field<ComboBox>("CarsCategoryComboBox").SelectedIndex = 1;
            // The global parameters are captured while Config ID is 4321, then the form is set to
            // 1001. Converting the globals message must therefore restore 4321.
            Field<NumericUpDown>("Config_ID_Numeric").Value = 4321;
            string Globals = string.Concat(((GLOBAL_PARAMETERS.Global_Params_Struct)Call("Get_Global_Parameters_Object_From_GUI")).Get_Params_As_Binary_List().Select(Byte => Byte.ToString("X2")));
            Field<NumericUpDown>("Config_ID_Numeric").Value = 1001;
            Field<RichTextBox>("rtbVehicleServerCommand").Text = "18,0,416,0,1,1,0,000002*";
            Call("btnConvertVehicle_Click", null, EventArgs.Empty);
            Field<RichTextBox>("rtbParamsServerCommand").Text = "401,0,1,1,0,000001" + new string('0', 36) + "001E";
            Call("btnConvertParams_Click", null, EventArgs.Empty);
            // The rules arrive as two lines that are converted together and are expected to form
            // one rule.
            Field<RichTextBox>("rtbRulesServerCommand").Text = "402,0,0,1,0,00000100650000000A06\n402,0,1,2,0,0001020F010F02";
            Call("btnConvertRules_Click", null, EventArgs.Empty);
            Field<RichTextBox>("rtbGlobalsServerCommand").Text = "410,0,1,1,0," + Globals;
            Call("btnConvertGlobals_Click", null, EventArgs.Empty);

            // The parameters conversion shows a different text from the other three, and the order
            // follows the four Convert calls.
            Assert.Equal(new[] { "Conversion finished", "Conversion finished Successfuly", "Conversion finished", "Conversion finished" }, Messages);
            Assert.Equal("Van", Field<ComboBox>("CarsTypesComboBox").Text);
            Assert.Equal("30", Field<DataGridView>("Parameters_Grid").Rows[0].Cells[2].Value);
            RULES.Rule_Struct Rule = Field<List<RULES.Rule_Struct>>("Rules_List").Single();
            // Equation, event ID and debounce time joined with spaces, so one assert checks all
            // three.
            Assert.Equal("(1 + 2) 101 10", Rule.Rule_Equation + " " + Rule.Event_ID_When_Rule_Become_True + " " + Rule.Debounce_Time);
            Assert.Equal(4321, Field<NumericUpDown>("Config_ID_Numeric").Value);
        }

        [Fact]
        public void Choosing_A_Version_Section_Makes_It_The_One_To_Burn()
        {
            string File_Name = Path.Combine(Folder, "version.ini");
            // Two sections with the same keys; the combo lists them in file order.
            File.WriteAllText(File_Name, "[FIRST]\nBlocks=0002\nCRC=1234\n0=00112233\n1=44556677\n[SECOND]\nBlocks=0002\nCRC=5678\n0=8899AABB\n1=CCDDEEFF\n");

            Answer_File_Dialogs(File_Name);
            Call("Open_Version_File_Button_Click", null, EventArgs.Empty);
            Field<ComboBox>("Version_Id_Combo_Box").SelectedIndex = 1;

            // Index 1 selects the second section, whose name becomes the one stored for burning.
            Assert.Equal("SECOND", Field<string>("Vesrion_Upgrade_Section_Name"));
        }

        [Fact]
        public void Edit_Rule_Marks_A_Newly_Used_Parameter_In_Use()
        {
            // Spaces are removed, so the binary text is plain hex pairs.
            var Rule = new RULES.Rule_Struct { Rule_ID = 1, Rule_Name = "Idle", Debounce_Time = 10, Rule_Equation = "(1 + 2)", Rule_Binary_Data_As_Text = "0102 0F01 0F02".Replace(" ", "") };
            Call("Add_Rules_To_Grid", new List<RULES.Rule_Struct> { Rule });

            // Clicked before and after the editor text changes; the second click applies the new
            // equation, as asserted below.
            Call("Edit_Rule_Button_Click", null, EventArgs.Empty);
            Field<RichTextBox>("Edit_Rule_TextBox").Text = "([Engine Speed] > 3000)";
            Call("Edit_Rule_Button_Click", null, EventArgs.Empty);

            Assert.Equal("([Engine Speed] > 3000)", Field<List<RULES.Rule_Struct>>("Rules_List").Single().Rule_Equation);
            // The edited equation uses a parameter by name, and that parameter's row is now marked
            // as used by rules.
            Assert.Equal("Used By Rules", Field<DataGridView>("Parameters_Grid").Rows[0].Cells[3].Value);
        }

        [Fact]
        public void Rules_Editor_Refuses_A_Rule_With_A_Syntax_Error_On_Add_And_Edit()
        {
            Call("Add_Rule_Button_Click", null, EventArgs.Empty);
            Field<RichTextBox>("Edit_Rule_TextBox").Text = "1 + 2 * 3";
            // Both clicks leave the grid empty. The text is refused, so no row is added.
            Call("Add_Rule_Button_Click", null, EventArgs.Empty);
            Assert.Equal(0, Field<DataGridView>("Rules_Grid").RowCount);

            var Rule = new RULES.Rule_Struct { Rule_ID = 1, Rule_Name = "Idle", Debounce_Time = 10, Rule_Equation = "(1 + 2)", Rule_Binary_Data_As_Text = "01020F010F02" };
            Call("Add_Rules_To_Grid", new List<RULES.Rule_Struct> { Rule });
            Call("Edit_Rule_Button_Click", null, EventArgs.Empty);
            Field<RichTextBox>("Edit_Rule_TextBox").Text = "1 + 2 * 3";
            Call("Edit_Rule_Button_Click", null, EventArgs.Empty);

            // The refused edit leaves the rule's equation cell unchanged, and each refusal adds
            // the same message.
            Assert.Equal("(1 + 2)", Field<DataGridView>("Rules_Grid").Rows[0].Cells[5].Value);
            Assert.Equal(new[] { "Invalid Rule Could Not Be Added", "Invalid Rule Could Not Be Added" }, Messages);
        }

        [Fact]
        public void Opening_A_Settings_File_Selects_Its_Car_From_Another_Category()
        {
            string File_Name = Path.Combine(Folder, "van.ini");
            // The settings are saved for the second car of the starting category, then a different
            // category is selected before reloading.
            Field<ComboBox>("CarsTypesComboBox").SelectedIndex = 1;
            Answer_File_Dialogs(File_Name);
            Call("Save_As_Button_Click", null, EventArgs.Empty);
            Field<ComboBox>("CarsCategoryComboBox").SelectedIndex = 1;

            Answer_File_Dialogs(File_Name);
            Call("Open_Settings_Button_Click", null, EventArgs.Empty);

            Assert.Equal("Van", Field<ComboBox>("CarsTypesComboBox").Text);
            // Last is used because saving may also show messages before the load.
            Assert.Equal("Successfully Finish To Load Settings.", Messages.Last());
        }

        [Fact]
        public void Events_Log_Read_And_Re_Read_Keeps_The_Line_Time_And_The_409_Title()
        {
            string File_Name = Path.Combine(Folder, "events.txt");
            // Each line holds a time, a tab and one server message, one each of types 413, 409 and
            // 405.
            File.WriteAllText(File_Name, "2026-12-14 10:00:00\t,19,0,413,1,1,1,0,00012301\n2026-12-14 10:05:00\t,19,0,409,1,1,1,0,00000101010001000000050000000A\n2026-12-14 10:10:00\t,19,0,405,1,1,1,0,0000010001FF\n");

            Answer_File_Dialogs(File_Name);
            Call("Open_Events_File", null, EventArgs.Empty);
            Assert.Equal("255", Field<DataGridView>("Parameters_Events_Grid").Rows[0].Cells[3].Value);
            // Flipping each checkbox with ^= true changes it whatever its start state, which makes
            // the form read the log again.
            Field<CheckBox>("Always_Add_Fault_Code_CheckBox").Checked ^= true;
            Field<CheckBox>("Always_Add_Histogram_Event_CheckBox").Checked ^= true;
            Field<CheckBox>("Always_Add_Parameter_Event_CheckBox").Checked ^= true;

            // After the re-read, the fault code row still shows the time taken from its own line.
            Assert.Equal("2026-12-14 10:00:00", Field<DataGridView>("Fault_Codes_Grid").Rows[0].Cells[3].Value);
            Control Panel = Field<List<Histogram_Object>>("Histograms_Objects_List").Single();
            // The histogram title keeps the line time and the 409 report name after the re-read.
            Assert.EndsWith("2026-12-14 10:05:00 Ignition Off Report", Panel.Controls.Find("Histogram_Name_Label", true).Single().Text);
            Assert.Equal("255", Field<DataGridView>("Parameters_Events_Grid").Rows[0].Cells[3].Value);
        }

        // Changing the ID while editing a histogram must not write it over the histogram that has
        // that ID.
        [Fact]
        public void Edit_Histogram_Refuses_The_ID_Of_Another_Histogram()
        {
            for (ushort Id = 1; Id <= 2; Id++)
                Call("Update_Recieved_Histogram_From_Comm", new Histogram_Parameter_Struct { Histogram_ID = Id, Histogram_Name = "Histogram " + Id, Main_Parameter_ID = 2, Start_Range = 0, End_Range = 100, Total_Columns = 5 });
            Call("Update_Histograms_On_GUI");
            // Selects the first histogram row and runs the grid click handler so that histogram is
            // the one loaded for editing.
            Field<DataGridView>("Histogram_Grid").CurrentCell = Field<DataGridView>("Histogram_Grid").Rows[0].Cells[0];
            Call("On_Histogram_Grid_Click", null, null);

            Call("Edit_Histogram_Button_Click", null, EventArgs.Empty);
            Field<TextBox>("Histogram_ID_Textbox").Text = "2";
            // The second click tries to save histogram 1 with ID 2, which already belongs to the
            // other histogram.
            Call("Edit_Histogram_Button_Click", null, EventArgs.Empty);

            // Both histograms keep their own IDs and names; nothing is overwritten.
            Assert.Equal("1 Histogram 1|2 Histogram 2", string.Join("|", Field<List<Histogram_Parameter_Struct>>("Histograms_List").Select(Histogram => Histogram.Histogram_ID + " " + Histogram.Histogram_Name)));
            Assert.Equal("This histogram cannot be added to the list due to a data error.", Messages.Single());
        }
    }
}
