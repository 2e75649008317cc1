/*
 * Holds the state of the main Windows Forms window as fields only, with no methods. One group is
 * the designer controls: menus, tab pages, grids, buttons, numeric inputs, check boxes, file
 * dialogs, a serial port and a timer. The other group is the business-logic state: parameter,
 * histogram and rule lists, a command queue with a position index, integer counters and flags,
 * file names, edit-state integers and separate byte buffers for each kind of event data. Every
 * reference-type field starts as null and every int or bool starts at 0 or false until it is
 * assigned.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using MESSAGE_BUILDER;

namespace CAN_Engine_Config
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// A System.Windows.Forms.Timer raises its Tick event on the UI thread, so code run from it
        /// can update these controls without Invoke. Any slow work done in a Tick handler freezes
        /// the whole window for as long as it runs.
        /// </summary>
        private Timer Communication_Timer;

        private Button DisconnectButton;

        private Button ConnectButton;

        private ComboBox ComComboBox;

        private MenuStrip mainMenu;

        private ToolStripMenuItem fileToolStripMenuItem1;

        private ToolStripMenuItem MnuItemOpen;

        private ToolStripMenuItem mnuItemSave;

        private ToolStripMenuItem saveAsToolStripMenuItem;

        private ToolStripSeparator toolStripSeparator1;

        private ToolStripMenuItem exitToolStripMenuItem;

        private ToolStripMenuItem helpToolStripMenuItem;

        private ToolStripMenuItem aboutToolStripMenuItem;

        private SplitContainer splitContainer1;

        /// <summary>
        /// SerialPort raises DataReceived on a worker thread, not the UI thread. Code that reacts
        /// to incoming bytes must marshal to the UI thread with Invoke or BeginInvoke before it
        /// touches any control declared here. Opening a port that is already in use, or one that no
        /// longer exists, throws instead of returning a status.
        /// </summary>
        private System.IO.Ports.SerialPort PortConection;

        private StatusStrip statusStrip1;

        private ToolStripStatusLabel Status_Label;

        private Panel Led_RX;

        private Panel Led_TX;

        private TabControl tabControl1;

        private TabPage Page2;

        private SplitContainer splitContainer2;

        private RichTextBox Rule_Resut_TextBox;

        private ListBox Rules_Params_List_Box;

        /// <summary>
        /// When AllowUserToAddRows is on, a DataGridView keeps an empty new-row placeholder as its
        /// last row. Rows.Count then includes that row, so a loop over the grid's rows must skip it
        /// to avoid reading empty cells.
        /// </summary>
        private DataGridView Rules_Grid;

        private GroupBox groupBox2;

        private GroupBox Edit_Rule_GroupBox;

        private Label Total_Valid_Rules_Label;

        private Button Remove_Rule_Button;

        private Button Add_Rule_Button;

        private TextBox Rule_Releated_Parameters_TextBox;

        private DataGridViewTextBoxColumn Rule_ID_COlumn;

        private DataGridViewTextBoxColumn Rule_Name_Column;

        private DataGridViewTextBoxColumn Event_ID_On_True_Column;

        private DataGridViewTextBoxColumn Event_ID_On_False_Column;

        private DataGridViewTextBoxColumn Rule_Debounce_Time_Column;

        private DataGridViewTextBoxColumn Rule_Equation_Column;

        private DataGridViewTextBoxColumn Binary_Data_Column;

        private DataGridViewTextBoxColumn Rule_Related_Parameters_Col;

        /// <summary>
        /// ProgressBar.Value must stay between Minimum and Maximum, and a value outside that range
        /// throws ArgumentOutOfRangeException. A count larger than Maximum has to be clamped, or
        /// Maximum raised, before it is assigned.
        /// </summary>
        private ProgressBar Total_Parameters_In_Use_Progress_Bar;

        private Button Load_All_Settings_From_Device_Button;

        private Button Send_All_Settings_To_Device_Button;

        private ComboBox CarsCategoryComboBox;

        private Button Add_Modulo_Operator_Button;

        private CheckBox Show_Values_In_Hex_Format;

        private ComboBox Star_Link_Type_Combo;

        private CheckBox Always_Add_Histogram_Event_CheckBox;

        private Button Save_Histograms_Events_History_Button;

        private GroupBox groupBox3;

        private Button Add_Multi_Operator_Button;

        private Button Add_Divide_Operator_Button;

        private Button Add_Minus_Operator_Button;

        private Button Add_Plus_Operator_Button;

        private Button Clean_Spaces_Button;

        private Button Add_Closers_Button;

        private Button Add_TimeOf_Function;

        private Button Add_And_Operator_Button;

        private Button Add_Or_Operator_Button;

        private Button Add_Diff_Operator_Button;

        private Button Add_Not_Equall_Operator_Button;

        private Button Add_Equall_Operator_Button;

        private Button Add_Less_Or_Equall_Operator_Button;

        private Button Add_Greater_Or_Equall_Operator_Button;

        private Button Add_Less_Operator_Button;

        private Button Add_Greater_Operator_Button;

        private Button Add_Count_Function;

        private Button Reset_Text_Button;

        private GroupBox groupBox4;

        private RichTextBox Edit_Rule_TextBox;

        private TabPage Page1;

        private DataGridView Parameters_Grid;

        /// <summary>
        /// ShowDialog returns DialogResult.OK only when the user confirms a file. A cancel must
        /// leave the chosen path unused rather than reading FileName.
        /// </summary>
        private OpenFileDialog Open_File_Dlg;

        private SaveFileDialog Save_File_Dlg;

        private Button Do_Reset_Button;

        private TabPage Page6;

        private SplitContainer splitContainer3;

        private Button Remove_Histogram_Button;

        private Button Edit_Histogram_Button;

        private Label Total_Valid_Histograms_Label;

        private Button Add_Histogram_Button;

        private DataGridView Histogram_Grid;

        private GroupBox Histogram_Settings_GroupBox;

        /// <summary>
        /// NumericUpDown.Value is a decimal, so using it as a count needs an explicit conversion to
        /// int. Assigning a value outside Minimum..Maximum throws, for example loading 0 when
        /// Minimum is 1.
        /// </summary>
        private NumericUpDown Histogram_Total_Columns_Numeric;

        private Label label18;

        /// <summary>
        /// The start and end range inputs are independent controls. Each one checks only its own
        /// Minimum and Maximum, so nothing here keeps the start value at or below the end value.
        /// </summary>
        private NumericUpDown End_Histogram_Range_Numeric;

        private Label label17;

        private NumericUpDown Start_Histogram_Range_Numeric;

        private Label label16;

        private Button Add_Main_Parameter_To_Histogram_Button;

        private TextBox Histogram_Main_Parameter_ID_Textbox;

        private Label label15;

        private TextBox Histogram_Name_Textbox;

        private Label label5;

        private TextBox Histogram_ID_Textbox;

        private Label label3;

        private Button Remove_Related_Parameter_From_Histogram_Button;

        private Button Add_Related_Parameter_To_Histogram_Button;

        private GroupBox groupBox12;

        private DataGridView Histogram_Parameters_Grid;

        private Button Edit_Rule_Button;

        /// <summary>
        /// A single ToolTip component serves many controls. Each control gets its own text through
        /// SetToolTip on this one instance.
        /// </summary>
        private ToolTip toolTip1;

        private Button Set_Car_Type_Button;

        private Button Get_Car_Type_Button;

        private TabPage Page3;

        private TabPage Page4;

        private Label Total_Parameters_Event_Count_Label;

        private Button Clear_Parameters_Events_History_Button;

        private Button Save_Parameters_Events_History_Button;

        private DataGridView Parameters_Events_Grid;

        private ToolStripSeparator toolStripSeparator14;

        private Label Total_Histograms_Event_Count_Label;

        private Button Clear_Histograms_Events_History_Button;

        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn15;

        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn16;

        private Label One_Column_Range_Result;

        private Label label19;

        private Label label21;

        private NumericUpDown Histogram_Time_Interval_Numeric;

        private Label label20;

        private Button Add_Sum_Function;

        private ToolStripMenuItem Get_Diagnostic_From_Device_Button;

        private ToolStripMenuItem Get_VIN_Number_Button;

        private Button Clear_Rules_Events_History_Button;

        private ToolStripMenuItem DecodeServerCommandsMenuItem;

        private ToolStripSeparator toolStripSeparator13;

        private Button Save_Rules_Events_History_Button;

        private TabPage Page7;

        private Panel Active_Histograms_Panel;

        private TabPage Page8;

        private Button Remoove_All_Rules_Button;

        private Button Remove_All_Histograms_Button;

        private Label Total_Fault_Codes_Count_Label;

        private Button Clear_Fault_Codes_History_Button;

        private Button Save_Fault_Codes_History_Button;

        private DataGridView Fault_Codes_Grid;

        private Button Clear_DTCs_From_Car_Button;

        private Button Reset_Exist_Fault_Codes_Button;

        private Button Get_Exist_Fault_Codes_Button;

        private DataGridView Rules_Events_Grid;

        private CheckBox Always_Add_Fault_Code_CheckBox;

        private TextBox textBox1;

        private Label label24;

        private Label label25;

        private TextBox textBox2;

        private ToolStripMenuItem MenuItemOpenEventsLogFile;

        private Label label26;

        private TextBox textBox3;

        private CheckBox Always_Add_Rule_Event_CheckBox;

        private ComboBox CarsTypesComboBox;

        private CheckBox Always_Add_Parameter_Event_CheckBox;

        private Label Total_Rules_Event_Count_Label;

        /// <summary>
        /// ToolStripProgressBar.Value has the same rule as ProgressBar: it must stay within
        /// Minimum..Maximum or the assignment throws.
        /// </summary>
        private ToolStripProgressBar Progress_Status_Bar;

        private Label Total_Valid_Params_Label;

        private ToolStripStatusLabel Version_Status_Label;

        // -------------------------------------------------------------
        // Business-logic member variables
        // -------------------------------------------------------------

        private ENET3_Manage.Enet3_Manager ENET3;

        /// <summary>
        /// The full parameter list. It stays null until it is assigned, so any use before loading
        /// throws NullReferenceException.
        /// </summary>
        private List<PARAMETERS.Parameter_Struct> Params_List;

        /// <summary>
        /// Has the same element type as Params_List but is declared as a separate field. Whether
        /// the two refer to the same list depends entirely on how each one is assigned.
        /// </summary>
        private List<PARAMETERS.Parameter_Struct> Current_Category_Parameters_List;

        /// <summary>
        /// Histogram and rule lists, and the command queue below, are also null until assigned.
        /// Count is only meaningful after a List instance exists.
        /// </summary>
        private List<HISTOGRAM_PARAMETER.Histogram_Parameter_Struct> Histograms_List;

        private List<RULES.Rule_Struct> Rules_List;

        /// <summary>
        /// A queue of commands to send. It is paired with Commands_List_Position, the int index
        /// just below.
        /// </summary>
        private List<GLOBALS.Command_To_Send_Object> Commands_List;

        /// <summary>
        /// An index into Commands_List. The valid range is 0 to Count - 1, so with three queued
        /// commands only 0, 1 and 2 can be read, and reading at Count throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        private int Commands_List_Position;

        /// <summary>
        /// These timer fields are plain int counters, not Timer objects. Each starts at 0, and its
        /// value changes only where it is assigned.
        /// </summary>
        private int Send_Command_Timeout_Timer;

        private int SentBurnTimer;

        private int TestAllParametersTimer;

        private int CanIDXTimer;

        private int CanMSGXTimer;

        private int TestDiagnosticsTimer;

        /// <summary>
        /// These test flags start as false. Each one is a separate bool, so any number of them can
        /// be set at the same time.
        /// </summary>
        private bool TestAllParametersFlag;

        private bool CanIDXFlag;

        private bool CanMSGXFlag;

        private bool TestDiagnosticsFlag;

        /// <summary>
        /// An int retry count that starts at 0.
        /// </summary>
        private int Send_Command_Total_Retries;

        /// <summary>
        /// File-name strings start as null, not empty. A check for a chosen file has to handle
        /// null, for example with string.IsNullOrEmpty.
        /// </summary>
        private string OpenFileName;

        private string SaveFileName;

        /// <summary>
        /// Version-upgrade file and section names are kept as the two separate strings
        /// Vesrion_Upgrade_File_Name and Vesrion_Upgrade_Section_Name.
        /// </summary>
        private string Vesrion_Upgrade_File_Name;

        private string Vesrion_Upgrade_Section_Name;

        /// <summary>
        /// Starts as false, like every bool field in this class.
        /// </summary>
        private bool Send_Version_Upgrade_Command;

        /// <summary>
        /// These edit and add states are raw ints that start at 0. No named constants for their
        /// values appear in this class.
        /// </summary>
        private int Rules_Edit_Current_State;

        private int Histogram_Edit_Current_State;

        private int Add_Rule_Current_State;

        private int Add_Histogram_Current_State;

        /// <summary>
        /// This type and Enet3_Manager come from namespaces that have no using directive, which is
        /// why they are written fully qualified.
        /// </summary>
        private IniFile.Version_Upgrade_Manager VERSION_UPGRADE;

        private IniFile.APPLICATION_SETTINGS App_Settings;

        /// <summary>
        /// A list of byte lists. Each inner list is a separate byte sequence, so an empty inner
        /// list and a missing entry are different states, and the outer list itself is null until
        /// it is created.
        /// </summary>
        private List<List<byte>> Recieved_Messages_List;

        /// <summary>
        /// Separate byte buffers for rule events, parameter events, fault-code events and last
        /// histogram values. Appending to one buffer leaves the others unchanged.
        /// </summary>
        private List<byte> Rules_Events_Data_List;

        private List<byte> Params_Events_Data_List;

        private List<byte> Fault_Codes_Events_Data_List;

        private List<byte> Histograms_Last_Values_Data_List;

        /// <summary>
        /// Message_Builder_Class is resolved through the using MESSAGE_BUILDER directive at the top
        /// of the file.
        /// </summary>
        private Message_Builder_Class Message_Builder;

        // Results the reply handlers return: go on (already ACKed), show the error, not this reply.
        private const byte GOT_DATA = 1;
        /// <summary>
        /// The codes 1, 3 and 5 are distinct, so a single byte comparison tells the three outcomes
        /// apart. As const fields they are fixed and cannot change at run time.
        /// </summary>
        private const byte COMM_ERROR = 3;
        private const byte Dont_Continue_Message_Handling = 5;

        /// <summary>
        /// Histogram_Object is written without a namespace prefix, so it resolves from this
        /// namespace or from the imported MESSAGE_BUILDER namespace.
        /// </summary>
        private List<Histogram_Object> Histograms_Objects_List;

        /// <summary>
        /// Cars, categories, parameters and parameter sets are held in four separate lists of types
        /// nested under GLOBALS, and each list starts as null.
        /// </summary>
        private List<GLOBALS.Car_Details_Object> Constants_Cars_List;

        private List<GLOBALS.Category_Details_Object> Constants_Categories_List;

        private List<GLOBALS.Parameter_Details_Object> Constants_Parameters_List;

        private List<GLOBALS.Parameters_Set_Details_Object> Constants_Parameters_Sets_List;

        /// <summary>
        /// A plain string that starts as null.
        /// </summary>
        private string MicroType;

        private Label label28;

        private Label label27;

        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn9;

        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn11;

        private DataGridViewTextBoxColumn Column1;

        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn12;

        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn13;

        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn14;

        private DataGridViewTextBoxColumn Column2;

        private DataGridViewTextBoxColumn Column3;

        private CheckBox chkShowUsedOnly;

        /// <summary>
        /// ComboBox.SelectedIndex is -1 when nothing is selected. Code that uses it as an index
        /// must check for -1 first.
        /// </summary>
        private ComboBox cbxSelectPages;

        private Label label33;

        /// <summary>
        /// TextBox.Text is a string, so reading a number from it needs parsing. Non-numeric text
        /// makes int.Parse throw, while int.TryParse returns false.
        /// </summary>
        private TextBox txtParametersIntervals;

        private Button btnSetParamsToIntervals;

        private Label label34;

        private Label label35;

        private TextBox txtEventsFilter;

        private Label label36;

        private TextBox textBox4;

        private TabPage Page9;

        private Button btnStartTestAllParameters;

        private GroupBox groupBox8;

        private Label label37;

        private Label label38;

        private GroupBox groupBox11;

        private Label label40;

        private PictureBox OBD_Communication_Pic;

        private PictureBox J1708_Communication_Pic;

        private PictureBox Cnbus_Communication_Pic;

        private Label label39;

        private Label label41;

        private Label label42;

        private PictureBox OBD_KLINE_Pic;

        private PictureBox OBD_CANBUS_Pic;

        private Label label43;

        private Label label44;

        private PictureBox Errors_Pic;

        private Label label45;

        private Button btnStopTestDiagnostics;

        private Button btnStartTestDiagnostics;

        private Label Ignition_State_Result;

        private Label label46;

        private Button btnStopTestAllParameters;

        private ToolStripMenuItem getTachoDriverIDToolStripMenuItem;

        private Label label48;

        private Label lblSelected;

        private Label label47;

        /// <summary>
        /// A ContextMenuStrip opens on a right-click over each control whose ContextMenuStrip
        /// property refers to it.
        /// </summary>
        private ContextMenuStrip contextMenuStrip1;

        private ToolStripMenuItem copyToParametersToolStripMenuItem;

        private ToolStripMenuItem copyToFileToolStripMenuItem;

        private ToolStripMenuItem copyToolStripMenuItem;

        private ToolStripMenuItem sumValuesToolStripMenuItem;

        private Label label49;

        private TextBox txtReportFilter;

        private RichTextBox rtbParamsServerCommand;

        private Label lblParamsServerCount;

        private Button btnConvertParams;

        private Button btnConvertRules;

        private Label lblRulesServerCount;

        private RichTextBox rtbRulesServerCommand;

        private Button btnConvertVehicle;

        private Label lblVehicleServerCount;

        private RichTextBox rtbVehicleServerCommand;

        private Button btnConvertDiagnostic;

        private Label lblDiagnosticServerCount;

        private RichTextBox rtbDiagnosticServerCommand;

        private Button btnSetParamsToDevice;

        private Label lblRSL;

        private Label lblAWL;

        private DataGridViewTextBoxColumn Column_Param_Name;

        private DataGridViewTextBoxColumn Column_Param_ID;

        private DataGridViewTextBoxColumn Column_Send_Parameter_Time_Interval;

        private DataGridViewTextBoxColumn Column_Is_In_Use;

        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;

        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;

        private DataGridViewTextBoxColumn Column4;

        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn8;

        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn10;

        private DataGridViewTextBoxColumn Column7;

        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;

        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;

        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;

        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;

        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn7;

        private DataGridViewTextBoxColumn Column5;

        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn17;

        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn21;

        private DataGridViewTextBoxColumn Column9;

        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn22;

        private Button btnStartServerTest;

        private Button btnConvertFmsScanning;

        private Label label60;

        private RichTextBox rtbFmsScanningServerCommand;

        private Button btnStartCanIDX;

        private GroupBox groupBox16;

        private Label lblTestCanIDXstatus;

        private Label label63;

        private RichTextBox rtbCanIDX;

        private Button btnClearIDX;

        private Button btnConvertCanIDX;

        private Label label61;

        private RichTextBox rtbCanIDXServerCommand;

        private GroupBox groupBox19;

        private Label label2;

        private Label label68;

        private Label label69;

        private Button btnTestMinus;

        private NumericUpDown nudMinusTime;

        private Label label70;

        private RichTextBox rtbCreateDiagnostic;

        private Button btnDiagnosticCommand;

        private Label lblTestAllParametersStatus;

        private RichTextBox rtbCreateMinus;

        private Button btnMinusCommand;

        private RichTextBox rtbCreateIDX;

        private Button btnIdxCommand;

        private RichTextBox rtbCreateFMS;

        private Button btnFmsCommand;

        private ToolStripMenuItem CreateServerCommandsMenuItem;

        private ToolStripMenuItem refreshCOMPortsToolStripMenuItem;

        private Label lblAnalogIgnition;

        private Label label73;

        private Label lblGpsIgnition;

        private Label label72;

        private TabPage Page5;

        private Button btnConvertVersion;

        private Label lblVersionServerCount;

        private RichTextBox rtbVersionServerCommand;

        private GroupBox groupBox20;

        private RichTextBox rtbGetTotalFuelServer;

        private RichTextBox rtbSetTotalFuelServer;

        private RichTextBox rtbGetTotalTimeServer;

        private RichTextBox rtbSetTotalTimeServer;

        private RichTextBox rtbGetOdometerServer;

        private RichTextBox rtbSetOdometerServer;

        private Button btnGetTotalFuelServer;

        private Button btnSetTotalFuelServer;

        private Button btnGetTotalTimeServer;

        private Button btnSetTotalTimeServer;

        private Button btnGetOdometerServer;

        private Button btnSetOdometerServer;

        private Button btnGetTotalFuel;

        private Button btnSetTotalFuel;

        private Button btnGetTotalTime;

        private Button btnSetTotalTime;

        private Button btnGetOdometer;

        private Button btnSetOdometer;

        private Label label77;

        private Label label78;

        private Label label79;

        private Label label80;

        private Label label81;

        private Label label82;

        private Label label83;

        private GroupBox groupBox18;

        private CheckBox chkEnableMinus;

        private GroupBox groupBox17;

        private Button btnEnableStarlink;

        private Button btnDisableStarlink;

        private GroupBox groupBox14;

        /// <summary>
        /// Device ID values come from NumericUpDown.Value as a decimal and must be converted before
        /// they are used as integers. Each value stays inside its control's own bounds.
        /// </summary>
        private NumericUpDown Device_ID_Numeric;

        private CheckBox chkForceDeviceID;

        private Button btnConvertGlobals;

        private Label lblGlobalServerCount;

        private RichTextBox rtbGlobalsServerCommand;

        private GroupBox groupBox13;

        private RichTextBox rtbChangeDeviceID;

        private Label label51;

        /// <summary>
        /// The from and to device-ID inputs are independent NumericUpDown controls. Neither one
        /// checks the other, so both can hold the same value.
        /// </summary>
        private NumericUpDown nudToDeviceID;

        private Label label50;

        private NumericUpDown nudFromDeviceID;

        private Button btnChangeID;

        private CheckBox Process_FMS_DTCs_CheckBox;

        private CheckBox Cnabus_Silent_Mode_CheckBox;

        private CheckBox Send_Data_Binary_CheckBox;

        private CheckBox Process_Canbus_When_Ign_Off_CheckBox;

        private GroupBox groupBox5;

        private Button btnRescueBurn;

        private Button Start_Burn_Button;

        private Label label4;

        private ComboBox Version_Id_Combo_Box;

        private Button Open_Version_File_Button;

        private GroupBox gbxSettings;

        private CheckBox chkSendParamsOnIgnOffAndCanAlive;

        private Label label67;

        private ComboBox Send_TotalFuel_Options_ComboBox;

        private Label label66;

        private ComboBox Send_TotalTime_Options_ComboBox;

        private NumericUpDown nudTotalEngineFuel;

        private NumericUpDown nudTotalEngineTime;

        private NumericUpDown nudTotalOdometer;

        private Label label65;

        private Label label64;

        private Label label62;

        private Label label54;

        private Label label52;

        private Label label58;

        private Label label57;

        private Label label53;

        private ComboBox Send_Odometer_Options_ComboBox;

        private Label label56;

        private Label label55;

        private Label label59;

        private GroupBox groupBox7;

        private CheckBox Report_Params_When_FaultCode_Occures_Check_Box;

        private GroupBox groupBox1;

        private DataGridView DTC_To_Ignore_Grid;

        private DataGridViewTextBoxColumn Column8;

        private Label label11;

        private NumericUpDown Debounce_Decline_DTC_Numeric;

        private Label label22;

        private NumericUpDown Debounce_Accept_DTC_Numeric;

        private Label label12;

        private CheckBox Send_Histograms_In_Trip_End_CheckBox;

        private CheckBox Report_Params_When_Rule_Occures_Check_Box;

        /// <summary>
        /// A baud selection read through SelectedItem is null when nothing is chosen, and
        /// SelectedIndex is -1 in that case.
        /// </summary>
        private ComboBox Canbus_Baud_ComboBox;

        private Label label23;

        private Label label13;

        private NumericUpDown Debounce_Ignition_Off_Numeric;

        private Label label10;

        private NumericUpDown Debounce_Ignition_On_Numeric;

        private Label label1;

        private NumericUpDown Send_Params_Max_Message_Size;

        private CheckBox Send_Params_In_Trip_End_CheckBox;

        private Label label14;

        private NumericUpDown Config_ID_Numeric;

        private GroupBox groupBox6;

        private Button Start_Dash_Board_Button;

        private Label label8;

        private NumericUpDown DashBoard_Report_Time_Diff;

        private Label label9;

        private Label label7;

        private NumericUpDown DashBoard_Report_Total_Time;

        private Label label6;

        private GroupBox OBD_Protocol_Settings_GroupBox;

        private CheckBox Process_OBD_KLINE_CheckBox;

        private GroupBox Other_Protocols_Settings_GroupBox;

        private CheckBox Process_Car_J1708_CheckBox;

        private CheckBox Process_Car_Canbus_CheckBox;

        private CheckBox Process_OBD_PWM_CheckBox;

        private CheckBox Process_OBD_VPW_CheckBox;

        private CheckBox Process_OBD_Canbus_CheckBox;

        private CheckBox OBD_Unit_Check_Box;

        private ToolStripMenuItem exportPrivatesListToolStripMenuItem;

        private ToolStripMenuItem velraDorWebsiteToolStripMenuItem;

        private GroupBox groupBox9;

        private TextBox txtMSGX;

        private Label label31;

        private RichTextBox rtbCreateMSGX;

        private Button btnClearMSGX;

        private Button btnMsgxCommand;

        private RichTextBox rtbCanMSGX;

        private Label lblTestCanMSGXstatus;

        private Button btnStartCanMSGX;

        private Label label30;

        private Button btnGetCurrentValues;

        private ContextMenuStrip contextMenuStrip2;

        private ToolStripMenuItem copyToClipboardToolStripMenuItem;

        private ToolStripMenuItem sumValuesToolStripMenuItem1;

        private Label label29;

        private Label lblSelectedRules;

        private Label label71;

        private ToolStripMenuItem velraDorOnLinkedinToolStripMenuItem;

        private ToolStripMenuItem velraDorOnYoutubeToolStripMenuItem;

        /// <summary>
        /// With AutoCheck on, checking one RadioButton unchecks the other radio buttons in the same
        /// parent container. Only buttons that share a parent exclude each other in this way.
        /// </summary>
        private RadioButton rdbMinusInputLow;

        private RadioButton rdbMinusOutput;

        private RadioButton rdbMinusDisable;

        private Button btnSetMinusCommand;

        private RichTextBox rtbSetMinusServer;

        private PictureBox MINUS_DETECTION_Pic;

        private Label label32;

        private RadioButton rdbMinusInputHigh;

        private PictureBox pictureBox1;

        private PictureBox pictureBox3;

        private PictureBox pictureBox2;

        private ToolStripMenuItem openParametersIdListToolStripMenuItem;

        /// <summary>
        /// This Button, like every control field here, is null until it is created and assigned.
        /// Event handlers that reach it before that would throw NullReferenceException.
        /// </summary>
        private Button Add_Minus_Rule_Button;
    }

}
