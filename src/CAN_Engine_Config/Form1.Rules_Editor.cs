/*
 * Keeps the rules, parameters and histograms grids in step with the lists built from them and with
 * rules, histograms and parameter settings received from the device. Update_Params_List rebuilds
 * Params_List from Parameters_Grid and labels each row by what uses it: periodic reports, rules in
 * Rules_List or histograms in Histograms_List. Those lists must be current first, which is why a
 * finished rule edit calls Update_Rules_List before Update_Params_List. Adding and editing a rule
 * are two-click flows driven by Add_Rule_Current_State and Rules_Edit_Current_State. Prepare_Rules
 * fills Rule_Resut_TextBox, and whether that text is empty or contains "Error" decides if the rule
 * may be saved. The remaining methods map IDs to grid rows, names, type names and row colours.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Management;
using System.IO.Ports;
using System.Net.Sockets;
using System.Net.Mail;
using INCOMING_MESSAGE_PARSER;
using PARAMETERS;
using Microsoft.Win32;
using RULES;
using HISTOGRAM_PARAMETER;



namespace CAN_Engine_Config
{
    public partial class Form1 : Form
    {

        /// <summary>
        /// Returns how many of the given parameters had no matching row in Parameters_Grid. It
        /// returns 9999 when the list is null or empty, or when no car category could be set and
        /// Car_Type_ID is not UInt16.MaxValue; in those cases the grid is not touched. The category
        /// is chosen from the car ID first, then from the parameters themselves.
        /// </summary>
        private int Update_Can_Engine_Parameters_On_GUI(List<Parameter_Struct> Parameters_List, UInt16 Car_Type_ID)
        {
            int i;
            int Returned_Value = 0;
            Boolean Right_Category_Found;
            if (Parameters_List != null)
            {
                if (Parameters_List.Count > 0)
                {

                    //first set the right car category
                    Right_Category_Found = Set_Car_Category_And_Car_Type_ComboBox_According_To_Received_Car_ID(Car_Type_ID);
                    // Falls back to the parameters: they are tried in list order, and the first
                    // one that sets a category stops the search.
                    if (Right_Category_Found == false)
                    {
                        for (i = 0; i < Parameters_List.Count; i++)
                        {
                            if (Set_Car_Category_According_To_Received_Parameter(Parameters_List[i]))
                            {
                                Right_Category_Found = true;
                                break;
                            }
                        }
                    }

                    //now update the parameters
                    if (Car_Type_ID == UInt16.MaxValue || Right_Category_Found == true)
                    {
                        // Runs either because a category was found or because Car_Type_ID is
                        // UInt16.MaxValue, which updates the grid even without a category match.
                        // Every row is reset to interval "0" and "Not In Use" first, so any
                        // parameter missing from the received list ends up cleared rather than
                        // keeping an old interval.
                        foreach (DataGridViewRow Row in Parameters_Grid.Rows)
                        {
                            Parameters_Grid.Rows[Row.Index].Cells[2].Value = "0";
                            Parameters_Grid.Rows[Row.Index].Cells[3].Value = "Not In Use";
                        }

                        // Column 2 holds the interval as text. Example: of 5 received parameters,
                        // 2 have IDs with no grid row, so those 2 are counted and the method
                        // returns 2.
                        for (i = 0; i < Parameters_List.Count; i++)
                        {
                            DataGridViewRow Parameter_Row = Get_Parameter_Row(Parameters_List[i]);
                            if (Parameter_Row != null)
                            {
                                Parameters_Grid[2, Parameter_Row.Index].Value = Parameters_List[i].Send_Parameter_Time_Interval.ToString();
                            }
                            else
                                Returned_Value++;
                        }

                        // Recomputes the state column and Params_List without a message box. If
                        // the received set uses more than the limit, the surplus rows are silently
                        // reset.
                        Update_Params_List(false);
                        return Returned_Value;
                    }
                }
            }
            // 9999 lets callers tell "nothing updated" apart from a count of unmatched parameters.
            return 9999;
        }

        /// <summary>
        /// Applies a rule received from the device. IDs 0 and UInt16.MaxValue are ignored. A rule
        /// whose ID already has a grid row is overwritten in place; any other rule is appended as a
        /// new row.
        /// </summary>
        private void Update_Recieved_Rule_From_Comm(Rule_Struct Rule)
        {
            if (Rule != null)
            {
                int Rule_Index_In_List = -1;
                if (Rule.Rule_ID != 0 && Rule.Rule_ID != UInt16.MaxValue)
                {
                    foreach (DataGridViewRow Row in Rules_Grid.Rows)
                    {
                        // Column 0 is parsed as decimal here, unlike the hex parameter IDs. Rows
                        // whose cell is not a number are skipped rather than ending the search. A
                        // null cell converts to 0, which can never match because ID 0 was excluded
                        // above.
                        try
                        {
                            UInt16 CAN_ID = Convert.ToUInt16((string)Row.Cells[0].Value);
                            if (CAN_ID == Rule.Rule_ID)
                            {
                                Rule_Index_In_List = Row.Index;
                                break;
                            }
                        }
                        catch
                        {
                            continue;
                        }
                    }
                    if (Rule_Index_In_List != -1)
                    {
                        // Columns 2 to 7 are overwritten from the received rule, while columns 0
                        // and 1 keep what the grid had. Event IDs are shown as upper-case hex
                        // without a prefix, so 26 becomes "1A".
                        Rules_Grid[2, Rule_Index_In_List].Value = Rule.Event_ID_When_Rule_Become_True.ToString("X");
                        Rules_Grid[3, Rule_Index_In_List].Value = Rule.Event_ID_When_Rule_Become_False.ToString("X");
                        Rules_Grid[4, Rule_Index_In_List].Value = Rule.Debounce_Time.ToString();
                        Rules_Grid[5, Rule_Index_In_List].Value = Rule.Rule_Equation;
                        Rules_Grid[6, Rule_Index_In_List].Value = Rule.Rule_Binary_Data_As_Text;
                        Rules_Grid[7, Rule_Index_In_List].Value = Rule.Get_Rule_Releated_Parameters_List_As_String();
                    }
                    else
                    {
                        // No grid row has this ID, so the rule is added with a placeholder name.
                        // It is wrapped in a one-item list because Add_Rules_To_Grid takes a list.
                        Rule.Rule_Name = "Unknown Rule Name";
                        List<Rule_Struct> Returned_List = new List<Rule_Struct>();
                        Returned_List.Add(Rule);
                        Add_Rules_To_Grid(Returned_List);

                    }

                }
            }
        }

        /// <summary>
        /// Merges a received histogram into Histograms_List by ID, ignoring IDs 0 and
        /// UInt16.MaxValue. A match has its fields copied onto the existing object, so other
        /// holders of that object see the new values. Otherwise the received object itself is
        /// appended.
        /// </summary>
        private void Update_Recieved_Histogram_From_Comm(Histogram_Parameter_Struct Histogram)
        {
            if (Histogram != null)
            {
                if (Histogram.Histogram_ID != 0 && Histogram.Histogram_ID != UInt16.MaxValue)
                {
                    for (int i = 0; i < Histograms_List.Count; i++)
                    {
                        if (Histograms_List[i].Histogram_ID == Histogram.Histogram_ID)
                        {
                            Histograms_List[i].Main_Parameter_ID = Histogram.Main_Parameter_ID;
                            Histograms_List[i].Start_Range = Histogram.Start_Range;
                            Histograms_List[i].End_Range = Histogram.End_Range;
                            Histograms_List[i].Total_Columns = Histogram.Total_Columns;
                            Histograms_List[i].Time_Interval = Histogram.Time_Interval;

                            // The connected list is cleared and refilled item by item rather than
                            // replaced, so the existing list instance is kept.
                            Histograms_List[i].Connected_Parameters_List.Clear();
                            for (int j = 0; j < Histogram.Connected_Parameters_List.Count; j++)
                                Histograms_List[i].Connected_Parameters_List.Add(Histogram.Connected_Parameters_List[j]);
                            // Returning here stops a matched histogram from also being appended
                            // below.
                            return;
                        }
                    }
                    Histograms_List.Add(Histogram);
                }
            }
        }

        /// <summary>
        /// Rebuilds Params_List and Current_Category_Parameters_List from Parameters_Grid. Uses
        /// Rules_List and Histograms_List as they stand, so those must already be current. Rows
        /// that don't yield a parameter are tinted pink and left out of both lists. When the flag
        /// is true, a message box reports that some rows were dropped for exceeding the limit.
        /// </summary>
        void Update_Params_List(Boolean Show_Message_Box_If_Have_Error)
        {
            Boolean Exceed_Params_Max_Number = false;
            String Current_Parameter_State;
            Parameter_Struct Param = null;
            Params_List.Clear();
            Current_Category_Parameters_List.Clear();

            foreach (DataGridViewRow Row in Parameters_Grid.Rows)
            {
                Param = new Parameter_Struct().Get_Parameter_From_Row(Row);
                // The state text is built per row. The first use found gives "Used By X", and each
                // later use appends ",Y". Example: a row with interval 10 that a rule also
                // references gets "Used By Periodic Report,Rules".
                Current_Parameter_State = "";
                if (Param != null)
                {
                    Current_Category_Parameters_List.Add(Param);
                    if (Param.Send_Parameter_Time_Interval > 0)
                    {
                        if (Current_Parameter_State == "")
                            Current_Parameter_State = "Used By Periodic Report";
                        else
                            Current_Parameter_State += ",Periodic Report";
                    }
                    // A parameter counts as used by rules when any rule in Rules_List lists its
                    // ID.
                    if (Check_If_Parameter_Is_In_Use_By_Rules(Param.Parameter_ID) == true)
                    {
                        if (Current_Parameter_State == "")
                            Current_Parameter_State = "Used By Rules";
                        else
                            Current_Parameter_State += ",Rules";
                    }
                    if (Check_If_Parameter_Is_In_Use_By_Histograms(Param.Parameter_ID) == true)
                    {
                        if (Current_Parameter_State == "")
                            Current_Parameter_State = "Used By Histograms";
                        else
                            Current_Parameter_State += ",Histograms";
                    }

                    if (Current_Parameter_State != "")
                    {
                        // At most 120 parameters may be in use, and grid order decides which ones
                        // are kept. Any further used parameter has its interval reset to "0", is
                        // marked "Not In Use" and sets the error flag.
                        // Current_Category_Parameters_List still received it above.
                        if (Params_List.Count < 120)
                        {
                            Params_List.Add(Param);
                            Parameters_Grid.Rows[Row.Index].Cells[3].Value = Current_Parameter_State;
                        }
                        else
                        {
                            Parameters_Grid.Rows[Row.Index].Cells[2].Value = "0";
                            Parameters_Grid.Rows[Row.Index].Cells[3].Value = "Not In Use";
                            Exceed_Params_Max_Number = true;
                        }
                    }
                    else
                    {
                        // Rows with no periodic interval and no rule or histogram reference are
                        // labelled "Not In Use" but stay in Current_Category_Parameters_List.
                        Parameters_Grid.Rows[Row.Index].Cells[3].Value = "Not In Use";
                    }
                }
                else
                {
                    // Pink marks a row whose parameter could not be read. This method only sets
                    // that colour; it doesn't clear it on valid rows.
                    Color New_Color = Color.FromArgb(255, 192, 192);
                    Parameters_Grid.Rows[Row.Index].DefaultCellStyle.BackColor = New_Color;
                }
            }
            // Integer percentage of the 120-slot limit. For example, 60 used gives 50 and 119 used
            // gives 99. Since the count is capped at 120, the value never exceeds 100.
            Total_Parameters_In_Use_Progress_Bar.Value = ((Params_List.Count * 100) / 120);
            Total_Valid_Params_Label.Text = Params_List.Count.ToString();
            Parameters_Grid.Refresh();



            // Only callers that pass true see this message. The received-parameters path passes
            // false.
            if (Show_Message_Box_If_Have_Error && Exceed_Params_Max_Number)
                MessageBox.Show("You are trying to use more parameters than the maximum number allowed.", "Simple eData Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Rebuilds Rules_List from Rules_Grid. Valid rows are set white and invalid ones pink.
        /// Each valid row is shown or hidden by whether its name contains the text in textBox3,
        /// ignoring case. Hidden rows are still added to Rules_List, so the count label and the
        /// 20-rule limit include filtered-out rules.
        /// </summary>
        void Update_Rules_List()
        {
            Rule_Struct Rule = null;
            Rules_List.Clear();

            foreach (DataGridViewRow Row in Rules_Grid.Rows)
            {
                Rule = new Rule_Struct().Get_Rule_From_Row(Row);
                if (Rule == null)
                {
                    Color New_Color = Color.FromArgb(255, 192, 192);
                    Rules_Grid.Rows[Row.Index].DefaultCellStyle.BackColor = New_Color;
                }
                else
                {
                    Color New_Color = Color.White;
                    Rules_Grid.Rows[Row.Index].DefaultCellStyle.BackColor = New_Color;
                    String First_Text_To_Filter, Second_Text_To_Filter;
                    First_Text_To_Filter = Second_Text_To_Filter = "";
                    First_Text_To_Filter = Rule.Rule_Name.ToUpper();
                    Second_Text_To_Filter = textBox3.Text.ToUpper();
                    // An empty filter box always matches, since every string contains "", so all
                    // valid rules are shown.
                    if (First_Text_To_Filter.Contains(Second_Text_To_Filter) == true)
                    {
                        Rules_Grid.Rows[Row.Index].Visible = true;
                    }
                    else
                        Rules_Grid.Rows[Row.Index].Visible = false;

                    Rules_List.Add(Rule);
                }
            }
            Total_Valid_Rules_Label.Text = Rules_List.Count.ToString();
            Rules_Grid.Refresh();
        }

        /// <summary>
        /// Linear search through every rule's related-parameter list, returning at the first match.
        /// An exception while reading one rule is swallowed, so the search moves on to the next
        /// rule.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)] Boolean Check_If_Parameter_Is_In_Use_By_Rules(UInt16 Parameter_ID)
        {
            for (int i = 0; i < Rules_List.Count; i++)
            {
                try
                {
                    if (Rules_List[i].Rule_Related_Parameters_List != null)
                    {
                        if (Rules_List[i].Rule_Related_Parameters_List.Count > 0)
                        {
                            for (int j = 0; j < Rules_List[i].Rule_Related_Parameters_List.Count; j++)
                            {
                                if (Rules_List[i].Rule_Related_Parameters_List[j] == Parameter_ID)
                                    return true;
                            }
                        }
                    }
                }
                catch { }
            }
            return false;
        }

        /// <summary>
        /// A parameter counts as used by a histogram if it is that histogram's main parameter or
        /// any of its connected parameters. A failure on one histogram is swallowed and the search
        /// continues.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)] Boolean Check_If_Parameter_Is_In_Use_By_Histograms(UInt16 Parameter_ID)
        {
            for (int i = 0; i < Histograms_List.Count; i++)
            {
                try
                {
                    if (Histograms_List[i].Main_Parameter_ID == Parameter_ID)
                        return true;

                    for (int j = 0; j < Histograms_List[i].Connected_Parameters_List.Count; j++)
                    {
                        if (Histograms_List[i].Connected_Parameters_List[j].Parameter_ID == Parameter_ID)
                            return true;
                    }

                }
                catch { }
            }

            return false;
        }


        /// <summary>
        /// Returns the index in Histograms_Objects_List of the control whose details carry this ID,
        /// or -1 when none does.
        /// </summary>
        int Get_Histogram_Position_In_GUI_List(UInt16 HistogramID)
        {
            for (int i = 0; i < Histograms_Objects_List.Count; i++)
            {
                if (Histograms_Objects_List[i].Histogram_Details.Histogram_ID == HistogramID)
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// Stacks the histogram controls vertically in list order. The first starts at Y = 50, and
        /// each next one sits 25 pixels below the previous one's bottom. Example: heights 100 and
        /// 80 give Y = 50 and Y = 175. Layout is suspended while moving them so the form lays out
        /// once.
        /// </summary>
        void Update_Histograms_Objects_On_GUI()
        {
            try
            {
                SuspendLayout();
                System.Drawing.Point New_Location;
                New_Location = new System.Drawing.Point();
                New_Location.X = 0;
                New_Location.Y = 50;
                for (int i = 0; i < Histograms_Objects_List.Count; i++)
                {
                    Histograms_Objects_List[i].Location = New_Location;
                    New_Location.Y += Histograms_Objects_List[i].Height + 25;
                }
                ResumeLayout();
            }
            catch
            {
                MessageBox.Show("ERROR IN CLIENT UPDATE IN GUI - ERROR ID 456 ", "Error");
            }
        }

        /// <summary>
        /// Reads Total_Data_Bytes bytes from Start_Pos as a big-endian unsigned number. The range
        /// check requires the last byte index, Start_Pos + Total_Data_Bytes - 1, to lie inside the
        /// list. A null list or an out-of-range request returns 0, which callers can't tell apart
        /// from a real zero value.
        /// </summary>
        UInt32 Get_Next_Data(List<byte> Data_List, int Start_Pos, int Total_Data_Bytes)
        {
            if (Data_List != null && (Total_Data_Bytes + Start_Pos - 1) < Data_List.Count)
            {
                UInt32 temp_uint = 0;

                while (Total_Data_Bytes != 0)
                {
                    // Each step shifts the running value left one byte and ORs in the next byte.
                    // Example: bytes 0x12, 0x34 from Start_Pos 0 give 0x1234. With more than 4
                    // bytes, the earliest ones are shifted out of the 32-bit result.
                    temp_uint = (UInt32)(Data_List[Start_Pos] | (temp_uint << 8));
                    Start_Pos++;
                    Total_Data_Bytes--;
                }
                return temp_uint;
            }
            else
                return 0;
        }

        /// <summary>
        /// Validates rule text and shows its binary form as hex in Rule_Resut_TextBox, with the
        /// related parameters in Rule_Releated_Parameters_TextBox. The text is space-normalised,
        /// checked, then turned into an object whose error flag and binary data decide the outcome.
        /// Every failure writes a red message containing "Error", which the add and edit buttons
        /// later test for. Blank input clears both boxes.
        /// </summary>
        void Prepare_Rules(String Data)
        {

            Rule_Resut_TextBox.Text = "";
            if (Data.Trim() != "")
            {
                String Trimmed_Data = Trim_Data(Data);
                if (Check_If_Rules_Data_Is_Valid(Trimmed_Data) == true)
                {
                    CAN_Engine_Processor.CAN_Engine_Base_Object Closers_Obj = Get_Object_From_Closers_Data(Trimmed_Data);
                    if (Closers_Obj != null)
                    {
                        if (Closers_Obj.Get_Error() == false)
                        {

                            String Data_As_Text = Closers_Obj.Get_Binary_Data();
                            // The limit of 128 applies to the binary text before hex conversion;
                            // anything longer is rejected as too long.
                            if (Data_As_Text.Length <= 128)
                            {
                                Data_As_Text = Message_Parser_Class.Convert_String_To_Hex(Data_As_Text);
                                Closers_Obj.Get_Display_Text();
                                Rule_Releated_Parameters_TextBox.Text = Closers_Obj.Get_Rule_Releated_Parameters_List();


                                Rule_Resut_TextBox.Text = Data_As_Text;
                                Rule_Resut_TextBox.ForeColor = Color.Black;
                            }
                            else
                            {
                                Rule_Resut_TextBox.Text = "Error - The rule is too long";
                                Rule_Resut_TextBox.ForeColor = Color.Red;
                                Rule_Releated_Parameters_TextBox.Text = "";
                            }
                        }
                        else
                        {
                            Rule_Resut_TextBox.Text = "Error - There is a syntax error in the rule definition.";
                            Rule_Resut_TextBox.ForeColor = Color.Red;
                            Rule_Releated_Parameters_TextBox.Text = "";
                        }
                    }
                    else
                    {
                        Rule_Resut_TextBox.Text = "Error - There is a syntax error in the rule definition.";
                        Rule_Resut_TextBox.ForeColor = Color.Red;
                        Rule_Releated_Parameters_TextBox.Text = "";
                    }
                }
                else
                {
                    Rule_Resut_TextBox.Text = "Error - There is a syntax error in the rule definition.";
                    Rule_Resut_TextBox.ForeColor = Color.Red;
                    Rule_Releated_Parameters_TextBox.Text = "";
                }
            }
            else
            {
                Rule_Resut_TextBox.Text = "";
                Rule_Resut_TextBox.ForeColor = Color.Black;
                Rule_Releated_Parameters_TextBox.Text = "";
            }
        }

        /// <summary>
        /// Copies the selected rule's equation, result and related parameters (columns 5 to 7) into
        /// the edit boxes, or clears them when no row is selected. It is also called with null
        /// arguments to restore the boxes from the grid after an edit or add ends.
        /// </summary>
        private void On_Rules_Grid_Click(object sender, DataGridViewCellEventArgs e)
        {
            if (Rules_Grid.CurrentCell != null)
            {
                if (Rules_Grid.CurrentCell.RowIndex < Rules_Grid.RowCount)
                {
                    Edit_Rule_TextBox.Text = (String)Rules_Grid.Rows[Rules_Grid.CurrentCell.RowIndex].Cells[5].Value;
                    Rule_Resut_TextBox.Text = (String)Rules_Grid.Rows[Rules_Grid.CurrentCell.RowIndex].Cells[6].Value;
                    Rule_Releated_Parameters_TextBox.Text = (String)Rules_Grid.Rows[Rules_Grid.CurrentCell.RowIndex].Cells[7].Value;
                    return;
                }
            }
            Edit_Rule_TextBox.Text = "";
            Rule_Resut_TextBox.Text = "";
            Rule_Releated_Parameters_TextBox.Text = "";
        }

        /// <summary>
        /// Two-click edit of the selected rule. The first click, with state 0, locks the other rule
        /// buttons and makes the equation box writable. The second click checks Rule_Resut_TextBox:
        /// if it is empty or contains "Error", Retry keeps editing and Cancel abandons the edit.
        /// Otherwise the boxes are written back to the selected row.
        /// </summary>
        private void Edit_Rule_Button_Click(object sender, EventArgs e)
        {
            if (Rules_Grid.CurrentCell != null)
            {
                if (Rules_Grid.CurrentCell.RowIndex < Rules_Grid.RowCount)
                {

                    if (Rules_Edit_Current_State == 0)
                    {
                        Rules_Edit_Current_State = 1;
                        Add_Rule_Button.Enabled = false;
                        Add_Minus_Rule_Button.Enabled = false;
                        Remove_Rule_Button.Enabled = false;
                        Remoove_All_Rules_Button.Enabled = false;
                        Edit_Rule_Button.Text = "Finish Edit Rule";
                        Change_Edit_Rule_TextBox_State(true);
                    }
                    else
                    {
                        String Text_To_Show = "";
                        if (Text_To_Show == "" && Rule_Resut_TextBox.Text == "")
                            Text_To_Show += "Empty Rule Could Not Be Added!";
                        // Only the first failing check produces a message, so an empty result is
                        // reported as empty, not as invalid.
                        if (Text_To_Show == "" && Rule_Resut_TextBox.Text.Contains("Error") == true)
                            Text_To_Show += "Invalid Rule Could Not Be Added";

                        if (Text_To_Show != "")
                        {
                            if (MessageBox.Show(Text_To_Show, "Simple eData", MessageBoxButtons.RetryCancel, MessageBoxIcon.Error) == DialogResult.Cancel)
                            {
                                Rules_Edit_Current_State = 0;
                                Add_Rule_Button.Enabled = true;
                                Add_Minus_Rule_Button.Enabled = true;
                                Remove_Rule_Button.Enabled = true;
                                Remoove_All_Rules_Button.Enabled = true;
                                Edit_Rule_Button.Text = "Start Edit Rule";
                                Change_Edit_Rule_TextBox_State(false);
                                // After a cancel, the boxes are reloaded from the unchanged grid
                                // row, which discards the typed text.
                                On_Rules_Grid_Click(null, null);
                            }
                        }
                        else
                        {
                            Rules_Edit_Current_State = 0;
                            Add_Rule_Button.Enabled = true;
                            Add_Minus_Rule_Button.Enabled = true;
                            Remove_Rule_Button.Enabled = true;
                            Remoove_All_Rules_Button.Enabled = true;
                            Edit_Rule_Button.Text = "Start Edit Rule";
                            Change_Edit_Rule_TextBox_State(false);


                            // The equation is stored space-normalised. The result and parameter
                            // columns take the text boxes as they are, so they must already hold
                            // what Prepare_Rules produced for this equation.
                            Rules_Grid[5, Rules_Grid.CurrentCell.RowIndex].Value = Trim_Data(Edit_Rule_TextBox.Text);
                            Rules_Grid[6, Rules_Grid.CurrentCell.RowIndex].Value = Rule_Resut_TextBox.Text;
                            Rules_Grid[7, Rules_Grid.CurrentCell.RowIndex].Value = Rule_Releated_Parameters_TextBox.Text;


                            // Rules_List is rebuilt before the parameters are recomputed, so
                            // the in-use check sees the edited rule.
                            Update_Rules_List();
                            Update_Params_List(true);
                            On_Rules_Grid_Click(null, null);
                        }
                    }
                    return;
                }
            }

            // Reached only when no valid row is selected; a successful or cancelled edit returns
            // before this point.
            MessageBox.Show("You must select a valid rule to update.", "Simple eData Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Two-click add. The first click, with state 0, refuses when 20 rules exist, otherwise
        /// clears the boxes and opens them for typing while disabling remove and edit. The second
        /// click either reports an empty or invalid result (Retry keeps editing, Cancel abandons)
        /// or builds a new rule from the boxes and appends it to the grid.
        /// </summary>
        private void Add_Rule_Button_Click(object sender, EventArgs e)
        {
            if (Add_Rule_Current_State == 0)
            {

                // The limit counts Rules_List, which includes rules hidden by the name filter.
                if (Rules_List.Count < 20)
                {
                    Add_Rule_Button.Text = "Save Rule";
                    Add_Rule_Current_State = 1;
                    Remove_Rule_Button.Enabled = false;
                    Remoove_All_Rules_Button.Enabled = false;
                    Edit_Rule_Button.Enabled = false;
                    Edit_Rule_TextBox.Text = "";
                    Rule_Resut_TextBox.Text = "";
                    Rule_Releated_Parameters_TextBox.Text = "";
                    Change_Edit_Rule_TextBox_State(true);
                }
                else
                    MessageBox.Show("There are too many rules defined.  The maximum number of rules is " + 20.ToString(), "Simple eData Error", MessageBoxButtons.OK, MessageBoxIcon.Error);

                return;
            }
            else
            {
                String Text_To_Show = "";
                if (Text_To_Show == "" && Rule_Resut_TextBox.Text == "")
                    Text_To_Show += "Empty Rule Could Not Be Added!";
                if (Text_To_Show == "" && Rule_Resut_TextBox.Text.Contains("Error") == true)
                    Text_To_Show += "Invalid Rule Could Not Be Added";

                if (Text_To_Show != "")
                {
                    if (MessageBox.Show(Text_To_Show, "Simple eData", MessageBoxButtons.RetryCancel, MessageBoxIcon.Error) == DialogResult.Cancel)
                    {
                        Add_Rule_Button.Text = "Add Rule";
                        Add_Rule_Current_State = 0;
                        Remove_Rule_Button.Enabled = true;
                        Remoove_All_Rules_Button.Enabled = true;
                        Edit_Rule_Button.Enabled = true;
                        Change_Edit_Rule_TextBox_State(false);

                        On_Rules_Grid_Click(null, null);
                    }
                }
                else
                {
                    Add_Rule_Button.Text = "Add Rule";
                    Add_Rule_Current_State = 0;
                    Remove_Rule_Button.Enabled = true;
                    Remoove_All_Rules_Button.Enabled = true;
                    Edit_Rule_Button.Enabled = true;

                    Change_Edit_Rule_TextBox_State(false);

                    List<Rule_Struct> New_Rule_List = new List<Rule_Struct>();
                    Rule_Struct New_Rule = new Rule_Struct();
                    // The new rule gets the next free ID, a placeholder name, event IDs 0 and
                    // debounce 1. Those can later be changed in the grid.
                    New_Rule.Rule_ID = Get_Next_Rule_ID();
                    New_Rule.Rule_Name = "Unknown Rule Name";
                    New_Rule.Event_ID_When_Rule_Become_True = 0;
                    New_Rule.Event_ID_When_Rule_Become_False = 0;
                    New_Rule.Debounce_Time = 1;
                    New_Rule.Rule_Equation = Trim_Data(Edit_Rule_TextBox.Text);
                    New_Rule.Rule_Binary_Data_As_Text = Rule_Resut_TextBox.Text;
                    New_Rule.Update_Rule_Releated_Parameters_List(Rule_Releated_Parameters_TextBox.Text);
                    New_Rule_List.Add(New_Rule);

                    Add_Rules_To_Grid(New_Rule_List);
                    On_Rules_Grid_Click(null, null);
                }
            }
        }

        /// <summary>
        /// Returns one more than the largest rule ID in Rules_List, or 1 when the list is empty.
        /// Example: IDs 1, 2 and 5 give 6. Gaps are not reused, and the UInt16 cast wraps a maximum
        /// of 65535 to 0.
        /// </summary>
        private UInt16 Get_Next_Rule_ID()
        {
            UInt16 Max_Rule_ID = 0;
            for (int i = 0; i < Rules_List.Count; i++)
            {
                if (Rules_List[i].Rule_ID > Max_Rule_ID)
                    Max_Rule_ID = Rules_List[i].Rule_ID;
            }

            return (UInt16)(Max_Rule_ID + 1);
        }

        /// <summary>
        /// Only the equation box has its read-only state toggled. The result box just changes
        /// colour between white and light grey, matching whether editing is open.
        /// </summary>
        void Change_Edit_Rule_TextBox_State(Boolean Enable)
        {
            if (Enable == true)
            {
                Edit_Rule_TextBox.BackColor = Color.White;
                Rule_Resut_TextBox.BackColor = Color.White;
                Edit_Rule_TextBox.ReadOnly = false;
            }
            else
            {
                Color New_Color = Color.FromArgb(240, 240, 240);
                Edit_Rule_TextBox.BackColor = New_Color;
                Rule_Resut_TextBox.BackColor = New_Color;
                Edit_Rule_TextBox.ReadOnly = true;
            }
        }

        /// <summary>
        /// Trims the ends, then collapses each run of spaces inside the text to a single space, so
        /// "  a   b  " becomes "a b". Only the space character is collapsed; tabs inside the text
        /// are kept.
        /// </summary>
        String Trim_Data(String Data)
        {
            String Trim_Data = Data.Trim();
            String Data_To_Return = "";
            Boolean Last_Was_Space = false;
            for (int i = 0; i < Trim_Data.Length; i++)
            {
                if (Trim_Data[i] != ' ')
                {
                    Data_To_Return += Trim_Data[i];
                    Last_Was_Space = false;
                }
                else
                {
                    if (Last_Was_Space == false)
                    {
                        Data_To_Return += Trim_Data[i];
                        Last_Was_Space = true;
                    }
                }
            }

            return Data_To_Return;
        }


        /// <summary>
        /// Looks the name up in Constants_Parameters_List first. Failing that, "Rule Const
        /// Parameter # 1" to "# 4" map to IDs 65521 to 65524, so "# 3" gives 65523. Any other name
        /// returns 0.
        /// </summary>
        UInt16 Get_Parameter_ID_From_Parameter_Name(String Param_Name)
        {
            for (int i = 0; i < Constants_Parameters_List.Count; i++)
            {
                if (Constants_Parameters_List[i].Parameter_Name == Param_Name)
                {
                    return Constants_Parameters_List[i].Parameter_ID;
                }
            }

            UInt16 Temp_UInt = 65521;
            for (int i = 0; i < 4; i++)
            {
                if (Param_Name == "Rule Const Parameter # " + (i + 1).ToString())
                {
                    return Temp_UInt;
                }
                Temp_UInt++;
            }

            return 0;
        }


        /// <summary>
        /// Reverse lookup over Constants_Parameters_List only. The rule-constant IDs 65521 to 65524
        /// are not in that list, so they return "Unknown Parameter Name".
        /// </summary>
        String Get_Parameter_Name_From_Parameter_ID(UInt16 Parameter_ID)
        {
            for (int i = 0; i < Constants_Parameters_List.Count; i++)
            {
                if (Constants_Parameters_List[i].Parameter_ID == Parameter_ID)
                {
                    return Constants_Parameters_List[i].Parameter_Name;
                }
            }
            return "Unknown Parameter Name";
        }

        /// <summary>
        /// Maps type codes 0 to 8 to display names. Any other code gives "Unknown Parameter Type".
        /// </summary>
        String Get_Parameter_Type_Name(Byte Type)
        {
            switch (Type)
            {
                case 0:
                    return "Regular";

                case 1:
                    return "Count";

                case 2:
                    return "Difference";

                case 3:
                    return "Absolute Difference";

                case 4:
                    return "Time";

                case 5:
                    return "Odometer";

                case 6:
                    return "Sum";

                case 7:
                    return "Vss";

                case 8:
                    return "Difference Sum Parameter";


            }
            return "Unknown Parameter Type";
        }

        /// <summary>
        /// Maps the four message types 405, 406, 407 and 415 to report names. Any other value gives
        /// the unknown label.
        /// </summary>
        String Get_Parameter_Report_Type_Name(Int32 Message_Type)
        {
            switch (Message_Type)
            {
                case 405:
                    return "Periodic Report";

                case 406:
                    return "Rule Report";

                case 407:
                    return "Ignition Off Report";

                case 415:
                    return "Fault Code Report";

            }
            return "Unknown Parameter Report Type";
        }

        /// <summary>
        /// Uses the same four message types as Get_Parameter_Report_Type_Name, so a name and its
        /// row colour stay paired. Other types get white.
        /// </summary>
        Color Get_Parameter_Row_Color_According_To_Message_Type(Int32 Message_Type)
        {
            switch (Message_Type)
            {
                case 405:
                    return Color.Yellow;

                case 406:
                    return Color.GreenYellow;

                case 407:
                    return Color.Orange;

                case 415:
                    return Color.DeepSkyBlue;
            }
            return Color.White;
        }

        /// <summary>
        /// Finds the Parameters_Events_Grid row whose column 0, read as hex, equals the ID. A cell
        /// that can't be parsed ends the search with null instead of moving on to the next row.
        /// </summary>
        DataGridViewRow Get_Parameter_Event_Row_From_Parameter_ID(UInt16 Parameter_ID)
        {
            foreach (DataGridViewRow Row in Parameters_Events_Grid.Rows)
            {
                try
                {
                    UInt16 CAN_ID = Convert.ToUInt16((String)Row.Cells[0].Value, 16);
                    if (CAN_ID == Parameter_ID)
                    {
                        return Row;
                    }
                }
                catch
                {
                    return null;
                }
            }
            return null;
        }

        /// <summary>
        /// Finds the Parameters_Grid row whose column 1, read as hex, equals the parameter's ID;
        /// for example "1A" matches ID 26. A null parameter or ID 0 never matches. Rows with
        /// unparsable cells are skipped.
        /// </summary>
        DataGridViewRow Get_Parameter_Row(Parameter_Struct Parameter)
        {
            if (Parameter != null)
            {
                if (Parameter.Parameter_ID != 0)
                {
                    foreach (DataGridViewRow Row in Parameters_Grid.Rows)
                    {
                        try
                        {
                            UInt16 CAN_ID = Convert.ToUInt16((String)Row.Cells[1].Value, 16);
                            if (CAN_ID == Parameter.Parameter_ID)
                            {
                                return Row;
                            }
                        }
                        catch
                        {
                            continue;
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Same lookup as for parameter events, but over Fault_Codes_Grid. Column 0 is read as hex,
        /// and the first unparsable row also ends the search with null.
        /// </summary>
        DataGridViewRow Get_Fault_Code_Row_From_Fault_Code_ID(UInt16 Fault_Code_ID)
        {
            foreach (DataGridViewRow Row in Fault_Codes_Grid.Rows)
            {
                try
                {
                    UInt16 CAN_ID = Convert.ToUInt16((String)Row.Cells[0].Value, 16);
                    if (CAN_ID == Fault_Code_ID)
                    {
                        return Row;
                    }
                }
                catch
                {
                    return null;
                }
            }
            return null;
        }

    }
}
