/*
 * Handles the main form's control states as the device connects, transfers and disconnects, and
 * moves the device's global settings between the form's controls and a Global_Params_Struct.
 * On_Load prepares the form once: it reads the ports, resets the link state, applies default
 * selections, creates the protocol handler and empty data lists, and then loads three resource
 * images. Set_Button_States locks the form for a transfer (true) or opens the device jobs once
 * connected (false), and Do_Disconnect_Operations reuses the false branch before it turns the
 * device jobs off again. The two Get_... builders read the settings controls into a new struct,
 * and Set_Global_... writes a struct back; the protocol bitmask helpers pack and unpack check
 * boxes in both directions. Process_Leds counts down the LED counters shared in Module1.
 */
using System;
using System.Threading;
using System.Drawing;
using System.Drawing.Printing;
using System.Collections.Generic;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;
using Microsoft.Win32;

using IniFile;
using PARAMETERS;
using RULES;
using HISTOGRAM_PARAMETER;
using ENET3_Manage;
using GLOBAL_PARAMETERS;



namespace CAN_Engine_Config
{
    public partial class Form1 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Closes the port if it is open, stops the communication timer and clears the link
        /// variables. It then returns the controls to the offline state and clears the test flags.
        /// All of this runs in one try block, so an exception at any step shows a message box and
        /// leaves the later controls as they were.
        /// </summary>
        void Do_Disconnect_Operations()
        {
            try
            {
                // Close is called only on an open port; a port that is already closed is skipped.
                if (PortConection.IsOpen)
                    PortConection.Close();
                Communication_Timer.Stop();
                Reset_Communication_Variabels();
                // Unlocks what a transfer locked (the offline jobs); the lines below then disable
                // the device jobs again.
                Set_Button_States(false);
                ConnectButton.Enabled = true;
                ComComboBox.Enabled = true;
                Star_Link_Type_Combo.Enabled = true;
                DisconnectButton.Enabled = false;
                getTachoDriverIDToolStripMenuItem.Enabled = false;
                btnStartTestAllParameters.Enabled = false;
                btnStopTestAllParameters.Enabled = false;
                btnStartCanIDX.Enabled = false;
                btnStartCanMSGX.Enabled = false;
                btnTestMinus.Enabled = false;
                // Each test flag is cleared together with its disabled buttons, so every flag
                // reads false once the link is gone.
                TestAllParametersFlag = false;
                CanIDXFlag = false;
                CanMSGXFlag = false;
                btnStartTestDiagnostics.Enabled = false;
                btnStopTestDiagnostics.Enabled = false;
                TestDiagnosticsFlag = false;
                getTachoDriverIDToolStripMenuItem.Enabled = false;
                Send_All_Settings_To_Device_Button.Enabled = false;
                Load_All_Settings_From_Device_Button.Enabled = false;
                Set_Car_Type_Button.Enabled = false;
                Get_Car_Type_Button.Enabled = false;

                Get_Diagnostic_From_Device_Button.Enabled = false;
                Get_VIN_Number_Button.Enabled = false;
                Start_Dash_Board_Button.Enabled = false;
                Start_Burn_Button.Enabled = false;
                Start_Burn_Button.Enabled = false;
                Do_Reset_Button.Enabled = false;
                btnGetCurrentValues.Enabled = false;
                btnDisableStarlink.Enabled = false;
                btnEnableStarlink.Enabled = false;
                Get_Exist_Fault_Codes_Button.Enabled = false;
                Reset_Exist_Fault_Codes_Button.Enabled = false;
                Clear_DTCs_From_Car_Button.Enabled = false;
                Progress_Status_Bar.Visible = false;

                btnSetOdometer.Enabled = false;
                btnGetOdometer.Enabled = false;
                btnSetTotalTime.Enabled = false;
                btnGetTotalTime.Enabled = false;
                btnSetTotalFuel.Enabled = false;
                btnGetTotalFuel.Enabled = false;

                
                // This must follow Set_Button_States(false), which sets the connected text; this
                // line replaces it, and the bar value and version label are then reset.
                Status_Label.Text = "The device is disconnected";
                Progress_Status_Bar.Value = 0;
                Version_Status_Label.Text = "";
            }
            catch (Exception E)
            {
                MessageBox.Show(E.Message, "Simple eData Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Sets the controls for one of two states. With true, it disables the connection, editing,
        /// history and device controls and the whole main menu, then shows the progress bar at
        /// zero; the test and odometer buttons keep their current state. With false, it enables the
        /// device jobs, rule and histogram editing, the history buttons, the tests and the menu,
        /// hides the bar, and reports the device as connected. The connection controls stay
        /// disabled in both branches; only On_Load and Do_Disconnect_Operations turn them back on.
        /// </summary>
        void Set_Button_States(bool For_Communication_Start)
        {
            if (For_Communication_Start == true)
            {
                ConnectButton.Enabled = false;
                ComComboBox.Enabled = false;
                Star_Link_Type_Combo.Enabled = false;
                Open_Version_File_Button.Enabled = false;
                Version_Id_Combo_Box.Enabled = false;
                DisconnectButton.Enabled = false;
                Send_All_Settings_To_Device_Button.Enabled = false;
                Load_All_Settings_From_Device_Button.Enabled = false;
                Set_Car_Type_Button.Enabled = false;
                Get_Car_Type_Button.Enabled = false;

                Get_Diagnostic_From_Device_Button.Enabled = false;
                Get_VIN_Number_Button.Enabled = false;
                Start_Dash_Board_Button.Enabled = false;
                Start_Burn_Button.Enabled = false;
                Start_Burn_Button.Enabled = false;
                Do_Reset_Button.Enabled = false;
                btnGetCurrentValues.Enabled = false;
                btnDisableStarlink.Enabled = false;
                btnEnableStarlink.Enabled = false;
                Get_Exist_Fault_Codes_Button.Enabled = false;
                Reset_Exist_Fault_Codes_Button.Enabled = false;
                Clear_DTCs_From_Car_Button.Enabled = false;
                CarsTypesComboBox.Enabled = false;
                CarsCategoryComboBox.Enabled = false;
                cbxSelectPages.Enabled = false;

                Add_Rule_Button.Enabled = false;
                Add_Minus_Rule_Button.Enabled = false;
                Edit_Rule_Button.Enabled = false;
                Remove_Rule_Button.Enabled = false;
                Remoove_All_Rules_Button.Enabled = false;

                Add_Histogram_Button.Enabled = false;
                Edit_Histogram_Button.Enabled = false;
                Remove_Histogram_Button.Enabled = false;
                Remove_All_Histograms_Button.Enabled = false;

                mainMenu.Enabled = false;

                Clear_Rules_Events_History_Button.Enabled = false;
                Save_Rules_Events_History_Button.Enabled = false;
                Clear_Parameters_Events_History_Button.Enabled = false;
                Save_Parameters_Events_History_Button.Enabled = false;
                Clear_Histograms_Events_History_Button.Enabled = false;
                Save_Histograms_Events_History_Button.Enabled = false;
                Clear_Fault_Codes_History_Button.Enabled = false;
                Save_Fault_Codes_History_Button.Enabled = false;

                // The bar is shown and reset to 0, so each transfer's progress starts from empty.
                Progress_Status_Bar.Visible = true;
                
                Progress_Status_Bar.Value = 0;
            }
            else
            {
                // While connected, the port, link type and connect controls stay off;
                // Do_Disconnect_Operations turns them back on.
                ConnectButton.Enabled = false;
                ComComboBox.Enabled = false;
                Star_Link_Type_Combo.Enabled = false;
                Open_Version_File_Button.Enabled = true;
                Version_Id_Combo_Box.Enabled = true;
                DisconnectButton.Enabled = true;
                btnStartTestAllParameters.Enabled = true;
                btnStopTestAllParameters.Enabled = true;
                btnStartTestDiagnostics.Enabled = true;
                btnStopTestDiagnostics.Enabled = true;
                btnStartCanIDX.Enabled = true;
                btnStartCanMSGX.Enabled = true;
                btnTestMinus.Enabled = true;
                Send_All_Settings_To_Device_Button.Enabled = true;
                Load_All_Settings_From_Device_Button.Enabled = true;
                Set_Car_Type_Button.Enabled = true;
                Get_Car_Type_Button.Enabled = true;

                Get_Diagnostic_From_Device_Button.Enabled = true;
                Get_VIN_Number_Button.Enabled = true;
                Start_Dash_Board_Button.Enabled = true;
                Start_Burn_Button.Enabled = true;
                Start_Burn_Button.Enabled = true;
                Do_Reset_Button.Enabled = true;
                btnGetCurrentValues.Enabled = true;
                btnDisableStarlink.Enabled = true;
                btnEnableStarlink.Enabled = true;
                Get_Exist_Fault_Codes_Button.Enabled = true;
                Reset_Exist_Fault_Codes_Button.Enabled = true;
                Clear_DTCs_From_Car_Button.Enabled = true;
                CarsTypesComboBox.Enabled = true;
                CarsCategoryComboBox.Enabled = true;
                cbxSelectPages.Enabled = true;

                Add_Rule_Button.Enabled = true;
                Add_Minus_Rule_Button.Enabled = true;
                Edit_Rule_Button.Enabled = true;
                Remove_Rule_Button.Enabled = true;
                Remoove_All_Rules_Button.Enabled = true;

                Add_Histogram_Button.Enabled = true;
                Edit_Histogram_Button.Enabled = true;
                Remove_Histogram_Button.Enabled = true;
                Remove_All_Histograms_Button.Enabled = true;

                mainMenu.Enabled = true;

                Clear_Rules_Events_History_Button.Enabled = true;
                Save_Rules_Events_History_Button.Enabled = true;
                Clear_Parameters_Events_History_Button.Enabled = true;
                Save_Parameters_Events_History_Button.Enabled = true;
                Clear_Histograms_Events_History_Button.Enabled = true;
                Save_Histograms_Events_History_Button.Enabled = true;
                Clear_Fault_Codes_History_Button.Enabled = true;
                Save_Fault_Codes_History_Button.Enabled = true;

                Progress_Status_Bar.Visible = false;

                Progress_Status_Bar.Value = 0;

                btnSetOdometer.Enabled = true;
                btnGetOdometer.Enabled = true;
                btnSetTotalTime.Enabled = true;
                btnGetTotalTime.Enabled = true;
                btnSetTotalFuel.Enabled = true;
                btnGetTotalFuel.Enabled = true;
                Status_Label.Text = "The device is connected";

                
            }
        }

        /// <summary>
        /// On each call, the RX and TX counters in Module1 step down by one while they are
        /// non-zero. Each LED shows lit while its counter is above zero and gray once the counter
        /// reaches zero. A counter that is already zero is skipped, so that LED's color is left as
        /// it was.
        /// </summary>
        void Process_Leds()
        {
            if (Module1.rx_led_on != 0)
            {
                if (Module1.rx_led_on != 0)
                    Module1.rx_led_on += 0xFF;          // decrecment

                if (Module1.rx_led_on != 0)
                    Led_RX.BackColor = Color.LimeGreen;
                else
                    Led_RX.BackColor = Color.Gray;
            }
            

            if (Module1.tx_led_on != 0)
            {
                if (Module1.tx_led_on != 0)
                    Module1.tx_led_on += 0xFF;            // decrecment

                if (Module1.tx_led_on != 0)
                    Led_TX.BackColor = Color.Red;
                else
                    Led_TX.BackColor = Color.Gray;
            }
        }

        /**On_Load******************************************************************/
        private void On_Load(object sender, EventArgs e)
        {
            // Form load handler. It resets the link state, sets the offline control layout and
            // chooses default selections. It then creates the protocol handler, the message
            // builder and the empty lists that the other methods fill, calls some handlers
            // directly, sets the window title, and finally loads three images from the assembly
            // resources.
            Icon icon;
            Bitmap bitmap;
            Image image;
            ResourceManager resourceManager;

            Exception bitmapException = null;
            Exception imageException = null;
            
            GetAvailableComPorts();
            Reset_Communication_Variabels();

            // Device_ID starts at 0 and changes only if the force box is already checked when the
            // form loads.
            GLOBALS.global.Device_ID = 0; 
            // With the force option checked, the chosen device ID goes into Device_ID, and the
            // cast keeps the low 8 bits.
            if (chkForceDeviceID.Checked == true)
                GLOBALS.global.Device_ID = (byte) Device_ID_Numeric.Value;
            
            // Offline layout: the connection and version-file controls are on and the device
            // operations are off, matching what Do_Disconnect_Operations leaves.
            ConnectButton.Enabled = true;
            ComComboBox.Enabled = true;
            Star_Link_Type_Combo.Enabled = true;
            Star_Link_Type_Combo.Enabled = true;
            Open_Version_File_Button.Enabled = true;
            Version_Id_Combo_Box.Enabled = true;
            DisconnectButton.Enabled = false;
            btnStartTestAllParameters.Enabled = false;
            btnStopTestAllParameters.Enabled = false;
            btnStartTestDiagnostics.Enabled = false;
            btnStopTestDiagnostics.Enabled = false;
            btnStartCanIDX.Enabled = false;
            btnStartCanMSGX.Enabled = false;
            btnTestMinus.Enabled = false;
            getTachoDriverIDToolStripMenuItem.Enabled = false;
            Send_All_Settings_To_Device_Button.Enabled = false;
            Load_All_Settings_From_Device_Button.Enabled = false;
            Set_Car_Type_Button.Enabled = false;
            Get_Car_Type_Button.Enabled = false;

            Get_Diagnostic_From_Device_Button.Enabled = false;
            Get_VIN_Number_Button.Enabled = false;
            Start_Dash_Board_Button.Enabled = false;
            Start_Burn_Button.Enabled = false;
            Start_Burn_Button.Enabled = false;
            Do_Reset_Button.Enabled = false;
            btnGetCurrentValues.Enabled = false;
            btnDisableStarlink.Enabled = false;
            btnEnableStarlink.Enabled = false;
            Get_Exist_Fault_Codes_Button.Enabled = false;
            Reset_Exist_Fault_Codes_Button.Enabled = false;
            Clear_DTCs_From_Car_Button.Enabled = false;

            btnSetOdometer.Enabled = false;
            btnGetOdometer.Enabled = false;
            btnSetTotalTime.Enabled = false;
            btnGetTotalTime.Enabled = false;
            btnSetTotalFuel.Enabled = false;
            btnGetTotalFuel.Enabled = false;

            // Default selections. Get_Global_... sends these SelectedIndex values as raw bytes, so
            // the order of each list's items sets what the device receives.
            Canbus_Baud_ComboBox.SelectedIndex = 9;
            
            Send_Odometer_Options_ComboBox.SelectedIndex = 0;            
            Send_TotalTime_Options_ComboBox.SelectedIndex = 0;            
            Send_TotalFuel_Options_ComboBox.SelectedIndex = 0;
                      
            Star_Link_Type_Combo.SelectedIndex = 0;
           
            // Five empty rows give the ignore list five slots. Get_Global_... walks RowCount, and
            // a blank cell becomes 0.
            DTC_To_Ignore_Grid.Rows.Add(5);

            // The handler, builder and lists are created here, so they start empty rather than
            // null before any connection or file loads data into them.
            ENET3 = new Enet3_Manager();                                // create enet3 protocol handler
            Message_Builder = new MESSAGE_BUILDER.Message_Builder_Class();

            Params_List = new List<Parameter_Struct>();
            Current_Category_Parameters_List = new List<Parameter_Struct>();
            Rules_List = new List<Rule_Struct>();
            Histograms_List = new List<Histogram_Parameter_Struct>();
            App_Settings = new APPLICATION_SETTINGS();

            Rules_Events_Data_List = new List<byte>();
            Params_Events_Data_List = new List<byte>();
            Histograms_Last_Values_Data_List = new List<byte>();
            Fault_Codes_Events_Data_List = new List<byte>();
            Histograms_Objects_List = new List<Histogram_Object>();

            // These calls pass null for sender and event args, so the handlers they reach must not
            // use either.
            Change_Edit_Rule_TextBox_State(false);

            Calcultae_Column_Range(null, null);

            OBD_Unit_Check_Box_CheckedChanged(null, null);

            // These controls are hidden at start and the menu items are set to fixed states.
            groupBox8.Hide();
            label33.Hide();
            cbxSelectPages.Hide();
            getTachoDriverIDToolStripMenuItem.Enabled = false;
            getTachoDriverIDToolStripMenuItem.Visible = false;
            
            exportPrivatesListToolStripMenuItem.Enabled = true;
            exportPrivatesListToolStripMenuItem.Visible = true;


            string strDate = "Privates ";

            lblAWL.Visible = false;
            lblRSL.Visible = false;

            label60.Hide();
            rtbFmsScanningServerCommand.Hide();
            btnConvertFmsScanning.Hide();

            // The title shows major 9 and minor 63 with the "00" format, giving "Simple eData
            // Privates Monitor Version: 9.63"; a minor of 5 would show as 9.05.
            int nMinor = 63;
            int nMajor = 9;

            this.Text = "Simple eData " + strDate + "Monitor Version: " + nMajor + "." + nMinor.ToString("00");

        Update_Constants();

        // The FMS DTC box starts cleared; a loaded settings struct can check it through
        // Set_Global_....
        Process_FMS_DTCs_CheckBox.Checked = false;

        // Each of the three images has its own try block, so a missing key or a failed load loses
        // only that picture and shows a message box; the others still load. A new ResourceManager
        // over MyResources in this assembly is built each time.
        try
            {
                resourceManager = new ResourceManager("CAN_Engine_Config.MyResources", this.GetType().Assembly);
                // The icon is fetched by key, turned into a bitmap and scaled to 72 by 72 pixels.
                // AutoSize then makes the picture box take the image's size.
                icon = (Icon)resourceManager.GetObject("logoerm");
                bitmap = icon.ToBitmap();

                // Create a resized bitmap from the icon
                Bitmap newImage = new Bitmap(bitmap, 72,72);

                pictureBox1.Image = newImage;
                pictureBox1.SizeMode = PictureBoxSizeMode.AutoSize;                    
                pictureBox1.BackColor = Color.Transparent;
                pictureBox1.Cursor = Cursors.Hand;

            }
            catch (Exception exception)
            {
                imageException = exception;
                MessageBox.Show("Error loading icon: " + exception.Message);
            }

            try {
                resourceManager = new ResourceManager("CAN_Engine_Config.MyResources", this.GetType().Assembly);
                image = (Image)resourceManager.GetObject("LI-In-Bug");
                // Scaled to 48 by 48 pixels before it goes into the second picture box, which also
                // gets a tooltip.
                Bitmap newImage2 = new Bitmap(image, 48, 48);

                pictureBox2.Image = newImage2;
                pictureBox2.SizeMode = PictureBoxSizeMode.AutoSize;
                pictureBox2.BackColor = Color.Transparent;
                pictureBox2.Cursor = Cursors.Hand;
                toolTip1.SetToolTip(this.pictureBox2, "Visit VELRADOR On LinkedIn");
            }
            catch (Exception exception)
            {
                bitmapException = exception;
                MessageBox.Show("Error loading image: " + exception.Message);
            }

            try {
                resourceManager = new ResourceManager("CAN_Engine_Config.MyResources", this.GetType().Assembly);
                image = (Image)resourceManager.GetObject("yt_logo_fullcolor_almostblack_digital");
                // Scaled to 96 by 48 pixels, a 2:1 shape, for the third picture box.
                Bitmap newImage2 = new Bitmap(image, 96, 48);

                pictureBox3.Image = newImage2;
                pictureBox3.SizeMode = PictureBoxSizeMode.AutoSize;
                pictureBox3.BackColor = Color.Transparent;
                pictureBox3.Cursor = Cursors.Hand;
                toolTip1.SetToolTip(this.pictureBox3, "Visit VELRADOR On Youtube");
            } 
            catch (Exception exception)
            {
                imageException = exception;
                MessageBox.Show("Error loading image: " + exception.Message);
            }

        }

        /**Get_Global_Parameters_Object_From_GUI***********************************/
        Global_Params_Struct Get_Global_Parameters_Object_From_GUI()
        {
            // Builds a new struct from the current controls each time it is called. Check boxes
            // become 1 or 0, combo boxes give their SelectedIndex as the byte, and numeric
            // controls are cast to each field's width. A decimal-to-integer cast throws
            // OverflowException when the value is out of range, so each numeric control's range
            // must fit its target field.
            Global_Params_Struct Packet = new Global_Params_Struct();

            uint uiTotalOdometer;
            uint uiTotalTime;
            uint uiTotalFuel;


            Packet.Configuration_ID = (ushort)(Config_ID_Numeric.Value);
            Packet.Message_Max_Size = (ushort)(Send_Params_Max_Message_Size.Value);
            Packet.Debounce_Time_For_Ignition_On = (byte)(Debounce_Ignition_On_Numeric.Value);
            Packet.Debounce_Time_For_Ignition_Off = (byte)(Debounce_Ignition_Off_Numeric.Value);
            Packet.Canbus_1_Baud_Rate = (byte)(Canbus_Baud_ComboBox.SelectedIndex);
            Packet.Process_Canbus_When_Ignition_Off = (byte)(Process_Canbus_When_Ign_Off_CheckBox.Checked ? 1 : 0);
            Packet.Send_Parameters_In_Trip_End = (byte)(Send_Params_In_Trip_End_CheckBox.Checked ? 1 : 0);
            Packet.Send_Histograms_In_Trip_End = (byte)(Send_Histograms_In_Trip_End_CheckBox.Checked ? 1 : 0);
            Packet.Send_Data_Binary = (byte)(Send_Data_Binary_CheckBox.Checked ? 1 : 0);

            Packet.Canbus_1_In_Silent_Mode = (byte)(Cnabus_Silent_Mode_CheckBox.Checked ? 1 : 0);
            // There is only one silent-mode box; bus 2 copies bus 1, and Set_Global_... reads back
            // only the bus 1 value.
            Packet.Canbus_2_In_Silent_Mode = Packet.Canbus_1_In_Silent_Mode;
            Packet.OBD_Unit = (byte)(OBD_Unit_Check_Box.Checked ? 1 : 0);

            Packet.Device_ID = (byte)(Device_ID_Numeric.Value);
            Packet.Report_Params_When_Rule_Occures = (byte)(Report_Params_When_Rule_Occures_Check_Box.Checked ? 1 : 0);
            Packet.Process_FMS_DTCs = (byte)(Process_FMS_DTCs_CheckBox.Checked ? 1 : 0);
            
            // The protocol check boxes are packed into two bytes by the helpers below.
            Packet.OBD_Protocols_BitMask = Get_OBD_Protocols_Bit_Mask();
            Packet.Regular_Protocols_BitMask = Get_Regular_Protocols_Bit_Mask();
            Packet.Send_Odometer_Options = (byte)(Send_Odometer_Options_ComboBox.SelectedIndex);
            // Odometer option index 1 is sent as 0x07, not 1; indexes 0, 2 and 3 go out unchanged.
            // Set_Global_... maps any value above 3 back to 1, so 0x07 returns to index 1.
            if (Packet.Send_Odometer_Options == 0x01)
                Packet.Send_Odometer_Options = 0x07;

            Packet.Debounce_Cnt_Accept_DTC = (byte)(Debounce_Accept_DTC_Numeric.Value);
            Packet.Debounce_Cnt_Decline_DTC = (byte)(Debounce_Decline_DTC_Numeric.Value);
            Packet.Report_Params_When_Fault_Code_Occures = (byte)(Report_Params_When_FaultCode_Occures_Check_Box.Checked ? 1 : 0);
            Packet.EnableMinus = GetMinusOption();
            Packet.SendParamsOnIgnOffAndCanAlive = (byte)(chkSendParamsOnIgnOffAndCanAlive.Checked ? 1 : 0);

            // The car type comes from the selected category and type and is stored as a ushort.
            Packet.Car_Type_ID = (ushort)(Get_Selected_Car_ID());


            // Each grid row is parsed as hex: "1A2B" becomes 0x1A2B, which is 6699. A blank cell,
            // non-hex text or a value over 0xFFFF, such as "1FFFF", throws, and the catch stores 0
            // for that slot instead.
            for (int loop = 0; loop < DTC_To_Ignore_Grid.RowCount; loop++)
            {
                try 
                {           
                    Packet.DTC_To_Ignore_Array[loop] = Convert.ToUInt16((string)DTC_To_Ignore_Grid.Rows[loop].Cells[0].Value, 16);
                }
                catch (Exception E)
                {
                    Packet.DTC_To_Ignore_Array[loop] = 0;
                }
            }
            // The three totals are read as uint and stored next to their send-option indexes.
            uiTotalOdometer = (uint)(nudTotalOdometer.Value);
            uiTotalTime = (uint)(nudTotalEngineTime.Value);
            uiTotalFuel = (uint)(nudTotalEngineFuel.Value);
            Packet.Current_Odometer = uiTotalOdometer;
            Packet.Send_TotalTime_Options = (byte)(Send_TotalTime_Options_ComboBox.SelectedIndex);
            Packet.Current_Time = uiTotalTime;
            Packet.Send_TotalFuel_Options = (byte)(Send_TotalFuel_Options_ComboBox.SelectedIndex);
            Packet.Current_Fuel = uiTotalFuel;
            return Packet;
        } // Get_Global_Parameters_Object_From_GUI

        /**Get_Global_Parameters_Object_ChangeID_From_GUI***************************/
        Global_Params_Struct Get_Global_Parameters_Object_ChangeID_From_GUI()
        {
            // Matches Get_Global_Parameters_Object_From_GUI field for field, except that Device_ID
            // is taken from nudToDeviceID instead of Device_ID_Numeric. The packet therefore
            // carries the target ID while every other setting matches the screen.
            Global_Params_Struct Packet = new Global_Params_Struct();

            uint uiTotalOdometer;
            uint uiTotalTime;
            uint uiTotalFuel;


            Packet.Configuration_ID = (ushort)(Config_ID_Numeric.Value);
            Packet.Message_Max_Size = (ushort)(Send_Params_Max_Message_Size.Value);
            Packet.Debounce_Time_For_Ignition_On = (byte)(Debounce_Ignition_On_Numeric.Value);
            Packet.Debounce_Time_For_Ignition_Off = (byte)(Debounce_Ignition_Off_Numeric.Value);
            Packet.Canbus_1_Baud_Rate = (byte)(Canbus_Baud_ComboBox.SelectedIndex);
            Packet.Process_Canbus_When_Ignition_Off = (byte)(Process_Canbus_When_Ign_Off_CheckBox.Checked ? 1 : 0);
            Packet.Send_Parameters_In_Trip_End = (byte)(Send_Params_In_Trip_End_CheckBox.Checked ? 1 : 0);
            Packet.Send_Histograms_In_Trip_End = (byte)(Send_Histograms_In_Trip_End_CheckBox.Checked ? 1 : 0);
            Packet.Send_Data_Binary = (byte)(Send_Data_Binary_CheckBox.Checked ? 1 : 0);

            Packet.Canbus_1_In_Silent_Mode = (byte)(Cnabus_Silent_Mode_CheckBox.Checked ? 1 : 0);
            Packet.Canbus_2_In_Silent_Mode = Packet.Canbus_1_In_Silent_Mode;
            Packet.OBD_Unit = (byte)(OBD_Unit_Check_Box.Checked ? 1 : 0);

            // This is the only field that differs from the other builder: the ID comes from the
            // change-ID numeric.
            Packet.Device_ID = (byte)(nudToDeviceID.Value);
            Packet.Report_Params_When_Rule_Occures = (byte)(Report_Params_When_Rule_Occures_Check_Box.Checked ? 1 : 0);
            Packet.Process_FMS_DTCs = (byte)(Process_FMS_DTCs_CheckBox.Checked ? 1 : 0);

            Packet.OBD_Protocols_BitMask = Get_OBD_Protocols_Bit_Mask();
            Packet.Regular_Protocols_BitMask = Get_Regular_Protocols_Bit_Mask();
            Packet.Send_Odometer_Options = (byte)(Send_Odometer_Options_ComboBox.SelectedIndex);
            // Same odometer mapping as the other builder: index 1 is sent as 0x07.
            if (Packet.Send_Odometer_Options == 0x01)
                Packet.Send_Odometer_Options = 0x07;

            Packet.Debounce_Cnt_Accept_DTC = (byte)(Debounce_Accept_DTC_Numeric.Value);
            Packet.Debounce_Cnt_Decline_DTC = (byte)(Debounce_Decline_DTC_Numeric.Value);
            Packet.Report_Params_When_Fault_Code_Occures = (byte)(Report_Params_When_FaultCode_Occures_Check_Box.Checked ? 1 : 0);
            Packet.EnableMinus = GetMinusOption();
            Packet.SendParamsOnIgnOffAndCanAlive = (byte)(chkSendParamsOnIgnOffAndCanAlive.Checked ? 1 : 0);

            Packet.Car_Type_ID = (ushort)(Get_Selected_Car_ID());


            for (int loop = 0; loop < DTC_To_Ignore_Grid.RowCount; loop++)
            {
                try
                {
                    Packet.DTC_To_Ignore_Array[loop] = Convert.ToUInt16((string)DTC_To_Ignore_Grid.Rows[loop].Cells[0].Value, 16);
                }
                catch (Exception E)
                {
                    Packet.DTC_To_Ignore_Array[loop] = 0;
                }
            }
            uiTotalOdometer = (uint)(nudTotalOdometer.Value);
            uiTotalTime = (uint)(nudTotalEngineTime.Value);
            uiTotalFuel = (uint)(nudTotalEngineFuel.Value);
            Packet.Current_Odometer = uiTotalOdometer;
            Packet.Send_TotalTime_Options = (byte)(Send_TotalTime_Options_ComboBox.SelectedIndex);
            Packet.Current_Time = uiTotalTime;
            Packet.Send_TotalFuel_Options = (byte)(Send_TotalFuel_Options_ComboBox.SelectedIndex);
            Packet.Current_Fuel = uiTotalFuel;

            return Packet;
        } // Get_Global_Parameters_Object_ChangeID_From_GUI

        /**Set_Global_Parameters_Values_On_Gui_From_Object**************************/
        bool Set_Global_Parameters_Values_On_Gui_From_Object(Global_Params_Struct Object, bool From_File_Opening)
        {
            // Writes each field of the struct into its control. It returns false for a null
            // object, or when a file is being opened and the car ID cannot be matched; otherwise
            // it returns true. Setting a NumericUpDown Value outside its Minimum and Maximum, or a
            // SelectedIndex past the end of its list, throws ArgumentOutOfRangeException, so the
            // incoming values must fit the controls.
            if (Object != null)
            {
                Config_ID_Numeric.Value = Object.Configuration_ID;
                Send_Params_Max_Message_Size.Value = Object.Message_Max_Size;
                Debounce_Ignition_On_Numeric.Value = Object.Debounce_Time_For_Ignition_On;
                Debounce_Ignition_Off_Numeric.Value = Object.Debounce_Time_For_Ignition_Off;
                Canbus_Baud_ComboBox.SelectedIndex = Object.Canbus_1_Baud_Rate;
                Process_Canbus_When_Ign_Off_CheckBox.Checked = (Object.Process_Canbus_When_Ignition_Off != 0);
                Send_Params_In_Trip_End_CheckBox.Checked = (Object.Send_Parameters_In_Trip_End != 0);
                Send_Histograms_In_Trip_End_CheckBox.Checked = (Object.Send_Histograms_In_Trip_End != 0);
                Send_Data_Binary_CheckBox.Checked = (Object.Send_Data_Binary != 0);

                // Only the bus 1 flag is shown, because the builders copy it to bus 2.
                Cnabus_Silent_Mode_CheckBox.Checked = (Object.Canbus_1_In_Silent_Mode != 0);
                OBD_Unit_Check_Box.Checked = (Object.OBD_Unit != 0);

                Report_Params_When_Rule_Occures_Check_Box.Checked = (Object.Report_Params_When_Rule_Occures != 0);
                Process_FMS_DTCs_CheckBox.Checked = (Object.Process_FMS_DTCs != 0);
                
                Device_ID_Numeric.Value = Object.Device_ID;

                // Values 4 and above become 1, so a received 7 (how index 1 is sent) selects index
                // 1, while 0 to 3 pass unchanged. Because the struct is a reference type, this
                // also changes the caller's object.
                if (Object.Send_Odometer_Options > 0x03)
                    Object.Send_Odometer_Options = 0x01;
                Send_Odometer_Options_ComboBox.SelectedIndex = Object.Send_Odometer_Options;

                Debounce_Accept_DTC_Numeric.Value = Object.Debounce_Cnt_Accept_DTC;
                Debounce_Decline_DTC_Numeric.Value = Object.Debounce_Cnt_Decline_DTC;
                Report_Params_When_FaultCode_Occures_Check_Box.Checked = (Object.Report_Params_When_Fault_Code_Occures != 0);

                // 1 selects output, 2 selects input low and 3 selects input high; 0 or any other
                // value selects disable.
                switch (Object.EnableMinus)
                {
                    case (1): { rdbMinusOutput.Checked = true; break; }
                    case (2): { rdbMinusInputLow.Checked = true; break; }
                    case (3): { rdbMinusInputHigh.Checked = true; break; }
                    default :{ rdbMinusDisable.Checked = true; break;}
                }
                chkSendParamsOnIgnOffAndCanAlive.Checked = (Object.SendParamsOnIgnOffAndCanAlive != 0);

                // The ignore array is handed to Set_DTCs_To_Ignore to fill the grid.
                Set_DTCs_To_Ignore(Object.DTC_To_Ignore_Array);

                nudTotalOdometer.Value = (decimal)(Object.Current_Odometer);
                Send_TotalTime_Options_ComboBox.SelectedIndex = (int)(Object.Send_TotalTime_Options);
                nudTotalEngineTime.Value = (decimal)(Object.Current_Time);
                Send_TotalFuel_Options_ComboBox.SelectedIndex = (int)Object.Send_TotalFuel_Options;
                nudTotalEngineFuel.Value = (decimal)Object.Current_Fuel;

                // The two protocol bytes are unpacked into their check boxes by the helpers below.
                Set_OBD_Protocols(Object.OBD_Protocols_BitMask);
                Set_Regular_Protocols(Object.Regular_Protocols_BitMask);

                // Only when a file is being opened is the car ID matched against the category and
                // type combos, and a failed match returns false after all the other controls have
                // already been set. For any other call the car ID is not applied and the method
                // returns true.
                if (From_File_Opening && !Set_Car_Category_And_Car_Type_ComboBox_According_To_Received_Car_ID(Object.Car_Type_ID))
                    return false;
                else
                    return true;
            }
            else
                return false;
        } // Set_Global_Parameters_Values_On_Gui_From_Object

        /**Get_OBD_Protocols_Bit_Mask***********************************************/
        byte Get_OBD_Protocols_Bit_Mask()
        {
            // Bit 0 is CAN, bit 1 is VPW, bit 2 is PWM and bit 3 is K-line; with CAN and K-line
            // checked, the result is 0x01 | 0x08 = 0x09. Bits 4 to 7 are always 0.
            byte Result = 0;

            Result |= (Process_OBD_Canbus_CheckBox.Checked != true)  ? (byte)0 : (byte)(1 << 0);
            if (Process_OBD_VPW_CheckBox.Checked == true)
                Result |= (byte)(1 << 1);
            if (Process_OBD_PWM_CheckBox.Checked == true)
                Result |= (byte)(1 << 2);
            if (Process_OBD_KLINE_CheckBox.Checked == true)
                Result |= (byte)(1 << 3);

            return Result;
        } // Get_OBD_Protocols_Bit_Mask

        /**Get_Regular_Protocols_Bit_Mask*******************************************/
        byte Get_Regular_Protocols_Bit_Mask()
        {
            // Bit 0 is car CAN and bit 1 is J1708; with both checked the result is 0x03, and the
            // other bits stay 0.
            byte Result = 0;

            Result |= (Process_Car_Canbus_CheckBox.Checked != true)  ? (byte)0 : (byte)(1 << 0);
            if (Process_Car_J1708_CheckBox.Checked == true)
                Result |= (byte)(1 << 1);

            return Result;
        } // Get_Regular_Protocols_Bit_Mask

        /**Set_OBD_Protocols********************************************************/
        void Set_OBD_Protocols(byte BitMask)
        {
            // Reverses Get_OBD_Protocols_Bit_Mask, with each of bits 0 to 3 setting one box: 0x09
            // checks CAN and K-line and clears VPW and PWM. Bits 4 to 7 are ignored.
            Process_OBD_Canbus_CheckBox.Checked = (byte)(BitMask & (1 << 0)) != 0 ? true : false;
            Process_OBD_VPW_CheckBox.Checked    = (byte)(BitMask & (1 << 1)) != 0 ? true : false;
            Process_OBD_PWM_CheckBox.Checked    = (byte)(BitMask & (1 << 2)) != 0 ? true : false;
            Process_OBD_KLINE_CheckBox.Checked  = (byte)(BitMask & (1 << 3)) != 0 ? true : false;
        } // Set_OBD_Protocols

        /**Set_Regular_Protocols****************************************************/
        void Set_Regular_Protocols(byte BitMask)
        {
            // Reverses Get_Regular_Protocols_Bit_Mask: bit 0 sets car CAN and bit 1 sets J1708,
            // and any higher bits are ignored.
            Process_Car_Canbus_CheckBox.Checked = (byte)(BitMask & (1 << 0)) != 0 ? true : false;
            Process_Car_J1708_CheckBox.Checked  = (byte)(BitMask & (1 << 1)) != 0 ? true : false;
        } // Set_Regular_Protocols	
	}
}
