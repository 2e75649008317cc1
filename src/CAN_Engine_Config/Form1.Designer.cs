namespace CAN_Engine_Config
{
    partial class Form1
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.Communication_Timer = new System.Windows.Forms.Timer(this.components);
            this.DisconnectButton = new System.Windows.Forms.Button();
            this.ConnectButton = new System.Windows.Forms.Button();
            this.ComComboBox = new System.Windows.Forms.ComboBox();
            this.mainMenu = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuItemOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemOpenEventsLogFile = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator14 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuItemSave = new System.Windows.Forms.ToolStripMenuItem();
            this.saveAsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.CreateServerCommandsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.DecodeServerCommandsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Get_Diagnostic_From_Device_Button = new System.Windows.Forms.ToolStripMenuItem();
            this.refreshCOMPortsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Get_VIN_Number_Button = new System.Windows.Forms.ToolStripMenuItem();
            this.getTachoDriverIDToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportPrivatesListToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openParametersIdListToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.velraDorWebsiteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.velraDorOnLinkedinToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.velraDorOnYoutubeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.btnGetCurrentValues = new System.Windows.Forms.Button();
            this.Load_All_Settings_From_Device_Button = new System.Windows.Forms.Button();
            this.Get_Car_Type_Button = new System.Windows.Forms.Button();
            this.Set_Car_Type_Button = new System.Windows.Forms.Button();
            this.Send_All_Settings_To_Device_Button = new System.Windows.Forms.Button();
            this.Total_Parameters_In_Use_Progress_Bar = new System.Windows.Forms.ProgressBar();
            this.Star_Link_Type_Combo = new System.Windows.Forms.ComboBox();
            this.Do_Reset_Button = new System.Windows.Forms.Button();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.Page1 = new System.Windows.Forms.TabPage();
            this.btnConvertVehicle = new System.Windows.Forms.Button();
            this.lblVehicleServerCount = new System.Windows.Forms.Label();
            this.rtbVehicleServerCommand = new System.Windows.Forms.RichTextBox();
            this.btnConvertParams = new System.Windows.Forms.Button();
            this.lblParamsServerCount = new System.Windows.Forms.Label();
            this.rtbParamsServerCommand = new System.Windows.Forms.RichTextBox();
            this.cbxSelectPages = new System.Windows.Forms.ComboBox();
            this.label33 = new System.Windows.Forms.Label();
            this.chkShowUsedOnly = new System.Windows.Forms.CheckBox();
            this.label28 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.label24 = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.CarsCategoryComboBox = new System.Windows.Forms.ComboBox();
            this.CarsTypesComboBox = new System.Windows.Forms.ComboBox();
            this.Total_Valid_Params_Label = new System.Windows.Forms.Label();
            this.Parameters_Grid = new System.Windows.Forms.DataGridView();
            this.Column_Param_Name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_Param_ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_Send_Parameter_Time_Interval = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_Is_In_Use = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Page2 = new System.Windows.Forms.TabPage();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.Add_Minus_Rule_Button = new System.Windows.Forms.Button();
            this.label36 = new System.Windows.Forms.Label();
            this.textBox4 = new System.Windows.Forms.TextBox();
            this.label26 = new System.Windows.Forms.Label();
            this.textBox3 = new System.Windows.Forms.TextBox();
            this.Remoove_All_Rules_Button = new System.Windows.Forms.Button();
            this.Rule_Releated_Parameters_TextBox = new System.Windows.Forms.TextBox();
            this.Remove_Rule_Button = new System.Windows.Forms.Button();
            this.Edit_Rule_Button = new System.Windows.Forms.Button();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.Rules_Params_List_Box = new System.Windows.Forms.ListBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.Add_Modulo_Operator_Button = new System.Windows.Forms.Button();
            this.Add_Sum_Function = new System.Windows.Forms.Button();
            this.Add_Count_Function = new System.Windows.Forms.Button();
            this.Reset_Text_Button = new System.Windows.Forms.Button();
            this.Clean_Spaces_Button = new System.Windows.Forms.Button();
            this.Add_Closers_Button = new System.Windows.Forms.Button();
            this.Add_TimeOf_Function = new System.Windows.Forms.Button();
            this.Add_And_Operator_Button = new System.Windows.Forms.Button();
            this.Add_Or_Operator_Button = new System.Windows.Forms.Button();
            this.Add_Diff_Operator_Button = new System.Windows.Forms.Button();
            this.Add_Not_Equall_Operator_Button = new System.Windows.Forms.Button();
            this.Add_Equall_Operator_Button = new System.Windows.Forms.Button();
            this.Add_Less_Or_Equall_Operator_Button = new System.Windows.Forms.Button();
            this.Add_Greater_Or_Equall_Operator_Button = new System.Windows.Forms.Button();
            this.Add_Less_Operator_Button = new System.Windows.Forms.Button();
            this.Add_Greater_Operator_Button = new System.Windows.Forms.Button();
            this.Add_Multi_Operator_Button = new System.Windows.Forms.Button();
            this.Add_Divide_Operator_Button = new System.Windows.Forms.Button();
            this.Add_Minus_Operator_Button = new System.Windows.Forms.Button();
            this.Add_Plus_Operator_Button = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.Rule_Resut_TextBox = new System.Windows.Forms.RichTextBox();
            this.Edit_Rule_GroupBox = new System.Windows.Forms.GroupBox();
            this.Edit_Rule_TextBox = new System.Windows.Forms.RichTextBox();
            this.Total_Valid_Rules_Label = new System.Windows.Forms.Label();
            this.Add_Rule_Button = new System.Windows.Forms.Button();
            this.btnConvertRules = new System.Windows.Forms.Button();
            this.lblRulesServerCount = new System.Windows.Forms.Label();
            this.rtbRulesServerCommand = new System.Windows.Forms.RichTextBox();
            this.Rules_Grid = new System.Windows.Forms.DataGridView();
            this.Rule_ID_COlumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Rule_Name_Column = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Event_ID_On_True_Column = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Event_ID_On_False_Column = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Rule_Debounce_Time_Column = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Rule_Equation_Column = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Binary_Data_Column = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Rule_Related_Parameters_Col = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Page6 = new System.Windows.Forms.TabPage();
            this.splitContainer3 = new System.Windows.Forms.SplitContainer();
            this.Remove_All_Histograms_Button = new System.Windows.Forms.Button();
            this.Histogram_Settings_GroupBox = new System.Windows.Forms.GroupBox();
            this.label21 = new System.Windows.Forms.Label();
            this.Histogram_Time_Interval_Numeric = new System.Windows.Forms.NumericUpDown();
            this.label20 = new System.Windows.Forms.Label();
            this.One_Column_Range_Result = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.Remove_Related_Parameter_From_Histogram_Button = new System.Windows.Forms.Button();
            this.Add_Related_Parameter_To_Histogram_Button = new System.Windows.Forms.Button();
            this.groupBox12 = new System.Windows.Forms.GroupBox();
            this.Histogram_Parameters_Grid = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn15 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn16 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Histogram_Total_Columns_Numeric = new System.Windows.Forms.NumericUpDown();
            this.label18 = new System.Windows.Forms.Label();
            this.End_Histogram_Range_Numeric = new System.Windows.Forms.NumericUpDown();
            this.label17 = new System.Windows.Forms.Label();
            this.Start_Histogram_Range_Numeric = new System.Windows.Forms.NumericUpDown();
            this.label16 = new System.Windows.Forms.Label();
            this.Add_Main_Parameter_To_Histogram_Button = new System.Windows.Forms.Button();
            this.Histogram_Main_Parameter_ID_Textbox = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.Histogram_Name_Textbox = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.Histogram_ID_Textbox = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.Remove_Histogram_Button = new System.Windows.Forms.Button();
            this.Edit_Histogram_Button = new System.Windows.Forms.Button();
            this.Total_Valid_Histograms_Label = new System.Windows.Forms.Label();
            this.Add_Histogram_Button = new System.Windows.Forms.Button();
            this.Histogram_Grid = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn12 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn13 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn14 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Page5 = new System.Windows.Forms.TabPage();
            this.OBD_Protocol_Settings_GroupBox = new System.Windows.Forms.GroupBox();
            this.Process_OBD_KLINE_CheckBox = new System.Windows.Forms.CheckBox();
            this.Other_Protocols_Settings_GroupBox = new System.Windows.Forms.GroupBox();
            this.Process_Car_J1708_CheckBox = new System.Windows.Forms.CheckBox();
            this.Process_Car_Canbus_CheckBox = new System.Windows.Forms.CheckBox();
            this.Process_OBD_PWM_CheckBox = new System.Windows.Forms.CheckBox();
            this.Process_OBD_VPW_CheckBox = new System.Windows.Forms.CheckBox();
            this.Process_OBD_Canbus_CheckBox = new System.Windows.Forms.CheckBox();
            this.OBD_Unit_Check_Box = new System.Windows.Forms.CheckBox();
            this.btnConvertVersion = new System.Windows.Forms.Button();
            this.lblVersionServerCount = new System.Windows.Forms.Label();
            this.chkEnableMinus = new System.Windows.Forms.CheckBox();
            this.rtbVersionServerCommand = new System.Windows.Forms.RichTextBox();
            this.groupBox20 = new System.Windows.Forms.GroupBox();
            this.rtbGetTotalFuelServer = new System.Windows.Forms.RichTextBox();
            this.rtbSetTotalFuelServer = new System.Windows.Forms.RichTextBox();
            this.rtbGetTotalTimeServer = new System.Windows.Forms.RichTextBox();
            this.rtbSetTotalTimeServer = new System.Windows.Forms.RichTextBox();
            this.rtbGetOdometerServer = new System.Windows.Forms.RichTextBox();
            this.rtbSetOdometerServer = new System.Windows.Forms.RichTextBox();
            this.btnGetTotalFuelServer = new System.Windows.Forms.Button();
            this.btnSetTotalFuelServer = new System.Windows.Forms.Button();
            this.btnGetTotalTimeServer = new System.Windows.Forms.Button();
            this.btnSetTotalTimeServer = new System.Windows.Forms.Button();
            this.btnGetOdometerServer = new System.Windows.Forms.Button();
            this.btnSetOdometerServer = new System.Windows.Forms.Button();
            this.btnGetTotalFuel = new System.Windows.Forms.Button();
            this.btnSetTotalFuel = new System.Windows.Forms.Button();
            this.btnGetTotalTime = new System.Windows.Forms.Button();
            this.btnSetTotalTime = new System.Windows.Forms.Button();
            this.btnGetOdometer = new System.Windows.Forms.Button();
            this.btnSetOdometer = new System.Windows.Forms.Button();
            this.label77 = new System.Windows.Forms.Label();
            this.label78 = new System.Windows.Forms.Label();
            this.label79 = new System.Windows.Forms.Label();
            this.label80 = new System.Windows.Forms.Label();
            this.label81 = new System.Windows.Forms.Label();
            this.label82 = new System.Windows.Forms.Label();
            this.label83 = new System.Windows.Forms.Label();
            this.groupBox18 = new System.Windows.Forms.GroupBox();
            this.rdbMinusInputHigh = new System.Windows.Forms.RadioButton();
            this.rtbSetMinusServer = new System.Windows.Forms.RichTextBox();
            this.btnSetMinusCommand = new System.Windows.Forms.Button();
            this.rdbMinusInputLow = new System.Windows.Forms.RadioButton();
            this.rdbMinusOutput = new System.Windows.Forms.RadioButton();
            this.rdbMinusDisable = new System.Windows.Forms.RadioButton();
            this.groupBox17 = new System.Windows.Forms.GroupBox();
            this.btnEnableStarlink = new System.Windows.Forms.Button();
            this.btnDisableStarlink = new System.Windows.Forms.Button();
            this.groupBox14 = new System.Windows.Forms.GroupBox();
            this.Device_ID_Numeric = new System.Windows.Forms.NumericUpDown();
            this.chkForceDeviceID = new System.Windows.Forms.CheckBox();
            this.btnConvertGlobals = new System.Windows.Forms.Button();
            this.lblGlobalServerCount = new System.Windows.Forms.Label();
            this.rtbGlobalsServerCommand = new System.Windows.Forms.RichTextBox();
            this.groupBox13 = new System.Windows.Forms.GroupBox();
            this.rtbChangeDeviceID = new System.Windows.Forms.RichTextBox();
            this.label51 = new System.Windows.Forms.Label();
            this.nudToDeviceID = new System.Windows.Forms.NumericUpDown();
            this.label50 = new System.Windows.Forms.Label();
            this.nudFromDeviceID = new System.Windows.Forms.NumericUpDown();
            this.btnChangeID = new System.Windows.Forms.Button();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.btnRescueBurn = new System.Windows.Forms.Button();
            this.Start_Burn_Button = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.Version_Id_Combo_Box = new System.Windows.Forms.ComboBox();
            this.Open_Version_File_Button = new System.Windows.Forms.Button();
            this.gbxSettings = new System.Windows.Forms.GroupBox();
            this.Process_FMS_DTCs_CheckBox = new System.Windows.Forms.CheckBox();
            this.chkSendParamsOnIgnOffAndCanAlive = new System.Windows.Forms.CheckBox();
            this.label67 = new System.Windows.Forms.Label();
            this.Send_TotalFuel_Options_ComboBox = new System.Windows.Forms.ComboBox();
            this.label66 = new System.Windows.Forms.Label();
            this.Send_TotalTime_Options_ComboBox = new System.Windows.Forms.ComboBox();
            this.nudTotalEngineFuel = new System.Windows.Forms.NumericUpDown();
            this.nudTotalEngineTime = new System.Windows.Forms.NumericUpDown();
            this.nudTotalOdometer = new System.Windows.Forms.NumericUpDown();
            this.label65 = new System.Windows.Forms.Label();
            this.label64 = new System.Windows.Forms.Label();
            this.label62 = new System.Windows.Forms.Label();
            this.label54 = new System.Windows.Forms.Label();
            this.label52 = new System.Windows.Forms.Label();
            this.label58 = new System.Windows.Forms.Label();
            this.label57 = new System.Windows.Forms.Label();
            this.label53 = new System.Windows.Forms.Label();
            this.Send_Odometer_Options_ComboBox = new System.Windows.Forms.ComboBox();
            this.label56 = new System.Windows.Forms.Label();
            this.label55 = new System.Windows.Forms.Label();
            this.label59 = new System.Windows.Forms.Label();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.Report_Params_When_FaultCode_Occures_Check_Box = new System.Windows.Forms.CheckBox();
            this.Cnabus_Silent_Mode_CheckBox = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.DTC_To_Ignore_Grid = new System.Windows.Forms.DataGridView();
            this.Column8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Send_Data_Binary_CheckBox = new System.Windows.Forms.CheckBox();
            this.Process_Canbus_When_Ign_Off_CheckBox = new System.Windows.Forms.CheckBox();
            this.label11 = new System.Windows.Forms.Label();
            this.Debounce_Decline_DTC_Numeric = new System.Windows.Forms.NumericUpDown();
            this.label22 = new System.Windows.Forms.Label();
            this.Debounce_Accept_DTC_Numeric = new System.Windows.Forms.NumericUpDown();
            this.label12 = new System.Windows.Forms.Label();
            this.Send_Histograms_In_Trip_End_CheckBox = new System.Windows.Forms.CheckBox();
            this.Report_Params_When_Rule_Occures_Check_Box = new System.Windows.Forms.CheckBox();
            this.Canbus_Baud_ComboBox = new System.Windows.Forms.ComboBox();
            this.label23 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.Debounce_Ignition_Off_Numeric = new System.Windows.Forms.NumericUpDown();
            this.label10 = new System.Windows.Forms.Label();
            this.Debounce_Ignition_On_Numeric = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.Send_Params_Max_Message_Size = new System.Windows.Forms.NumericUpDown();
            this.Send_Params_In_Trip_End_CheckBox = new System.Windows.Forms.CheckBox();
            this.label14 = new System.Windows.Forms.Label();
            this.Config_ID_Numeric = new System.Windows.Forms.NumericUpDown();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.Start_Dash_Board_Button = new System.Windows.Forms.Button();
            this.label8 = new System.Windows.Forms.Label();
            this.DashBoard_Report_Time_Diff = new System.Windows.Forms.NumericUpDown();
            this.label9 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.DashBoard_Report_Total_Time = new System.Windows.Forms.NumericUpDown();
            this.label6 = new System.Windows.Forms.Label();
            this.Page7 = new System.Windows.Forms.TabPage();
            this.Active_Histograms_Panel = new System.Windows.Forms.Panel();
            this.Save_Histograms_Events_History_Button = new System.Windows.Forms.Button();
            this.Always_Add_Histogram_Event_CheckBox = new System.Windows.Forms.CheckBox();
            this.Total_Histograms_Event_Count_Label = new System.Windows.Forms.Label();
            this.Clear_Histograms_Events_History_Button = new System.Windows.Forms.Button();
            this.Page8 = new System.Windows.Forms.TabPage();
            this.lblRSL = new System.Windows.Forms.Label();
            this.lblAWL = new System.Windows.Forms.Label();
            this.Clear_DTCs_From_Car_Button = new System.Windows.Forms.Button();
            this.Reset_Exist_Fault_Codes_Button = new System.Windows.Forms.Button();
            this.Get_Exist_Fault_Codes_Button = new System.Windows.Forms.Button();
            this.Always_Add_Fault_Code_CheckBox = new System.Windows.Forms.CheckBox();
            this.Total_Fault_Codes_Count_Label = new System.Windows.Forms.Label();
            this.Clear_Fault_Codes_History_Button = new System.Windows.Forms.Button();
            this.Save_Fault_Codes_History_Button = new System.Windows.Forms.Button();
            this.Fault_Codes_Grid = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn17 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn21 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn22 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Page9 = new System.Windows.Forms.TabPage();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.txtMSGX = new System.Windows.Forms.TextBox();
            this.label31 = new System.Windows.Forms.Label();
            this.rtbCreateMSGX = new System.Windows.Forms.RichTextBox();
            this.btnClearMSGX = new System.Windows.Forms.Button();
            this.btnMsgxCommand = new System.Windows.Forms.Button();
            this.rtbCanMSGX = new System.Windows.Forms.RichTextBox();
            this.lblTestCanMSGXstatus = new System.Windows.Forms.Label();
            this.btnStartCanMSGX = new System.Windows.Forms.Button();
            this.label30 = new System.Windows.Forms.Label();
            this.groupBox19 = new System.Windows.Forms.GroupBox();
            this.rtbCreateMinus = new System.Windows.Forms.RichTextBox();
            this.label70 = new System.Windows.Forms.Label();
            this.nudMinusTime = new System.Windows.Forms.NumericUpDown();
            this.btnMinusCommand = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.label68 = new System.Windows.Forms.Label();
            this.label69 = new System.Windows.Forms.Label();
            this.btnTestMinus = new System.Windows.Forms.Button();
            this.btnConvertCanIDX = new System.Windows.Forms.Button();
            this.label61 = new System.Windows.Forms.Label();
            this.rtbCanIDXServerCommand = new System.Windows.Forms.RichTextBox();
            this.groupBox16 = new System.Windows.Forms.GroupBox();
            this.rtbCreateIDX = new System.Windows.Forms.RichTextBox();
            this.btnClearIDX = new System.Windows.Forms.Button();
            this.btnIdxCommand = new System.Windows.Forms.Button();
            this.rtbCanIDX = new System.Windows.Forms.RichTextBox();
            this.lblTestCanIDXstatus = new System.Windows.Forms.Label();
            this.btnStartCanIDX = new System.Windows.Forms.Button();
            this.label63 = new System.Windows.Forms.Label();
            this.btnConvertFmsScanning = new System.Windows.Forms.Button();
            this.label60 = new System.Windows.Forms.Label();
            this.rtbFmsScanningServerCommand = new System.Windows.Forms.RichTextBox();
            this.btnConvertDiagnostic = new System.Windows.Forms.Button();
            this.lblDiagnosticServerCount = new System.Windows.Forms.Label();
            this.rtbDiagnosticServerCommand = new System.Windows.Forms.RichTextBox();
            this.groupBox11 = new System.Windows.Forms.GroupBox();
            this.MINUS_DETECTION_Pic = new System.Windows.Forms.PictureBox();
            this.lblAnalogIgnition = new System.Windows.Forms.Label();
            this.label73 = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.lblGpsIgnition = new System.Windows.Forms.Label();
            this.label72 = new System.Windows.Forms.Label();
            this.rtbCreateDiagnostic = new System.Windows.Forms.RichTextBox();
            this.btnStopTestDiagnostics = new System.Windows.Forms.Button();
            this.btnDiagnosticCommand = new System.Windows.Forms.Button();
            this.btnStartTestDiagnostics = new System.Windows.Forms.Button();
            this.Ignition_State_Result = new System.Windows.Forms.Label();
            this.label46 = new System.Windows.Forms.Label();
            this.Errors_Pic = new System.Windows.Forms.PictureBox();
            this.label45 = new System.Windows.Forms.Label();
            this.OBD_KLINE_Pic = new System.Windows.Forms.PictureBox();
            this.OBD_CANBUS_Pic = new System.Windows.Forms.PictureBox();
            this.label43 = new System.Windows.Forms.Label();
            this.label44 = new System.Windows.Forms.Label();
            this.OBD_Communication_Pic = new System.Windows.Forms.PictureBox();
            this.J1708_Communication_Pic = new System.Windows.Forms.PictureBox();
            this.Cnbus_Communication_Pic = new System.Windows.Forms.PictureBox();
            this.label39 = new System.Windows.Forms.Label();
            this.label41 = new System.Windows.Forms.Label();
            this.label42 = new System.Windows.Forms.Label();
            this.label40 = new System.Windows.Forms.Label();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.rtbCreateFMS = new System.Windows.Forms.RichTextBox();
            this.lblTestAllParametersStatus = new System.Windows.Forms.Label();
            this.btnFmsCommand = new System.Windows.Forms.Button();
            this.btnStopTestAllParameters = new System.Windows.Forms.Button();
            this.label38 = new System.Windows.Forms.Label();
            this.label37 = new System.Windows.Forms.Label();
            this.btnStartServerTest = new System.Windows.Forms.Button();
            this.btnStartTestAllParameters = new System.Windows.Forms.Button();
            this.Page4 = new System.Windows.Forms.TabPage();
            this.btnSetParamsToDevice = new System.Windows.Forms.Button();
            this.label49 = new System.Windows.Forms.Label();
            this.txtReportFilter = new System.Windows.Forms.TextBox();
            this.label48 = new System.Windows.Forms.Label();
            this.lblSelected = new System.Windows.Forms.Label();
            this.label47 = new System.Windows.Forms.Label();
            this.label35 = new System.Windows.Forms.Label();
            this.txtEventsFilter = new System.Windows.Forms.TextBox();
            this.label34 = new System.Windows.Forms.Label();
            this.txtParametersIntervals = new System.Windows.Forms.TextBox();
            this.btnSetParamsToIntervals = new System.Windows.Forms.Button();
            this.Show_Values_In_Hex_Format = new System.Windows.Forms.CheckBox();
            this.Always_Add_Parameter_Event_CheckBox = new System.Windows.Forms.CheckBox();
            this.Total_Parameters_Event_Count_Label = new System.Windows.Forms.Label();
            this.Clear_Parameters_Events_History_Button = new System.Windows.Forms.Button();
            this.Save_Parameters_Events_History_Button = new System.Windows.Forms.Button();
            this.Parameters_Events_Grid = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Page3 = new System.Windows.Forms.TabPage();
            this.label29 = new System.Windows.Forms.Label();
            this.lblSelectedRules = new System.Windows.Forms.Label();
            this.label71 = new System.Windows.Forms.Label();
            this.Always_Add_Rule_Event_CheckBox = new System.Windows.Forms.CheckBox();
            this.Total_Rules_Event_Count_Label = new System.Windows.Forms.Label();
            this.Clear_Rules_Events_History_Button = new System.Windows.Forms.Button();
            this.Save_Rules_Events_History_Button = new System.Windows.Forms.Button();
            this.Rules_Events_Grid = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PortConection = new System.IO.Ports.SerialPort(this.components);
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.Status_Label = new System.Windows.Forms.ToolStripStatusLabel();
            this.Progress_Status_Bar = new System.Windows.Forms.ToolStripProgressBar();
            this.Version_Status_Label = new System.Windows.Forms.ToolStripStatusLabel();
            this.Led_RX = new System.Windows.Forms.Panel();
            this.Led_TX = new System.Windows.Forms.Panel();
            this.Open_File_Dlg = new System.Windows.Forms.OpenFileDialog();
            this.Save_File_Dlg = new System.Windows.Forms.SaveFileDialog();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.copyToParametersToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyToFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sumValuesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip2 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.copyToClipboardToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sumValuesToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.mainMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.Page1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Parameters_Grid)).BeginInit();
            this.Page2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.Edit_Rule_GroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Rules_Grid)).BeginInit();
            this.Page6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).BeginInit();
            this.splitContainer3.Panel1.SuspendLayout();
            this.splitContainer3.Panel2.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            this.Histogram_Settings_GroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Histogram_Time_Interval_Numeric)).BeginInit();
            this.groupBox12.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Histogram_Parameters_Grid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Histogram_Total_Columns_Numeric)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.End_Histogram_Range_Numeric)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Start_Histogram_Range_Numeric)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Histogram_Grid)).BeginInit();
            this.Page5.SuspendLayout();
            this.OBD_Protocol_Settings_GroupBox.SuspendLayout();
            this.Other_Protocols_Settings_GroupBox.SuspendLayout();
            this.groupBox20.SuspendLayout();
            this.groupBox18.SuspendLayout();
            this.groupBox17.SuspendLayout();
            this.groupBox14.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Device_ID_Numeric)).BeginInit();
            this.groupBox13.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudToDeviceID)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudFromDeviceID)).BeginInit();
            this.groupBox5.SuspendLayout();
            this.gbxSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudTotalEngineFuel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudTotalEngineTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudTotalOdometer)).BeginInit();
            this.groupBox7.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DTC_To_Ignore_Grid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Debounce_Decline_DTC_Numeric)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Debounce_Accept_DTC_Numeric)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Debounce_Ignition_Off_Numeric)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Debounce_Ignition_On_Numeric)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Send_Params_Max_Message_Size)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Config_ID_Numeric)).BeginInit();
            this.groupBox6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DashBoard_Report_Time_Diff)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DashBoard_Report_Total_Time)).BeginInit();
            this.Page7.SuspendLayout();
            this.Active_Histograms_Panel.SuspendLayout();
            this.Page8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Fault_Codes_Grid)).BeginInit();
            this.Page9.SuspendLayout();
            this.groupBox9.SuspendLayout();
            this.groupBox19.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudMinusTime)).BeginInit();
            this.groupBox16.SuspendLayout();
            this.groupBox11.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MINUS_DETECTION_Pic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Errors_Pic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.OBD_KLINE_Pic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.OBD_CANBUS_Pic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.OBD_Communication_Pic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.J1708_Communication_Pic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Cnbus_Communication_Pic)).BeginInit();
            this.groupBox8.SuspendLayout();
            this.Page4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Parameters_Events_Grid)).BeginInit();
            this.Page3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Rules_Events_Grid)).BeginInit();
            this.statusStrip1.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.contextMenuStrip2.SuspendLayout();
            this.SuspendLayout();
            // 
            // Communication_Timer
            // 
            this.Communication_Timer.Interval = 1;
            this.Communication_Timer.Tick += new System.EventHandler(this.On_Communication_Timer_Tick);
            // 
            // DisconnectButton
            // 
            this.DisconnectButton.AutoSize = true;
            this.DisconnectButton.BackColor = System.Drawing.Color.White;
            this.DisconnectButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.DisconnectButton.Enabled = false;
            this.DisconnectButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.DisconnectButton.Image = ((System.Drawing.Image)(resources.GetObject("DisconnectButton.Image")));
            this.DisconnectButton.Location = new System.Drawing.Point(4, 110);
            this.DisconnectButton.Name = "DisconnectButton";
            this.DisconnectButton.Size = new System.Drawing.Size(122, 58);
            this.DisconnectButton.TabIndex = 23;
            this.DisconnectButton.TabStop = false;
            this.DisconnectButton.Text = "...Disconnect";
            this.DisconnectButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.DisconnectButton.UseCompatibleTextRendering = true;
            this.DisconnectButton.UseVisualStyleBackColor = false;
            this.DisconnectButton.Click += new System.EventHandler(this.DisconnectButton_Click);
            this.DisconnectButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ConnectButton_KeyDown);
            // 
            // ConnectButton
            // 
            this.ConnectButton.AutoSize = true;
            this.ConnectButton.BackColor = System.Drawing.Color.White;
            this.ConnectButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ConnectButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.ConnectButton.Image = ((System.Drawing.Image)(resources.GetObject("ConnectButton.Image")));
            this.ConnectButton.Location = new System.Drawing.Point(4, 50);
            this.ConnectButton.Name = "ConnectButton";
            this.ConnectButton.Size = new System.Drawing.Size(122, 58);
            this.ConnectButton.TabIndex = 22;
            this.ConnectButton.TabStop = false;
            this.ConnectButton.Text = "Connect...";
            this.ConnectButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.ConnectButton.UseCompatibleTextRendering = true;
            this.ConnectButton.UseVisualStyleBackColor = true;
            this.ConnectButton.Click += new System.EventHandler(this.ConnectButton_Click);
            this.ConnectButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ConnectButton_KeyDown);
            // 
            // ComComboBox
            // 
            this.ComComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComComboBox.FormattingEnabled = true;
            this.ComComboBox.Location = new System.Drawing.Point(4, 3);
            this.ComComboBox.Name = "ComComboBox";
            this.ComComboBox.Size = new System.Drawing.Size(122, 21);
            this.ComComboBox.TabIndex = 26;
            this.ComComboBox.TabStop = false;
            this.ComComboBox.SelectedIndexChanged += new System.EventHandler(this.ComComboBox_SelectedIndexChanged);
            this.ComComboBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ConnectButton_KeyDown);
            // 
            // mainMenu
            // 
            this.mainMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem1,
            this.helpToolStripMenuItem});
            this.mainMenu.Location = new System.Drawing.Point(0, 0);
            this.mainMenu.Name = "mainMenu";
            this.mainMenu.Size = new System.Drawing.Size(1343, 24);
            this.mainMenu.TabIndex = 27;
            // 
            // fileToolStripMenuItem1
            // 
            this.fileToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MnuItemOpen,
            this.MenuItemOpenEventsLogFile,
            this.toolStripSeparator14,
            this.mnuItemSave,
            this.saveAsToolStripMenuItem,
            this.toolStripSeparator1,
            this.CreateServerCommandsMenuItem,
            this.DecodeServerCommandsMenuItem,
            this.toolStripSeparator13,
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem1.Name = "fileToolStripMenuItem1";
            this.fileToolStripMenuItem1.Size = new System.Drawing.Size(37, 20);
            this.fileToolStripMenuItem1.Text = "&File";
            // 
            // MnuItemOpen
            // 
            this.MnuItemOpen.Name = "MnuItemOpen";
            this.MnuItemOpen.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.O | System.Windows.Forms.Keys.Control)));
            this.MnuItemOpen.Size = new System.Drawing.Size(282, 22);
            this.MnuItemOpen.Text = "&Open Settings File...";
            this.MnuItemOpen.Click += new System.EventHandler(this.Open_Settings_Button_Click);
            // 
            // MenuItemOpenEventsLogFile
            // 
            this.MenuItemOpenEventsLogFile.Name = "MenuItemOpenEventsLogFile";
            this.MenuItemOpenEventsLogFile.Size = new System.Drawing.Size(282, 22);
            this.MenuItemOpenEventsLogFile.Text = "&Open Events Log File...";
            this.MenuItemOpenEventsLogFile.Click += new System.EventHandler(this.Open_Events_File);
            // 
            // toolStripSeparator14
            // 
            this.toolStripSeparator14.Name = "toolStripSeparator14";
            this.toolStripSeparator14.Size = new System.Drawing.Size(279, 6);
            // 
            // mnuItemSave
            // 
            this.mnuItemSave.Name = "mnuItemSave";
            this.mnuItemSave.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.S | System.Windows.Forms.Keys.Control)));
            this.mnuItemSave.Size = new System.Drawing.Size(282, 22);
            this.mnuItemSave.Text = "&Save";
            this.mnuItemSave.Click += new System.EventHandler(this.Save_Button_Click);
            // 
            // saveAsToolStripMenuItem
            // 
            this.saveAsToolStripMenuItem.Name = "saveAsToolStripMenuItem";
            this.saveAsToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.S | System.Windows.Forms.Keys.Control)
                        | System.Windows.Forms.Keys.Alt)));
            this.saveAsToolStripMenuItem.Size = new System.Drawing.Size(282, 22);
            this.saveAsToolStripMenuItem.Text = "Save &As...";
            this.saveAsToolStripMenuItem.Click += new System.EventHandler(this.Save_As_Button_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(279, 6);
            // 
            // CreateServerCommandsMenuItem
            // 
            this.CreateServerCommandsMenuItem.Name = "CreateServerCommandsMenuItem";
            this.CreateServerCommandsMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.C | System.Windows.Forms.Keys.Control)
                        | System.Windows.Forms.Keys.Alt)));
            this.CreateServerCommandsMenuItem.Size = new System.Drawing.Size(282, 22);
            this.CreateServerCommandsMenuItem.Text = "&Create Server Commands...";
            this.CreateServerCommandsMenuItem.Click += new System.EventHandler(this.Create_Server_Commands_Click);
            // 
            // DecodeServerCommandsMenuItem
            // 
            this.DecodeServerCommandsMenuItem.Name = "DecodeServerCommandsMenuItem";
            this.DecodeServerCommandsMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.L | System.Windows.Forms.Keys.Control)
                        | System.Windows.Forms.Keys.Alt)));
            this.DecodeServerCommandsMenuItem.Size = new System.Drawing.Size(282, 22);
            this.DecodeServerCommandsMenuItem.Text = "&Load Server Commands...";
            this.DecodeServerCommandsMenuItem.Click += new System.EventHandler(this.Decode_Server_Commands_Click);
            // 
            // toolStripSeparator13
            // 
            this.toolStripSeparator13.Name = "toolStripSeparator13";
            this.toolStripSeparator13.Size = new System.Drawing.Size(279, 6);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(282, 22);
            this.exitToolStripMenuItem.Text = "&Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.Exit_Button_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aboutToolStripMenuItem,
            this.Get_Diagnostic_From_Device_Button,
            this.refreshCOMPortsToolStripMenuItem,
            this.Get_VIN_Number_Button,
            this.getTachoDriverIDToolStripMenuItem,
            this.exportPrivatesListToolStripMenuItem,
            this.openParametersIdListToolStripMenuItem,
            this.velraDorWebsiteToolStripMenuItem,
            this.velraDorOnLinkedinToolStripMenuItem,
            this.velraDorOnYoutubeToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.helpToolStripMenuItem.Text = "&Help";
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
            this.aboutToolStripMenuItem.Text = "About...";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.About_Button_Click);
            // 
            // Get_Diagnostic_From_Device_Button
            // 
            this.Get_Diagnostic_From_Device_Button.Name = "Get_Diagnostic_From_Device_Button";
            this.Get_Diagnostic_From_Device_Button.Size = new System.Drawing.Size(220, 22);
            this.Get_Diagnostic_From_Device_Button.Text = "Get Diagnostic From Device";
            this.Get_Diagnostic_From_Device_Button.Click += new System.EventHandler(this.Get_Diagnostic_From_Device_Button_Click);
            // 
            // refreshCOMPortsToolStripMenuItem
            // 
            this.refreshCOMPortsToolStripMenuItem.Name = "refreshCOMPortsToolStripMenuItem";
            this.refreshCOMPortsToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
            this.refreshCOMPortsToolStripMenuItem.Text = "Refresh COM Ports";
            this.refreshCOMPortsToolStripMenuItem.Click += new System.EventHandler(this.refreshCOMPortsToolStripMenuItem_Click);
            // 
            // Get_VIN_Number_Button
            // 
            this.Get_VIN_Number_Button.Name = "Get_VIN_Number_Button";
            this.Get_VIN_Number_Button.Size = new System.Drawing.Size(220, 22);
            this.Get_VIN_Number_Button.Text = "Get VIN Number";
            this.Get_VIN_Number_Button.Click += new System.EventHandler(this.Get_VIN_Number_Button_Click);
            // 
            // getTachoDriverIDToolStripMenuItem
            // 
            this.getTachoDriverIDToolStripMenuItem.Name = "getTachoDriverIDToolStripMenuItem";
            this.getTachoDriverIDToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
            this.getTachoDriverIDToolStripMenuItem.Text = "Get Tacho Driver ID";
            this.getTachoDriverIDToolStripMenuItem.Click += new System.EventHandler(this.getTachoDriverIDToolStripMenuItem_Click);
            // 
            // exportPrivatesListToolStripMenuItem
            // 
            this.exportPrivatesListToolStripMenuItem.Enabled = false;
            this.exportPrivatesListToolStripMenuItem.Name = "exportPrivatesListToolStripMenuItem";
            this.exportPrivatesListToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
            this.exportPrivatesListToolStripMenuItem.Text = "Export Privates List";
            this.exportPrivatesListToolStripMenuItem.Visible = false;
            this.exportPrivatesListToolStripMenuItem.Click += new System.EventHandler(this.exportPrivatesListToolStripMenuItem_Click);
            // 
            // openParametersIdListToolStripMenuItem
            // 
            this.openParametersIdListToolStripMenuItem.Name = "openParametersIdListToolStripMenuItem";
            this.openParametersIdListToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
            this.openParametersIdListToolStripMenuItem.Text = "Export Parameters ID List";
            this.openParametersIdListToolStripMenuItem.Click += new System.EventHandler(this.openParametersIdListToolStripMenuItem_Click);
            // 
            // velraDorWebsiteToolStripMenuItem
            // 
            this.velraDorWebsiteToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("velraDorWebsiteToolStripMenuItem.Image")));
            this.velraDorWebsiteToolStripMenuItem.Name = "velraDorWebsiteToolStripMenuItem";
            this.velraDorWebsiteToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
            this.velraDorWebsiteToolStripMenuItem.Text = "VELRADOR Website";
            this.velraDorWebsiteToolStripMenuItem.Click += new System.EventHandler(this.velraDorWebsiteToolStripMenuItem_Click);
            // 
            // velraDorOnLinkedinToolStripMenuItem
            // 
            this.velraDorOnLinkedinToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("velraDorOnLinkedinToolStripMenuItem.Image")));
            this.velraDorOnLinkedinToolStripMenuItem.Name = "velraDorOnLinkedinToolStripMenuItem";
            this.velraDorOnLinkedinToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
            this.velraDorOnLinkedinToolStripMenuItem.Text = "VELRADOR On Linkedin";
            this.velraDorOnLinkedinToolStripMenuItem.Click += new System.EventHandler(this.velraDorOnLinkedinToolStripMenuItem_Click);
            // 
            // velraDorOnYoutubeToolStripMenuItem
            // 
            this.velraDorOnYoutubeToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("velraDorOnYoutubeToolStripMenuItem.Image")));
            this.velraDorOnYoutubeToolStripMenuItem.Name = "velraDorOnYoutubeToolStripMenuItem";
            this.velraDorOnYoutubeToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
            this.velraDorOnYoutubeToolStripMenuItem.Text = "VELRADOR On Youtube";
            this.velraDorOnYoutubeToolStripMenuItem.Click += new System.EventHandler(this.velraDorOnYoutubeToolStripMenuItem_Click);
            // 
            // splitContainer1
            // 
            this.splitContainer1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new System.Drawing.Point(0, 24);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.BackColor = System.Drawing.Color.Gray;
            this.splitContainer1.Panel1.Controls.Add(this.pictureBox3);
            this.splitContainer1.Panel1.Controls.Add(this.pictureBox2);
            this.splitContainer1.Panel1.Controls.Add(this.pictureBox1);
            this.splitContainer1.Panel1.Controls.Add(this.btnGetCurrentValues);
            this.splitContainer1.Panel1.Controls.Add(this.Load_All_Settings_From_Device_Button);
            this.splitContainer1.Panel1.Controls.Add(this.Get_Car_Type_Button);
            this.splitContainer1.Panel1.Controls.Add(this.Set_Car_Type_Button);
            this.splitContainer1.Panel1.Controls.Add(this.Send_All_Settings_To_Device_Button);
            this.splitContainer1.Panel1.Controls.Add(this.Total_Parameters_In_Use_Progress_Bar);
            this.splitContainer1.Panel1.Controls.Add(this.Star_Link_Type_Combo);
            this.splitContainer1.Panel1.Controls.Add(this.Do_Reset_Button);
            this.splitContainer1.Panel1.Controls.Add(this.ConnectButton);
            this.splitContainer1.Panel1.Controls.Add(this.DisconnectButton);
            this.splitContainer1.Panel1.Controls.Add(this.ComComboBox);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.tabControl1);
            this.splitContainer1.Size = new System.Drawing.Size(1343, 673);
            this.splitContainer1.SplitterDistance = 131;
            this.splitContainer1.SplitterWidth = 2;
            this.splitContainer1.TabIndex = 28;
            // 
            // pictureBox3
            // 
            this.pictureBox3.Location = new System.Drawing.Point(14, 437);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(115, 62);
            this.pictureBox3.TabIndex = 103;
            this.pictureBox3.TabStop = false;
            this.pictureBox3.Click += new System.EventHandler(this.pictureBox3_Click);
            // 
            // pictureBox2
            // 
            this.pictureBox2.Location = new System.Drawing.Point(44, 505);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(62, 62);
            this.pictureBox2.TabIndex = 102;
            this.pictureBox2.TabStop = false;
            this.pictureBox2.Click += new System.EventHandler(this.pictureBox2_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(29, 573);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(62, 62);
            this.pictureBox1.TabIndex = 101;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Click += new System.EventHandler(this.pictureBox1_Click);
            // 
            // btnGetCurrentValues
            // 
            this.btnGetCurrentValues.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnGetCurrentValues.AutoSize = true;
            this.btnGetCurrentValues.BackColor = System.Drawing.Color.White;
            this.btnGetCurrentValues.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnGetCurrentValues.Enabled = false;
            this.btnGetCurrentValues.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnGetCurrentValues.Image = ((System.Drawing.Image)(resources.GetObject("btnGetCurrentValues.Image")));
            this.btnGetCurrentValues.Location = new System.Drawing.Point(4, 350);
            this.btnGetCurrentValues.Name = "btnGetCurrentValues";
            this.btnGetCurrentValues.Size = new System.Drawing.Size(122, 61);
            this.btnGetCurrentValues.TabIndex = 33;
            this.btnGetCurrentValues.TabStop = false;
            this.btnGetCurrentValues.Text = "Get Current Values";
            this.btnGetCurrentValues.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolTip1.SetToolTip(this.btnGetCurrentValues, "Read Car\'s Type Defined Inside Device");
            this.btnGetCurrentValues.UseCompatibleTextRendering = true;
            this.btnGetCurrentValues.UseVisualStyleBackColor = false;
            this.btnGetCurrentValues.Click += new System.EventHandler(this.btnGetCurrentValues_Click);
            // 
            // Load_All_Settings_From_Device_Button
            // 
            this.Load_All_Settings_From_Device_Button.AutoSize = true;
            this.Load_All_Settings_From_Device_Button.BackColor = System.Drawing.Color.White;
            this.Load_All_Settings_From_Device_Button.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.Load_All_Settings_From_Device_Button.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.Load_All_Settings_From_Device_Button.Image = ((System.Drawing.Image)(resources.GetObject("Load_All_Settings_From_Device_Button.Image")));
            this.Load_All_Settings_From_Device_Button.Location = new System.Drawing.Point(4, 230);
            this.Load_All_Settings_From_Device_Button.Name = "Load_All_Settings_From_Device_Button";
            this.Load_All_Settings_From_Device_Button.Size = new System.Drawing.Size(122, 58);
            this.Load_All_Settings_From_Device_Button.TabIndex = 32;
            this.Load_All_Settings_From_Device_Button.TabStop = false;
            this.Load_All_Settings_From_Device_Button.Text = "Get Settings";
            this.Load_All_Settings_From_Device_Button.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.Load_All_Settings_From_Device_Button.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolTip1.SetToolTip(this.Load_All_Settings_From_Device_Button, "Load All Parameters,Rules,Histograms,And Global Settings From Device");
            this.Load_All_Settings_From_Device_Button.UseCompatibleTextRendering = true;
            this.Load_All_Settings_From_Device_Button.UseVisualStyleBackColor = false;
            this.Load_All_Settings_From_Device_Button.Click += new System.EventHandler(this.Load_All_Settings_From_Device_Button_Click);
            this.Load_All_Settings_From_Device_Button.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ConnectButton_KeyDown);
            // 
            // Get_Car_Type_Button
            // 
            this.Get_Car_Type_Button.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.Get_Car_Type_Button.AutoSize = true;
            this.Get_Car_Type_Button.BackColor = System.Drawing.Color.White;
            this.Get_Car_Type_Button.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.Get_Car_Type_Button.Enabled = false;
            this.Get_Car_Type_Button.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.Get_Car_Type_Button.Image = ((System.Drawing.Image)(resources.GetObject("Get_Car_Type_Button.Image")));
            this.Get_Car_Type_Button.Location = new System.Drawing.Point(4, 362);
            this.Get_Car_Type_Button.Name = "Get_Car_Type_Button";
            this.Get_Car_Type_Button.Size = new System.Drawing.Size(122, 58);
            this.Get_Car_Type_Button.TabIndex = 29;
            this.Get_Car_Type_Button.TabStop = false;
            this.Get_Car_Type_Button.Text = "Get Vehicle";
            this.Get_Car_Type_Button.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolTip1.SetToolTip(this.Get_Car_Type_Button, "Read Car\'s Type Defined Inside Device");
            this.Get_Car_Type_Button.UseCompatibleTextRendering = true;
            this.Get_Car_Type_Button.UseVisualStyleBackColor = false;
            this.Get_Car_Type_Button.Visible = false;
            this.Get_Car_Type_Button.Click += new System.EventHandler(this.Get_Car_Type_Button_Click);
            this.Get_Car_Type_Button.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ConnectButton_KeyDown);
            // 
            // Set_Car_Type_Button
            // 
            this.Set_Car_Type_Button.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.Set_Car_Type_Button.AutoSize = true;
            this.Set_Car_Type_Button.BackColor = System.Drawing.Color.White;
            this.Set_Car_Type_Button.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.Set_Car_Type_Button.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.Set_Car_Type_Button.Image = ((System.Drawing.Image)(resources.GetObject("Set_Car_Type_Button.Image")));
            this.Set_Car_Type_Button.Location = new System.Drawing.Point(4, 364);
            this.Set_Car_Type_Button.Name = "Set_Car_Type_Button";
            this.Set_Car_Type_Button.Size = new System.Drawing.Size(122, 58);
            this.Set_Car_Type_Button.TabIndex = 28;
            this.Set_Car_Type_Button.TabStop = false;
            this.Set_Car_Type_Button.Text = "Set Vehicle";
            this.Set_Car_Type_Button.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.Set_Car_Type_Button.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolTip1.SetToolTip(this.Set_Car_Type_Button, "Define Car Type Inside Device");
            this.Set_Car_Type_Button.UseCompatibleTextRendering = true;
            this.Set_Car_Type_Button.UseVisualStyleBackColor = false;
            this.Set_Car_Type_Button.Visible = false;
            this.Set_Car_Type_Button.Click += new System.EventHandler(this.Set_Car_Type_Button_Click);
            this.Set_Car_Type_Button.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ConnectButton_KeyDown);
            // 
            // Send_All_Settings_To_Device_Button
            // 
            this.Send_All_Settings_To_Device_Button.AutoSize = true;
            this.Send_All_Settings_To_Device_Button.BackColor = System.Drawing.Color.White;
            this.Send_All_Settings_To_Device_Button.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.Send_All_Settings_To_Device_Button.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.Send_All_Settings_To_Device_Button.Image = ((System.Drawing.Image)(resources.GetObject("Send_All_Settings_To_Device_Button.Image")));
            this.Send_All_Settings_To_Device_Button.Location = new System.Drawing.Point(4, 170);
            this.Send_All_Settings_To_Device_Button.Name = "Send_All_Settings_To_Device_Button";
            this.Send_All_Settings_To_Device_Button.Size = new System.Drawing.Size(122, 58);
            this.Send_All_Settings_To_Device_Button.TabIndex = 31;
            this.Send_All_Settings_To_Device_Button.TabStop = false;
            this.Send_All_Settings_To_Device_Button.Text = "Set Settings";
            this.Send_All_Settings_To_Device_Button.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.Send_All_Settings_To_Device_Button.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolTip1.SetToolTip(this.Send_All_Settings_To_Device_Button, "Send All Parameters,Rules,Histograms,And Global Settings To Device");
            this.Send_All_Settings_To_Device_Button.UseCompatibleTextRendering = true;
            this.Send_All_Settings_To_Device_Button.UseVisualStyleBackColor = false;
            this.Send_All_Settings_To_Device_Button.Click += new System.EventHandler(this.Send_All_Settings_To_Device_Button_Click);
            this.Send_All_Settings_To_Device_Button.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ConnectButton_KeyDown);
            // 
            // Total_Parameters_In_Use_Progress_Bar
            // 
            this.Total_Parameters_In_Use_Progress_Bar.BackColor = System.Drawing.Color.Red;
            this.Total_Parameters_In_Use_Progress_Bar.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.InitializeComponentPart2();
            this.InitializeComponentPart3();
            this.InitializeComponentPart4();
            this.InitializeComponentPart5();
            this.InitializeComponentPart6();
            this.InitializeComponentPart7();
        }

        #endregion
    }
}
