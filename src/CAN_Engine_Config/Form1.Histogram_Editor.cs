/*
 * Holds the histogram editor part of the main form: demo-data fillers, the OBD process check-box
 * interlocks, and the add, edit and parameter-grid handlers for histogram definitions. Add and
 * Edit each work as a two-press toggle: the first press unlocks Histogram_Settings_GroupBox and
 * disables the other list buttons, and the second press checks the fields with
 * Check_If_Histogram_GUI_Data_Is_Valid, builds a struct with Get_Histogram_From_GUI, and sums
 * device RAM with Get_Histogram_Size_In_Device_Ram_Memory. A definition is written into
 * Histograms_List, and Update_Histograms_On_GUI is called, only when that total stays under 2700.
 * Add_Histogram_Current_State, Histogram_Edit_Current_State and Histogram_Edit_Original_ID carry
 * the mode between presses.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace CAN_Engine_Config
{
    public partial class Form1 : Form
    {
        #region Histograms Utils

      

        #region Fill Demo Data

        /// <summary>
        /// Builds ten sample definitions and appends them straight to Histograms_List. It skips the
        /// two-histogram limit and the RAM size check that the Add button applies. Then it
        /// refreshes the list view once, after the loop.
        /// </summary>
        private void Fill_Histograms_For_Debug(object sender, EventArgs e)
        {
            // Histogram i gets ID i, main parameter ID i, i + 1 columns, a range of -100000000 to
            // 100000000 and an interval of 15.
            for (int i = 1; i <= 10; i++)
            {
                HISTOGRAM_PARAMETER.Histogram_Parameter_Struct Temp_Histogram = new HISTOGRAM_PARAMETER.Histogram_Parameter_Struct();
                Temp_Histogram.Histogram_Name = "Test Histogram No :" + Convert.ToString(i);
                Temp_Histogram.Histogram_ID = (UInt16)i;
                Temp_Histogram.Main_Parameter_ID = (UInt16)i;
                Temp_Histogram.Start_Range = -100000000;
                Temp_Histogram.End_Range = 100000000;
                Temp_Histogram.Total_Columns = (Byte)(i + 1);
                Temp_Histogram.Time_Interval = (UInt16)15;

                // Each branch connects a consecutive slice of Current_Category_Parameters_List.
                // Histograms 1 to 6 get i parameters, and histograms 7 to 10 get 11 - i. The
                // slices are indices 0, 1-2, 3-5, 6-9, 10-14, 15-19, 20-23, 24-26, 27-28 and 29.
                // Each count guard is one past the slice's last index. When the category list is
                // too short, that histogram is still added, but with no connected parameters.
                if (i == 1)
                {
                    if (Current_Category_Parameters_List.Count >= 1)
                    {
                        // The parameter is resolved again by its name against the same category
                        // list, rather than using the list element directly.
                        Temp_Histogram.Connected_Parameters_List.Add(Temp_Histogram.Get_Related_Parameter_By_Parameter_Name(Current_Category_Parameters_List[0].Parameter_Name, Current_Category_Parameters_List));
                    }
                }
                else if (i == 2)
                {
                    if (Current_Category_Parameters_List.Count >= 3)
                    {
                        Temp_Histogram.Connected_Parameters_List.Add(Temp_Histogram.Get_Related_Parameter_By_Parameter_Name(Current_Category_Parameters_List[1].Parameter_Name, Current_Category_Parameters_List));
                        Temp_Histogram.Connected_Parameters_List.Add(Temp_Histogram.Get_Related_Parameter_By_Parameter_Name(Current_Category_Parameters_List[2].Parameter_Name, Current_Category_Parameters_List));
                    }
                }
                else if (i == 3)
                {
                    if (Current_Category_Parameters_List.Count >= 6)
                    {

                        Temp_Histogram.Connected_Parameters_List.Add(Temp_Histogram.Get_Related_Parameter_By_Parameter_Name(Current_Category_Parameters_List[3].Parameter_Name, Current_Category_Parameters_List));
                        Temp_Histogram.Connected_Parameters_List.Add(Temp_Histogram.Get_Related_Parameter_By_Parameter_Name(Current_Category_Parameters_List[4].Parameter_Name, Current_Category_Parameters_List));
                        Temp_Histogram.Connected_Parameters_List.Add(Temp_Histogram.Get_Related_Parameter_By_Parameter_Name(Current_Category_Parameters_List[5].Parameter_Name, Current_Category_Parameters_List));
                    }
                }
                else if (i == 4)
                {
                    if (Current_Category_Parameters_List.Count >= 10)
                    {

                        Temp_Histogram.Connected_Parameters_List.Add(Temp_Histogram.Get_Related_Parameter_By_Parameter_Name(Current_Category_Parameters_List[6].Parameter_Name, Current_Category_Parameters_List));
                        Temp_Histogram.Connected_Parameters_List.Add(Temp_Histogram.Get_Related_Parameter_By_Parameter_Name(Current_Category_Parameters_List[7].Parameter_Name, Current_Category_Parameters_List));
                        Temp_Histogram.Connected_Parameters_List.Add(Temp_Histogram.Get_Related_Parameter_By_Parameter_Name(Current_Category_Parameters_List[8].Parameter_Name, Current_Category_Parameters_List));
                        Temp_Histogram.Connected_Parameters_List.Add(Temp_Histogram.Get_Related_Parameter_By_Parameter_Name(Current_Category_Parameters_List[9].Parameter_Name, Current_Category_Parameters_List));
                    }
                }
                else if (i == 5)
                {
                    if (Current_Category_Parameters_List.Count >= 15)
                    {

                        Temp_Histogram.Connected_Parameters_List.Add(Temp_Histogram.Get_Related_Parameter_By_Parameter_Name(Current_Category_Parameters_List[10].Parameter_Name, Current_Category_Parameters_List));
                        Temp_Histogram.Connected_Parameters_List.Add(Temp_Histogram.Get_Related_Parameter_By_Parameter_Name(Current_Category_Parameters_List[11].Parameter_Name, Current_Category_Parameters_List));
                        Temp_Histogram.Connected_Parameters_List.Add(Temp_Histogram.Get_Related_Parameter_By_Parameter_Name(Current_Category_Parameters_List[12].Parameter_Name, Current_Category_Parameters_List));
                        Temp_Histogram.Connected_Parameters_List.Add(Temp_Histogram.Get_Related_Parameter_By_Parameter_Name(Current_Category_Parameters_List[13].Parameter_Name, Current_Category_Parameters_List));
                        Temp_Histogram.Connected_Parameters_List.Add(Temp_Histogram.Get_Related_Parameter_By_Parameter_Name(Current_Category_Parameters_List[14].Parameter_Name, Current_Category_Parameters_List));
                    }
                }
                else if (i == 6)
                {
                    if (Current_Category_Parameters_List.Count >= 20)
                    {

                        Temp_Histogram.Connected_Parameters_List.Add(Temp_Histogram.Get_Related_Parameter_By_Parameter_Name(Current_Category_Parameters_List[15].Parameter_Name, Current_Category_Parameters_List));
                        Temp_Histogram.Connected_Parameters_List.Add(Temp_Histogram.Get_Related_Parameter_By_Parameter_Name(Current_Category_Parameters_List[16].Parameter_Name, Current_Category_Parameters_List));
                        Temp_Histogram.Connected_Parameters_List.Add(Temp_Histogram.Get_Related_Parameter_By_Parameter_Name(Current_Category_Parameters_List[17].Parameter_Name, Current_Category_Parameters_List));
                        Temp_Histogram.Connected_Parameters_List.Add(Temp_Histogram.Get_Related_Parameter_By_Parameter_Name(Current_Category_Parameters_List[18].Parameter_Name, Current_Category_Parameters_List));
                        Temp_Histogram.Connected_Parameters_List.Add(Temp_Histogram.Get_Related_Parameter_By_Parameter_Name(Current_Category_Parameters_List[19].Parameter_Name, Current_Category_Parameters_List));


                    }
                }
                else if (i == 7)
                {
                    if (Current_Category_Parameters_List.Count >= 24)
                    {

                        Temp_Histogram.Connected_Parameters_List.Add(Temp_Histogram.Get_Related_Parameter_By_Parameter_Name(Current_Category_Parameters_List[20].Parameter_Name, Current_Category_Parameters_List));
                        Temp_Histogram.Connected_Parameters_List.Add(Temp_Histogram.Get_Related_Parameter_By_Parameter_Name(Current_Category_Parameters_List[21].Parameter_Name, Current_Category_Parameters_List));
                        Temp_Histogram.Connected_Parameters_List.Add(Temp_Histogram.Get_Related_Parameter_By_Parameter_Name(Current_Category_Parameters_List[22].Parameter_Name, Current_Category_Parameters_List));
                        Temp_Histogram.Connected_Parameters_List.Add(Temp_Histogram.Get_Related_Parameter_By_Parameter_Name(Current_Category_Parameters_List[23].Parameter_Name, Current_Category_Parameters_List));

                    }
                }
                else if (i == 8)
                {
                    if (Current_Category_Parameters_List.Count >= 27)
                    {

                        Temp_Histogram.Connected_Parameters_List.Add(Temp_Histogram.Get_Related_Parameter_By_Parameter_Name(Current_Category_Parameters_List[24].Parameter_Name, Current_Category_Parameters_List));
                        Temp_Histogram.Connected_Parameters_List.Add(Temp_Histogram.Get_Related_Parameter_By_Parameter_Name(Current_Category_Parameters_List[25].Parameter_Name, Current_Category_Parameters_List));
                        Temp_Histogram.Connected_Parameters_List.Add(Temp_Histogram.Get_Related_Parameter_By_Parameter_Name(Current_Category_Parameters_List[26].Parameter_Name, Current_Category_Parameters_List));

                    }
                }
                else if (i == 9)
                {
                    if (Current_Category_Parameters_List.Count >= 29)
                    {

                        Temp_Histogram.Connected_Parameters_List.Add(Temp_Histogram.Get_Related_Parameter_By_Parameter_Name(Current_Category_Parameters_List[27].Parameter_Name, Current_Category_Parameters_List));
                        Temp_Histogram.Connected_Parameters_List.Add(Temp_Histogram.Get_Related_Parameter_By_Parameter_Name(Current_Category_Parameters_List[28].Parameter_Name, Current_Category_Parameters_List));
                    }
                }
                else if (i == 10)
                {
                    if (Current_Category_Parameters_List.Count >= 30)
                    {
                        Temp_Histogram.Connected_Parameters_List.Add(Temp_Histogram.Get_Related_Parameter_By_Parameter_Name(Current_Category_Parameters_List[29].Parameter_Name, Current_Category_Parameters_List));
                    }
                }
                

            
                // This runs for every i, whether or not parameters were attached.
                Histograms_List.Add(Temp_Histogram);
            }
            // Update Data To GUI
            Update_Histograms_On_GUI();
        }
        #endregion

        #region Fill Demo Active Histograms Last Values
        /// <summary>
        /// Function That Fill Demo Active Histograms Last Values
        /// </summary>
        private void Fill_Demo_Histograms_Last_Values(object sender, EventArgs e)
        {
            for (int j = 1; j <= 10; j++)
            {
                // Each of the ten sample runtime histograms has j + 3 columns and five related
                // parameters. Histogram 1 therefore has 4 columns and histogram 10 has 13.
                HistogramDetails New_Histogram = new HistogramDetails();

                // ID
                New_Histogram.Histogram_ID = (UInt16)j;

                // NAME
                New_Histogram.Histogram_Name = "Test Histogram # " + Convert.ToString(j);

                // Total Columns
                New_Histogram.Histogram_Total_Columns = (Byte)(j + 3);

                // TOTAL PARAMS
                New_Histogram.Histogram_Total_Params = 5;

                // RELATED PARAMS
                for (int i = 1; i <= 5; i++)
                {
                    // All five related parameters carry the histogram number j as their ID, while
                    // their names count 1 to 5. As a result, IDs repeat within one histogram.
                    HistogramParameter New_Histogram_Param = new HistogramParameter();
                    New_Histogram_Param.Parameter_ID = (UInt16)j;
                    New_Histogram_Param.Parameter_Name = "Test Parameter # " + Convert.ToString(i);
                    New_Histogram.Histogram_Related_Params_List.Add(New_Histogram_Param);
                }

                // DATA
                for (int i = 0; i < j + 3; i++)
                {
                    HistogramColumn New_Histogram_Column = new HistogramColumn();

                    New_Histogram_Column.Column_ID = (Byte)(i);
                    New_Histogram_Column.Column_Total_Count = i * 1000;
                    // Stepping k by 10000 while k < 50000 gives exactly five last values per
                    // column: 0, 10000, 20000, 30000 and 40000. That matches the five related
                    // parameters.
                    for (int k = 0; k < 50000; k = k + 10000)
                    {
                        New_Histogram_Column.Column_Parameters_Last_Values.Add(k);
                    }

                    New_Histogram.Histogram_Columns_List.Add(New_Histogram_Column);
                }

                // Pairs the details with the value of Get_Time_In_Long_Format(). The object is
                // then both stored in Histograms_Objects_List and placed on
                // Active_Histograms_Panel as a control.
                Histogram_Object New_Obj = new Histogram_Object(New_Histogram, Get_Time_In_Long_Format());
                this.Histograms_Objects_List.Add(New_Obj);

                // Update Data To GUI
                Update_Histograms_Objects_On_GUI();
                // Add Object To Panel
                this.Active_Histograms_Panel.Controls.Add(New_Obj);
                // Recomputed on each pass, so after the loop the label shows the full list count,
                // including any objects that were already there.
                Int32 Total_Event_Count = Histograms_Objects_List.Count;
                Total_Histograms_Event_Count_Label.Text = Total_Event_Count.ToString();
            }
        }

        #endregion

        #endregion

        #region GUI

        #region OBD Process Options

        #region OBD_Unit_Check_Box_CheckedChanged
        /// <summary>
        /// Turning the OBD unit on enables its protocol boxes. VPW and PWM are enabled only while
        /// J1708 is unchecked, because the J1708 and VPW/PWM handlers keep those choices mutually
        /// exclusive. Turning it off disables all four boxes and clears them.
        /// </summary>
        private void OBD_Unit_Check_Box_CheckedChanged(object sender, EventArgs e)
        {
            if (OBD_Unit_Check_Box.Checked)
            {
                Process_OBD_Canbus_CheckBox.Enabled = true;
                Process_OBD_KLINE_CheckBox.Enabled = true;
                // If J1708 is already chosen, VPW and PWM stay disabled, because the J1708 handler
                // disabled them.
                if (Process_Car_J1708_CheckBox.Checked == false)
                {
                    Process_OBD_VPW_CheckBox.Enabled = true;
                    Process_OBD_PWM_CheckBox.Enabled = true;
                }
            }
            else
            {
                // Disable Sub Items
                Process_OBD_Canbus_CheckBox.Enabled = false;
                Process_OBD_VPW_CheckBox.Enabled = false;
                Process_OBD_KLINE_CheckBox.Enabled = false;
                Process_OBD_PWM_CheckBox.Enabled = false;
                // Clear Sub Items 
                Process_OBD_Canbus_CheckBox.Checked = false;
                Process_OBD_VPW_CheckBox.Checked = false;
                Process_OBD_KLINE_CheckBox.Checked = false;
                Process_OBD_PWM_CheckBox.Checked = false;

            }
        }
        #endregion

        #region Process_OBD_Canbus_CheckBox_CheckedChanged
        /// <summary>
        /// The silent-mode box is forced off and locked while OBD CAN processing is on. Unchecking
        /// CAN only unlocks it and leaves it unchecked.
        /// </summary>
        private void Process_OBD_Canbus_CheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (Process_OBD_Canbus_CheckBox.Checked)
            {
                Cnabus_Silent_Mode_CheckBox.Checked = false;
                Cnabus_Silent_Mode_CheckBox.Enabled = false;
            }
            else
            {
                Cnabus_Silent_Mode_CheckBox.Enabled = true;
            }
        }
        #endregion

        #region Process_OBD_VPW_CheckBox_CheckedChanged
        /// <summary>
        /// Checking VPW clears and locks J1708. Unchecking VPW unlocks J1708 only if PWM is also
        /// unchecked, because either of the two keeps J1708 blocked.
        /// </summary>
        private void Process_OBD_VPW_CheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (Process_OBD_VPW_CheckBox.Checked)
            {
                Process_Car_J1708_CheckBox.Checked = false;
                Process_Car_J1708_CheckBox.Enabled = false;
            }
            else
            {
                if (Process_OBD_PWM_CheckBox.Checked == false)
                    Process_Car_J1708_CheckBox.Enabled = true;
            }
        }
        #endregion

        #region Process_OBD_PWM_CheckBox_CheckedChanged
        /// <summary>
        /// Mirror of the VPW handler: J1708 is unlocked only once neither PWM nor VPW is checked.
        /// </summary>
        private void Process_OBD_PWM_CheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (Process_OBD_PWM_CheckBox.Checked)
            {
                Process_Car_J1708_CheckBox.Checked = false;
                Process_Car_J1708_CheckBox.Enabled = false;
            }
            else
            {
                if (Process_OBD_VPW_CheckBox.Checked == false)
                    Process_Car_J1708_CheckBox.Enabled = true;
            }

        }
        #endregion

        #region Process_Car_J1708_CheckBox_CheckedChanged
        /// <summary>
        /// Checking J1708 clears and locks both VPW and PWM. Unchecking it re-enables them only
        /// while the OBD unit box is checked, so a disabled OBD unit keeps them locked.
        /// </summary>
        private void Process_Car_J1708_CheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (Process_Car_J1708_CheckBox.Checked)
            {
                Process_OBD_VPW_CheckBox.Checked = false;
                Process_OBD_VPW_CheckBox.Enabled = false;
                Process_OBD_PWM_CheckBox.Checked = false;
                Process_OBD_PWM_CheckBox.Enabled = false;
            }
            else
            {
                if (OBD_Unit_Check_Box.Checked)
                {
                    Process_OBD_VPW_CheckBox.Enabled = true;
                    Process_OBD_PWM_CheckBox.Enabled = true;
                }
            }
        }
        #endregion

        #endregion

        #region Histograms Controls

        /// <summary>
        /// State 0 means idle and state 1 means entering a new histogram. The first press opens the
        /// settings fields with defaults. The second press validates and saves.
        /// </summary>
        private void Add_Histogram_Button_Click(object sender, EventArgs e)
        {
            if (Add_Histogram_Current_State == 0)
            {
                // Check That Histograms List Count < 2 (Configurable)
                if (this.Histograms_List.Count < 2)
                {
                    Add_Histogram_Button.Text = "Save Histogram";
                    Add_Histogram_Current_State = 1;

                    // Remove, Remove All and Edit are locked while adding, so the list cannot
                    // change under the pending entry.
                    Remove_Histogram_Button.Enabled = false;
                    Remove_All_Histograms_Button.Enabled = false;
                    Edit_Histogram_Button.Enabled = false;
                    Histogram_Settings_GroupBox.Enabled = true;

                    Set_Histogram_Params_To_Defaults();
                }
                else
                {
                    Int32 Max = 2; // Configurable
                    System.Windows.Forms.MessageBox.Show("There are too many histograms defined. The maximum number of histograms is " + Convert.ToString(Max), "Simple eData Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

            }
            else
            {
                // An empty string means every field check passed. Otherwise the string is the
                // first failing check's message.
                String Validate_Err_Str = Check_If_Histogram_GUI_Data_Is_Valid();
                if (Validate_Err_Str != "")
                {
                    // Retry leaves the form in save mode with the fields as typed. Cancel returns
                    // to idle and wipes the fields.
                    if (System.Windows.Forms.MessageBox.Show(Validate_Err_Str, "Simple eData", MessageBoxButtons.RetryCancel, MessageBoxIcon.Error) == DialogResult.Cancel)
                    {
                        Add_Histogram_Button.Text = "Add Histogram";
                        Add_Histogram_Current_State = 0;

                        Remove_Histogram_Button.Enabled = true;
                        Remove_All_Histograms_Button.Enabled = true;
                        Edit_Histogram_Button.Enabled = true;
                        Histogram_Settings_GroupBox.Enabled = false;

                        Set_Histogram_Params_To_Defaults();
                    }
                }
                else
                {
                    // A null result means one of the conversions in Get_Histogram_From_GUI threw.
                    // In that case the form stays in save mode after the error box.
                    HISTOGRAM_PARAMETER.Histogram_Parameter_Struct Current_Histogram = Get_Histogram_From_GUI();
                   
                    if (Current_Histogram != null)
                    {
                        // Check That OBD Ram Memory Is Fine
                        Int32 Current_Total_Histograms_Size = Get_Histogram_Size_In_Device_Ram_Memory(Current_Histogram);

                        // The new histogram's size is added to the size of every stored one. The
                        // full set must fit the device budget.
                        for (int i = 0; i < this.Histograms_List.Count; i++)
                        {
                            Current_Total_Histograms_Size = Get_Histogram_Size_In_Device_Ram_Memory(this.Histograms_List[i]) + Current_Total_Histograms_Size;
                        }

                        // Example: one stored histogram with 10 columns and 3 parameters takes 172
                        // bytes. A new one with 10 columns and 5 parameters takes 252 bytes. The
                        // total of 424 is under 2700, so the new one is accepted.
                        if (Current_Total_Histograms_Size < 2700)
                        {
                            this.Histograms_List.Add(Current_Histogram);

                            // Update Data To GUI
                            Update_Histograms_On_GUI();

                            Add_Histogram_Button.Text = "Add Histogram";
                            Add_Histogram_Current_State = 0;

                            Remove_Histogram_Button.Enabled = true;
                            Remove_All_Histograms_Button.Enabled = true;
                            Edit_Histogram_Button.Enabled = true;
                            Histogram_Settings_GroupBox.Enabled = false;
                        }
                        else
                        {
                            // An over-budget entry is not stored. Retry keeps the fields for the
                            // user to shrink columns or parameters, and Cancel resets them.
                            if (System.Windows.Forms.MessageBox.Show("This histogram size is too large to be saved.", "Simple eData", MessageBoxButtons.RetryCancel, MessageBoxIcon.Error) == DialogResult.Cancel)
                            {
                                Add_Histogram_Button.Text = "Add Histogram";
                                Add_Histogram_Current_State = 0;

                                Remove_Histogram_Button.Enabled = true;
                                Remove_All_Histograms_Button.Enabled = true;
                                Edit_Histogram_Button.Enabled = true;
                                Histogram_Settings_GroupBox.Enabled = false;

                                Set_Histogram_Params_To_Defaults();
                            }
                        }
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show("This histogram cannot be added to the list due to a data error.", "Simple eData Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
        }

        // ID shown in the fields when the current edit started; -1 when it could not be read.
        private Int32 Histogram_Edit_Original_ID = -1;

        /// <summary>
        /// Requires a selected grid row. State 0 starts an edit, and state 1 validates the fields
        /// and writes them back over the histogram whose ID was in the ID box when the edit
        /// started.
        /// </summary>
        private void Edit_Histogram_Button_Click(object sender, EventArgs e)
        {
            if (this.Histogram_Grid.CurrentCell != null && this.Histogram_Grid.CurrentCell.RowIndex < this.Histogram_Grid.RowCount)
            {

                if (Histogram_Edit_Current_State == 0)
                {
                    Histogram_Edit_Current_State = 1;
                    Edit_Histogram_Button.Text = "Finish Edit Histogram";
                    UInt16 Parsed_ID;
                    // A non-numeric ID is stored as -1. Since -1 equals no UInt16 ID, no stored
                    // histogram will match, and the finish step will refuse the edit.
                    Histogram_Edit_Original_ID = UInt16.TryParse(Histogram_ID_Textbox.Text, out Parsed_ID) ? Parsed_ID : -1;

                    // Add, Remove and Remove All are locked during an edit, so the list index
                    // found at finish time still refers to the same histogram.
                    Add_Histogram_Button.Enabled = false;
                    Remove_Histogram_Button.Enabled = false;
                    Remove_All_Histograms_Button.Enabled = false;
                    Histogram_Settings_GroupBox.Enabled = true;

                }
                else
                {
                    String Validate_Err_Str = Check_If_Histogram_GUI_Data_Is_Valid();
                    if (Validate_Err_Str != "")
                    {
                        if (System.Windows.Forms.MessageBox.Show(Validate_Err_Str, "Simple eData", MessageBoxButtons.RetryCancel, MessageBoxIcon.Error) == DialogResult.Cancel)
                        {
                            Histogram_Edit_Current_State = 0;
                            Edit_Histogram_Button.Text = "Start Edit Histogram";

                            Add_Histogram_Button.Enabled = true;
                            Remove_Histogram_Button.Enabled = true;
                            Remove_All_Histograms_Button.Enabled = true;
                            Histogram_Settings_GroupBox.Enabled = false;

                            // Re-runs the grid click handler with null sender and args after
                            // cancelling. That handler must accept nulls.
                            On_Histogram_Grid_Click(null, null);
                        }
                    }
                    else
                    {
                        // Check If Histogram is Fine
                        HISTOGRAM_PARAMETER.Histogram_Parameter_Struct Current_Histogram = Get_Histogram_From_GUI();
                        
                        if (Current_Histogram != null)
                        {
                            // Check That OBD Ram Memory Is Fine
                            Int32 Current_Total_Histograms_Size = Get_Histogram_Size_In_Device_Ram_Memory(Current_Histogram);

                            Int32 Histogram_Index = -1;

                            for (int i = 0; i < this.Histograms_List.Count; i++)
                            {
                                // The histogram being edited is matched by the ID it had when the
                                // edit started, and its old size is left out so it is not counted
                                // twice. If the user changes the ID, the edit is refused further down.
                                if (Histogram_Edit_Original_ID != Histograms_List[i].Histogram_ID)
                                    Current_Total_Histograms_Size = Get_Histogram_Size_In_Device_Ram_Memory(this.Histograms_List[i]) + Current_Total_Histograms_Size;
                                else
                                    Histogram_Index = i;
                            }
                            // Changing the ID during the edit makes the target index -1. The size
                            // check can still pass, but the data error message is then shown and
                            // the edit stays open.
                            if (Current_Histogram.Histogram_ID != Histogram_Edit_Original_ID)
                                Histogram_Index = -1;

                            // Uses the same 2700 budget as adding. The edited histogram's new size
                            // is counted in place of its old one.
                            if (Current_Total_Histograms_Size < 2700)
                            {
                                if (Histogram_Index != -1)
                                {
                                    // Replaces the stored definition in place, so its position in
                                    // Histograms_List is kept.
                                    this.Histograms_List[Histogram_Index] = Current_Histogram;

                                    Histogram_Edit_Current_State = 0;
                                    Edit_Histogram_Button.Text = "Start Edit Histogram";

                                    Add_Histogram_Button.Enabled = true;
                                    Remove_Histogram_Button.Enabled = true;
                                    Remove_All_Histograms_Button.Enabled = true;
                                    Histogram_Settings_GroupBox.Enabled = false;

                                    // Update Data To GUI
                                    Update_Histograms_On_GUI();

                                    // Called after the list refresh, so the grid click handler
                                    // sees the updated list.
                                    On_Histogram_Grid_Click(null, null);
                                }
                                else
                                {
                                    System.Windows.Forms.MessageBox.Show("This histogram cannot be added to the list due to a data error.", "Simple eData Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                            }
                            else
                            {
                                if (System.Windows.Forms.MessageBox.Show("This histogram size is too large to be saved.", "Simple eData", MessageBoxButtons.RetryCancel, MessageBoxIcon.Error) == DialogResult.Cancel)
                                {
                                    Histogram_Edit_Current_State = 0;
                                    Edit_Histogram_Button.Text = "Start Edit Histogram";

                                    Add_Histogram_Button.Enabled = true;
                                    Remove_Histogram_Button.Enabled = true;
                                    Remove_All_Histograms_Button.Enabled = true;
                                    Histogram_Settings_GroupBox.Enabled = false;

                                    On_Histogram_Grid_Click(null, null);
                                }
                            }
                        }
                        else
                        {
                            System.Windows.Forms.MessageBox.Show("This histogram cannot be added to the list due to a data error.", "Simple eData Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                }
            }
        }
    
        /// <summary>
        /// Reads every editor field into a new definition. Any conversion exception, for example an
        /// empty or non-numeric ID, an out-of-range value, or a bad hex cell in the parameter grid,
        /// makes the whole read return null instead of a partial struct.
        /// </summary>
        private HISTOGRAM_PARAMETER.Histogram_Parameter_Struct Get_Histogram_From_GUI()
        {
            try
            {
                // The histogram ID is read as decimal, while the main parameter and the connected
                // parameter IDs are read as base-16 text. This matches the "X" formatting used
                // when those fields are filled from the picker.
                HISTOGRAM_PARAMETER.Histogram_Parameter_Struct New_Histogram = new HISTOGRAM_PARAMETER.Histogram_Parameter_Struct();

                // ID
                New_Histogram.Histogram_ID = Convert.ToUInt16(this.Histogram_ID_Textbox.Text);

                // NAME
                New_Histogram.Histogram_Name = this.Histogram_Name_Textbox.Text;

                // Main ID
                New_Histogram.Main_Parameter_ID = Convert.ToUInt16(this.Histogram_Main_Parameter_ID_Textbox.Text, 16);

                // Start Range
                Decimal Cur_Start_Range = this.Start_Histogram_Range_Numeric.Value;
                // Convert.ToInt32 on a Decimal rounds any fraction and throws if the value falls
                // outside Int32, and the catch below turns that into null.
                New_Histogram.Start_Range = Convert.ToInt32(Cur_Start_Range);

                // End Range
                Decimal Cur_end_Range = this.End_Histogram_Range_Numeric.Value;
                New_Histogram.End_Range = Convert.ToInt32(Cur_end_Range);

                // Total Columns
                Decimal CurColumns = this.Histogram_Total_Columns_Numeric.Value;
                // Convert.ToByte throws above 255, so a column count over 255 makes the read fail
                // rather than wrap.
                New_Histogram.Total_Columns =Convert.ToByte(CurColumns);

                // Time Interval
                Decimal CurInterval = this.Histogram_Time_Interval_Numeric.Value;
                New_Histogram.Time_Interval = Convert.ToUInt16(CurInterval);

                // Connected Parameters
                foreach (System.Windows.Forms.DataGridViewRow Row in this.Histogram_Parameters_Grid.Rows)
                {
                    HISTOGRAM_PARAMETER.Simple_Parameter_Details_Struct Temp_Related_Param = new HISTOGRAM_PARAMETER.Simple_Parameter_Details_Struct();
                    // Column 0 holds the parameter ID as hex text and column 1 holds its name.
                    // These are the same cells that the add-parameter handler writes.
                    Temp_Related_Param.Parameter_ID = Convert.ToUInt16(((String)Row.Cells[0].Value), 16);
                    Temp_Related_Param.Parameter_Name = Convert.ToString(((String)Row.Cells[1].Value));
                    New_Histogram.Connected_Parameters_List.Add(Temp_Related_Param);
                }

                return New_Histogram;
            }
            catch (Exception)
            {
                return null;

            }

        }

        /// <summary>
        /// Estimates a definition's device RAM in bytes. Each column costs 5 bytes of column info
        /// plus 4 bytes per connected parameter, and there is a fixed 2 bytes overhead. A null
        /// definition returns -1.
        /// </summary>
        private Int32 Get_Histogram_Size_In_Device_Ram_Memory(HISTOGRAM_PARAMETER.Histogram_Parameter_Struct Histogram)
        {

            if (Histogram != null)
            {
                Int32 Histogram_Size = 0;
                // Example: 10 columns gives 10 * 5 + 2 = 52 bytes.
                Int32 Size_Of_Last_Column_Info_By_Byte = Histogram.Total_Columns * 5 + 2;

                // Continuing the example with 3 parameters and 10 columns: 3 * 10 * 4 = 120, plus
                // 52, for 172 bytes in total.
                Histogram_Size = Histogram.Connected_Parameters_List.Count * Histogram.Total_Columns * 4 + Size_Of_Last_Column_Info_By_Byte;

                return Histogram_Size;
            }
            else
            {
                return -1;
            }
        }

        /// <summary>
        /// Checks run in a fixed order, and only the first failure's message is returned. The order
        /// is name, main parameter text, range, main parameter as hex, then histogram ID as
        /// decimal. An empty result means valid.
        /// </summary>
        private String Check_If_Histogram_GUI_Data_Is_Valid()
        {
            #region Check For Valid Data
            if (Histogram_Name_Textbox.Text == "")
                return "You Must Insert Name To Histogram";
            if (Histogram_Main_Parameter_ID_Textbox.Text == "")
                return "You Must Insert Main Parameter To Histogram";
            if (this.Check_If_Histogram_Range_Is_Valid() == false)
                return "You Must Insert Valid Range To Histogram";
            // The outer try covers the hex main-parameter parse, and the inner try covers the
            // histogram ID. A bad main parameter is therefore reported before a bad ID. An empty
            // ID box fails the inner parse and gets the ID message.
            try
            {
                Convert.ToUInt16(Histogram_Main_Parameter_ID_Textbox.Text, 16);
                try
                {
                    Convert.ToUInt16(Histogram_ID_Textbox.Text);
                }
                catch (Exception)
                {
                    return "You Must Insert Valid Histogram Decimal Number (Number Between 1 - 65535)";
                }
            }
            catch (Exception)
            {
                return "You Must Insert Valid Parameter Number (Number Between 0x0001 - 0xFFFF)";
            }
            #endregion

            return "";
        }

        /// <summary>
        /// A range is valid when start is below end, there are at least two columns, and each
        /// column gets a whole width of at least 1.
        /// </summary>
        private Boolean Check_If_Histogram_Range_Is_Valid()
        {

            Int32 Start_Range;
            Int32 End_Range;
            Byte Total_Columns;

            Start_Range = Convert.ToInt32(Start_Histogram_Range_Numeric.Value);
            End_Range = Convert.ToInt32(End_Histogram_Range_Numeric.Value);
            Total_Columns = Convert.ToByte(Histogram_Total_Columns_Numeric.Value);

            // Integer division decides the width. Example: 0 to 9 is 10 values, so 10 columns
            // gives a width of 1 and is valid, while 11 columns gives 0 and is invalid.
            if (Start_Range < End_Range && Total_Columns >= 2 && (End_Range - Start_Range + 1) / Total_Columns > 0)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Shows the width of one column in One_Column_Range_Result, using the same rule as
        /// Check_If_Histogram_Range_Is_Valid. A positive width is shown in blue, and every failing
        /// case shows "0" in red.
        /// </summary>
        private void Calcultae_Column_Range(object sender, EventArgs e)
        {
            UInt32 Result;
            Byte Total_Columns;
            Int32 Start_Range;
            Int32 End_Range;

            Start_Range = Convert.ToInt32(Start_Histogram_Range_Numeric.Value);
            End_Range = Convert.ToInt32(End_Histogram_Range_Numeric.Value);
            Total_Columns = Convert.ToByte(Histogram_Total_Columns_Numeric.Value);
            if (Start_Range < End_Range)
            {
                if (Total_Columns >= 2)
                {
                    // The cast to UInt32 happens after the division. With Start_Range < End_Range
                    // the quotient is never negative. Example: -100 to 99 with 4 columns gives 200
                    // / 4 = 50.
                    Result = (UInt32)((End_Range - Start_Range + 1) / Total_Columns);
                    if (Result > 0)
                    {
                        One_Column_Range_Result.ForeColor = Color.Blue;
                        One_Column_Range_Result.Text = Result.ToString();
                    }
                    else
                    {
                        One_Column_Range_Result.ForeColor = Color.Red;
                        One_Column_Range_Result.Text = "0";
                    }
                }
                else
                {
                    One_Column_Range_Result.ForeColor = Color.Red;
                    One_Column_Range_Result.Text = "0";
                }
            }
            else
            {
                One_Column_Range_Result.ForeColor = Color.Red;
                One_Column_Range_Result.Text = "0";
            }
        }

        /// <summary>
        /// Resets the editor to an empty entry with 2 columns and an interval of 60. Start and end
        /// are both 0, so the range check fails until the user widens the range.
        /// </summary>
        private void Set_Histogram_Params_To_Defaults()
        {
            Int32 Total_Columns = 2;
            Int32 Start_Range_Num = 0;
            Int32 End_Range_Num = 0;
            Int32 CurTimeInterval = 60;

            Histogram_ID_Textbox.Text = "";
            Histogram_Name_Textbox.Text = "";
            Histogram_Main_Parameter_ID_Textbox.Text = "";
            Start_Histogram_Range_Numeric.Value = (Decimal)Start_Range_Num;

            End_Histogram_Range_Numeric.Value = (Decimal)End_Range_Num;

            Histogram_Total_Columns_Numeric.Value = (Decimal)Total_Columns;

            Histogram_Time_Interval_Numeric.Value = (Decimal)CurTimeInterval;

            // Clears the connected-parameter grid too. A new entry therefore starts with no
            // related parameters.
            Histogram_Parameters_Grid.Rows.Clear();
        }

        /// <summary>
        /// The picker's result is read only when the dialog returns Cancel and its approve flag is
        /// set. A chosen ID of 0xFFFF is ignored.
        /// </summary>
        private void Add_Main_Parameter_To_Histogram_Button_Click(object sender, EventArgs e)
        {
            Show_Simple_Params_Dlg Dlg = new Show_Simple_Params_Dlg(this.Current_Category_Parameters_List);

            if (Dlg.ShowDialog(this) == DialogResult.Cancel)
            {
                if (Dlg.User_Click_On_Approve_Button)
                {
                    UInt16 Choosen_Param_ID = Dlg.Choosen_Param_ID;
                    // The ID is written as uppercase hex without a prefix, which is the form
                    // Get_Histogram_From_GUI parses with base 16.
                    if (Choosen_Param_ID != 0xFFFF)
                        Histogram_Main_Parameter_ID_Textbox.Text = Choosen_Param_ID.ToString("X");
                }
            }

        }

        /// <summary>
        /// Adds one picked parameter as a new grid row, allowing at most five rows per histogram
        /// and no repeated IDs.
        /// </summary>
        private void Add_Related_Parameter_To_Histogram_Button_Click(object sender, EventArgs e)
        {
            if (Histogram_Parameters_Grid.RowCount < 5)
            {
                Show_Simple_Params_Dlg Dlg = new Show_Simple_Params_Dlg(this.Current_Category_Parameters_List);

                if (Dlg.ShowDialog(this) == DialogResult.Cancel)
                {
                    if (Dlg.User_Click_On_Approve_Button)
                    {
                        UInt16 Choosen_Param_ID = Dlg.Choosen_Param_ID;
                        if (Choosen_Param_ID != 0xFFFF)
                        {
                            UInt16 Temp_id = (UInt16)Choosen_Param_ID;
                            String Temp_Param_Name = Dlg.Choosen_Param_Name;


                            // Duplicates are found by parsing each row's hex ID cell. A row whose
                            // cell cannot be parsed is skipped rather than stopping the check.
                            foreach (System.Windows.Forms.DataGridViewRow Row in this.Histogram_Parameters_Grid.Rows)
                            {
                                try
                                {
                                    if (Temp_id == Convert.ToUInt16(((String)Row.Cells[0].Value), 16))
                                    {
                                        System.Windows.Forms.MessageBox.Show("This parameter already exists in the histogram parameters list. ", "Simple eData Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        return;
                                    }
                                }
                                catch (Exception)
                                {
                                    continue;
                                }
                            }

                            // Column 0 gets the ID as uppercase hex and column 1 gets the name.
                            // This is the layout Get_Histogram_From_GUI expects.
                            Int32 index = Histogram_Parameters_Grid.Rows.Add();
                            DataGridViewRow New_Row = Histogram_Parameters_Grid.Rows[index];
                            New_Row.Cells[0].Value = Temp_id.ToString("X");
                            New_Row.Cells[1].Value = Temp_Param_Name;

                            // Moves the selection to the new row, so a following Remove acts on
                            // it.
                            Histogram_Parameters_Grid.CurrentCell = Histogram_Parameters_Grid.Rows[New_Row.Index].Cells[0];

                            Histogram_Parameters_Grid.Refresh();
                        }
                    }
                }
            }
            else
            {
                Int32 Max = 5;
                System.Windows.Forms.MessageBox.Show("There is a limit of " + Convert.ToString(Max) + " parameters per histogram.", "Simple eData Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
 
        /// <summary>
        /// Deletes the selected row from the connected-parameter grid after a Yes/No prompt. The
        /// change affects only the editor, until the histogram is saved through Add or Edit.
        /// </summary>
        private void Remove_Related_Parameter_From_Histogram_Button_Click(object sender, EventArgs e)
        {
            if (this.Histogram_Parameters_Grid.CurrentCell != null && this.Histogram_Parameters_Grid.CurrentCell.RowIndex < this.Histogram_Parameters_Grid.RowCount)
            {
                String Data_Str = Convert.ToString(((String)this.Histogram_Parameters_Grid.Rows[this.Histogram_Parameters_Grid.CurrentCell.RowIndex].Cells[1].Value));
                // The name is quoted in the prompt only when it has visible text. Otherwise the
                // prompt shows it as it is.
                if ((Data_Str.Trim()) != "")
                {
                    Data_Str = "\"" + Data_Str;
                    Data_Str = Data_Str + "\"";
                }
                if (System.Windows.Forms.MessageBox.Show("Are You Sure That You Want To Delete Parameter " + (Data_Str) + "  from the Histogram Parameters list? (Local Only) ?", "Simple eData", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // Removes by the current cell's row, which is read again after the prompt
                    // closes.
                    this.Histogram_Parameters_Grid.Rows.RemoveAt(this.Histogram_Parameters_Grid.CurrentCell.RowIndex);
                }
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("You must select a valid parameter to delete.", "Simple eData Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }


        #endregion
#endregion
    }
}
