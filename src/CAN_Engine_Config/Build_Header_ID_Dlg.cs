/*
 * Implements a modal dialog that builds a 32-bit message header ID from one of six sources: a
 * typed CAN ID, a typed J1708 number, an OBD item, a rule from the list passed in, a const
 * parameter or a special parameter. The constructor loads the rules and then decodes the current
 * header ID back into the matching radio button and input. Each radio handler resets all inputs,
 * and each change handler recomputes through Calculate_Result. Calculate_Result ORs a 16-bit value
 * into a fixed top-half prefix, or for special parameters picks a whole ID plus a bit range, and
 * shows the result in hex. After the dialog closes, the public Result fields hold the encoded
 * choice, and User_Click_On_Approve_Button tells whether OK accepted it.
 */
namespace CAN_Engine_Config
{
    using GLOBALS;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    /// <summary>
    /// The public Result fields are the dialog's output. They hold sentinels (uint.MaxValue, an
    /// empty name, -1 bits) until a valid choice is computed.
    /// </summary>
    public class Build_Header_ID_Dlg : Form
    {
        private Button Cancell_Button;
        private ComboBox Const_Parameters_ComboBox;
        private RadioButton Const_Parameters_Radio_Button;
        private ComboBox Decimal_Hex_ComboBox;
        private IContainer components;
        /// <summary>
        /// Copy of the rules passed in, kept in the same order as the Rule_ID_ComboBox items, so a
        /// combo index selects the rule at the same list index.
        /// </summary>
        private List<Rule_Details> Internal_Rules_List;
        private TextBox J1708_ID_TextBox;
        private RadioButton J1708_ID_RadioButton;
        private Label label1;
        private ComboBox OBD_ID_ComboBox;
        private RadioButton OBD_ID_RadioButton;
        private Button OK_Button;
        private TextBox Regular_Canbus_ID_TextBox;
        private RadioButton Regular_Canbus_ID_RadioButton;
        private TextBox Result_TextBox;
        private ComboBox Rule_ID_ComboBox;
        private RadioButton Rule_ID_RadioButton;
        private ComboBox Special_Parameters_ComboBox;
        private RadioButton Special_Parameters_Radio_Button;
        /// <summary>
        /// Encoded header ID. uint.MaxValue means nothing has been chosen or the dialog was
        /// cancelled; Process_Error_Value writes 0 here instead.
        /// </summary>
        public uint Result_ID;
        /// <summary>
        /// Combo text for OBD, const and special choices. It is set to empty for typed IDs and
        /// rules, and is not cleared on error.
        /// </summary>
        public string Result_Parameter_Name;
        /// <summary>
        /// Together with the next field, the bit range inside the message. Only the
        /// special-parameter lookup sets real values. Other encodings leave the -1 written by
        /// Set_To_Defults_All_Objects when their radio was chosen.
        /// </summary>
        public int Result_Start_Bit;
        public int Result_Bit_Count;
        /// <summary>
        /// Set true only by OK_Button_Click after the result passes its checks. The constructor and
        /// Cancel set it false.
        /// </summary>
        public bool User_Click_On_Approve_Button;

        /// <summary>
        /// Builds the controls and starts every output at its "no result" sentinel. It then loads
        /// the rules before decoding Current_Header_ID, because the rule branch of the decode
        /// searches Internal_Rules_List. Start_Bit and Bit_Count are used only to pick a special
        /// parameter.
        /// </summary>
        public Build_Header_ID_Dlg(List<Rule_Details> Rules_List, uint Current_Header_ID, byte Start_Bit, byte Bit_Count)
        {
            // Must run first, because every step below reads or writes controls that
            // InitializeComponent creates.
            this.InitializeComponent();
            this.User_Click_On_Approve_Button = false;
            this.Result_ID = uint.MaxValue;
            this.Result_Parameter_Name = "";
            this.Result_Start_Bit = -1;
            this.Result_Bit_Count = -1;
            // Fills Rule_ID_ComboBox, so the decode on the next line can select a rule row by
            // index.
            this.Process_Recieved_Rules(Rules_List);
            // Decoding checks radios and fills inputs, which fires the handlers and leaves
            // Result_ID and the result box reflecting the incoming ID.
            this.Process_Recieved_Header_ID(Current_Header_ID, Start_Bit, Bit_Count);
        }

        /// <summary>
        /// Releases the components container only on explicit disposal. base.Dispose sits in
        /// finally, so the form is still torn down if a component throws while disposing.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    if (this.components != null)
                    {
                        this.components.Dispose();
                    }
                }
                finally
                {
                    // Runs even when components.Dispose throws, so the form's own handles are
                    // released either way.
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }

        /// <summary>
        /// Pattern shared by all six radio handlers. WinForms raises CheckedChanged on both the
        /// button being unchecked and the one being checked, so this runs twice per switch. Each
        /// run wipes every input, enables only this radio's input when it is the checked one, then
        /// recomputes.
        /// </summary>
        private void Regular_Canbus_ID_RadioButton_CheckedChanged(object sender, EventArgs e)
        {
            // The reset can itself fire TextChanged and SelectedIndexChanged, which call
            // Calculate_Result against half-updated state. The final Calculate_Result call below
            // is what settles the result.
            this.Set_To_Defults_All_Objects();
            if (this.Regular_Canbus_ID_RadioButton.Checked)
            {
                this.Regular_Canbus_ID_TextBox.Enabled = true;
                this.Regular_Canbus_ID_TextBox.Focus();
            }
            else
            {
                this.Regular_Canbus_ID_TextBox.Enabled = false;
            }
            // Recomputes after enabling. With the text box now empty, the regular branch clears
            // the result box.
            this.Calculate_Result();
        }

