/*
 * Handles the diagnostics test controls, the parameter events grid, and the conversion of pasted
 * server message text into parameters, rules, global settings, diagnostics and scan results. Send
 * handlers reset communication state, let Message_Builder append a request to Commands_List, and
 * switch the buttons to the sending state only when that list is not empty. The grid handlers
 * share one selection rule: a row counts when a cell in column 0, 1, 3 or 4 is selected. The count
 * is kept as text in lblSelected, and the right-click menu reads it from there. Each convert
 * button turns every non-empty text box line into bytes and passes them to a converter that checks
 * them with a new Message_Parser_Class. The parameter and rule converters collect messages in
 * Recieved_Messages_List until one is flagged as the last, then decode them all together.
 */
namespace CAN_Engine_Config
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.IO;
    using System.IO.Ports;
    using System.Linq;
    using System.Windows.Forms;
    using CAN_Engine_Processor;
    using ENET3_Manage;
    using GLOBALS;
    using GLOBAL_PARAMETERS;
    using INCOMING_MESSAGE_PARSER;
    using MESSAGE_BUILDER;
    using PARAMETERS;
    using RULES;

    /// <summary>
    /// CAN_Engine_Config Form Class.
    /// </summary>
    public partial class Form1 : Form
    {
        #region btnStartTestDiagnostics_Click

        /// <summary>
        /// The btn start test diagnostics_ click.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        private void btnStartTestDiagnostics_Click(System.Object sender, System.EventArgs e)
        {
            // Starting diagnostics first stops a running Test All Parameters run by calling its
            // stop handler with null sender and event args, which that handler does not use, and
            // tells the user with a message box. This way this handler does not leave both test
            // modes running together.
            if (this.TestAllParametersFlag == true)
            {
                this.btnStopTestAllParameters_Click(null, null);
                System.Windows.Forms.MessageBox.Show(
                    "Test All Parameters has stopped", 
                    "eData Monitor", 
                    System.Windows.Forms.MessageBoxButtons.OK, 
                    System.Windows.Forms.MessageBoxIcon.Asterisk);
            }

            // The flag is set before the request is queued because ConvertDiagnostic reads it to
            // decide where incoming diagnostic bytes go. When it is set they go to
            // TestDiagnosticsShow; when it is clear they open a Diagnostic_Dlg.
            this.TestDiagnosticsFlag = true;

            // Communication state is reset before Message_Builder appends the diagnostic request,
            // so the request starts from a fresh send sequence.
            this.Reset_Communication_Variabels();

            this.Message_Builder.Fill_Commands_List_With_Get_Diagnostic_From_Device_Command_To_Send(this.Commands_List);

            // The buttons switch to the sending state only if the builder produced at least one
            // command. A null or empty list leaves them unchanged, and unlike the other request
            // handlers in this class no error is shown here.
            if (this.Commands_List != null && this.Commands_List.Count != 0)
            {
                this.Set_Button_States(true);
            }

            // TestDiagnosticsTimer is set to 100 whether or not a command was queued, so the timer
            // is armed every time the flag is set here.
            this.TestDiagnosticsTimer = 100;
        }
        #endregion
        #region btnStopTestDiagnostics_Click

        /// <summary>
        /// The btn stop test diagnostics_ click.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        private void btnStopTestDiagnostics_Click(System.Object sender, System.EventArgs e)
        {
            // With the flag cleared, any later diagnostic message reaching ConvertDiagnostic takes
            // the Diagnostic_Dlg path instead of TestDiagnosticsShow.
            this.TestDiagnosticsFlag = false;
            this.TestDiagnosticsTimer = 0;

            // The status pictures and the ignition text are cleared, so no result from the stopped
            // test stays on screen.
            this.Cnbus_Communication_Pic.Visible = false;
            this.J1708_Communication_Pic.Visible = false;
            this.OBD_Communication_Pic.Visible = false;
            this.OBD_CANBUS_Pic.Visible = false;
            this.OBD_KLINE_Pic.Visible = false;
            this.Errors_Pic.Visible = false;
            this.Ignition_State_Result.Text = "";
        }
        #endregion
        #region btnStopTestAllParameters_Click
        /// <summary>
        /// The btn stop test all parameters_ click.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        private void btnStopTestAllParameters_Click(System.Object sender, System.EventArgs e)
        {
            // The timer and the flag are both cleared. btnStartTestDiagnostics_Click also calls
            // this handler with null arguments, which is harmless because neither argument is
            // read.
            this.TestAllParametersTimer = 0;
            this.TestAllParametersFlag = false;

            lblTestAllParametersStatus.Text = "";
            // Setting SelectedIndex raises the combo's SelectedIndexChanged event when the index
            // actually changes, so any page-switch handler on cbxSelectPages runs here.
            this.cbxSelectPages.SelectedIndex = 0;
        }
        #endregion
        #region getTachoDriverIDToolStripMenuItem_Click
        /// <summary>
        /// Gets the tacho driver I d tool strip menu item_ click.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        private void getTachoDriverIDToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // This follows the same send sequence as the other request handlers: reset, let
            // Message_Builder append the driver ID request to Commands_List, then enable the
            // sending state only when a command exists.
            this.Reset_Communication_Variabels();

            this.Message_Builder.Fill_Commands_List_With_Get_DriverID_From_Device_Command_To_Send(this.Commands_List);

            if (this.Commands_List != null && this.Commands_List.Count != 0)
            {
                this.Set_Button_States(true);
            }
            else
            {
                // A null or empty list is reported as a definition error, and nothing is sent.
                System.Windows.Forms.MessageBox.Show(
                    "The command cannot be sent due to an error in its definition.",
                    "Simple eData Error",
                    System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Error);
            }
        }
        #endregion
        #region Parameters_Events_Grid_SelectionChanged

        /// <summary>
        /// The parameters_ events_ grid_ selection changed.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        private void Parameters_Events_Grid_SelectionChanged(System.Object sender, System.EventArgs e)
        {
            // The handler counts rows, not cells, so a row with several selected cells still
            // counts once. Only columns 0, 1, 3 and 4 are checked. Example: selecting columns 0
            // and 3 of row A and only column 2 of row B gives a count of 1.
            Int32 lblValue = 0;

            try
            {
                foreach (DataGridViewRow rows in Parameters_Events_Grid.Rows)
                {
                    if (rows.Cells[0].Selected ||
                        rows.Cells[1].Selected ||
                        rows.Cells[3].Selected ||
                        rows.Cells[4].Selected)
                    {
                        lblValue = lblValue + 1;
                    }
                }
            }

            catch (System.Exception Exception)
            {
                // On any exception the count falls back to 0, the error is shown, and
                // Do_Disconnect_Operations runs. A failure while reading the grid therefore also
                // triggers the disconnect operations.
                lblValue = 0;

                System.Windows.Forms.MessageBox.Show(
                Exception.Message, 
                "Simple eData Error", 
                System.Windows.Forms.MessageBoxButtons.OK, 
                System.Windows.Forms.MessageBoxIcon.Error);
                
                this.Do_Disconnect_Operations();
            }

            // The count is stored as text. Parameters_Events_Grid_MouseDown compares this text
            // with "0" to decide whether to show the context menu.
            lblSelected.Text = System.Convert.ToString(lblValue);
        }
        #endregion
        #region txtEventsFilter_TextChanged

        /// <summary>
        /// The txt events filter_ text changed.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        private void txtEventsFilter_TextChanged(System.Object sender, System.EventArgs e)
        {
        }
        #endregion
        #region Parameters_Events_Grid_MouseDown

        /// <summary>
        /// The parameters_ events_ grid_ mouse down.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        private void Parameters_Events_Grid_MouseDown(System.Object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Only the right mouse button is handled. Left clicks go to the grid's normal
            // selection, which raises SelectionChanged and updates lblSelected.
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                // The menu opens only when lblSelected is not "0". The label is read instead of
                // the grid, so the menu follows whichever handler last wrote the label. It is
                // placed at the click point, in grid coordinates.
                if (this.lblSelected.Text != "0")
                {
                    this.contextMenuStrip1.Show(this.Parameters_Events_Grid, e.X, e.Y);
                }
            }
        }
        #endregion
        #region btnGetRules_Click

        /// <summary>
        /// The btn get rules_ click.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        private void btnGetRules_Click(System.Object sender, System.EventArgs e)
        {
            // Unlike the driver ID and diagnostics senders, this handler also calls ResetTests
            // before queuing the get-rules request.
            this.Reset_Communication_Variabels();

            this.ResetTests();

            this.Message_Builder.Fill_Commands_List_With_Get_Rules_From_Device_Command_To_Send(this.Commands_List);

            if (this.Commands_List != null && this.Commands_List.Count != 0)
            {
                this.Set_Button_States(true);
            }
            else
            {
                System.Windows.Forms.MessageBox.Show(
                    "There is no valid command to send.",
                    "Simple eData Error",
                    System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Error);
            }
        }
        #endregion
        #region copyToParametersToolStripMenuItem_Click

        /// <summary>
        /// The copy to parameters tool strip menu item_ click.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        private void copyToParametersToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
        {
            // The menu item reuses btnSetParamsToIntervals_Click, passing null for both arguments.
            this.btnSetParamsToIntervals_Click(null, null);
           
        }
        #endregion
        #region copyToFileToolStripMenuItem_Click

        /// <summary>
        /// The copy to file tool strip menu item_ click.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        private void copyToFileToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
        {
            // With no rows at all, no dialog opens and only the information message is shown.
            if (this.Parameters_Events_Grid.Rows.Count > 0)
            {
                // The page combo is set back to index 0 before the save dialog opens, so this
                // happens even when the user then cancels.
                this.cbxSelectPages.SelectedIndex = 0;

                try
                {
                    // The dialog is set up on every use, so the title, extension and filter are
                    // correct even if Save_File_Dlg was configured differently by another handler.
                    this.Save_File_Dlg.Title = "Create Parameters Events List File";
                    this.Save_File_Dlg.DefaultExt = "Csv";
                    this.Save_File_Dlg.FileName = "*.Csv";
                    this.Save_File_Dlg.Filter = "Events List File(*.Csv)|*.Csv";

                    if (this.Save_File_Dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        // The StreamWriter(string) constructor creates the file or overwrites an
                        // existing one. AutoFlush writes each line out as soon as WriteLine
                        // returns.
                        System.IO.StreamWriter _Stream = new System.IO.StreamWriter(this.Save_File_Dlg.FileName);
                        _Stream.AutoFlush = true;
                        _Stream.BaseStream.Position = 0;

                        // The header names three columns, matching the three values written per
                        // row: cells 0, 1 and 3. Column 4 counts toward selection but is not
                        // exported.
                        _Stream.WriteLine(
                            "Parameter ID" + "," + "Parameter Name" + "," + "Last Value");

                        foreach (DataGridViewRow rows in Parameters_Events_Grid.Rows)
                        {
                            // Hidden rows, such as those hidden by txtReportFilter_KeyPress, are
                            // skipped even if they hold selected cells. Only the visible selection
                            // reaches the file.
                            if (rows.Visible)
                            {
                                if (rows.Cells[0].Selected ||
                                    rows.Cells[1].Selected ||
                                    rows.Cells[3].Selected ||
                                    rows.Cells[4].Selected)
                                {
                                    // Values are joined with commas exactly as they are. A null
                                    // cell becomes an empty field, because string concatenation
                                    // treats null as empty text.
                                    _Stream.WriteLine(
                                        rows.Cells[0].Value + "," +
                                        rows.Cells[1].Value + "," +
                                        rows.Cells[3].Value);
                                }
                            }
                        }
                        // Closing flushes and releases the file before the success message
                        // appears.
                        _Stream.Close();

                        System.Windows.Forms.MessageBox.Show(
                            "Parameter Events Copied To File", 
                            "Simple eData", 
                            System.Windows.Forms.MessageBoxButtons.OK, 
                            System.Windows.Forms.MessageBoxIcon.Asterisk);
                    }
                }

                catch (System.Exception Exception)
                {
                    // Any failure, such as a path that cannot be written, is shown as an error,
                    // and no success message follows.
                    System.Windows.Forms.MessageBox.Show(
                        Exception.Message,
                        "Simple eData Error",
                        System.Windows.Forms.MessageBoxButtons.OK,
                        System.Windows.Forms.MessageBoxIcon.Error);
                }
            }
            else
            {
                System.Windows.Forms.MessageBox.Show(
                    "There Are No Parameter Events To Copy", 
                    "Simple eData", 
                    System.Windows.Forms.MessageBoxButtons.OK, 
                    System.Windows.Forms.MessageBoxIcon.Asterisk);
            }
        }
        #endregion
        #region copyToolStripMenuItem_Click

        /// <summary>
        /// The copy tool strip menu item_ click.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        private void copyToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
        {
            // Sends Ctrl+C to whichever control has focus. When that is the grid, the
            // DataGridView's own clipboard copy handles the selected cells.
            SendKeys.Send("^(c)");
        }
        #endregion
        #region sumValuesToolStripMenuItem_Click

        /// <summary>
        /// The sum values tool strip menu item_ click.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        private void sumValuesToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
        {
            if (this.Parameters_Events_Grid.Rows.Count > 0)
            {
                // Sum adds column 3 of visible rows that have a selected cell in column 0, 1, 3 or
                // 4, using the same selection rule as the counter and the CSV export.
                double Sum = 0;

                try
                {
                    foreach (DataGridViewRow rows in Parameters_Events_Grid.Rows)
                    {
                        if (rows.Visible)
                        {
                            if (rows.Cells[0].Selected ||
                                rows.Cells[1].Selected ||
                                rows.Cells[3].Selected ||
                                rows.Cells[4].Selected)
                            {
                                if (Show_Values_In_Hex_Format.Checked == false)
                                {
                                    Sum = System.Convert.ToDouble(Parameters_Events_Grid[3, rows.Index].Value) + Sum;
                                }
                                else
                                {
                                    // In hex mode, a cell that is not valid hex, or that is empty or
                                    // null, throws. The error is shown and no sum is reported.
                                    Sum = System.Convert.ToDouble(System.Convert.ToUInt64(
                                        Parameters_Events_Grid[3, rows.Index].Value.ToString(), 16)) + Sum;
                                }
                            }
                        }
                    }
                }
                catch (System.Exception Exception)
                {
                    System.Windows.Forms.MessageBox.Show(
                        Exception.Message,
                        "Simple eData Error",
                        System.Windows.Forms.MessageBoxButtons.OK,
                        System.Windows.Forms.MessageBoxIcon.Error);
                    // Returning here means a partial sum from the rows before the failing one is
                    // never shown.
                    return;
                }
                // The total is formatted with the current culture, for example 6.5 or 281.
                System.Windows.Forms.MessageBox.Show(
                    "Sum = " + System.Convert.ToString(Sum), 
                    "Simple eData", 
                    System.Windows.Forms.MessageBoxButtons.OK, 
                    System.Windows.Forms.MessageBoxIcon.Asterisk);
            }
            else
            {
                System.Windows.Forms.MessageBox.Show(
                    "There Are No Parameter Events To Sum", 
                    "Simple eData", 
                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
            }
        }
        #endregion
        #region txtReportFilter_KeyPress

        /// <summary>
        /// The txt report filter_ key press.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        private void txtReportFilter_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            System.Int32 lblValue = 0;
            // Filtering runs only on Enter. Every other key still reaches the final assignment and
            // sets lblSelected to "0", which keeps the right-click menu closed until the selection
            // changes again.
            if (e.KeyChar == '\r')
            {
                foreach (DataGridViewRow rows in Parameters_Events_Grid.Rows)
                {
                    // Each row has its own try block. If column 5 or column 1 is null, ToUpper
                    // throws; if it is not a string, the cast throws. Either way the row is
                    // skipped without changes and the loop goes on.
                    try
                    {
                        string lines = "";
                        string strRowValue = lines;
                        string filterValue = lines;
                        // Column 5 is compared with the report filter without regard to case,
                        // because both sides are upper-cased. An empty filter matches every row,
                        // since every string contains the empty string.
                        strRowValue = ((string)Parameters_Events_Grid[5, rows.Index].Value).ToUpper();
                        filterValue = txtReportFilter.Text.ToUpper();
                        if (strRowValue.Contains(filterValue))
                        {
                            lines = "";
                            string strParaId = lines;
                            string strParaIdFiter = lines;
                            // A row that passes the report filter is then checked on column 1
                            // against txtEventsFilter. If this second check fails, the row's
                            // visibility and colour are left as they were; the row is not hidden.
                            strParaId = ((string)Parameters_Events_Grid[1, rows.Index].Value).ToUpper();
                            strParaIdFiter = txtEventsFilter.Text.ToUpper();
                            if (strParaId.Contains(strParaIdFiter))
                            {
                                Parameters_Events_Grid.Rows[rows.Index].Visible = true;

                                Color colorYellow = Color.Yellow;
                                // Rows that pass both filters are shown and given a yellow
                                // background.
                                Parameters_Events_Grid.Rows[rows.Index].DefaultCellStyle.BackColor = colorYellow;

                                // Only cells in columns 0 and 1 count here, a narrower rule than
                                // the columns 0, 1, 3 and 4 used by
                                // Parameters_Events_Grid_SelectionChanged.
                                if (rows.Cells[0].Selected || rows.Cells[1].Selected)
                                {
                                    lblValue = lblValue + 1;
                                }
                            }
                        }
                        else
                        {
                            // Rows whose column 5 fails the report filter are hidden whatever
                            // column 1 holds.
                            Parameters_Events_Grid.Rows[rows.Index].Visible = false;
                        }
                    }
                    catch (System.Exception)
                    {
                    }
                }
                // The grid is repainted once after the loop instead of after each row.
                Parameters_Events_Grid.Refresh();
            }
            lblSelected.Text = System.Convert.ToString(lblValue);
        }
        #endregion
        #region rtbParamsServerCommand_KeyPress

        /// <summary>
        /// The rtb params server command_ key press.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        private void rtbParamsServerCommand_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Counts the non-empty lines in the box. KeyPress fires before the typed character is
            // applied, so the total reflects the text as it was before this key. Example: lines
            // "a", "" and "b" give 2.
            System.Int32 lblValue = 0;
            System.Int32 i;
            string[] result;

            result = rtbParamsServerCommand.Lines;

            for (i = 0; i < result.Length; i++)
            {
                if (result[i] != "")
                {
                    lblValue = lblValue + 1;
                }
            }

            this.lblParamsServerCount.Text = "Parameters Incoming Server Message       Total = " + 
                System.Convert.ToString(lblValue);
        }
        #endregion
        #region ConvertParams

        /// <summary>
        /// The convert params.
        /// </summary>
        /// <param name="Data_List">
        /// The data_ list.
        /// </param>
        private void ConvertParams(List<byte> Data_List)
        {
            PARAMETERS.Parameter_Struct Par;
            List<byte> Temp_Buffer;    
            // A new parser is created on every call. The multi-part state lives in
            // Recieved_Messages_List, not in the parser.
            Message_Parser_Class Type_400_400_Message_Parser = new Message_Parser_Class();

            // Star is 1 only when the second combo entry is selected, and it is passed as a bool
            // to both matching and parsing.
            System.Byte Star = 0;
            if (this.Star_Link_Type_Combo.SelectedIndex == 1)
            {
                Star = 1;
            }

            // Only data that the parser matches against 401 is accepted. Anything else shows the
            // invalid-message box and leaves the stored messages untouched.
            if (Type_400_400_Message_Parser.Check_If_Message_Is_Match(401, Data_List, (Star != 0)))
            {
                // The List constructor copies the bytes before they are stored. Messages build up
                // across calls, one per pasted line, until a message flagged as last triggers
                // decoding.
                this.Recieved_Messages_List.Add(new List<byte>(Data_List));

                // Is_Last_Message is read from the state the match check just left in this parser
                // for the current message.
                if (Type_400_400_Message_Parser.Is_Last_Message != 0)
                {
                    Int32 Iter;
                    Int32 Result_Index;
                    System.Byte Star1;

                    List<PARAMETERS.Parameter_Struct> Params_List = 
                        new List<PARAMETERS.Parameter_Struct>();
                    Temp_Buffer = new List<byte>();

                    Iter = 0;
                    Result_Index = 0;

                    // Every stored message is parsed again in the order it was added, with the
                    // second argument true. Each result's Binary_Result_List is appended to
                    // Temp_Buffer. The return value of Try_To_Parse_Message is not checked.
                    if (0 < this.Recieved_Messages_List.Count)
                    {
                        do
                        {
                            Star1 = 0;
                            if (this.Star_Link_Type_Combo.SelectedIndex == 1)
                            {
                                Star1 = 1;
                            }

                            Type_400_400_Message_Parser.Try_To_Parse_Message(
                                this.Recieved_Messages_List[Result_Index], true, (Star1 != 0));
                            
                            Temp_Buffer.AddRange(Type_400_400_Message_Parser.Binary_Result_List);
   
                            Result_Index = Result_Index + 1;
                        }
                        while (Result_Index < this.Recieved_Messages_List.Count);
                    }

                    // Each record is 22 bytes long: the ID is read from offsets 0–1, Iter then
                    // jumps 20, the interval is read from offsets 20–21, and Iter moves 2 more.
                    // Bytes 2–19 are not read. Example: a 44-byte buffer gives IDs at 0 and 22,
                    // intervals at 20 and 42, and the loop ends at Iter 44.
                    if (Temp_Buffer.Count > 0)
                    {
                        do
                        {
                            Par = new Parameter_Struct();
                            Par.Parameter_ID = (ushort)
                                               Get_Next_Data(Temp_Buffer, Iter, 2);
                            // Only the ID and the interval come from the message. Every other
                            // field of the new Parameter_Struct is set to zero.
                            Par.Header_ID = 0;
                            Par.Start_Bit = 0;
                            Par.Bit_Count = 0;
                            Par.Multiplying = 0;
                            Par.Divide = 0;
                            Par.Offset = 0;
                            Par.Filter_Mask = 0;
                            Par.Filter_Value = 0;
                            Par.Type = 0;
                            Par.Parameter_Flags = 0;
                            Iter = Iter + 20;
                            Par.Send_Parameter_Time_Interval = (ushort)
                                                               Get_Next_Data(Temp_Buffer, Iter, 2);
                            Iter = Iter + 2;
                            Params_List.Add(Par);
                        }
                        while (Iter < Temp_Buffer.Count);
                    }

                    // The store is cleared only on this last-message path, so the next set of
                    // messages starts empty. The GUI update afterwards works only from
                    // Params_List.
                    this.Recieved_Messages_List.Clear();
                    Int32 IndexResult;
                    // 65535 is passed as the second argument. The result is then mapped to a
                    // message: 0 reports success, 9999 reports that conversion could not complete,
                    // and any other value reports that the parameters do not match the vehicle.
                    IndexResult = Update_Can_Engine_Parameters_On_GUI(Params_List, 65535);

                    if (IndexResult == 0)
                    {
                        System.Windows.Forms.MessageBox.Show(
                            "Conversion finished Successfuly",
                            "Simple eData",
                            System.Windows.Forms.MessageBoxButtons.OK,
                            System.Windows.Forms.MessageBoxIcon.Asterisk);
                    }
                    else if (IndexResult == 9999)
                    {
                        System.Windows.Forms.MessageBox.Show(
                            "Conversion could not complete",
                            "Simple eData",
                            System.Windows.Forms.MessageBoxButtons.OK,
                            System.Windows.Forms.MessageBoxIcon.Asterisk);
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show(
                            "Parameters do not match this vehicle",
                            "Simple eData",
                            System.Windows.Forms.MessageBoxButtons.OK,
                            System.Windows.Forms.MessageBoxIcon.Asterisk);
                    }
                }

                else
                {
                    // A matching message that is not the last one stays stored, and this prompt
                    // asks for the rest. The next matching message joins the same set.
                    System.Windows.Forms.MessageBox.Show(
                        "Please add all messages",
                        "Simple eData",
                        System.Windows.Forms.MessageBoxButtons.OK,
                        System.Windows.Forms.MessageBoxIcon.Asterisk);
                }
            }

            else
            {
                System.Windows.Forms.MessageBox.Show(
                    "Not Parameters Valid Message",
                    "Simple eData",
                    System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Asterisk);
            }
        }
        #endregion
        #region btnConvertParams_Click

        /// <summary>
        /// The btn convert params_ click.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        private void btnConvertParams_Click(System.Object sender, System.EventArgs e)
        {
            System.String Customtext;
            System.Int32 Index;
            System.String Data;
            System.Int32 Iter;
            System.Int32 Result_Index;
            string[] result;
            List<byte> Param_List;

            // Each non-empty line is converted on its own and passed to ConvertParams in text
            // order. A multi-part set must therefore end with its last-flagged line.
            result = rtbParamsServerCommand.Lines;
            System.Int32 Result_Length = result.Length;
            if (Result_Length > 0)
            {
                Result_Index = 0;
                if (0 < Result_Length)
                {
                    do
                    {
                        Customtext = result[Result_Index];
                        Param_List = new List<byte>();
                        if (Customtext != "")
                        {
                            Data = Customtext;
                            Index = Customtext.Length;
                            // The cut starts at IndexOf + 5, so the last character of the
                            // six-character marker is kept. Example: "ab18,0,4XYZ" gives an index
                            // of 2, a start of 7, and Data "4XYZ". The markers 18 through 22 are
                            // searched in that order, each in what the previous cut left.
                            if (Customtext.Contains("18,0,4"))
                            {
                                System.Int32 line = Customtext.IndexOf("18,0,4") + 5;
                                Data = Customtext.Substring(line);
                                Index = Data.Length;
                            }

                            if (Data.Contains("19,0,4"))
                            {
                                System.Int32 line = Data.IndexOf("19,0,4") + 5;
                                Data = Data.Substring(line);
                                Index = Data.Length;
                            }

                            if (Data.Contains("20,0,4"))
                            {
                                System.Int32 line = Data.IndexOf("20,0,4") + 5;
                                Data = Data.Substring(line);
                                Index = Data.Length;
                            }

                            if (Data.Contains("21,0,4"))
                            {
                                System.Int32 line = Data.IndexOf("21,0,4") + 5;
                                Data = Data.Substring(line);
                                Index = Data.Length;
                            }

                            if (Data.Contains("22,0,4"))
                            {
                                System.Int32 line = Data.IndexOf("22,0,4") + 5;
                                Data = Data.Substring(line);
                                Index = Data.Length;
                            }

                            // Text from the first '*' onward is dropped. Without a '*' the whole
                            // remainder is kept. Example: "4XYZ*12" becomes "4XYZ".
                            if (Data.Contains("*"))
                            {
                                Index = Data.IndexOf("*");
                            }

                            Customtext = Data.Substring(0, Index);
                            Iter = 0;
                            if (0 < Customtext.Length)
                            {
                                do
                                {
                                    // Each char becomes one byte. In the default unchecked
                                    // context, the sbyte then byte casts keep the low 8 bits.
                                    // ASCII maps one to one, 'é' (233) stays 233, and U+0141
                                    // becomes 0x41.
                                    System.SByte Inputdata = (System.SByte)Customtext[Iter];
                                    Param_List.Add((System.Byte)Inputdata);
                                    Iter = Iter + 1;
                                }
                                while (Iter < Customtext.Length);
                            }

                            // ConvertParams is called even when nothing came before the '*', in
                            // which case it receives an empty list.
                            this.ConvertParams(Param_List);
                        }
                        Result_Index = Result_Index + 1;
                    }
                    while (Result_Index < result.Length);
                }
            }
        }
        #endregion
        #region rtbRulesServerCommand_KeyPress

        /// <summary>
        /// The rtb rules server command_ key press.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        private void rtbRulesServerCommand_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            System.Int32 lblValue = 0;
            System.Int32 i;
            string[] result;

            // Counts the non-empty lines of the rules box, as the parameters box counter does. The
            // key being pressed is not yet part of Lines.
            result = rtbRulesServerCommand.Lines;

            for (i = 0; i < result.Length; i++)
            {
                if (result[i] != "")
                {
                    lblValue = lblValue + 1;
                }
            }

            this.lblRulesServerCount.Text = "Rules Incoming Server Message       Total = " + 
                System.Convert.ToString(lblValue);
        }
        #endregion
        #region ConvertRules

        /// <summary>
        /// The convert rules.
        /// </summary>
        /// <param name="Data_List">
        /// The data_ list.
        /// </param>
        private void ConvertRules(List<byte> Data_List)
        {
            System.Int32 Iter;
            Rule_Struct Rul;
            List<byte> Temp_Buffer;
            CAN_Engine_Base_Object Obj;
            System.Int32 Result_Index;
            Message_Parser_Class Type_400_400_Message_Parser = new Message_Parser_Class();

            System.Byte Star = 0;
            if (this.Star_Link_Type_Combo.SelectedIndex == 1)
            {
                Star = 1;
            }

            // Only data matched against 402 is accepted. On a mismatch no ACK is sent and nothing
            // is stored.
            if (Type_400_400_Message_Parser.Check_If_Message_Is_Match(402, Data_List, (Star != 0)))
            {
                // An ACK is sent on PortConection for every matching message, including lines
                // pasted into the text box. The command timeout timer is set to 125, and the retry
                // count goes back to 0.
                this.ENET3.Send_ACK_Or_NCK(this.PortConection, true);
                this.Send_Command_Timeout_Timer = 125;
                this.Send_Command_Total_Retries = 0;
                this.Recieved_Messages_List.Add(new List<byte>(Data_List));

                // A message that is not the last one is stored silently. Unlike ConvertParams, no
                // prompt asks for more.
                if (Type_400_400_Message_Parser.Is_Last_Message != 0)
                {
                    Temp_Buffer = new List<byte>();

                    Iter = 0;
                    Result_Index = 0;
                    if (0 < this.Recieved_Messages_List.Count)
                    {
                        // All stored messages are parsed again in the order they arrived, and
                        // their result bytes are joined into Temp_Buffer without checking whether
                        // each parse succeeded.
                        do
                        {
                            System.Byte Star1 = 0;
                            if (this.Star_Link_Type_Combo.SelectedIndex == 1)
                            {
                                Star1 = 1;
                            }

                            Type_400_400_Message_Parser.Try_To_Parse_Message(
                                this.Recieved_Messages_List[Result_Index], true, (Star1 != 0));
                            
                            Temp_Buffer.AddRange(Type_400_400_Message_Parser.Binary_Result_List);
                            
                            Result_Index = Result_Index + 1;
                        }
                        while (Result_Index < this.Recieved_Messages_List.Count);
                    }

                    // Each rule record has a 2-byte ID, a 2-byte event for true, a 2-byte event
                    // for false, a 2-byte debounce time, and a 1-byte length, followed by that
                    // many data bytes. Example: a length of 3 makes a 12-byte record, and the next
                    // rule starts 12 bytes later.
                    if (Temp_Buffer.Count > 0)
                    {
                        do
                        {
                            Rul = new Rule_Struct();
                            List<byte> Temp_Buffer2 = new List<byte>();

                            Rul.Rule_ID = (ushort)
                                          Get_Next_Data(Temp_Buffer, Iter, 2);
                            Iter = Iter + 2;
                            Rul.Event_ID_When_Rule_Become_True = (ushort)
                                                                 Get_Next_Data(Temp_Buffer, Iter, 2);
                            Iter = Iter + 2;
                            Rul.Event_ID_When_Rule_Become_False = (ushort)
                                                                  Get_Next_Data(Temp_Buffer, Iter, 2);
                            Iter = Iter + 2;
                            Rul.Debounce_Time = (ushort)
                                                Get_Next_Data(Temp_Buffer, Iter, 2);
                            Iter = Iter + 2;
                            System.Byte Length = (System.Byte)
                                                 Get_Next_Data(Temp_Buffer, Iter, 1);
                            Rul.Rule_Data_Length = Length;
                            Iter = Iter + 1;

                            Int32 Length_Iter = 0;
                            // With a length of 0, Temp_Buffer2 stays empty. The copy also stops at
                            // the end of Temp_Buffer, so a short final record yields fewer bytes
                            // than Rule_Data_Length.
                            if (0u < Length)
                            {
                                while (Iter < Temp_Buffer.Count)
                                {
                                    System.Byte Get_Temp = Temp_Buffer[Iter];
                                    {
                                        Temp_Buffer2.Add(Get_Temp);
                                        Iter = Iter + 1;
                                        Length_Iter = Length_Iter + 1;
                                        if (Length_Iter >= Rul.Rule_Data_Length)
                                        {
                                            break;
                                        }
                                    }
                                }
                            }

                            // The data bytes are turned into a CAN_Engine_Base_Object. If the
                            // result is null or Get_Error reports an error, that rule is skipped
                            // with no message and the loop moves on to the next record.
                            Obj = this.Get_Object_From_Binary_Data(Temp_Buffer2);

                            if (Obj != null && Obj.Get_Error() == false)
                            {
                                Rul.Rule_Equation = Obj.Get_Display_Text();
                                // Rule_Binary_Data_As_Text is first set from Get_Binary_Data and
                                // then replaced by Convert_String_To_Hex of that same value, so
                                // the hex form is what gets stored.
                                Rul.Rule_Binary_Data_As_Text = Obj.Get_Binary_Data();

                                Rul.Update_Rule_Releated_Parameters_List(Obj.Get_Rule_Releated_Parameters_List());
                                Rul.Rule_Binary_Data_As_Text = Message_Parser_Class.Convert_String_To_Hex(
                                    Rul.Rule_Binary_Data_As_Text);

                                // Each valid rule is passed to Update_Recieved_Rule_From_Comm on
                                // its own, before the next record is decoded.
                                this.Update_Recieved_Rule_From_Comm(Rul);
                            }
                        }
                        while (Iter < Temp_Buffer.Count);
                    }

                    // After all records are decoded, the store is cleared, the rules list and then
                    // the params list (with false) are updated, and On_Rules_Grid_Click is called
                    // with null arguments.
                    this.Recieved_Messages_List.Clear();
                    this.Update_Rules_List();
                    this.Update_Params_List(false);
                    this.On_Rules_Grid_Click(null, null);

                    // "Conversion finished" is shown even if some or all rules were skipped for a
                    // null or failed object.
                    System.Windows.Forms.MessageBox.Show(
                        "Conversion finished",
                        "Simple eData",
                        System.Windows.Forms.MessageBoxButtons.OK,
                        System.Windows.Forms.MessageBoxIcon.Asterisk);
                }
            }

            else
            {
                System.Windows.Forms.MessageBox.Show(
                    "Not Rules Valid Message",
                    "Simple eData",
                    System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Asterisk);
            }
        }
        #endregion
        #region btnConvertRules_Click

        /// <summary>
        /// The btn convert rules_ click.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        private void btnConvertRules_Click(System.Object sender, System.EventArgs e)
        {
            System.String Customtext;
            System.Int32 Index;
            System.String Data;
            System.Int32 Iter;
            System.Int32 Result_Index;
            string[] result;
            List<byte> Param_List;

            // Same line handling as btnConvertParams_Click, except that only the markers 18
            // through 21 are cut. A "22,0,4" marker stays in the text here.
            result = rtbRulesServerCommand.Lines;
            System.Int32 Result_Length = result.Length;
            if (Result_Length > 0)
            {
                Result_Index = 0;
                if (0 < Result_Length)
                {
                    do
                    {
                        Customtext = result[Result_Index];
                        Param_List = new List<byte>();
                        if (Customtext != "")
                        {
                            Data = Customtext;
                            Index = Customtext.Length;
                            if (Customtext.Contains("18,0,4"))
                            {
                                System.Int32 line = Customtext.IndexOf("18,0,4") + 5;
                                Data = Customtext.Substring(line);
                                Index = Data.Length;
                            }

                            if (Data.Contains("19,0,4"))
                            {
                                System.Int32 line = Data.IndexOf("19,0,4") + 5;
                                Data = Data.Substring(line);
                                Index = Data.Length;
                            }

                            if (Data.Contains("20,0,4"))
                            {
                                System.Int32 line = Data.IndexOf("20,0,4") + 5;
                                Data = Data.Substring(line);
                                Index = Data.Length;
                            }

                            if (Data.Contains("21,0,4"))
                            {
                                System.Int32 line = Data.IndexOf("21,0,4") + 5;
                                Data = Data.Substring(line);
                                Index = Data.Length;
                            }

                            if (Data.Contains("*"))
                            {
                                Index = Data.IndexOf("*");
                            }

                            Customtext = Data.Substring(0, Index);
                            Iter = 0;
                            if (0 < Customtext.Length)
                            {
                                do
                                {
                                    System.SByte Inputdata = (System.SByte)Customtext[Iter];
                                    Param_List.Add((System.Byte)Inputdata);
                                    Iter = Iter + 1;
                                }
                                while (Iter < Customtext.Length);
                            }

                            // Each non-empty line goes to ConvertRules in text order. That order
                            // decides how stored messages are joined when the last one arrives.
                            this.ConvertRules(Param_List);
                        }
                        Result_Index = Result_Index + 1;
                    }
                    while (Result_Index < result.Length);
                }
            }
        }
        #endregion
        #region ConvertGlobals
        /// <summary>
        /// The convert globals.
        /// </summary>
        /// <param name="Data_List">
        /// The data_ list.
        /// </param>
        private void ConvertGlobals(List<byte> Data_List)
        {
            Message_Parser_Class Type_400_400_Message_Parser = new Message_Parser_Class();
            GLOBAL_PARAMETERS.Global_Params_Struct glopar2;

            System.Byte Star = 0;
            if (this.Star_Link_Type_Combo.SelectedIndex == 1)
            {
                Star = 1;
            }

            // Matched against 410. Unlike parameters and rules, nothing is stored: the single
            // message is parsed alone, with the second argument false, and no ACK is sent.
            if (Type_400_400_Message_Parser.Check_If_Message_Is_Match(410, Data_List, (Star != 0)))
            {
                System.Byte Star1 = 0;

                if (this.Star_Link_Type_Combo.SelectedIndex == 1)
                {
                    Star1 = 1;
                }

                // Both a successful parse and at least one result byte are required. Otherwise the
                // method ends with no message at all.
                if (Type_400_400_Message_Parser.Try_To_Parse_Message(Data_List, false, (Star1 != 0)) &&
                    Type_400_400_Message_Parser.Binary_Result_List.Count > 0)
                {
                    glopar2 = new Global_Params_Struct();
                    // The parsed bytes fill a new Global_Params_Struct.
                    // Set_Global_Parameters_Values_On_Gui_From_Object is called with false, and
                    // its bool result picks between the success and failure messages.
                    glopar2.Update_Params_Values(Type_400_400_Message_Parser.Binary_Result_List);
                    if (this.Set_Global_Parameters_Values_On_Gui_From_Object(glopar2, false))
                    {
                        System.Windows.Forms.MessageBox.Show(
                            "Conversion finished",
                            "Simple eData",
                            System.Windows.Forms.MessageBoxButtons.OK,
                            System.Windows.Forms.MessageBoxIcon.Asterisk);
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show(
                            "Conversion failed", 
                            "Simple eData", 
                            System.Windows.Forms.MessageBoxButtons.OK, 
                            System.Windows.Forms.MessageBoxIcon.Asterisk);
                    }
                }
            }
            else
            {
                System.Windows.Forms.MessageBox.Show(
                    "Not Global Settings Valid Message",
                    "Simple eData",
                    System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Asterisk);
            }
        }
        #endregion
        #region btnConvertGlobals_Click

        /// <summary>
        /// The btn convert globals_ click.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        private void btnConvertGlobals_Click(System.Object sender, System.EventArgs e)
        {
            System.String Customtext;
            System.Int32 Index;
            System.String Data;

            System.Int32 Iter;
            System.Int32 Result_Index;

            string[] result;
            List<byte> Param_List;

            // Same line handling as the other convert buttons, cutting the markers 18 through 21.
            // Each non-empty line produces its own ConvertGlobals call and message box.
            result = rtbGlobalsServerCommand.Lines;
            System.Int32 Result_Length = result.Length;
            if (Result_Length > 0)
            {
                Result_Index = 0;
                if (0 < Result_Length)
                {
                    do
                    {
                        Customtext = result[Result_Index];
                        Param_List = new List<byte>();
                        if (Customtext != "")
                        {
                            Data = Customtext;
                            Index = Customtext.Length;
                            if (Customtext.Contains("18,0,4"))
                            {
                                System.Int32 line = Customtext.IndexOf("18,0,4") + 5;
                                Data = Customtext.Substring(line);
                                Index = Data.Length;
                            }

                            if (Data.Contains("19,0,4"))
                            {
                                System.Int32 line = Data.IndexOf("19,0,4") + 5;
                                Data = Data.Substring(line);
                                Index = Data.Length;
                            }

                            if (Data.Contains("20,0,4"))
                            {
                                System.Int32 line = Data.IndexOf("20,0,4") + 5;
                                Data = Data.Substring(line);
                                Index = Data.Length;
                            }

                            if (Data.Contains("21,0,4"))
                            {
                                System.Int32 line = Data.IndexOf("21,0,4") + 5;
                                Data = Data.Substring(line);
                                Index = Data.Length;
                            }

                           

                            if (Data.Contains("*"))
                            {
                                Index = Data.IndexOf("*");
                            }
                             
                            Customtext = Data.Substring(0, Index);
                            Iter = 0;
                            if (0 < Customtext.Length)
                            {
                                do
                                {
                                    System.SByte Inputdata = (System.SByte)Customtext[Iter];
                                    Param_List.Add((System.Byte)Inputdata);
                                    Iter = Iter + 1;
                                }
                                while (Iter < Customtext.Length);
                            }

                            this.ConvertGlobals(Param_List);
                        }
                        Result_Index = Result_Index + 1;
                    }
                    while (Result_Index < result.Length);
                }
            }
        }
        #endregion
        #region ConvertDiagnostic

        /// <summary>
        /// Handles a single diagnostic message matched against 411 and needs at least seven parsed
        /// bytes. The first seven go to TestDiagnosticsShow while the diagnostics test flag is set;
        /// otherwise they go to a new Diagnostic_Dlg.
        /// </summary>
        private void ConvertDiagnostic(List<byte> Data_List)
        {
            Message_Parser_Class Type_400_400_Message_Parser = new Message_Parser_Class();
            System.Byte Star = 0;
            if (this.Star_Link_Type_Combo.SelectedIndex == 1)
            {
                Star = 1;
            }

            if (Type_400_400_Message_Parser.Check_If_Message_Is_Match(411, Data_List, (Star != 0)))
            {
                // The ACK is sent before parsing, so it goes out even when parsing fails or yields
                // fewer than seven bytes. In that case nothing else is shown.
                this.ENET3.Send_ACK_Or_NCK(this.PortConection, true);

                System.Byte Star1 = 0;
                if (this.Star_Link_Type_Combo.SelectedIndex == 1)
                {
                    Star1 = 1;
                }

                if (Type_400_400_Message_Parser.Try_To_Parse_Message(Data_List, false, (Star1 != 0)) &&
                    Type_400_400_Message_Parser.Binary_Result_List.Count >= 7)
                {
                    // TestDiagnosticsFlag is set by btnStartTestDiagnostics_Click and cleared by
                    // btnStopTestDiagnostics_Click.
                    if (TestDiagnosticsFlag)
                    {
                        this.TestDiagnosticsShow(
                            Type_400_400_Message_Parser.Binary_Result_List[0],
                            Type_400_400_Message_Parser.Binary_Result_List[1],
                            Type_400_400_Message_Parser.Binary_Result_List[2],
                            Type_400_400_Message_Parser.Binary_Result_List[3],
                            Type_400_400_Message_Parser.Binary_Result_List[4],
                            Type_400_400_Message_Parser.Binary_Result_List[5],
                            Type_400_400_Message_Parser.Binary_Result_List[6]);
                    }
                    else
                    {
                        // Outside the test, communication state is reset and the buttons return to
                        // their idle state before the dialog opens.
                        this.Reset_Communication_Variabels();
                        this.Set_Button_States(false);

                        Diagnostic_Dlg dlg = new Diagnostic_Dlg(
                            Type_400_400_Message_Parser.Binary_Result_List[0],
                            Type_400_400_Message_Parser.Binary_Result_List[1],
                            Type_400_400_Message_Parser.Binary_Result_List[2],
                            Type_400_400_Message_Parser.Binary_Result_List[3],
                            Type_400_400_Message_Parser.Binary_Result_List[4],
                            Type_400_400_Message_Parser.Binary_Result_List[5],
                            Type_400_400_Message_Parser.Binary_Result_List[6]);

                        // Show(this) opens the dialog without blocking, with this form as owner.
                        // Every call creates a new dialog, so several can be open at once.
                        dlg.Show(this);
                    }

                    // This message is shown in both branches, so it also appears each time a
                    // diagnostic arrives while the test is running.
                    System.Windows.Forms.MessageBox.Show(
                        "Conversion finished",
                        "Simple eData",
                        System.Windows.Forms.MessageBoxButtons.OK,
                        System.Windows.Forms.MessageBoxIcon.Asterisk);
                }
            }
            else
            {
                System.Windows.Forms.MessageBox.Show(
                    "Not Diagnostic Valid Message",
                    "Simple eData",
                    System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Asterisk);
            }
        }
        #endregion
        #region ConvertFmsScanning

        /// <summary>
        /// The convert fms scanning.
        /// </summary>
        /// <param name="Data_List">
        /// The data_ list.
        /// </param>
        private void ConvertFmsScanning(List<byte> Data_List)
        {
            Message_Parser_Class Type_400_400_Message_Parser = new Message_Parser_Class();
            System.String Global;

            System.Byte Star = 0;
            if (this.Star_Link_Type_Combo.SelectedIndex == 1)
            {
                Star = 1;
            }

            // Matched against 424. On a match an ACK is sent before parsing, so it goes out even
            // if nothing is reported afterwards.
            if (Type_400_400_Message_Parser.Check_If_Message_Is_Match(424, Data_List, (Star != 0)))
            {
                this.ENET3.Send_ACK_Or_NCK(this.PortConection, true);
                Byte Star1 = 0;

                if (this.Star_Link_Type_Combo.SelectedIndex == 1)
                {
                    Star1 = 1;
                }

                // At least three result bytes are needed, because the count is read from indexes 1
                // and 2.
                if (Type_400_400_Message_Parser.Try_To_Parse_Message(Data_List, false, (Star1 != 0)) &&
                    Type_400_400_Message_Parser.Binary_Result_List.Count >= 3)
                {
                    System.Int32 Res;

                    // The parameter count is byte 1 × 256 + byte 2, high byte first, and byte 0 is
                    // not used. Example: 0x01 and 0x2C give 256 + 44 = 300.
                    Res = Type_400_400_Message_Parser.Binary_Result_List[1] * 256;
                    Global = System.Convert.ToString(Type_400_400_Message_Parser.Binary_Result_List[2] + Res);

                    System.Windows.Forms.MessageBox.Show(
                        "Scan Finished With " + Global + " Parameters", 
                        "Simple eData Msg", 
                        System.Windows.Forms.MessageBoxButtons.OK, 
                        System.Windows.Forms.MessageBoxIcon.None);
                }
            }
            else
            {
                // A non-matching message shows the same text as ConvertDiagnostic uses.
                System.Windows.Forms.MessageBox.Show(
                    "Not Diagnostic Valid Message", 
                    "Simple eData",
                    System.Windows.Forms.MessageBoxButtons.OK, 
                    System.Windows.Forms.MessageBoxIcon.Asterisk);
            }
        }
        #endregion
    }
}
