/*
 * Turns the form's buttons and edit events into actions on the device, the rule editor and the
 * history grids. Most device actions follow one pattern. Each clears the communication variables
 * and has Message_Builder fill the shared Commands_List with that action's command. It then
 * enables the communication button states only if the list came back non-empty, and shows an error
 * box otherwise. Connecting opens the serial port at 9600 baud, starts the communication timer and
 * queues a get-version command. The version-upgrade burn instead sends its start command straight
 * to the port through ENET3 and switches ENET3 into upgrade processing. Sending settings first
 * checks that each enabled calculated odometer, time or fuel option has a matching source
 * parameter, and rules that raise the two output events need the user's confirmation.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.IO.Ports;
using System.Runtime.InteropServices;

using System.Windows.Forms;
using GLOBALS;
using ENET3_Manage;
using RULES;
using PARAMETERS;



namespace CAN_Engine_Config
{
    public partial class Form1 : System.Windows.Forms.Form
    {

        /// <summary>
        /// Any finished cell edit in the rules grid rebuilds the rules list from the grid, so the
        /// list follows the grid without a separate apply step.
        /// </summary>
        private void On_Ruls_Grid_End_Edit(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            this.Update_Rules_List();
        }

        /// <summary>
        /// Edits in the parameters grid call Update_Params_List with true, while the rule and
        /// histogram removals below call it with false.
        /// </summary>
        private void On_Params_Grid_End_Edit(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            this.Update_Params_List(true);
        }

        /// <summary>
        /// Save and Save As share Save_Settings; the flag is false for plain Save and true for Save
        /// As.
        /// </summary>
        private void Save_Button_Click(object sender, System.EventArgs e)
        {
            this.Save_Settings(false);
        }

        private void Save_As_Button_Click(object sender, System.EventArgs e)
        {
            this.Save_Settings(true);
        }

        private void DisconnectButton_Click(object sender, System.EventArgs e)
        {
            this.Do_Disconnect_Operations();
        }  
        
        private void Version_Id_Combo_Box_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The combo text becomes the section name that Start_Burn_Button_Click requires to be
            // non-empty before it sends the upgrade command.
            this.Vesrion_Upgrade_Section_Name = this.Version_Id_Combo_Box.Text;
        }

        private void Exit_Button_Click(object sender, System.EventArgs e)
        {
            System.Windows.Forms.Application.Exit();
        }

        private void On_Edit_Rule_Text_Changed(object sender, EventArgs e)
        {	
            // The whole rule text is parsed again on every change, including changes made in code
            // by the trim, reset, bracket and parameter-insert buttons, since assigning Text or
            // SelectedText also raises this event.
            this.Prepare_Rules(Edit_Rule_TextBox.Text);
        }

        private void On_Rule_TextBox_keyUp(object sender , KeyEventArgs e)
        {	
            // Key releases and mouse capture changes both recolor the brackets, so the
            // highlighting follows caret moves that don't change the text.
            this.Set_Closers_Colors();
        }

        private void On_Mouse_Capture_Changed(object sender, System.EventArgs e) 
        {
            this.Set_Closers_Colors();
        }

        private void ConnectButton_Click(object sender, System.EventArgs e)
        {
            // The baud rate is set on every connect, whether or not the port is already open.
            PortConection.BaudRate = 9600;

            try
            {
                // Open is called only on a closed port, because SerialPort.Open throws on a port
                // that is already open; pressing Connect again therefore just restarts the
                // sequence below.
                if (!PortConection.IsOpen)
                {
                    PortConection.Open();
                }

                Communication_Timer.Start();
                this.Reset_Communication_Variabels();
                // Connecting leaves version-upgrade mode: this flag and ENET3's
                // Process_Version_Upgrade_Protocol are cleared, the reverse of what
                // Start_Burn_Button_Click sets after a successful send.
                this.Send_Version_Upgrade_Command = false;

                // ENET3 is reinitialised before the first command is queued, and that first
                // command asks the device for its version.
                this.ENET3.Do_Init();
                this.ENET3.Process_Version_Upgrade_Protocol = false;
                this.Message_Builder.Fill_Commands_List_With_Get_Version_From_Device_Command_To_Send(this.Commands_List);
                // An empty queue after the fill means Message_Builder produced no command, so the
                // buttons stay as they were and only an error box appears.
                if (this.Commands_List != null && this.Commands_List.Count != 0)
                {
                    this.Set_Button_States(true);
                }
                else
                {
                    MessageBox.Show("The command cannot be sent due to an error.", "Simple eData Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            catch (Exception Ex)
            {
                // Any exception from opening the port or queuing, such as a missing or busy port,
                // shows its message and then runs the same disconnect routine as the Disconnect
                // button.
                MessageBox.Show(Ex.Message, "Simple eData Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                this.Do_Disconnect_Operations();
            }

        }

        /// <summary>
        /// Stops a running all-parameters or diagnostics test by calling that test's stop handler
        /// directly with null sender and arguments, so those handlers must accept nulls. The user
        /// is told about each test that was stopped. The load-settings and reset handlers call this
        /// before they queue their commands.
        /// </summary>
        private void ResetTests()
        {
            if (this.TestAllParametersFlag)
            {
                btnStopTestAllParameters_Click(null, null);
                MessageBox.Show("Test All Parameters has stopped", "eData Monitor", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            if (this.TestDiagnosticsFlag)
            {
                btnStopTestDiagnostics_Click(null, null);
                MessageBox.Show("Test Diagnostics has stopped", "eData Monitor", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Validates the calculated options, asks for confirmation about output-controlling rules,
        /// and only then queues the full configuration. Every early return leaves the button states
        /// unchanged and queues nothing further.
        /// </summary>
        private void Send_All_Settings_To_Device_Button_Click(object sender, System.EventArgs e)
        {
            this.Reset_Communication_Variabels();
            
            // param_Index is reused by all three checks and is reset to 0 at the start of each
            // one.
            int param_Index = 0;
            // Index 0 in each option combo means the option is off; any higher index requires at
            // least one matching source parameter in Params_List.
            if (this.Send_Odometer_Options_ComboBox.SelectedIndex >= 1)
            {
                param_Index = 0;
                if (0 < this.Params_List.Count)
                {
                    // Linear search that stops at the first parameter whose ID is 2, 1447 or 1323.
                    // For IDs [5, 1323] it stops at index 1. When nothing matches, the index
                    // reaches Params_List.Count and the break leaves it there.
                    while (this.Params_List[param_Index].Parameter_ID != 2 && this.Params_List[param_Index].Parameter_ID != 1447 && this.Params_List[param_Index].Parameter_ID != 1323)
                    {
                        param_Index++;
                        if (param_Index >= this.Params_List.Count)
                        {
                            break;
                        }
                    }
                }
                // An index equal to Count means no match was found. An empty list skips the
                // search, so the Count test reports it the same way. Returning here aborts the
                // whole send.
                if (param_Index == this.Params_List.Count || this.Params_List.Count == 0)
                {
                    MessageBox.Show("You set Calculated Odometer Option but you need to set also Vehicle Speed Parameter.", "Simple eData Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
            }
            if (this.Send_TotalTime_Options_ComboBox.SelectedIndex >= 1)
            {
                param_Index = 0;
                if (0 < this.Params_List.Count)
                {
                    // The total-time option uses the same search, accepting ID 1 or 1807.
                    while (this.Params_List[param_Index].Parameter_ID != 1 && this.Params_List[param_Index].Parameter_ID != 1807)
                    {
                        param_Index++;
                        if (param_Index >= this.Params_List.Count)
                        {
                            break;
                        }
                    }
                }
                if (param_Index == this.Params_List.Count || this.Params_List.Count == 0)
                {
                    MessageBox.Show("You set Calculated Time Option but you need to set also EngineMotor Speed Parameter.", "Simple eData Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
            }
            if (this.Send_TotalFuel_Options_ComboBox.SelectedIndex >= 1)
            {
                param_Index = 0;
                if (0 < this.Params_List.Count)
                {
                    // The fuel option accepts any one of nineteen IDs. The condition is a chain of
                    // inequalities, so accepting another ID means adding one more && term.
                    while (this.Params_List[param_Index].Parameter_ID != 1708 && this.Params_List[param_Index].Parameter_ID != 1723 && this.Params_List[param_Index].Parameter_ID != 1727 && this.Params_List[param_Index].Parameter_ID != 2128 && this.Params_List[param_Index].Parameter_ID != 2129 && this.Params_List[param_Index].Parameter_ID != 2530 && this.Params_List[param_Index].Parameter_ID != 2531 && this.Params_List[param_Index].Parameter_ID != 2130 && this.Params_List[param_Index].Parameter_ID != 2135 && this.Params_List[param_Index].Parameter_ID != 2141 && this.Params_List[param_Index].Parameter_ID != 2161 && this.Params_List[param_Index].Parameter_ID != 2136 && this.Params_List[param_Index].Parameter_ID != 2211 && this.Params_List[param_Index].Parameter_ID != 2272 && this.Params_List[param_Index].Parameter_ID != 2234 && this.Params_List[param_Index].Parameter_ID != 2235 && this.Params_List[param_Index].Parameter_ID != 2236 && this.Params_List[param_Index].Parameter_ID != 184 && this.Params_List[param_Index].Parameter_ID != 2205)
                    {
                        param_Index++;
                        if (param_Index >= this.Params_List.Count)
                        {
                            break;
                        }
                    }
                }
                if (param_Index == this.Params_List.Count || this.Params_List.Count == 0)
                {
                    MessageBox.Show("You set Calculated Fuel Option but you need to set also the relevalt Engine Trip Fuel Parameter.", "Simple eData Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
            }
			
            // The flags record whether any rule raises event 21313 when it becomes true, or 21314
            // when it becomes false. These are the decimal forms of the hex IDs 0x5341 and 0x5342
            // quoted in the prompts.
            bool true_Rule_Controls_Output = false;
            bool false_Rule_Controls_Output = false;
            foreach (Rule_Struct rule in this.Rules_List)
            {
                true_Rule_Controls_Output |= (rule.Event_ID_When_Rule_Become_True == 21313);
            }
            foreach (Rule_Struct rule in this.Rules_List)
            {
                false_Rule_Controls_Output |= (rule.Event_ID_When_Rule_Become_False == 21314);
            }
            // Only one prompt is shown: when a true-side match exists, the false-side question is
            // not asked even if that also matches. Any answer other than Yes cancels the whole
            // send.
            if (true_Rule_Controls_Output)
            {
                if (MessageBox.Show("Rule True ID 0x5341 Controls Output Minus, Continue ?", "Simple eData", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                {
                    return;
                }
            }
            else if (false_Rule_Controls_Output && MessageBox.Show("Rule False ID 0x5342 Controls Output Minus, Continue ?", "Simple eData", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }
            // One fill queues everything the device gets: parameters, rules, histograms, the
            // selected car ID and the global parameters read from the GUI controls.
            this.Message_Builder.Fill_Commands_List_With_Set_Settings_In_Device_Command_To_Send(this.Commands_List, this.Params_List, this.Rules_List, this.Histograms_List, this.Get_Selected_Car_ID(), this.Get_Global_Parameters_Object_From_GUI());
            // An empty queue here is reported as there being no valid parameters to send.
            if (this.Commands_List != null && this.Commands_List.Count != 0)
            {
                this.Set_Button_States(true);
            }
            else
            {
                MessageBox.Show("There are no valid parameters to send.", "Simple eData Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
        
        /// <summary>
        /// Load and Reset stop any running tests before queuing; the other query buttons leave
        /// running tests alone.
        /// </summary>
        private void Load_All_Settings_From_Device_Button_Click(object sender, System.EventArgs e)
        {
            this.Reset_Communication_Variabels();
            this.ResetTests();
            this.Message_Builder.Fill_Commands_List_With_Get_Settings_From_Device_Command_To_Send(this.Commands_List);
            if (this.Commands_List != null && this.Commands_List.Count != 0)
            {
                this.Set_Button_States(true);
                return;
            }
            MessageBox.Show("There are no valid parameters to send.", "Simple eData Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }

        private void Set_Car_Type_Button_Click(object sender, System.EventArgs e)
        {
            // Get_Selected_Car_ID returns -1 for an invalid selection. Only other values are cast
            // to ushort and queued, and -1 shows an error without touching the communication
            // state.
            int car_ID = this.Get_Selected_Car_ID();
            if (car_ID != -1)
            {
                this.Reset_Communication_Variabels();
                this.Message_Builder.Fill_Commands_List_With_Set_Car_Type_Command_To_Send(this.Commands_List, (ushort)car_ID);
                if (this.Commands_List != null && this.Commands_List.Count != 0)
                {
                    this.Set_Button_States(true);
                    return;
                }
                MessageBox.Show("There are no valid parameters to send.", "Simple eData Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            else
            {
                MessageBox.Show("This vehicle ID is invalid and cannot be sent to the device.", "Simple eData Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
        
        private void Get_Car_Type_Button_Click(object sender, System.EventArgs e)
        {
            this.Reset_Communication_Variabels();
            // The get-car-type, diagnostic, fault-code and DTC buttons below all follow the same
            // reset, fill and check pattern, each with its own Message_Builder call.
            this.Message_Builder.Fill_Commands_List_With_Get_Car_Type_From_Device_Command_To_Send(this.Commands_List);
            if (this.Commands_List != null && this.Commands_List.Count != 0)
            {
                this.Set_Button_States(true);
                return;
            }
            MessageBox.Show("The command cannot be sent due to an error in its definition.", "Simple eData Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }

        private void Do_Reset_Button_Click(object sender, System.EventArgs e)
        {
            this.Reset_Communication_Variabels();
            ResetTests();            
            this.Message_Builder.Fill_Commands_List_With_Do_Reset_To_Device_Command_To_Send(this.Commands_List);
            if (this.Commands_List != null && this.Commands_List.Count != 0)
            {
                this.Set_Button_States(true);
                return;
            }
            MessageBox.Show("The command cannot be sent due to an error in its definition.", "Simple eData Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }

        private void Get_Diagnostic_From_Device_Button_Click(object sender, System.EventArgs e)
        {
            this.Reset_Communication_Variabels();
            this.Message_Builder.Fill_Commands_List_With_Get_Diagnostic_From_Device_Command_To_Send(this.Commands_List);
            if (this.Commands_List != null && this.Commands_List.Count != 0)
            {
                this.Set_Button_States(true);
                return;
            }
            MessageBox.Show("The command cannot be sent due to an error in its definition.", "Simple eData Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }
        
        private void Start_Dash_Board_Button_Click(object sender, System.EventArgs e)
        {
            this.Reset_Communication_Variabels();
            // NumericUpDown values are decimal. The explicit cast to ushort drops any fraction
            // (12.7 becomes 12) and throws OverflowException for values outside 0 to 65535, which
            // this handler does not catch.
            ushort report_TotalTime = (ushort)DashBoard_Report_Total_Time.Value;
            ushort report_TimeDiff = (ushort)DashBoard_Report_Time_Diff.Value;
            // Both report values go into the start-dashboard command as they are, with no range
            // check of their own.
            this.Message_Builder.Fill_Commands_List_With_Start_DashBoard_Command_To_Send(this.Commands_List, report_TotalTime, report_TimeDiff);
            if (this.Commands_List != null && this.Commands_List.Count != 0)
            {
                this.Set_Button_States(true);
                return;
            }
            MessageBox.Show("The command cannot be sent due to an error in its definition.", "Simple eData Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }
        
        private void Get_Exist_Fault_Codes_Button_Click(object sender, System.EventArgs e)
        {
            this.Reset_Communication_Variabels();
            this.Message_Builder.Fill_Commands_List_With_Get_Exist_Fault_Codes_Command_To_Send(this.Commands_List);
            if (this.Commands_List != null && this.Commands_List.Count != 0)
            {
                this.Set_Button_States(true);
                return;
            }
            MessageBox.Show("The command cannot be sent due to an error in its definition.", "Simple eData Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }
        
        private void Reset_Exist_Fault_Codes_Button_Click(object sender, System.EventArgs e)
        {
            this.Reset_Communication_Variabels();
            this.Message_Builder.Fill_Commands_List_With_Reset_Exist_Fault_Codes_Command_To_Send(this.Commands_List);
            if (this.Commands_List != null && this.Commands_List.Count != 0)
            {
                this.Set_Button_States(true);
                return;
            }
            MessageBox.Show("The command cannot be sent due to an error in its definition.", "Simple eData Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }
        
        private void Clear_DTCs_From_Car_Button_Click(object sender, System.EventArgs e)
        {
            this.Reset_Communication_Variabels();
            this.Message_Builder.Fill_Commands_List_With_Reset_DTCs_From_Car_Command_To_Send(this.Commands_List);
            if (this.Commands_List != null && this.Commands_List.Count != 0)
            {
                this.Set_Button_States(true);
                return;
            }
            MessageBox.Show("The command cannot be sent due to an error in its definition.", "Simple eData Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }

        private void Rules_Clean_Spaces_Button_Click(object sender, System.EventArgs e)
        {
            // Each rule-text button does nothing while the box is read-only.
            if (!this.Edit_Rule_TextBox.ReadOnly)
            {
                // Trim_Data rewrites the whole text. Assigning Text parses the rules again through
                // the change handler before the brackets are recolored.
                this.Edit_Rule_TextBox.Text = this.Trim_Data(this.Edit_Rule_TextBox.Text);
                // Focus goes back to the box so the user can keep typing after using a button.
                this.Edit_Rule_TextBox.Focus();
                this.Set_Closers_Colors();
            }
        }

        private void Reset_Text_Button_Click(object sender, System.EventArgs e)
        {
            if (!this.Edit_Rule_TextBox.ReadOnly)
            {
                // Clearing the text also runs Prepare_Rules on the empty string through the change
                // handler.
                this.Edit_Rule_TextBox.Text = "";
                this.Edit_Rule_TextBox.Focus();
                this.Set_Closers_Colors();
            }
        }

        private void Rules_Add_Closers_Button_Click(object sender, System.EventArgs e)
        {
            if (!this.Edit_Rule_TextBox.ReadOnly)
            {
                // Replacing SelectedText wraps the selection in spaced brackets, so selecting A >
                // 5 gives " ( A > 5 ) ". With nothing selected, an empty pair is inserted at the
                // caret.
                this.Edit_Rule_TextBox.SelectedText = " ( " + this.Edit_Rule_TextBox.SelectedText + " ) ";
                this.Edit_Rule_TextBox.Focus();
                this.Set_Closers_Colors();
            }
        }

        private void Rules_Params_List_Box_DoubleClick(object sender, System.EventArgs e)
        {
            if (!this.Edit_Rule_TextBox.ReadOnly)
            {
                // Double-clicking a parameter inserts its list text in square brackets at the
                // caret, replacing any selection: text X becomes " [X] ".
                this.Edit_Rule_TextBox.SelectedText = " [" + this.Rules_Params_List_Box.Text + "] ";
                this.Edit_Rule_TextBox.Focus();
                this.Set_Closers_Colors();
            }
        }

        private void Start_Burn_Button_Click(object sender, System.EventArgs e)
        {
            // Both an upgrade file name and a section name must be set; the section name comes
            // from the version combo handler above.
            if (this.Vesrion_Upgrade_File_Name != "" && this.Vesrion_Upgrade_File_Name != null)
            {
                if (this.Vesrion_Upgrade_Section_Name != "" && this.Vesrion_Upgrade_Section_Name != null)
                {
                    this.Reset_Communication_Variabels();
                    // Link type index 1 gives comType 1 and any other index gives 0; only whether
                    // it is non-zero reaches Send_Command_To_Comm.
                    byte comType = (byte)((this.Star_Link_Type_Combo.SelectedIndex == 1) ? 1 : 0);
                    
                    // The start command is written to the port at once rather than through
                    // Commands_List. If the send reports failure, nothing changes and no message
                    // is shown.
                    if (this.ENET3.Send_Command_To_Comm(PortConection, this.Message_Builder.Prepare_Start_Version_Upgrade_Command(true, 0), comType != 0))
                    {
                        // The upgrade state is set only after a successful send: the SentBurnTimer
                        // counter, a fresh ENET3 state and the two upgrade flags that
                        // ConnectButton_Click clears.
                        this.SentBurnTimer = 3500;
                        this.ENET3.Do_Init();
                        this.ENET3.Process_Version_Upgrade_Protocol = true;
                        this.Send_Version_Upgrade_Command = true;
                    }
                }
                else
                {
                    MessageBox.Show("You must choose the relevant version from a file.", "Simple eData Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            else
            {
                MessageBox.Show("You must select a version of the upgrade file.", "Simple eData Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void About_Button_Click(object sender, System.EventArgs e)
        {
            // The about text is built line by line, with spaces for padding.
            string Temp_String1 = "";
            string Temp_String2 = "            ";
            Temp_String1 = Temp_String1 + Temp_String2 + "Simple eData Monitor" + Temp_String2 + "\n";
            Temp_String1 += "                                                                              " + "\n";
            int Temp_Int1 = 9;
            Temp_String1 = Temp_String1 + "            " + "Major Version Number :  " + Temp_Int1 + "\n";
            Temp_String1 += "                                                                              " + "\n";
            Temp_Int1 = 63;
            // The minor number is formatted with two digits, so 63 shows as 63 and 5 would show as
            // 05.
            Temp_String1 = Temp_String1 + "            " + "Minor Version Number :  " + Temp_Int1.ToString("00") + "\n";
            Temp_String1 += "                                                                              " + "\n";
            Temp_String1 = Temp_String1 + "            " + "Copyright (c) Contoso Devices,2026                    " + "\n";
            Temp_String1 += "                                                                              " + "\n";
            Temp_String1 = Temp_String1 + "            " + "https://www.device-maker.example" + "\n";
            MessageBox.Show(Temp_String1, "Simple eData", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        private void Clear_Histograms_Events_History_Button_Click(object sender, System.EventArgs e)
        {
            // Because && short-circuits, the confirmation appears only when there is something to
            // clear.
            if (this.Histograms_Objects_List.Count > 0 && MessageBox.Show("Are you sure you want to delete the entire Histogram Events history?", "Simple eData", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                this.Clear_All_Histogram_Objects_From_GUI();
                // The total label is reset by hand because it isn't derived from the objects
                // cleared here.
                this.Total_Histograms_Event_Count_Label.Text = "0";
            }
        }

        private void Clear_Rules_Events_History_Button_Click(object sender, System.EventArgs e)
        {
            if (this.Rules_Events_Grid.RowCount > 0 && MessageBox.Show("Are You Sure That You Want To Delete All Rules Event History ?", "Simple eData", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // Clearing the rows also resets the total and selected labels, which are not
                // recomputed from the grid.
                this.Rules_Events_Grid.Rows.Clear();
                this.Total_Rules_Event_Count_Label.Text = "0";
                this.lblSelectedRules.Text = "0";
            }
        }

        private void Clear_Parameters_Events_History_Button_Click(object sender, System.EventArgs e)
        {
            if (this.Parameters_Events_Grid.RowCount > 0 && MessageBox.Show("Are you sure you want to delete the entire Parameter Events history?", "Simple eData", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                this.Parameters_Events_Grid.Rows.Clear();
                this.Total_Parameters_Event_Count_Label.Text = "0";
                this.lblSelected.Text = "0";
            }
        }

        private void Clear_Fault_Codes_History_Button_Click(object sender, System.EventArgs e)
        {
            // A Yes answer clears every row and zeroes the total label; the grid is not saved
            // first.
            if (this.Fault_Codes_Grid.RowCount > 0 && MessageBox.Show("Are you sure you want to delete the entire Fault Codes history?", "Simple eData", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                this.Fault_Codes_Grid.Rows.Clear();
                this.Total_Fault_Codes_Count_Label.Text = "0";
            }
        }
        
        private void Remove_Rule_Button_Click(object sender, System.EventArgs e)
        {
            // CurrentCell is null when nothing is selected, and the row index check keeps RemoveAt
            // in range.
            if (this.Rules_Grid.CurrentCell != null && this.Rules_Grid.CurrentCell.RowIndex < this.Rules_Grid.RowCount)
            {
                // Column 1 holds the name. Convert.ToString turns a null cell into an empty
                // string, and non-blank names are quoted for the prompt.
                string rule_Name = Convert.ToString(this.Rules_Grid.Rows[this.Rules_Grid.CurrentCell.RowIndex].Cells[1].Value);
                if (rule_Name.Trim() != "")
                {
                    rule_Name = "\"" + rule_Name + "\"";
                }
                if (MessageBox.Show("Are You Sure That You Want To Delete Rule " + rule_Name + " From Rules List (Local Only) ?", "Simple eData", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // The grid row goes first, then the rules list is rebuilt from the remaining
                    // rows and the parameters are refreshed. Finally the grid click handler runs
                    // with null arguments, so it must accept nulls.
                    this.Rules_Grid.Rows.RemoveAt(this.Rules_Grid.CurrentCell.RowIndex);
                    this.Update_Rules_List();
                    this.Update_Params_List(false);
                    this.On_Rules_Grid_Click(null, null);
                    return;
                }
            }
            else
            {
                MessageBox.Show("You must choose a valid rule to delete.", "Simple eData Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
        
        private void Remoove_All_Rules_Button_Click(object sender, System.EventArgs e)
        {
            // With an empty grid, the else branch still clears and refreshes both lists and reruns
            // the click handler before saying there was nothing to delete.
            if (this.Rules_Grid.Rows.Count > 0)
            {
                if (MessageBox.Show("Are you sure you want to delete all rules from the list? (Local Only) ?", "Simple eData", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    this.Rules_Grid.Rows.Clear();
                    this.Update_Rules_List();
                    this.Update_Params_List(false);
                    this.On_Rules_Grid_Click(null, null);
                    return;
                }
            }
            else
            {
                this.Rules_Grid.Rows.Clear();
                this.Update_Rules_List();
                this.Update_Params_List(false);
                this.On_Rules_Grid_Click(null, null);
                MessageBox.Show("There are no rules to delete.", "Simple eData Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void Remove_Histogram_Button_Click(object sender, System.EventArgs e)
        {
            if (this.Histogram_Grid.CurrentCell != null && this.Histogram_Grid.CurrentCell.RowIndex < this.Histogram_Grid.RowCount)
            {
                // The histogram is looked up in Histograms_List by the ID in column 0 rather than
                // by row index. A null cell converts to ID 0.
                ushort histogram_ID = Convert.ToUInt16(this.Histogram_Grid.Rows[this.Histogram_Grid.CurrentCell.RowIndex].Cells[0].Value);
                string histogram_Name = Convert.ToString(this.Histogram_Grid.Rows[this.Histogram_Grid.CurrentCell.RowIndex].Cells[1].Value);
                int histogram_Index = -1;
                int index = 0;
                // Linear search for the first entry with that ID; histogram_Index stays -1 when
                // none matches.
                while (index < this.Histograms_List.Count)
                {
                    if (this.Histograms_List[index].Histogram_ID == histogram_ID)
                    {
                        histogram_Index = index;
                        break;
                    }
                    index++;
                }
                if (histogram_Name.Trim() != "")
                {
                    histogram_Name = "\"" + histogram_Name + "\"";
                }
                if (MessageBox.Show("Are you sure that you want to delete the " + histogram_Name + " histogram from the rules list? (Local Only) ?", "Simple eData", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    this.Histogram_Grid.Rows.RemoveAt(this.Histogram_Grid.CurrentCell.RowIndex);
                    // Without a match, only the grid row is removed and Histograms_List is left as
                    // it is.
                    if (histogram_Index != -1)
                    {
                        this.Histograms_List.RemoveAt(histogram_Index);
                    }
                    this.Update_Params_List(false);
                    int histograms_Count = this.Histograms_List.Count;
                    // The label shows the list count after removal, not the number of grid rows.
                    this.Total_Valid_Histograms_Label.Text = histograms_Count.ToString();
                    this.On_Histogram_Grid_Click(null, null);
                    return;
                }
            }
            else
            {
                MessageBox.Show("You must choose a valid histogram to delete.", "Simple eData Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
        
        private void Remove_All_Histograms_Button_Click(object sender, System.EventArgs e)
        {
            // Both branches clear the grid and the backing list together and reset the label; the
            // empty case also reports that there was nothing to delete.
            if (this.Histogram_Grid.Rows.Count > 0)
            {
                if (MessageBox.Show("Are you sure you want to delete all histograms from the Histogram list  (Local Only)?", "Simple eData", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    this.Histogram_Grid.Rows.Clear();
                    this.Histograms_List.Clear();
                    this.Update_Params_List(false);
                    this.Total_Valid_Histograms_Label.Text = "0";
                    this.On_Histogram_Grid_Click(null, null);
                    return;
                }
            }
            else
            {
                this.Histogram_Grid.Rows.Clear();
                this.Histograms_List.Clear();
                this.Update_Params_List(false);
                this.Total_Valid_Histograms_Label.Text = "0";
                this.On_Histogram_Grid_Click(null, null);
                MessageBox.Show("There are no histograms to delete.", "Simple eData Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void Save_Rules_Events_History_Button_Click(object sender, System.EventArgs e)
        {
            // An empty grid returns silently without opening the save dialog.
            if (this.Rules_Events_Grid.RowCount > 0)
            {
                try
                {
                    
                    this.Save_File_Dlg.Title = "Create Rules Events Log file";
                    this.Save_File_Dlg.DefaultExt = "Csv";
                    // The file name box starts with a wildcard pattern, and the filter limits the
                    // listing to .Csv files.
                    this.Save_File_Dlg.FileName = "*.Csv";
                    this.Save_File_Dlg.Filter = "Rules Events Log file(*.Csv)|*.Csv";
                    if (this.Save_File_Dlg.ShowDialog() == DialogResult.OK)
                    {
                        // StreamWriter with a path creates the chosen file or overwrites an
                        // existing one. AutoFlush sends each line to the file as it is written.
                        StreamWriter streamWriter = new StreamWriter(this.Save_File_Dlg.FileName);
                        streamWriter.AutoFlush = true;
                        streamWriter.BaseStream.Position = 0L;
                        // The header names the six columns that each row writes from cells 0 to 5,
                        // in the same order.
                        streamWriter.WriteLine("Rule ID,Rule Name,Event ID,Rule Total Time,Rule Total Count,Update Time");
                        foreach (DataGridViewRow row in this.Rules_Events_Grid.Rows)
                        {
                            // string.Concat writes null cell values as empty fields, and each
                            // value goes out as its plain text without quoting.
                            streamWriter.WriteLine(string.Concat(new object[]
                            {
                                row.Cells[0].Value,
                                ",",
                                row.Cells[1].Value,
                                ",",
                                row.Cells[2].Value,
                                ",",
                                row.Cells[3].Value,
                                ",",
                                row.Cells[4].Value,
                                ",",
                                row.Cells[5].Value
                            }));
                        }
                        streamWriter.Close();
                        MessageBox.Show("The Rule Events history was successfully saved.", "Simple eData", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    // Cancelling the dialog reaches this return without writing anything.
                    return;
                }
                catch (Exception)
                {
                    // Any exception in the try, whether from the dialog, the file or a cell, ends
                    // in this one generic error box.
                    MessageBox.Show(" The Rules Events history cannot be saved due to a file error.", "Simple eData Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
            }
        }

        private void Save_Parameters_Events_History_Button_Click(object sender, System.EventArgs e)
        {
            // Same export as the rules history, but for Parameters_Events_Grid with its own header
            // and messages.
            if (this.Parameters_Events_Grid.RowCount > 0)
            {
                try
                {
                    
                    this.Save_File_Dlg.Title = "Create Parameters Data Report Log file";
                    this.Save_File_Dlg.DefaultExt = "Csv";
                    this.Save_File_Dlg.FileName = "*.Csv";
                    this.Save_File_Dlg.Filter = "Parameters Data Report Log file(*.Csv)|*.Csv";
                    if (this.Save_File_Dlg.ShowDialog() == DialogResult.OK)
                    {
                        StreamWriter streamWriter = new StreamWriter(this.Save_File_Dlg.FileName);
                        streamWriter.AutoFlush = true;
                        streamWriter.BaseStream.Position = 0L;
                        // These six header names match cells 0 to 5 of the parameter event rows
                        // written below.
                        streamWriter.WriteLine("Parameter ID,Parameter Name,Parameter Type,Parameter Last Value,Update Time,Message Type");
                        foreach (DataGridViewRow row in this.Parameters_Events_Grid.Rows)
                        {
                            streamWriter.WriteLine(string.Concat(new object[]
                            {
                                row.Cells[0].Value,
                                ",",
                                row.Cells[1].Value,
                                ",",
                                row.Cells[2].Value,
                                ",",
                                row.Cells[3].Value,
                                ",",
                                row.Cells[4].Value,
                                ",",
                                row.Cells[5].Value
                            }));
                        }
                        streamWriter.Close();
                        MessageBox.Show("Successfully Finish To Save Parameters Values Report History.", "Simple eData", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    return;
                }
                catch (Exception)
                {
                    MessageBox.Show("Error In File Can't Save Parameters Values Report History.", "Simple eData Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
            }
        }
    }
}