        /// <summary>
        /// Creates the controls, with Regular CANBus ID checked and its text box the only enabled
        /// input. Item order in the OBD, const and special combos matters: the lookup methods map
        /// by position, so inserting or reordering items without changing their switch tables
        /// shifts every encoded ID. Decimal_Hex_ComboBox has Decimal at index 0 and Hex at index 1,
        /// which is how the radix is read.
        /// </summary>
        public void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Build_Header_ID_Dlg));
            this.Cancell_Button = new Button();
            this.OK_Button = new Button();
            this.Decimal_Hex_ComboBox = new ComboBox();
            this.Regular_Canbus_ID_RadioButton = new RadioButton();
            this.Regular_Canbus_ID_TextBox = new TextBox();
            this.OBD_ID_RadioButton = new RadioButton();
            this.OBD_ID_ComboBox = new ComboBox();
            this.J1708_ID_TextBox = new TextBox();
            this.J1708_ID_RadioButton = new RadioButton();
            this.Rule_ID_ComboBox = new ComboBox();
            this.Rule_ID_RadioButton = new RadioButton();
            this.Result_TextBox = new TextBox();
            this.label1 = new Label();
            this.Const_Parameters_ComboBox = new ComboBox();
            this.Const_Parameters_Radio_Button = new RadioButton();
            this.Special_Parameters_ComboBox = new ComboBox();
            this.Special_Parameters_Radio_Button = new RadioButton();
            base.SuspendLayout();
            this.Cancell_Button.DialogResult = DialogResult.Cancel;
            this.Cancell_Button.FlatStyle = FlatStyle.Flat;
            this.Cancell_Button.Image = (Image) resources.GetObject("Cancell_Button.Image");
            this.Cancell_Button.Location = new Point(0x11a, 0x108);
            this.Cancell_Button.Name = "Cancell_Button";
            this.Cancell_Button.Size = new Size(0x4b, 0x17);
            this.Cancell_Button.TabIndex = 3;
            this.Cancell_Button.UseVisualStyleBackColor = true;
            this.Cancell_Button.Click += new EventHandler(this.Cancell_Button_Click);
            this.OK_Button.FlatStyle = FlatStyle.Flat;
            this.OK_Button.Image = (Image) resources.GetObject("OK_Button.Image");
            this.OK_Button.Location = new Point(0xc9, 0x108);
            this.OK_Button.Name = "OK_Button";
            this.OK_Button.Size = new Size(0x4b, 0x17);
            this.OK_Button.TabIndex = 2;
            this.OK_Button.UseVisualStyleBackColor = true;
            this.OK_Button.Click += new EventHandler(this.OK_Button_Click);
            this.Decimal_Hex_ComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.Decimal_Hex_ComboBox.FormattingEnabled = true;
            this.Decimal_Hex_ComboBox.Items.AddRange(new object[] { "Decimal", "Hex" });
            this.Decimal_Hex_ComboBox.Location = new Point(0xc9, 13);
            this.Decimal_Hex_ComboBox.Name = "Decimal_Hex_ComboBox";
            this.Decimal_Hex_ComboBox.Size = new Size(0x9c, 0x15);
            this.Decimal_Hex_ComboBox.TabIndex = 4;
            this.Decimal_Hex_ComboBox.SelectedIndexChanged += new EventHandler(this.Decimal_Hex_ComboBox_SelectedIndexChanged);
            this.Regular_Canbus_ID_RadioButton.AutoSize = true;
            this.Regular_Canbus_ID_RadioButton.Checked = true;
            this.Regular_Canbus_ID_RadioButton.Location = new Point(10, 0x2d);
            this.Regular_Canbus_ID_RadioButton.Name = "Regular_Canbus_ID_RadioButton";
            this.Regular_Canbus_ID_RadioButton.Size = new Size(0x73, 0x11);
            this.Regular_Canbus_ID_RadioButton.TabIndex = 5;
            this.Regular_Canbus_ID_RadioButton.TabStop = true;
            this.Regular_Canbus_ID_RadioButton.Text = "Regular CANBus ID";
            this.Regular_Canbus_ID_RadioButton.UseVisualStyleBackColor = true;
            this.Regular_Canbus_ID_RadioButton.CheckedChanged += new EventHandler(this.Regular_Canbus_ID_RadioButton_CheckedChanged);
            this.Regular_Canbus_ID_TextBox.BackColor = Color.White;
            this.Regular_Canbus_ID_TextBox.Location = new Point(0x8d, 0x2c);
            this.Regular_Canbus_ID_TextBox.Name = "Regular_Canbus_ID_TextBox";
            this.Regular_Canbus_ID_TextBox.Size = new Size(0x122, 20);
            this.Regular_Canbus_ID_TextBox.TabIndex = 6;
            this.Regular_Canbus_ID_TextBox.TextChanged += new EventHandler(this.Regular_Canbus_ID_TextBox_TextChanged);
            this.OBD_ID_RadioButton.AutoSize = true;
            this.OBD_ID_RadioButton.Location = new Point(10, 0x66);
            this.OBD_ID_RadioButton.Name = "OBD_ID_RadioButton";
            this.OBD_ID_RadioButton.Size = new Size(0x3e, 0x11);
            this.OBD_ID_RadioButton.TabIndex = 7;
            this.OBD_ID_RadioButton.TabStop = true;
            this.OBD_ID_RadioButton.Text = "OBD ID";
            this.OBD_ID_RadioButton.UseVisualStyleBackColor = true;
            this.OBD_ID_RadioButton.CheckedChanged += new EventHandler(this.OBD_ID_RadioButton_CheckedChanged);
            this.OBD_ID_ComboBox.BackColor = Color.White;
            this.OBD_ID_ComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.OBD_ID_ComboBox.Enabled = false;
            this.OBD_ID_ComboBox.FormattingEnabled = true;
            this.OBD_ID_ComboBox.Items.AddRange(new object[] { 
                "Monitor status since DTCs cleared (0x01)", "Freeze DTC (0x02)", "Fuel system status (0x03)", "Calculated engine load value (0x04)", "Engine coolant temperature (0x05)", "Short term fuel % trim—Bank 1 (0x06)", "Long term fuel % trim—Bank 1 (0x07)", "Short term fuel % trim—Bank 2 (0x08)", "Long term fuel % trim—Bank 2 (0x09)", "Fuel pressure (0x0A)", 
                "Intake manifold absolute pressure (0x0B)", "Engine RPM (0x0C)", "Vehicle speed (0x0D)", "Timing advance (0x0E)", "Intake air temperature (0x0F)", "MAF air flow rate (0x10)", "Throttle position (0x11)", "Commanded secondary air status (0x12)", "Oxygen sensors present (0x13)", "Bank 1,Sensor 1: Oxygen sensor voltage (0x14)", 
                "Bank 1,Sensor 2: Oxygen sensor voltage (0x15)", "Bank 1,Sensor 3: Oxygen sensor voltage (0x16)", "Bank 1,Sensor 4 :Oxygen sensor voltage (0x17)", "Bank 2,Sensor 1: Oxygen sensor voltage (0x18)", "Bank 2,Sensor 2: Oxygen sensor voltage (0x19)", "Bank 2,Sensor 3: Oxygen sensor voltage (0x1A)", "Bank 2,Sensor 4: Oxygen sensor voltage (0x1B)", "OBD standards this vehicle conforms to (0x1C)", "Oxygen sensors present (0x1D)", "Auxiliary input status (0x1E)", 
                "Run time since engine start (0x1F)", "Distance traveled with malfunction on (0x21)", "Fuel Rail Pressure (manifold vacuum) (0x22)", "Fuel Rail Pressure (diesel) (0x23)", "O2S1_WR_lambda(1): Equivalence Ratio(0x24)", "O2S2_WR_lambda(1): Equivalence Ratio(0x25)", "O2S3_WR_lambda(1): Equivalence Ratio(0x26)", "O2S4_WR_lambda(1): Equivalence Ratio(0x27)", "O2S5_WR_lambda(1): Equivalence Ratio(0x28)", "O2S6_WR_lambda(1): Equivalence Ratio(0x29)", 
                "O2S7_WR_lambda(1): Equivalence Ratio(0x2A)", "O2S8_WR_lambda(1): Equivalence Ratio(0x2B)", "Commanded EGR (0x2C)", "EGR Error (0x2D)", "Commanded evaporative purge (0x2E)", "Fuel Level Input (0x2F)", "# of warm-ups since codes cleared (0x30)", "Distance traveled since codes cleared (0x31)", "Evap. System Vapor Pressure (0x32)", "Barometric pressure (0x33)", 
                "O2S1_WR_lambda(1): Equivalence Ratio Current(0x34)", "O2S2_WR_lambda(1): Equivalence Ratio Current(0x35)", "O2S3_WR_lambda(1): Equivalence Ratio Current(0x36)", "O2S4_WR_lambda(1): Equivalence Ratio Current(0x37)", "O2S5_WR_lambda(1): Equivalence Ratio Current(0x38)", "O2S6_WR_lambda(1): Equivalence Ratio Current(0x39)", "O2S7_WR_lambda(1): Equivalence Ratio Current(0x3A)", "O2S8_WR_lambda(1): Equivalence Ratio Current(0x3B)", "Catalyst Temperature Bank1, Sensor1(0x3C)", "Catalyst Temperature Bank2, Sensor1(0x3D)", 
                "Catalyst Temperature Bank1, Sensor2(0x3E)", "Catalyst Temperature Bank2, Sensor2(0x3F)", "Monitor status this drive cycle (0x41)", "Control module voltage (0x42)", "Absolute load value (0x43)", "Command equivalence ratio (0x44)", "Relative throttle position (0x45)", "Ambient air temperature(0x46)", "Absolute throttle position B (0x47)", "Absolute throttle position C (0x48)", 
                "Accelerator pedal position D (0x49)", "Accelerator pedal position E (0x4A)", "Accelerator pedal position F (0x4B)", "Commanded throttle actuator (0x4C)", "Time run with MIL on (0x4D)", "Time since trouble codes cleared (0x4E)", "Fuel Type(0x51)", "Ethanol fuel %(0x52)", "Absoulute Evap system Vapour Pressure(0x53)", "Evap system vapor pressure(0x54)", 
                "Short term secondary oxygen sensor trim bank 1 and bank 3(0x55)   ", "Long term secondary oxygen sensor trim bank 1 and bank 3(0x56)    ", "Short term secondary oxygen sensor trim bank 2 and bank 4(0x57)   ", "Long term secondary oxygen sensor trim bank 2 and bank 4(0x58)    ", "Fuel rail pressure (absolute)(0x59)", "Relative accelerator pedal position(0x5A)", "Hybrid battery pack remaining life(0x5B)", "Engine oil temperature(0x5C)", "Fuel injection timing(0x5D)", "Engine fuel rate(0x5E)", 
                "Emission requirements to which vehicle is designed(0x5F)", "Driver's demand engine - percent torque(0x61)", "Actual engine - percent torque(0x62)", "Engine reference torque(0x63)", "Engine percent torque data(0x64)", "Auxiliary input / output supported(0x65)", "Mass air flow sensor(0x66)", "Engine coolant temperature(0x67)", "Intake air temperature sensor(0x68)", "Commanded EGR and EGR Error(0x69)", 
                "Commanded Diesel intake air flow control and relative intake air flow position(0x6A)", "Exhaust gas recirculation temperature(0x6B)", "Commanded throttle actuator control and relative throttle position(0x6C)", "Fuel pressure control system(0x6D)", "Injection pressure control system(0x6E)", "Turbocharger compressor inlet pressure(0x6F)", "Boost pressure control(0x70)", "Variable Geometry turbo (VGT) control(0x71)", "Wastegate control(0x72)", "Exhaust pressure(0x73)"
                , "Turbocharger RPM(0x74)", "Turbocharger temperature(0x75)", "Turbocharger temperature(0x76)", "Charge air cooler temperature (CACT)(0x77)", "Exhaust Gas temperature (EGT) Bank 1(0x78)", "Exhaust Gas temperature (EGT) Bank 2(0x79)", "Diesel particulate filter (DPF)(0x7A)", "Diesel particulate filter (DPF)(0x7B)", "Diesel Particulate filter (DPF) temperature(0x7C)", "NOx NTE control area status(0x7D)", 
                "PM NTE control area status(0x7E)", "Engine run time(0x7F)", "Engine run time for AECD(0x81)", "Engine run time for AECD(0x82)", "NOx sensor(0x83)", "Manifold surface temperature(0x84)", "NOx reagent system(0x85)", "Particulate matter (PM) sensor(0x86)", "Intake manifold absolute pressure(0x87)"
             });
            this.OBD_ID_ComboBox.Location = new Point(0x8d, 0x66);
            this.OBD_ID_ComboBox.Name = "OBD_ID_ComboBox";
            this.OBD_ID_ComboBox.Size = new Size(0x122, 0x15);
            this.OBD_ID_ComboBox.TabIndex = 8;
            this.OBD_ID_ComboBox.SelectedIndexChanged += new EventHandler(this.OBD_ID_ComboBox_SelectedIndexChanged);
            this.J1708_ID_TextBox.BackColor = Color.White;
            this.J1708_ID_TextBox.Enabled = false;
            this.J1708_ID_TextBox.Location = new Point(0x8d, 0x49);
            this.J1708_ID_TextBox.Name = "J1708_ID_TextBox";
            this.J1708_ID_TextBox.Size = new Size(0x122, 20);
            this.J1708_ID_TextBox.TabIndex = 10;
            this.J1708_ID_TextBox.TextChanged += new EventHandler(this.J1708_ID_TextBox_TextChanged);
            this.J1708_ID_RadioButton.AutoSize = true;
            this.J1708_ID_RadioButton.Location = new Point(10, 0x4a);
            this.J1708_ID_RadioButton.Name = "J1708_ID_RadioButton";
            this.J1708_ID_RadioButton.Size = new Size(0x44, 0x11);
            this.J1708_ID_RadioButton.TabIndex = 9;
            this.J1708_ID_RadioButton.TabStop = true;
            this.J1708_ID_RadioButton.Text = "J1708 ID";
            this.J1708_ID_RadioButton.UseVisualStyleBackColor = true;
            this.J1708_ID_RadioButton.CheckedChanged += new EventHandler(this.J1708_ID_RadioButton_CheckedChanged);
            this.Rule_ID_ComboBox.BackColor = Color.White;
            this.Rule_ID_ComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.Rule_ID_ComboBox.Enabled = false;
            this.Rule_ID_ComboBox.FormattingEnabled = true;
            this.Rule_ID_ComboBox.Location = new Point(0x8d, 0x84);
            this.Rule_ID_ComboBox.Name = "Rule_ID_ComboBox";
            this.Rule_ID_ComboBox.Size = new Size(0x122, 0x15);
            this.Rule_ID_ComboBox.TabIndex = 12;
            this.Rule_ID_ComboBox.SelectedIndexChanged += new EventHandler(this.Rule_ID_ComboBox_SelectedIndexChanged);
            this.Rule_ID_RadioButton.AutoSize = true;
            this.Rule_ID_RadioButton.Location = new Point(10, 0x84);
            this.Rule_ID_RadioButton.Name = "Rule_ID_RadioButton";
            this.Rule_ID_RadioButton.Size = new Size(0x3d, 0x11);
            this.Rule_ID_RadioButton.TabIndex = 11;
            this.Rule_ID_RadioButton.TabStop = true;
            this.Rule_ID_RadioButton.Text = "Rule ID";
            this.Rule_ID_RadioButton.UseVisualStyleBackColor = true;
            this.Rule_ID_RadioButton.CheckedChanged += new EventHandler(this.Rule_ID_RadioButton_CheckedChanged);
            this.Result_TextBox.BackColor = Color.White;
            this.Result_TextBox.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0xb1);
            this.Result_TextBox.ForeColor = Color.Blue;
            this.Result_TextBox.Location = new Point(0x8d, 0xdf);
            this.Result_TextBox.Name = "Result_TextBox";
            this.Result_TextBox.ReadOnly = true;
            this.Result_TextBox.Size = new Size(0x122, 20);
            this.Result_TextBox.TabIndex = 13;
            this.label1.AutoSize = true;
            this.label1.Location = new Point(7, 0xe2);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0x25, 13);
            this.label1.TabIndex = 14;
            this.label1.Text = "Result";
            this.Const_Parameters_ComboBox.BackColor = Color.White;
            this.Const_Parameters_ComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.Const_Parameters_ComboBox.Enabled = false;
            this.Const_Parameters_ComboBox.FormattingEnabled = true;
            this.Const_Parameters_ComboBox.Items.AddRange(new object[] { "Ignition State", "GPS Speed", "GPS Heading", "Battery Voltage" });
            this.Const_Parameters_ComboBox.Location = new Point(0x8d, 0xa2);
            this.Const_Parameters_ComboBox.Name = "Const_Parameters_ComboBox";
            this.Const_Parameters_ComboBox.Size = new Size(0x122, 0x15);
            this.Const_Parameters_ComboBox.TabIndex = 0x10;
            this.Const_Parameters_ComboBox.SelectedIndexChanged += new EventHandler(this.Const_Parameters_ComboBox_SelectedIndexChanged);
            this.Const_Parameters_Radio_Button.AutoSize = true;
            this.Const_Parameters_Radio_Button.Location = new Point(10, 0xa2);
            this.Const_Parameters_Radio_Button.Name = "Const_Parameters_Radio_Button";
            this.Const_Parameters_Radio_Button.Size = new Size(0x6c, 0x11);
            this.Const_Parameters_Radio_Button.TabIndex = 15;
            this.Const_Parameters_Radio_Button.TabStop = true;
            this.Const_Parameters_Radio_Button.Text = "Const Parameters";
            this.Const_Parameters_Radio_Button.UseVisualStyleBackColor = true;
            this.Const_Parameters_Radio_Button.CheckedChanged += new EventHandler(this.Const_Parameters_Radio_Button_CheckedChanged);
            this.Special_Parameters_ComboBox.BackColor = Color.White;
            this.Special_Parameters_ComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.Special_Parameters_ComboBox.Enabled = false;
            this.Special_Parameters_ComboBox.FormattingEnabled = true;
            this.Special_Parameters_ComboBox.Items.AddRange(new object[] { 
                "Year", "Month", "Day", "Hour", "Minute", "Second", "Day Of Week", "Speed", "Head", "SATN", 
                "SATU", "HDOP", "PDOP", "VDOP", "Main Voltage", "Battery Voltage", "BATC", "BATH", "IGN", "ENG", 
                "TV1", "TV2", "TV3", "TV4", "Geo-Zone", "Radius-Zone", "Odometer"
             });
            this.Special_Parameters_ComboBox.Location = new Point(0x8d, 0xc0);
            this.Special_Parameters_ComboBox.Name = "Special_Parameters_ComboBox";
            this.Special_Parameters_ComboBox.Size = new Size(0x122, 0x15);
            this.Special_Parameters_ComboBox.TabIndex = 0x12;
            this.Special_Parameters_ComboBox.SelectedIndexChanged += new EventHandler(this.Special_Parameters_ComboBox_SelectedIndexChanged);
            this.Special_Parameters_Radio_Button.AutoSize = true;
            this.Special_Parameters_Radio_Button.Location = new Point(10, 0xc0);
            this.Special_Parameters_Radio_Button.Name = "Special_Parameters_Radio_Button";
            this.Special_Parameters_Radio_Button.Size = new Size(0x74, 0x11);
            this.Special_Parameters_Radio_Button.TabIndex = 0x11;
            this.Special_Parameters_Radio_Button.TabStop = true;
            this.Special_Parameters_Radio_Button.Text = "Special Parameters";
            this.Special_Parameters_Radio_Button.UseVisualStyleBackColor = true;
            this.Special_Parameters_Radio_Button.CheckedChanged += new EventHandler(this.Spaecial_Parameters_Radio_Button_CheckedChanged);
            base.AcceptButton = this.OK_Button;
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.BackColor = Color.White;
            base.CancelButton = this.Cancell_Button;
            base.ClientSize = new Size(0x215, 0x12a);
            base.Controls.Add(this.Special_Parameters_ComboBox);
            base.Controls.Add(this.Special_Parameters_Radio_Button);
            base.Controls.Add(this.Const_Parameters_ComboBox);
            base.Controls.Add(this.Const_Parameters_Radio_Button);
            base.Controls.Add(this.label1);
            base.Controls.Add(this.Result_TextBox);
            base.Controls.Add(this.Rule_ID_ComboBox);
            base.Controls.Add(this.Rule_ID_RadioButton);
            base.Controls.Add(this.J1708_ID_TextBox);
            base.Controls.Add(this.J1708_ID_RadioButton);
            base.Controls.Add(this.OBD_ID_ComboBox);
            base.Controls.Add(this.OBD_ID_RadioButton);
            base.Controls.Add(this.Regular_Canbus_ID_TextBox);
            base.Controls.Add(this.Regular_Canbus_ID_RadioButton);
            base.Controls.Add(this.Decimal_Hex_ComboBox);
            base.Controls.Add(this.Cancell_Button);
            base.Controls.Add(this.OK_Button);
            base.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "Build_Header_ID_Dlg";
            this.ShowIcon = false;
            base.ShowInTaskbar = false;
            base.SizeGripStyle = SizeGripStyle.Hide;
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Build Message Header";
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// Same reset, enable and recompute pattern as the Regular CANBus radio, applied to the
        /// J1708 text box.
        /// </summary>
        private void J1708_ID_RadioButton_CheckedChanged(object sender, EventArgs e)
        {
            this.Set_To_Defults_All_Objects();
            if (this.J1708_ID_RadioButton.Checked)
            {
                this.J1708_ID_TextBox.Enabled = true;
                this.J1708_ID_TextBox.Focus();
            }
            else
            {
                this.J1708_ID_TextBox.Enabled = false;
            }
            this.Calculate_Result();
        }

        /// <summary>
        /// Recomputes on every keystroke, so a partial or invalid entry shows ERROR until it
        /// parses.
        /// </summary>
        private void J1708_ID_TextBox_TextChanged(object sender, EventArgs e)
        {
            this.Calculate_Result();
        }

        /// <summary>
        /// Same pattern for the OBD combo. The reset has already put the combo at index 0, so
        /// choosing this radio yields an immediate result of 0x80BD0001.
        /// </summary>
        private void OBD_ID_RadioButton_CheckedChanged(object sender, EventArgs e)
        {
            this.Set_To_Defults_All_Objects();
            if (this.OBD_ID_RadioButton.Checked)
            {
                this.OBD_ID_ComboBox.Enabled = true;
                this.OBD_ID_ComboBox.Focus();
            }
            else
            {
                this.OBD_ID_ComboBox.Enabled = false;
            }
            this.Calculate_Result();
        }

        /// <summary>
        /// Selection changes in the OBD, rule, const and special combos each just recompute the
        /// result.
        /// </summary>
        private void OBD_ID_ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.Calculate_Result();
        }

        /// <summary>
        /// Same pattern for the rule combo. With no rules loaded the combo stays empty, and
        /// Calculate_Result only clears the result text.
        /// </summary>
        private void Rule_ID_RadioButton_CheckedChanged(object sender, EventArgs e)
        {
            this.Set_To_Defults_All_Objects();
            if (this.Rule_ID_RadioButton.Checked)
            {
                this.Rule_ID_ComboBox.Enabled = true;
                this.Rule_ID_ComboBox.Focus();
            }
            else
            {
                this.Rule_ID_ComboBox.Enabled = false;
            }
            this.Calculate_Result();
        }

        /// <summary>
        /// Same pattern for the const combo. After the reset, index 0 encodes as 0x8ABC0001.
        /// </summary>
        private void Const_Parameters_Radio_Button_CheckedChanged(object sender, EventArgs e)
        {
            this.Set_To_Defults_All_Objects();
            if (this.Const_Parameters_Radio_Button.Checked)
            {
                this.Const_Parameters_ComboBox.Enabled = true;
                this.Const_Parameters_ComboBox.Focus();
            }
            else
            {
                this.Const_Parameters_ComboBox.Enabled = false;
            }
            this.Calculate_Result();
        }

        /// <summary>
        /// Same pattern for the special combo. After the reset, index 0 encodes as 0x90000001 with
        /// start bit 0 and 8 bits.
        /// </summary>
        private void Spaecial_Parameters_Radio_Button_CheckedChanged(object sender, EventArgs e)
        {
            this.Set_To_Defults_All_Objects();
            if (this.Special_Parameters_Radio_Button.Checked)
            {
                this.Special_Parameters_ComboBox.Enabled = true;
                this.Special_Parameters_ComboBox.Focus();
            }
            else
            {
                this.Special_Parameters_ComboBox.Enabled = false;
            }
            this.Calculate_Result();
        }

        private void Rule_ID_ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.Calculate_Result();
        }

        private void Const_Parameters_ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.Calculate_Result();
        }

        private void Special_Parameters_ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.Calculate_Result();
        }

        /// <summary>
        /// Writes the same sentinels as the constructor, so Cancel leaves no half-built result.
        /// This button is also the form's CancelButton, so pressing Esc runs this too.
        /// </summary>
        private void Cancell_Button_Click(object sender, EventArgs e)
        {
            this.Result_ID = uint.MaxValue;
            this.Result_Parameter_Name = "";
            this.Result_Start_Bit = -1;
            this.Result_Bit_Count = -1;
            this.User_Click_On_Approve_Button = false;
            this.Close();
        }

        private void Regular_Canbus_ID_TextBox_TextChanged(object sender, EventArgs e)
        {
            this.Calculate_Result();
        }

        /// <summary>
        /// Switching radix reparses the current text, so "10" reads as 10 in Decimal and as 16 in
        /// Hex.
        /// </summary>
        private void Decimal_Hex_ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.Calculate_Result();
        }

        /// <summary>
        /// Accepts only when a value was encoded and the result box is neither empty nor showing
        /// ERROR. As the form's AcceptButton, pressing Enter also runs this.
        /// </summary>
        private void OK_Button_Click(object sender, EventArgs e)
        {
            // Process_Error_Value sets Result_ID to 0, not uint.MaxValue, so the ERROR text test
            // is what rejects error states.
            if ((this.Result_ID != uint.MaxValue) && ((this.Result_TextBox.Text != "") && !this.Result_TextBox.Text.Contains("ERROR")))
            {
                this.User_Click_On_Approve_Button = true;
                this.Close();
            }
            else
            {
                MessageBox.Show("You must Insert Valid Header ID", "CAN Engine Config Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Returns every input to its blank state and the bit range to -1. It does not touch
        /// Decimal_Hex_ComboBox or any radio. Each radio handler calls it, and the decode calls it
        /// once.
        /// </summary>
        private void Set_To_Defults_All_Objects()
        {
            this.Regular_Canbus_ID_TextBox.Enabled = false;
            this.Regular_Canbus_ID_TextBox.Text = "";
            this.OBD_ID_ComboBox.Enabled = false;
            // Assigning SelectedIndex fires SelectedIndexChanged when the index actually changes,
            // which re-enters Calculate_Result in the middle of this reset.
            this.OBD_ID_ComboBox.SelectedIndex = 0;
            this.Const_Parameters_ComboBox.Enabled = false;
            this.Const_Parameters_ComboBox.SelectedIndex = 0;
            this.Special_Parameters_ComboBox.Enabled = false;
            this.Special_Parameters_ComboBox.SelectedIndex = 0;
            this.J1708_ID_TextBox.Enabled = false;
            this.J1708_ID_TextBox.Text = "";
            this.Rule_ID_ComboBox.Enabled = false;
            // Clears only the text. ForeColor stays red after an error until Process_Correct_Value
            // sets it back to blue.
            this.Result_TextBox.Text = "";
            this.Result_Start_Bit = -1;
            this.Result_Bit_Count = -1;
            // Guarded because setting SelectedIndex to 0 on a combo with no items throws
            // ArgumentOutOfRangeException. The other combos get their items in InitializeComponent
            // and are never cleared.
            if (this.Rule_ID_ComboBox.Items.Count > 0)
            {
                this.Rule_ID_ComboBox.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Shared error display: red ERROR text, Result_ID of 0 and no bit range.
        /// Result_Parameter_Name is left as it was.
        /// </summary>
        private void Process_Error_Value()
        {
            this.Result_TextBox.Text = "ERROR";
            this.Result_TextBox.ForeColor = Color.Red;
            this.Result_ID = 0;
            this.Result_Start_Bit = -1;
            this.Result_Bit_Count = -1;
        }

        /// <summary>
        /// Shows Value in uppercase hex without a prefix (for example, 0x80BD000C shows as
        /// 80BD000C) and stores it with the name. The bit range is not touched, so the special path
        /// sets it before calling here.
        /// </summary>
        private void Process_Correct_Value(uint Value, string Parameter_Name)
        {
            this.Result_TextBox.Text = Value.ToString("X");
            this.Result_TextBox.ForeColor = Color.Blue;
            this.Result_ID = Value;
            this.Result_Parameter_Name = Parameter_Name;
        }

        /// <summary>
        /// Rebuilds the internal list and the combo side by side, so index i in both refers to the
        /// same rule. A null or empty list leaves both empty.
        /// </summary>
        private void Process_Recieved_Rules(List<Rule_Details> Recieved_Rules)
        {
            if (this.Internal_Rules_List == null)
            {
                this.Internal_Rules_List = new List<Rule_Details>();
            }
            else
            {
                this.Internal_Rules_List.Clear();
            }
            // Clearing the combo first keeps its rows aligned with the freshly cleared list.
            this.Rule_ID_ComboBox.Items.Clear();
            if ((Recieved_Rules != null) && (Recieved_Rules.Count > 0))
            {
                int index = 0;
                do
                {
                    this.Rule_ID_ComboBox.Items.Add(Recieved_Rules[index].Rule_Name);
                    this.Internal_Rules_List.Add(Recieved_Rules[index]);
                    index++;
                }
                while (index < Recieved_Rules.Count);
            }
        }

        /// <summary>
        /// Reverse of Calculate_Result: the top 16 bits of ID choose a source, then the matching
        /// input is selected. Each branch checks the radio before filling the input, because
        /// checking fires the handler's reset, which would wipe a value set earlier. Filling the
        /// input then fires its change handler, which computes the result.
        /// </summary>
        private void Process_Recieved_Header_ID(uint ID, byte Start_Bit, byte Bit_Count)
        {
            // Forces Decimal, so the typed-ID branches below write decimal text. This also fires
            // Calculate_Result once while Regular, the default radio, is checked.
            this.Decimal_Hex_ComboBox.SelectedIndex = 0;
            this.Set_To_Defults_All_Objects();
            // ID 0 is treated as "no header yet" and handled in the final else.
            if (ID != 0)
            {
                // The mask is evaluated in long because of the L suffix. For example, 0x880004D2 &
                // 0xFFFF0000 = 0x88000000 selects J1708, and the low half 0x04D2 is written as
                // 1234.
                if ((ID & 0xffff0000L) == 0x88000000L)
                {
                    this.J1708_ID_RadioButton.Checked = true;
                    this.J1708_ID_TextBox.Enabled = true;
                    uint j1708_ID = ID & 0xffff;
                    if (this.Decimal_Hex_ComboBox.SelectedIndex == 0)
                    {
                        this.J1708_ID_TextBox.Text = j1708_ID.ToString();
                    }
                    else
                    {
                        this.J1708_ID_TextBox.Text = j1708_ID.ToString("X");
                    }
                }
                else if ((ID & 0xffff0000L) == 0x80bd0000L)
                {
                    this.OBD_ID_RadioButton.Checked = true;
                    this.OBD_ID_ComboBox.Enabled = true;
                    // The low 16 bits go through the OBD reverse table; for example, 0x80BD000C
                    // gives code 12 and index 11. Unknown codes give -1 and an error display.
                    int index = this.Get_Selected_Index_From_OBD_ID(ID & 0xffff);
                    if ((index != -1) && (index < this.OBD_ID_ComboBox.Items.Count))
                    {
                        this.OBD_ID_ComboBox.SelectedIndex = index;
                    }
                    else
                    {
                        this.Process_Error_Value();
                    }
                }
                else if ((ID & 0xffff0000L) == 0x85000000L)
                {
                    // Searches the loaded rules for the low-half rule ID and selects that row. The
                    // loop leaves early, with index below Count, only when it selects a row.
                    this.Rule_ID_RadioButton.Checked = true;
                    this.Rule_ID_ComboBox.Enabled = true;
                    uint rule_ID = ID & 0xffff;
                    int index = 0;
                    while (index < this.Internal_Rules_List.Count)
                    {
                        if ((this.Internal_Rules_List[index].Rule_ID == rule_ID) && (index < this.Rule_ID_ComboBox.Items.Count))
                        {
                            this.Rule_ID_ComboBox.SelectedIndex = index;
                            break;
                        }
                        index++;
                    }
                    // index equals Count only when no rule matched, including when the rule list
                    // is empty.
                    if (index >= this.Internal_Rules_List.Count)
                    {
                        this.Process_Error_Value();
                    }
                }
                else if ((ID & 0xffff0000L) == 0x8abc0000L)
                {
                    this.Const_Parameters_Radio_Button.Checked = true;
                    this.Const_Parameters_ComboBox.Enabled = true;
                    // Const codes 1 to 4 in the low half map to indexes 0 to 3; for example,
                    // 0x8ABC0002 selects index 1.
                    int index = this.Get_Selected_Index_From_Const_Parameter_ID(ID & 0xffff);
                    if ((index != -1) && (index < this.Const_Parameters_ComboBox.Items.Count))
                    {
                        this.Const_Parameters_ComboBox.SelectedIndex = index;
                    }
                    else
                    {
                        this.Process_Error_Value();
                    }
                }
                else if ((ID != 0x90000001L) && ((ID != 0x90000002L) && ((ID != 0x90000003L) && ((ID != 0x91000001L) && (ID != 0x91000002L)))))
                {
                    // Any nonzero ID outside the four prefixes and the five special IDs is a plain
                    // CAN ID and is shown whole in decimal.
                    this.Regular_Canbus_ID_RadioButton.Checked = true;
                    this.Regular_Canbus_ID_TextBox.Enabled = true;
                    if (this.Decimal_Hex_ComboBox.SelectedIndex == 0)
                    {
                        this.Regular_Canbus_ID_TextBox.Text = ID.ToString();
                    }
                    else
                    {
                        this.Regular_Canbus_ID_TextBox.Text = ID.ToString("X");
                    }
                }
                else
                {
                    // Only the five special IDs reach here. Each packs several items at different
                    // bit ranges, so Start_Bit and Bit_Count choose the item, mirroring
                    // Get_Special_Parameter_ID_From_Selected_Index. For example, 0x90000001 with
                    // start 32 and count 8 gives index 4. A pair not listed leaves index at -1.
                    int index = -1;
                    if (ID == 0x90000001L)
                    {
                        if ((Start_Bit == 0) && (Bit_Count == 8))
                        {
                            index = 0;
                        }
                        else if ((Start_Bit == 8) && (Bit_Count == 8))
                        {
                            index = 1;
                        }
                        else if ((Start_Bit == 16) && (Bit_Count == 8))
                        {
                            index = 2;
                        }
                        else if ((Start_Bit == 24) && (Bit_Count == 8))
                        {
                            index = 3;
                        }
                        else if ((Start_Bit == 32) && (Bit_Count == 8))
                        {
                            index = 4;
                        }
                        else if ((Start_Bit == 40) && (Bit_Count == 8))
                        {
                            index = 5;
                        }
                        else if ((Start_Bit == 48) && (Bit_Count == 8))
                        {
                            index = 6;
                        }
                    }
                    else if (ID == 0x90000002L)
                    {
                        if ((Start_Bit == 0) && (Bit_Count == 8))
                        {
                            index = 7;
                        }
                        else if ((Start_Bit == 8) && (Bit_Count == 8))
                        {
                            index = 8;
                        }
                        else if ((Start_Bit == 16) && (Bit_Count == 8))
                        {
                            index = 9;
                        }
                        else if ((Start_Bit == 24) && (Bit_Count == 8))
                        {
                            index = 10;
                        }
                        else if ((Start_Bit == 32) && (Bit_Count == 8))
                        {
                            index = 11;
                        }
                        else if ((Start_Bit == 40) && (Bit_Count == 8))
                        {
                            index = 12;
                        }
                        else if ((Start_Bit == 48) && (Bit_Count == 8))
                        {
                            index = 13;
                        }
                    }
                    else if (ID == 0x90000003L)
                    {
                        if ((Start_Bit == 0) && (Bit_Count == 16))
                        {
                            index = 14;
                        }
                        else if ((Start_Bit == 16) && (Bit_Count == 16))
                        {
                            index = 15;
                        }
                        else if ((Start_Bit == 32) && (Bit_Count == 8))
                        {
                            index = 16;
                        }
                        else if ((Start_Bit == 40) && (Bit_Count == 8))
                        {
                            index = 17;
                        }
                        else if ((Start_Bit == 48) && (Bit_Count == 8))
                        {
                            index = 18;
                        }
                        else if ((Start_Bit == 56) && (Bit_Count == 8))
                        {
                            index = 19;
                        }
                    }
                    else if (ID == 0x91000001L)
                    {
                        if ((Start_Bit == 0) && (Bit_Count == 16))
                        {
                            index = 20;
                        }
                        else if ((Start_Bit == 16) && (Bit_Count == 16))
                        {
                            index = 21;
                        }
                        else if ((Start_Bit == 32) && (Bit_Count == 16))
                        {
                            index = 22;
                        }
                        else if ((Start_Bit == 48) && (Bit_Count == 16))
                        {
                            index = 23;
                        }
                    }
                    else
                    {
                        // Only 0x91000002 reaches this else, because it is the last special ID
                        // left after the tests above.
                        if ((Start_Bit == 0) && (Bit_Count == 8))
                        {
                            index = 24;
                        }
                        else if ((Start_Bit == 8) && (Bit_Count == 8))
                        {
                            index = 25;
                        }
                        else if ((Start_Bit == 16) && (Bit_Count == 32))
                        {
                            index = 26;
                        }
                    }
                    // The radio is checked only after a match, and before the index is set,
                    // because checking it resets the combo to 0. On no match, ERROR is shown under
                    // whichever radio is already checked.
                    if ((index != -1) && (index < this.Special_Parameters_ComboBox.Items.Count))
                    {
                        this.Special_Parameters_Radio_Button.Checked = true;
                        this.Special_Parameters_ComboBox.Enabled = true;
                        this.Special_Parameters_ComboBox.SelectedIndex = index;
                    }
                    else
                    {
                        this.Process_Error_Value();
                    }
                }
            }
            else
            {
                // Calls the handler directly to reset and enable the CAN text box. The handler
                // does not read its arguments.
                this.Regular_Canbus_ID_RadioButton_CheckedChanged(null, null);
                this.Regular_Canbus_ID_TextBox.Focus();
            }
        }

        /// <summary>
        /// Encodes the checked radio's input into Result_ID and the result box, returning after the
        /// first checked radio it finds. Empty input only clears the text. A parse failure, an
        /// out-of-range value or a lookup returning 0 goes to Process_Error_Value, and so does
        /// having no radio checked.
        /// </summary>
        private void Calculate_Result()
        {
            uint value;
            if (this.Regular_Canbus_ID_RadioButton.Checked)
            {
                try
                {
                    // Empty text clears the display but leaves Result_ID as it was.
                    // OK_Button_Click still refuses because the text is empty.
                    if (this.Regular_Canbus_ID_TextBox.Text != "")
                    {
                        if (this.Decimal_Hex_ComboBox.SelectedIndex == 0)
                        {
                            // Convert.ToUInt32 throws on characters invalid for the radix and on
                            // values above uint.MaxValue, and the catch turns those into ERROR.
                            // For example, Hex "1FFFFFFF" gives 0x1FFFFFFF.
                            value = Convert.ToUInt32(this.Regular_Canbus_ID_TextBox.Text, 10);
                        }
                        else
                        {
                            value = Convert.ToUInt32(this.Regular_Canbus_ID_TextBox.Text, 0x10);
                        }
                        this.Process_Correct_Value(value, "");
                    }
                    else
                    {
                        this.Result_TextBox.Text = "";
                    }
                    return;
                }
                catch
                {
                    this.Process_Error_Value();
                    return;
                }
            }
            if (this.J1708_ID_RadioButton.Checked)
            {
                try
                {
                    if (this.J1708_ID_TextBox.Text != "")
                    {
                        if (this.Decimal_Hex_ComboBox.SelectedIndex == 0)
                        {
                            value = Convert.ToUInt32(this.J1708_ID_TextBox.Text, 10);
                        }
                        else
                        {
                            value = Convert.ToUInt32(this.J1708_ID_TextBox.Text, 0x10);
                        }
                        // The J1708 number must be below 0xFFFF. For example, 1234 (0x4D2) becomes
                        // 0x880004D2, while 65535 or more shows ERROR.
                        if (value < 0xffff)
                        {
                            value |= 0x88000000;
                            this.Process_Correct_Value(value, "");
                        }
                        else
                        {
                            this.Process_Error_Value();
                        }
                    }
                    else
                    {
                        this.Result_TextBox.Text = "";
                    }
                    return;
                }
                catch
                {
                    this.Process_Error_Value();
                    return;
                }
            }
            if (this.OBD_ID_RadioButton.Checked)
            {
                if (this.OBD_ID_ComboBox.Items.Count > 0)
                {
                    value = this.Get_OBD_ID_From_Selected_Index();
                    // The lookup returns 0 only for an index outside its table, so 0 means error.
                    // For example, index 11 gives 0x0C and encodes as 0x80BD000C.
                    if (value != 0)
                    {
                        value |= 0x80bd0000;
                        this.Process_Correct_Value(value, this.OBD_ID_ComboBox.Text);
                    }
                    else
                    {
                        this.Process_Error_Value();
                    }
                    return;
                }
                this.Result_TextBox.Text = "";
                return;
            }
            if (this.Rule_ID_RadioButton.Checked)
            {
                if (this.Rule_ID_ComboBox.Items.Count > 0)
                {
                    // The selected rule's Rule_ID is ORed into the 0x85000000 prefix. A Rule_ID of
                    // 0 looks the same as "no rule" and shows ERROR.
                    value = this.Get_Rule_ID();
                    if (value != 0)
                    {
                        value |= 0x85000000;
                        this.Process_Correct_Value(value, "");
                    }
                    else
                    {
                        this.Process_Error_Value();
                    }
                    return;
                }
                this.Result_TextBox.Text = "";
                return;
            }
            if (this.Const_Parameters_Radio_Button.Checked)
            {
                if (this.Const_Parameters_ComboBox.Items.Count > 0)
                {
                    // For example, "GPS Speed" at index 1 maps to 2 and encodes as 0x8ABC0002.
                    value = this.Get_Const_Parameter_ID_From_Selected_Index();
                    if (value != 0)
                    {
                        value |= 0x8abc0000;
                        this.Process_Correct_Value(value, this.Const_Parameters_ComboBox.Text);
                    }
                    else
                    {
                        this.Process_Error_Value();
                    }
                    return;
                }
                this.Result_TextBox.Text = "";
                return;
            }
            // Special parameters carry no prefix. The lookup returns a whole ID and, as a side
            // effect, sets Result_Start_Bit and Result_Bit_Count, which Process_Correct_Value
            // leaves in place.
            if (this.Special_Parameters_Radio_Button.Checked)
            {
                if (this.Special_Parameters_ComboBox.Items.Count > 0)
                {
                    value = this.Get_Special_Parameter_ID_From_Selected_Index();
                    if (value != 0)
                    {
                        this.Process_Correct_Value(value, this.Special_Parameters_ComboBox.Text);
                    }
                    else
                    {
                        this.Process_Error_Value();
                    }
                    return;
                }
                this.Result_TextBox.Text = "";
            }
            else
            {
                // Reached when none of the six radios is checked.
                this.Process_Error_Value();
            }
        }

        /// <summary>
        /// Maps the combo row to the rule at the same index in Internal_Rules_List. Returns 0 when
        /// the combo is empty or the row is past the end of the list.
        /// </summary>
        private uint Get_Rule_ID()
        {
            if ((this.Rule_ID_ComboBox.Items.Count > 0) && (this.Rule_ID_ComboBox.SelectedIndex < this.Internal_Rules_List.Count))
            {
                return this.Internal_Rules_List[this.Rule_ID_ComboBox.SelectedIndex].Rule_ID;
            }
            return 0;
        }

        /// <summary>
        /// Table of special parameters: each index selects one of five whole IDs and the bit range
        /// it occupies. Ranges within one ID do not overlap; for example, 0x90000003 holds 16-bit
        /// fields at bits 0 and 16 and four 8-bit fields from bit 32 to 63.
        /// Process_Recieved_Header_ID holds the inverse table, so both must change together.
        /// </summary>
        private uint Get_Special_Parameter_ID_From_Selected_Index()
        {
            switch (this.Special_Parameters_ComboBox.SelectedIndex)
            {
                case 0:
                    this.Result_Start_Bit = 0;
                    this.Result_Bit_Count = 8;
                    return 0x90000001;

                case 1:
                    this.Result_Start_Bit = 8;
                    this.Result_Bit_Count = 8;
                    return 0x90000001;

                case 2:
                    this.Result_Start_Bit = 0x10;
                    this.Result_Bit_Count = 8;
                    return 0x90000001;

                case 3:
                    this.Result_Start_Bit = 0x18;
                    this.Result_Bit_Count = 8;
                    return 0x90000001;

                case 4:
                    this.Result_Start_Bit = 0x20;
                    this.Result_Bit_Count = 8;
                    return 0x90000001;

                case 5:
                    this.Result_Start_Bit = 40;
                    this.Result_Bit_Count = 8;
                    return 0x90000001;

                case 6:
                    this.Result_Start_Bit = 0x30;
                    this.Result_Bit_Count = 8;
                    return 0x90000001;

                case 7:
                    this.Result_Start_Bit = 0;
                    this.Result_Bit_Count = 8;
                    return 0x90000002;

                case 8:
                    this.Result_Start_Bit = 8;
                    this.Result_Bit_Count = 8;
                    return 0x90000002;

                case 9:
                    this.Result_Start_Bit = 0x10;
                    this.Result_Bit_Count = 8;
                    return 0x90000002;

                case 10:
                    this.Result_Start_Bit = 0x18;
                    this.Result_Bit_Count = 8;
                    return 0x90000002;

                case 11:
                    this.Result_Start_Bit = 0x20;
                    this.Result_Bit_Count = 8;
                    return 0x90000002;

                case 12:
                    this.Result_Start_Bit = 40;
                    this.Result_Bit_Count = 8;
                    return 0x90000002;

                case 13:
                    this.Result_Start_Bit = 0x30;
                    this.Result_Bit_Count = 8;
                    return 0x90000002;

                case 14:
                    this.Result_Start_Bit = 0;
                    this.Result_Bit_Count = 0x10;
                    return 0x90000003;

                case 15:
                    this.Result_Start_Bit = 0x10;
                    this.Result_Bit_Count = 0x10;
                    return 0x90000003;

                case 0x10:
                    this.Result_Start_Bit = 0x20;
                    this.Result_Bit_Count = 8;
                    return 0x90000003;

                case 0x11:
                    this.Result_Start_Bit = 40;
                    this.Result_Bit_Count = 8;
                    return 0x90000003;

                case 0x12:
                    this.Result_Start_Bit = 0x30;
                    this.Result_Bit_Count = 8;
                    return 0x90000003;

                case 0x13:
                    this.Result_Start_Bit = 0x38;
                    this.Result_Bit_Count = 8;
                    return 0x90000003;

                case 20:
                    this.Result_Start_Bit = 0;
                    this.Result_Bit_Count = 0x10;
                    return 0x91000001;

                case 0x15:
                    this.Result_Start_Bit = 0x10;
                    this.Result_Bit_Count = 0x10;
                    return 0x91000001;

                case 0x16:
                    this.Result_Start_Bit = 0x20;
                    this.Result_Bit_Count = 0x10;
                    return 0x91000001;

                case 0x17:
                    this.Result_Start_Bit = 0x30;
                    this.Result_Bit_Count = 0x10;
                    return 0x91000001;

                case 0x18:
                    this.Result_Start_Bit = 0;
                    this.Result_Bit_Count = 8;
                    return 0x91000002;

                case 0x19:
                    this.Result_Start_Bit = 8;
                    this.Result_Bit_Count = 8;
                    return 0x91000002;

                case 0x1a:
                    this.Result_Start_Bit = 0x10;
                    this.Result_Bit_Count = 0x20;
                    return 0x91000002;
            }
            // Any index outside the table, including -1, clears the bit range and returns 0, which
            // Calculate_Result shows as ERROR.
            this.Result_Start_Bit = -1;
            this.Result_Bit_Count = -1;
            return 0;
        }

        /// <summary>
        /// Const combo index i encodes as i+1 for the four items. Any other index gives 0.
        /// </summary>
        private uint Get_Const_Parameter_ID_From_Selected_Index()
        {
            switch (this.Const_Parameters_ComboBox.SelectedIndex)
            {
                case 0:
                    return 1;

                case 1:
                    return 2;

                case 2:
                    return 3;

                case 3:
                    return 4;
            }
            return 0;
        }

        /// <summary>
        /// Inverse of the const table: codes 1 to 4 map to indexes 0 to 3. Subtracting 1 turns code
        /// 0 into -1, which, like larger codes, matches no case and returns -1.
        /// </summary>
        private int Get_Selected_Index_From_Const_Parameter_ID(uint ID)
        {
            switch ((int)ID - 1)
            {
                case 0:
                    return 0;

                case 1:
                    return 1;

                case 2:
                    return 2;

                case 3:
                    return 3;
            }
            return -1;
        }

        /// <summary>
        /// Maps each OBD combo position to a code. Codes run consecutively except at jumps where
        /// 0x20, 0x40, 0x4F, 0x50, 0x60 and 0x80 have no item, so after each jump the code is no
        /// longer index+1. For example, index 31 gives 33 (0x21), the code in that item's label.
        /// Any other index returns 0.
        /// </summary>
        private uint Get_OBD_ID_From_Selected_Index()
        {
            switch (this.OBD_ID_ComboBox.SelectedIndex)
            {
                case 0: return 1;
                case 1: return 2;
                case 2: return 3;
                case 3: return 4;
                case 4: return 5;
                case 5: return 6;
                case 6: return 7;
                case 7: return 8;
                case 8: return 9;
                case 9: return 10;
                case 10: return 11;
                case 11: return 12;
                case 12: return 13;
                case 13: return 14;
                case 14: return 15;
                case 15: return 16;
                case 16: return 17;
                case 17: return 18;
                case 18: return 19;
                case 19: return 20;
                case 20: return 21;
                case 21: return 22;
                case 22: return 23;
                case 23: return 24;
                case 24: return 25;
                case 25: return 26;
                case 26: return 27;
                case 27: return 28;
                case 28: return 29;
                case 29: return 30;
                case 30: return 31;
                // First jump: code 32 (0x20) has no item, so from here on the code is index+2.
                case 31: return 33;
                case 32: return 34;
                case 33: return 35;
                case 34: return 36;
                case 35: return 37;
                case 36: return 38;
                case 37: return 39;
                case 38: return 40;
                case 39: return 41;
                case 40: return 42;
                case 41: return 43;
                case 42: return 44;
                case 43: return 45;
                case 44: return 46;
                case 45: return 47;
                case 46: return 48;
                case 47: return 49;
                case 48: return 50;
                case 49: return 51;
                case 50: return 52;
                case 51: return 53;
                case 52: return 54;
                case 53: return 55;
                case 54: return 56;
                case 55: return 57;
                case 56: return 58;
                case 57: return 59;
                case 58: return 60;
                case 59: return 61;
                case 60: return 62;
                case 61: return 63;
                case 62: return 65;
                case 63: return 66;
                case 64: return 67;
                case 65: return 68;
                case 66: return 69;
                case 67: return 70;
                case 68: return 71;
                case 69: return 72;
                case 70: return 73;
                case 71: return 74;
                case 72: return 75;
                case 73: return 76;
                case 74: return 77;
                case 75: return 78;
                // Codes 79 and 80 are both skipped here, so from this point the code is index+5.
                case 76: return 81;
                case 77: return 82;
                case 78: return 83;
                case 79: return 84;
                case 80: return 85;
                case 81: return 86;
                case 82: return 87;
                case 83: return 88;
                case 84: return 89;
                case 85: return 90;
                case 86: return 91;
                case 87: return 92;
                case 88: return 93;
                case 89: return 94;
                case 90: return 95;
                case 91: return 97;
                case 92: return 98;
                case 93: return 99;
                case 94: return 100;
                case 95: return 101;
                case 96: return 102;
                case 97: return 103;
                case 98: return 104;
                case 99: return 105;
                case 100: return 106;
                case 101: return 107;
                case 102: return 108;
                case 103: return 109;
                case 104: return 110;
                case 105: return 111;
                case 106: return 112;
                case 107: return 113;
                case 108: return 114;
                case 109: return 115;
                case 110: return 116;
                case 111: return 117;
                case 112: return 118;
                case 113: return 119;
                case 114: return 120;
                case 115: return 121;
                case 116: return 122;
                case 117: return 123;
                case 118: return 124;
                case 119: return 125;
                case 120: return 126;
                case 121: return 127;
                case 122: return 129;
                case 123: return 130;
                case 124: return 131;
                case 125: return 132;
                case 126: return 133;
                case 127: return 134;
                case 128: return 135;
            }
            return 0;
        }

        /// <summary>
        /// Inverse of the OBD table, switching on ID-1. Codes with no item (32, 64, 79, 80, 96,
        /// 128), code 0 and anything above 135 fall through to -1. For example, 0x21 gives case 32
        /// and index 31.
        /// </summary>
        private int Get_Selected_Index_From_OBD_ID(uint ID)
        {
            switch ((int)ID - 1)
            {
                case 0: return 0;
                case 1: return 1;
                case 2: return 2;
                case 3: return 3;
                case 4: return 4;
                case 5: return 5;
                case 6: return 6;
                case 7: return 7;
                case 8: return 8;
                case 9: return 9;
                case 10: return 10;
                case 11: return 11;
                case 12: return 12;
                case 13: return 13;
                case 14: return 14;
                case 15: return 15;
                case 16: return 16;
                case 17: return 17;
                case 18: return 18;
                case 19: return 19;
                case 20: return 20;
                case 21: return 21;
                case 22: return 22;
                case 23: return 23;
                case 24: return 24;
                case 25: return 25;
                case 26: return 26;
                case 27: return 27;
                case 28: return 28;
                case 29: return 29;
                case 30: return 30;
                // Case 31 (code 32) is absent, matching the first jump in the forward table.
                case 32: return 31;
                case 33: return 32;
                case 34: return 33;
                case 35: return 34;
                case 36: return 35;
                case 37: return 36;
                case 38: return 37;
                case 39: return 38;
                case 40: return 39;
                case 41: return 40;
                case 42: return 41;
                case 43: return 42;
                case 44: return 43;
                case 45: return 44;
                case 46: return 45;
                case 47: return 46;
                case 48: return 47;
                case 49: return 48;
                case 50: return 49;
                case 51: return 50;
                case 52: return 51;
                case 53: return 52;
                case 54: return 53;
                case 55: return 54;
                case 56: return 55;
                case 57: return 56;
                case 58: return 57;
                case 59: return 58;
                case 60: return 59;
                case 61: return 60;
                case 62: return 61;
                case 64: return 62;
                case 65: return 63;
                case 66: return 64;
                case 67: return 65;
                case 68: return 66;
                case 69: return 67;
                case 70: return 68;
                case 71: return 69;
                case 72: return 70;
                case 73: return 71;
                case 74: return 72;
                case 75: return 73;
                case 76: return 74;
                case 77: return 75;
                case 80: return 76;
                case 81: return 77;
                case 82: return 78;
                case 83: return 79;
                case 84: return 80;
                case 85: return 81;
                case 86: return 82;
                case 87: return 83;
                case 88: return 84;
                case 89: return 85;
                case 90: return 86;
                case 91: return 87;
                case 92: return 88;
                case 93: return 89;
                case 94: return 90;
                case 96: return 91;
                case 97: return 92;
                case 98: return 93;
                case 99: return 94;
                case 100: return 95;
                case 101: return 96;
                case 102: return 97;
                case 103: return 98;
                case 104: return 99;
                case 105: return 100;
                case 106: return 101;
                case 107: return 102;
                case 108: return 103;
                case 109: return 104;
                case 110: return 105;
                case 111: return 106;
                case 112: return 107;
                case 113: return 108;
                case 114: return 109;
                case 115: return 110;
                case 116: return 111;
                case 117: return 112;
                case 118: return 113;
                case 119: return 114;
                case 120: return 115;
                case 121: return 116;
                case 122: return 117;
                case 123: return 118;
                case 124: return 119;
                case 125: return 120;
                case 126: return 121;
                case 128: return 122;
                case 129: return 123;
                case 130: return 124;
                case 131: return 125;
                case 132: return 126;
                case 133: return 127;
                case 134: return 128;
            }
            return -1;
        }
    }
}
