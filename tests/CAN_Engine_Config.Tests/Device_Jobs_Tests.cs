/*
 * Drives the main form end to end against a separate device process that talks over a fixed serial
 * port path. Each test class's constructor starts a fresh python3 process with that port, waits
 * for its first line of output and picks the port in the combo; Dispose closes the form, then
 * kills and reaps the process. Tests call form handlers by name and then pump the message loop
 * with Wait_Until until the form's state meets a condition, failing with the collected messages if
 * it never does. Device_Jobs_Tests connects in its constructor, while Stuck_Unit_Tests never
 * connects and only runs the rescue burn. Many tests write values, send them, wipe the form, load
 * them back and compare.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace CAN_Engine_Config.Tests
{
    /// <summary>
    /// The device stand-in (stubs/device_standin.py), started afresh for each test before the
    /// form lists the ports, and chosen in the port combo. The test process runs with
    /// stubs/pty_serial_shim.so preloaded (see README.md).
    /// </summary>
    public abstract class Standin_Test_Base : Form1_Test_Base
    {
        /// <summary>
        /// The same string is given to the process as its first argument and picked in the port
        /// combo, so both sides meet on this path.
        /// </summary>
        private const string Port = "/dev/ttyUSB90";
        /// <summary>
        /// Kept so Dispose can kill it by Id, and so a test can pause and resume it with signals.
        /// </summary>
        protected readonly Process Standin;

        // The derived constructors start the stand-in in their base call, before the form is made.
        protected Standin_Test_Base(Process Started)
        {
            Standin = Started;
            // Picking a string as a selection only works if it is among the combo's items, which
            // is why the process must already be running when the form is built.
            Field<ComboBox>("ComComboBox").SelectedItem = Port;
        }

        protected static Process Start_Standin(string Arguments)
        {
            // Walks up from the test output folder until a parent holds "stubs"; above the root
            // GetDirectoryName gives null and Path.Combine throws ArgumentNullException.
            string Folder = AppDomain.CurrentDomain.BaseDirectory;
            while (!Directory.Exists(Path.Combine(Folder, "stubs")))
                Folder = Path.GetDirectoryName(Folder);
            // Arguments carries its own leading space (" stuck"), so an empty string leaves just
            // the script and the port; stdout is redirected so the next line can read it.
            Process Started = Process.Start(new ProcessStartInfo("python3", Path.Combine(Folder, "stubs", "device_standin.py") + " " + Port + Arguments) { UseShellExecute = false, RedirectStandardOutput = true });
            // Serves as a ready signal: the constructor does not go on until the process prints a
            // line, and later output is never read.
            Started.StandardOutput.ReadLine();
            return Started;
        }

        public override void Dispose()
        {
            // The form is disposed before the process is stopped; WaitForExit then reaps it, so it
            // is gone before the next test starts another process on the same port.
            base.Dispose();
            Process.Start("kill", Standin.Id.ToString()).WaitForExit();
            Standin.WaitForExit();
        }

        // Runs the form's timer until the condition holds, or fails the test after the given time.
        protected void Wait_Until(Func<bool> Condition, double Seconds = 30)
        {
            Stopwatch Clock = Stopwatch.StartNew();
            // The condition is checked before the clock, so one that already holds returns at once
            // without pumping any messages.
            while (!Condition())
            {
                Assert.True(Clock.Elapsed.TotalSeconds < Seconds, "timed out; messages: " + string.Join(" | ", Messages));
                // DoEvents runs pending messages, including the form's timer ticks, which is how
                // the form's communication moves forward on the test thread; the 2 ms sleep keeps
                // the loop from spinning.
                Application.DoEvents();
                Thread.Sleep(2);
            }
        }

        // Opens the README's sample version file, as the Settings/Version tab does.
        protected void Open_Sample_Version_File()
        {
            // A fresh GUID name per call keeps test runs from reusing one another's file.
            string File_Name = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".ini");
            File.WriteAllText(File_Name, "[VERSION 1]\nBlocks=0002\nCRC=1234\nHardwareID=1\n0=00112233445566778899\n1=AABBCCDDEEFF\n");
            // The name is handed over before the handler runs, so it is ready when the handler
            // asks for a file.
            Answer_File_Dialogs(File_Name);
            Call("Open_Version_File_Button_Click", null, EventArgs.Empty);
        }
    }

    /// <summary>
    /// A unit stuck waiting to be upgraded: the stand-in started with "stuck".
    /// </summary>
    public class Stuck_Unit_Tests : Standin_Test_Base
    {
        /// <summary>
        /// The leading space matters: Start_Standin appends this string straight after the port.
        /// </summary>
        public Stuck_Unit_Tests() : base(Start_Standin(" stuck"))
        {
        }

        [Fact]
        public void Rescue_Burn_Of_A_Version_File_Reports_Success()
        {
            Open_Sample_Version_File();
            // Cleared after the file is opened so that Single sees only the burn's outcome; 150
            // seconds allows for a long burn.
            Messages.Clear();
            Call("btnRescueBurn_Click", null, EventArgs.Empty);
            Wait_Until(() => Messages.Count > 0, 150);

            Assert.Equal("The version was successfully upgraded in the device.", Messages.Single());
        }
    }

    /// <summary>
    /// The device jobs against the stand-in, connected first.
    /// </summary>
    public class Device_Jobs_Tests : Standin_Test_Base
    {
        public Device_Jobs_Tests() : base(Start_Standin(""))
        {
            // Every test in this class therefore starts from a connected form; a test that needs
            // to reconnect must clear Messages first.
            Call("ConnectButton_Click", null, EventArgs.Empty);
            Wait_Until(() => Messages.Contains("The device is connected"));
        }

        // Runs a handler, then the form until its command list is done.
        protected void Run(string Handler)
        {
            // Clearing first means Messages.Single in a test sees only this handler's output.
            Messages.Clear();
            Call(Handler, null, EventArgs.Empty);
            // Done when the form has sent everything queued, so messages the unit sends later need
            // their own Wait_Until, as the events, current values and sniffing tests do.
            Wait_Until(() => Field<List<GLOBALS.Command_To_Send_Object>>("Commands_List").Count == 0);
        }

        [Fact]
        public void Connect_Shows_The_Version_And_Disconnect_Returns()
        {
            Assert.Equal("The device is connected", Field<ToolStripStatusLabel>("Status_Label").Text);
            Assert.Equal("Can3E2 Simple Privates SV: 9.70 , HV: 2.01 , Serial: 12345678", Field<ToolStripStatusLabel>("Version_Status_Label").Text);

            Call("DisconnectButton_Click", null, EventArgs.Empty);
            Assert.Equal("The device is disconnected", Field<ToolStripStatusLabel>("Status_Label").Text);
            Assert.True(Field<Button>("ConnectButton").Enabled);

            // The alternate link type frames and answers with two more leading fields.
            Field<ComboBox>("Star_Link_Type_Combo").SelectedIndex = 1;
            // The connect message from the constructor is still in the list, so without clearing
            // it the wait below would return at once.
            Messages.Clear();
            Call("ConnectButton_Click", null, EventArgs.Empty);
            Wait_Until(() => Messages.Contains("The device is connected"));
            // Only the prefix is checked for the alternate link type.
            Assert.StartsWith("Can3E2 Simple Privates SV: 9.70", Field<ToolStripStatusLabel>("Version_Status_Label").Text);
        }
    
        [Fact]
        public void Settings_Set_Then_Get_Give_Back_The_Same()
        {
            Field<ComboBox>("CarsTypesComboBox").SelectedIndex = 1;
            // 22616 is 0x5858: in a binary payload these bytes read "XX", like the header's placeholder.
            Field<DataGridView>("Parameters_Grid").Rows[0].Cells[2].Value = "22616";
            Field<DataGridView>("Parameters_Grid").Rows[1].Cells[2].Value = "45";
            Call("Update_Params_List", false);
            Call("Fill_Rules_For_Debug", null, EventArgs.Empty);
            Field<DataGridView>("Rules_Grid")[4, 0].Value = "22616";
            Call("Update_Rules_List");
            // Time_Interval gets the same 22616 value as the parameter and the rule cell.
            var Histogram = new HISTOGRAM_PARAMETER.Histogram_Parameter_Struct { Histogram_ID = 7, Main_Parameter_ID = 2, Start_Range = -40, End_Range = 210, Total_Columns = 10, Time_Interval = 22616 };
            Histogram.Connected_Parameters_List.Add(Histogram.Get_Related_Parameter_By_Parameter_ID(1, Field<List<PARAMETERS.Parameter_Struct>>("Current_Category_Parameters_List")));
            Call("Update_Recieved_Histogram_From_Comm", Histogram);
            Call("Update_Histograms_On_GUI");
            Field<NumericUpDown>("Config_ID_Numeric").Value = 4321;
            // Rules are captured as text before sending, so the same text can be compared after
            // the round trip.
            string Rules = string.Join("|", Field<List<RULES.Rule_Struct>>("Rules_List").Select(Rule => Rule.Get_Rule_As_Text_String()));

            Run("Send_All_Settings_To_Device_Button_Click");
            // Each value is wiped or moved to something else (rules and histograms emptied,
            // parameter to 0, config to 1001, vehicle type to index 0) so the asserts prove the
            // load restored them.
            Field<DataGridView>("Rules_Grid").Rows.Clear();
            Call("Update_Rules_List");
            Field<List<HISTOGRAM_PARAMETER.Histogram_Parameter_Struct>>("Histograms_List").Clear();
            Call("Update_Histograms_On_GUI");
            Field<DataGridView>("Parameters_Grid").Rows[1].Cells[2].Value = "0";
            Field<NumericUpDown>("Config_ID_Numeric").Value = 1001;
            Field<ComboBox>("CarsTypesComboBox").SelectedIndex = 0;
            Run("Load_All_Settings_From_Device_Button_Click");

            Assert.Equal("Van", Field<ComboBox>("CarsTypesComboBox").Text);
            Assert.Equal("22616", Field<DataGridView>("Parameters_Grid").Rows[0].Cells[2].Value);
            Assert.Equal("45", Field<DataGridView>("Parameters_Grid").Rows[1].Cells[2].Value);
            Assert.Equal(Rules, string.Join("|", Field<List<RULES.Rule_Struct>>("Rules_List").Select(Rule => Rule.Get_Rule_As_Text_String())));
            Assert.Equal(Histogram.Get_Histogram_As_Text_String(), Field<List<HISTOGRAM_PARAMETER.Histogram_Parameter_Struct>>("Histograms_List").Single().Get_Histogram_As_Text_String());
            Assert.Equal(4321, Field<NumericUpDown>("Config_ID_Numeric").Value);
        }

        [Fact]
        public void Stored_Rules_And_Histograms_Are_Reported_While_Idle()
        {
            // IDs 1 and 2 give true-event IDs 0x101 and 0x102, which the events grid is expected
            // to show as "101" and "102".
            Call("Add_Rules_To_Grid", Enumerable.Range(1, 2).Select(Id => new RULES.Rule_Struct { Rule_ID = (ushort)Id, Rule_Name = "Rule " + Id, Event_ID_When_Rule_Become_True = (ushort)(0x100 + Id),
                Event_ID_When_Rule_Become_False = (ushort)(0x200 + Id), Debounce_Time = 10, Rule_Equation = "(1 + 2)", Rule_Binary_Data_As_Text = "01020F010F02" }).ToList());
            var Histogram = new HISTOGRAM_PARAMETER.Histogram_Parameter_Struct { Histogram_ID = 7, Main_Parameter_ID = 2, Start_Range = -40, End_Range = 210, Total_Columns = 3 };
            Histogram.Connected_Parameters_List.Add(Histogram.Get_Related_Parameter_By_Parameter_ID(1, Field<List<PARAMETERS.Parameter_Struct>>("Current_Category_Parameters_List")));
            Call("Update_Recieved_Histogram_From_Comm", Histogram);
            Call("Update_Histograms_On_GUI");
            Run("Send_All_Settings_To_Device_Button_Click");

            DataGridView Events = Field<DataGridView>("Rules_Events_Grid");
            // Waits first for both rows, then for row 0's counter to change, proving reports keep
            // arriving while the form is idle.
            Wait_Until(() => Events.RowCount == 2);
            string Counter = (string)Events.Rows[0].Cells[4].Value;
            Wait_Until(() => (string)Events.Rows[0].Cells[4].Value != Counter);

            Assert.Equal(new[] { "Rule 1 101", "Rule 2 102" }, Events.Rows.Cast<DataGridViewRow>().Select(Row => Row.Cells[1].Value + " " + Row.Cells[2].Value));
            // Demands exactly one step, so the change must be caught on the first report after the
            // first reading.
            Assert.Equal(int.Parse(Counter) + 1, int.Parse((string)Events.Rows[0].Cells[4].Value));
            // Exactly one histogram panel must exist, be placed in the active panel and carry a
            // name ending in "Periodic Report".
            Histogram_Object Panel = Field<List<Histogram_Object>>("Histograms_Objects_List").Single();
            Assert.Contains(Panel, Field<Panel>("Active_Histograms_Panel").Controls.Cast<Control>());
            Assert.EndsWith("Periodic Report", Panel.Controls.Find("Histogram_Name_Label", true).Single().Text);
        }

        [Fact]
        public void Diagnostic_And_VIN_Open_Their_Dialogs()
        {
            Run("Get_Diagnostic_From_Device_Button_Click");
            Run("Get_VIN_Number_Button_Click");

            // Single requires exactly one of each dialog open, with one label each for the
            // diagnostic text.
            string Diagnostic = Application.OpenForms.OfType<Diagnostic_Dlg>().Single().Controls.OfType<Label>().Single().Text;
            Assert.Contains("CAN Bus Communication : On", Diagnostic);
            // The readings must appear as consecutive lines joined by Environment.NewLine, in this
            // order.
            Assert.Contains("Ignition Is On" + Environment.NewLine + "Gps Ign Is On" + Environment.NewLine + "Analog Ignition : 300", Diagnostic);
            Assert.Contains("STANDIN0000000001", Application.OpenForms.OfType<VINDlg>().Single().Controls.OfType<Label>().Select(Each => Each.Text));
        }

        [Fact]
        public void Fault_Codes_Are_Listed_And_Cleared()
        {
            Run("Get_Exist_Fault_Codes_Button_Click");
            var Codes = Field<DataGridView>("Fault_Codes_Grid").Rows.Cast<DataGridViewRow>().Select(Row => Row.Cells[1].Value + " " + Row.Cells[2].Value);
            // Order matters: the grid rows are compared in sequence.
            Assert.Equal(new[] { "P0123 Fault Code Added", "C0123 Fault Code Added", "B0001 Fault Code Removed" }, Codes);

            Run("Reset_Exist_Fault_Codes_Button_Click");
            Run("Get_Exist_Fault_Codes_Button_Click");
            // After the reset, a second read finds no codes and reports only this message.
            Assert.Equal("The are no fault codes in the device buffer.", Messages.Single());
        }

        [Fact]
        public void Odometer_Set_Then_Get_Returns_The_Value_And_The_Leds_Light()
        {
            var Lit = new List<string>();
            // Waits until both LEDs are gray before listening, so the recorded colors come from
            // the set and get commands.
            Wait_Until(() => Field<Panel>("Led_TX").BackColor.Name == "Gray" && Field<Panel>("Led_RX").BackColor.Name == "Gray");
            Field<Panel>("Led_TX").BackColorChanged += (Sender, Args) => Lit.Add("TX " + ((Panel)Sender).BackColor.Name);
            Field<Panel>("Led_RX").BackColorChanged += (Sender, Args) => Lit.Add("RX " + ((Panel)Sender).BackColor.Name);

            Field<NumericUpDown>("nudTotalOdometer").Value = 123456;
            Run("btnSetOdometer_Click");
            Field<NumericUpDown>("nudTotalOdometer").Value = 0;
            Run("btnGetOdometer_Click");

            // The box was zeroed before the get, so 123456 can only come back from the device.
            Assert.Equal(123456, Field<NumericUpDown>("nudTotalOdometer").Value);
            Assert.Contains("TX Red", Lit);
            Assert.Contains("RX LimeGreen", Lit);
        }

        [Fact]
        public void Burn_Of_A_Version_File_Reports_Success()
        {
            Open_Sample_Version_File();
            Messages.Clear();
            Call("Start_Burn_Button_Click", null, EventArgs.Empty);
            // The program counts a burn shorter than its 3500 timer ticks as "not upgraded".
            Wait_Until(() => Messages.Count > 0, 150);

            Assert.Equal("The version was successfully upgraded in the device.", Messages.Single());
            // A finished burn leaves the form disconnected.
            Assert.Equal("The device is disconnected", Field<ToolStripStatusLabel>("Status_Label").Text);
        }

        [Fact]
        public void No_Answer_Disconnects_And_Leaves_The_Offline_Jobs_Usable()
        {
            Call("DisconnectButton_Click", null, EventArgs.Empty);
            // SIGSTOP freezes the process with the port still open, so the connect gets no answer
            // and times out.
            Process.Start("kill", "-STOP " + Standin.Id).WaitForExit();
            Messages.Clear();
            Call("ConnectButton_Click", null, EventArgs.Empty);
            Wait_Until(() => Messages.Count > 0);
            // Resumed before the asserts so the process can act on the kill sent in Dispose.
            Process.Start("kill", "-CONT " + Standin.Id).WaitForExit();

            Assert.Equal("No Respone From Unit Please Try To Reconnect", Messages.Single());
            Assert.True(Field<MenuStrip>("mainMenu").Enabled);
            Assert.True(Field<Button>("Add_Rule_Button").Enabled);
            Assert.True(Field<ComboBox>("CarsCategoryComboBox").Enabled);
        }
    
        [Fact]
        public void Plain_Commands_Are_Acknowledged()
        {
            var Said = new List<string>();
            // Run clears Messages before each handler, so each one's output is gathered here in
            // order.
            foreach (string Handler in new[] { "Do_Reset_Button_Click", "Clear_DTCs_From_Car_Button_Click", "btnDisableStarlink_Click", "btnEnableStarlink_Click", "btnTestMinus_Click" })
            {
                Run(Handler);
                Said.AddRange(Messages);
            }

            Assert.Equal(new[] { "Succsessfully Finished To Preform Reset To Device.", "Succsessfully Finished To Reset DTC's From Car.", "Succsessfully Disabled Starlink For 4 Minutes.",
                "Succsessfully Enabled Starlink.", "Minus output not enabled in settings, please enbale it." }, Said);
        }

        [Fact]
        public void Engine_Time_Fuel_And_Vehicle_Set_Then_Get_Return_The_Values()
        {
            Field<NumericUpDown>("nudTotalEngineTime").Value = 3600;
            Field<NumericUpDown>("nudTotalEngineFuel").Value = 777;
            Run("btnSetTotalTime_Click");
            Run("btnSetTotalFuel_Click");
            Field<ComboBox>("CarsCategoryComboBox").SelectedIndex = 1;
            Run("Set_Car_Type_Button_Click");
            Field<NumericUpDown>("nudTotalEngineTime").Value = 0;
            Field<NumericUpDown>("nudTotalEngineFuel").Value = 0;
            Field<ComboBox>("CarsCategoryComboBox").SelectedIndex = 0;
            Run("btnGetTotalTime_Click");
            Run("btnGetTotalFuel_Click");
            Run("Get_Car_Type_Button_Click");

            // NumericUpDown.Value is decimal, so decimal literals are needed; boxed ints would not
            // equal them.
            Assert.Equal(new object[] { 3600m, 777m, "Truck" }, new object[] { Field<NumericUpDown>("nudTotalEngineTime").Value, Field<NumericUpDown>("nudTotalEngineFuel").Value, Field<ComboBox>("CarsTypesComboBox").Text });
        }

        [Fact]
        public void Current_Values_And_Dashboard_Use_The_Stored_Parameters()
        {
            Run("Start_Dash_Board_Button_Click");
            // With no parameters stored yet, the dashboard only reports this.
            Assert.Equal("Have No Dashboard Parameters Inside Unit.", Messages.Single());

            // Row 1 is given a value and sent, so the unit then has a stored parameter to report.
            Field<DataGridView>("Parameters_Grid").Rows[1].Cells[2].Value = "10";
            Call("Update_Params_List", false);
            Run("Send_All_Settings_To_Device_Button_Click");
            Run("Start_Dash_Board_Button_Click");
            Run("btnGetCurrentValues_Click");
            Wait_Until(() => Field<DataGridView>("Parameters_Events_Grid").RowCount > 0);

            DataGridViewRow Row = Field<DataGridView>("Parameters_Events_Grid").Rows[0];
            Assert.Equal(new object[] { "Vehicle Speed", "1500" }, new[] { Row.Cells[1].Value, Row.Cells[3].Value });

            // A one-byte Engine Speed of FF, in a 405 frame with hex data, reads 255.
            Call("Process_Recieved_Params_Events", new List<byte>(System.Text.Encoding.ASCII.GetBytes("405,0,1,1,0,0000010001FF")));
            // The injected frame adds a second row, at index 1.
            Assert.Equal("255", Field<DataGridView>("Parameters_Events_Grid").Rows[1].Cells[3].Value);
        }

        [Fact]
        public void Sniffing_And_Scans_Show_What_The_Unit_Reports_Later()
        {
            Run("btnStartCanIDX_Click");
            // Each sniffing result arrives after the command list is done, so each step waits for
            // its box to fill.
            Wait_Until(() => Field<RichTextBox>("rtbCanIDX").Text.Contains("0CF00400"));
            Field<TextBox>("txtMSGX").Text = "18FEF100";
            Run("btnStartCanMSGX_Click");
            Wait_Until(() => Field<RichTextBox>("rtbCanMSGX").Text != "");
            Run("btnStartServerTest_Click");
            Wait_Until(() => Messages.Count > 1);

            // Index 1 because the scan result is the second message after the last Run cleared the
            // list.
            Assert.Equal("Scan Finished With 12 Parameters", Messages[1]);
            Assert.StartsWith("8", Field<RichTextBox>("rtbCanMSGX").Text);
        }

        [Fact]
        public void Diagnostics_Test_Shows_The_Readings_On_The_Form()
        {
            // Call rather than Run, so the test does not wait for the command list to empty while
            // the diagnostics test is running; it waits for the ignition label instead.
            Call("btnStartTestDiagnostics_Click", null, EventArgs.Empty);
            Wait_Until(() => Field<Label>("Ignition_State_Result").Text == "Ignition Is On");
            Call("btnStopTestDiagnostics_Click", null, EventArgs.Empty);

            Assert.Equal("300", Field<Label>("lblAnalogIgnition").Text);
        }
    }
}
