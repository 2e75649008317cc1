/*
 * Reloads three kinds of logged controller events from the text file picked in Open_File_Dlg into
 * the form: rule triggers into a grid, histogram reports into panels, and fault codes into a grid.
 * Each method reads the file line by line and passes each line to Get_Event_From_Log_File, which
 * yields an event number and a byte payload. Only lines whose event number belongs to that method
 * are decoded, by walking a byte position through the payload with Get_Next_Data. Decode failures
 * are counted per line rather than stopping the load, and a message box reports the final totals.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace CAN_Engine_Config
{
    public partial class Form1 : Form
    {
        // Refresh The RULES Events File - RULES File Must End In .log Or .txt
        private void Refresh_RulesEvents_File()
        {
            // If the chosen file no longer exists, the method returns without clearing the grid or
            // showing any message.
            if (File.Exists(Open_File_Dlg.FileName))
            {
                // This is a substring test, so any path containing ".log" or ".txt" anywhere
                // passes, not only one ending in them.
                if ((Open_File_Dlg.FileName.Contains(".log")) || (Open_File_Dlg.FileName.Contains(".txt")))
                {
                    // The old rows are cleared before reading so that rows from a previously
                    // loaded file do not mix with this one, even when the file turns out to hold
                    // no rule events.
                    Rules_Events_Grid.Rows.Clear(); Rules_Events_Grid.Refresh();
                    Total_Rules_Event_Count_Label.Text = "0";

                    // This is rebuilt for every line by Get_Event_From_Log_File through the ref
                    // argument; it is reset to null first so one line's bytes are never reused for
                    // the next.
                    List<byte> Log_File_Data = null;

                    // This counts lines whose decoding threw, not individual records. One bad line
                    // adds 1 here no matter how many records it held.
                    int Total_Errors = 0;
                    // This counts decoded rule records across the whole file. In update mode it
                    // can exceed the grid's row count, because repeated rule/event pairs overwrite
                    // an existing row.
                    int Total_Counter = 0;

                    // Go Over All The Events In The Log File
                    StreamReader sr = new StreamReader(Open_File_Dlg.FileName);
                    // This rewinds the underlying stream to the start before the first ReadLine.
                    sr.BaseStream.Position = 0;

                    while (!sr.EndOfStream)
                    {
                        // This is reset for each line so that a line that fails to parse cannot
                        // carry over the previous line's event number.
                        int Event = 0;
                        string Line = sr.ReadLine();
                        Log_File_Data = null;

                        // Get Event From Log File
                        if (Get_Event_From_Log_File(Line, ref Log_File_Data, ref Event))
                        {
                            // Get The Event Date And Time
                            string Date_And_Time = Get_Event_Real_Date_And_Time(Line, Star_Link_Type_Combo.SelectedIndex == 1 ? true : false);

                            // The timestamp lookup above sits outside this try, so anything it
                            // throws is not caught or counted here.
                            try
                            {
                                // Check Events
                                if (Event == 404)
                                {
                                    // Default
                                    int Pos = 1;
                                    // One struct is reused for every record in the payload. Each
                                    // field is overwritten before use, so no value leaks from one
                                    // record to the next.
                                    RULES.Rule_Result_Struct Log_Rule_Event = new RULES.Rule_Result_Struct();
                                    // This holds the existing grid row for the same rule and event
                                    // when update mode finds one, or null when a new row must be
                                    // added.
                                    DataGridViewRow Temp_Row = null;

                                    // Decoding starts at payload index 1, so byte 0 is never read
                                    // as record data. Each record is 10 bytes: Rule_ID (2),
                                    // Event_ID (2), Rule_Time (4) and Rule_Counter (2). For a
                                    // 21-byte payload, Pos goes 1 → 11 → 21 and the loop stops
                                    // after two records. A short tail shorter than 10 bytes is
                                    // still attempted.
                                    while (Pos < Log_File_Data.Count)
                                    {
                                        // Rule ID
                                        Log_Rule_Event.Rule_ID = (ushort)Get_Next_Data(Log_File_Data, Pos, 2); Pos += 2;

                                        // Event ID
                                        Log_Rule_Event.Event_ID = (ushort)Get_Next_Data(Log_File_Data, Pos, 2); Pos += 2;

                                        // Rule Trigger Time
                                        Log_Rule_Event.Rule_Time = Get_Next_Data(Log_File_Data, Pos, 4); Pos += 4;

                                        // Trigger Counter
                                        Log_Rule_Event.Rule_Counter = (ushort)Get_Next_Data(Log_File_Data, Pos, 2); Pos += 2;

                                        // Get Rule Name Per ID
                                        Log_Rule_Event.Rule_Name = Get_Rule_Name_From_Rule_ID(Log_Rule_Event.Rule_ID);

                                        // Check Configuration
                                        Temp_Row = null;

                                        // The count rises before the grid is touched, so a record
                                        // whose grid update throws is still counted, and the line
                                        // is also counted as an error.
                                        Total_Counter++;

                                        // When "always add" is checked, the lookup is skipped and
                                        // every record becomes a new row, giving a full history
                                        // instead of the latest state per rule/event pair.
                                        if (!Always_Add_Rule_Event_CheckBox.Checked)
                                        {
                                            // The lookup matches on both the rule ID and the event
                                            // ID, so the same rule with a different event gets its
                                            // own row.
                                            Temp_Row = Get_Rule_Event_Row_From_Rule_ID(Log_Rule_Event.Rule_ID, Log_Rule_Event.Event_ID);
                                        }

                                        // This branch is reached either because always-add mode is
                                        // on or because no row exists yet for this rule and event.
                                        if (Temp_Row == null)
                                        {
                                            // Add
                                            int Index = Rules_Events_Grid.Rows.Add();
                                            // The new row is fetched by the index that Rows.Add
                                            // returned, so the cells below are written into the
                                            // row that was just appended.
                                            DataGridViewRow New_Row = Rules_Events_Grid.Rows[Index];

                                            // Re-Fill User Data To GUI
                                            New_Row.Cells[0].Value = Log_Rule_Event.Rule_ID.ToString();
                                            // The name comes from Get_Rule_Name_From_Rule_ID, so
                                            // it reflects the rules currently loaded in the form
                                            // rather than anything stored in the log.
                                            New_Row.Cells[1].Value = Log_Rule_Event.Rule_Name;
                                            // The event ID is shown in hexadecimal, for example 26
                                            // is shown as "1A", while the rule ID, time and
                                            // counter are shown in decimal.
                                            New_Row.Cells[2].Value = Log_Rule_Event.Event_ID.ToString("X");
                                            New_Row.Cells[3].Value = Log_Rule_Event.Rule_Time.ToString();
                                            New_Row.Cells[4].Value = Log_Rule_Event.Rule_Counter.ToString();
                                            // This is the real date and time of the log line, so
                                            // every record decoded from one line shares the same
                                            // timestamp.
                                            New_Row.Cells[5].Value = Date_And_Time;

                                            // Move Active Row Position
                                            Rules_Events_Grid.CurrentCell = Rules_Events_Grid.Rows[New_Row.Index].Cells[0];

                                            // GUI Update
                                            Total_Rules_Event_Count_Label.Text = Rules_Events_Grid.RowCount.ToString();
                                        }
                                        else
                                        {
                                            // GUI Update
                                            Temp_Row.Cells[3].Value = Log_Rule_Event.Rule_Time.ToString();
                                            // An existing row keeps its ID, name and event columns
                                            // and only takes the newest time, counter and
                                            // timestamp, so the last matching record in the file
                                            // wins.
                                            Temp_Row.Cells[4].Value = Log_Rule_Event.Rule_Counter.ToString();
                                            Temp_Row.Cells[5].Value = Date_And_Time;
                                        }
                                    }

                                    // No Need To Go Over The Data - There Is So Slow To Draws - So Wait Till The End
                                    Rules_Events_Grid.Refresh();
                                    // The grid and label are repainted once per event-404 line
                                    // rather than once per record, which keeps painting cost down
                                    // on long payloads.
                                    Total_Rules_Event_Count_Label.Refresh();
                                }
                            }
                            catch (Exception)
                            {
                                // Records decoded earlier on the same line stay in the grid. Only
                                // the remainder of that line's payload is abandoned.
                                Total_Errors++;
                            }
                        }
                    }

                    // The reader is closed here only on the normal path, after the whole file has
                    // been read.
                    sr.Close();
                    // This final repaint covers the case where the last lines of the file were not
                    // rule events and so caused no per-line refresh.
                    Rules_Events_Grid.Refresh();

                    // A zero count means no event-404 record was decoded, for example a file
                    // holding only fault or histogram events. The user gets an error even though
                    // the grid was already cleared.
                    if (Total_Counter == 0)
                    {
                        // The return is the last statement either way; it only makes explicit that
                        // the summary branches below are skipped.
                        MessageBox.Show("There is no valid rules data in the file. The file cannot be processed.", "Simple eData Error", MessageBoxButtons.OK, MessageBoxIcon.Error); return;
                    }
                    else if (Total_Counter > 0)
                    {
                        // Partial success is reported as a warning, with the record count and the
                        // number of failing lines shown side by side.
                        if (Total_Errors > 0)
                        {
                            MessageBox.Show("The file was processed successfully. It contains " + Total_Counter.ToString() + " events and " + Total_Errors.ToString() + " errors.", "Simple eData Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                        else if (Total_Errors == 0)
                        {
                            // Total_Counter is reported here, so in update mode the number shown
                            // can be larger than the number of grid rows.
                            MessageBox.Show("The file was processed successfully. It contains " + Total_Counter.ToString() + " events ", "Simple eData", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                }
            }
        }

        // Refresh The HISTOGRAMS Events File - HISTOGRAMS File Must End In .log Or .txt
        private void Refresh_HistogramsEvents_File()
        {
            // A missing file leaves the current histogram panels untouched and shows no message.
            if (File.Exists(Open_File_Dlg.FileName))
            {
                // The same substring extension test as for rules applies: a path containing ".log"
                // or ".txt" anywhere is accepted.
                if ((Open_File_Dlg.FileName.Contains(".log")) || (Open_File_Dlg.FileName.Contains(".txt")))
                {
                    // All existing histogram objects are removed first, so "update existing" only
                    // ever matches histograms created earlier in this same file.
                    Clear_All_Histogram_Objects_From_GUI(); Total_Histograms_Event_Count_Label.Text = "0";

                    int Total_Errors = 0;
                    // Total_Counter counts decoded histogram records, including ones that only
                    // updated an existing panel.
                    int Total_Counter = 0; List<byte> Log_File_Data = null;

                    // Go Over All The Events In The Log File
                    StreamReader sr = new StreamReader(Open_File_Dlg.FileName); sr.BaseStream.Position = 0;

                    // Each line is decoded on its own, so a bad line does not prevent later lines
                    // from loading.
                    while (!sr.EndOfStream)
                    {
                        int Event = 0;
                        string Line = sr.ReadLine();
                        // The payload is reset so that a line that fails to parse never reuses the
                        // previous line's bytes.
                        Log_File_Data = null;

                        // Get Event From Log File
                        if (Get_Event_From_Log_File(Line, ref Log_File_Data, ref Event))
                        {
                            // Get The Event Date And Time
                            string Date_And_Time = Get_Event_Real_Date_And_Time(Line, Star_Link_Type_Combo.SelectedIndex == 1 ? true : false);

                            // Everything from decoding through panel creation sits inside this
                            // try, so a failure anywhere counts one error for the line and skips
                            // its remaining records.
                            try
                            {
                                // Check Events
                                if ((Event == 408) || (Event == 409))
                                {
                                    // Default
                                    int Pos = 1;

                                    // Each record is variable length: ID (2), columns C (1),
                                    // params P (1), P parameter IDs of 2 bytes each, then C
                                    // columns of a 4-byte count plus P 4-byte values. With C=3 and
                                    // P=2 that is 4 + 4 + 3×12 = 44 bytes, so Pos moves from 1 to
                                    // 45.
                                    while (Pos < Log_File_Data.Count)
                                    {
                                        // Default
                                        HistogramDetails Log_Histogram_Event = new HistogramDetails();
                                        // Both 408 and 409 share this layout. The event number is
                                        // stored on the object so the two report types remain
                                        // distinguishable later.
                                        Log_Histogram_Event.Histogram_Report_Message_Type = Event;

                                        // Histogram ID
                                        ushort ID = (ushort)Get_Next_Data(Log_File_Data, Pos, 2); Log_Histogram_Event.Histogram_ID = ID; Pos += 2;

                                        // Get Histogram Name Per ID
                                        Log_Histogram_Event.Histogram_Name = Get_Histogram_Name_From_Histogram_ID(ID);

                                        // Total Histogram Columns
                                        Log_Histogram_Event.Histogram_Total_Columns = (byte)Get_Next_Data(Log_File_Data, Pos, 1); Pos += 1;

                                        // Total Histogram Parameters
                                        Log_Histogram_Event.Histogram_Total_Params = (byte)Get_Next_Data(Log_File_Data, Pos, 1); Pos += 1;

                                        // P is read from the payload before this loop and is
                                        // reused for every column, so each column must carry
                                        // exactly P values in the same order as the parameter IDs.
                                        for (int i = 0; i < Log_Histogram_Event.Histogram_Total_Params; i++)
                                        {
                                            // Default
                                            HistogramParameter Parameter = new HistogramParameter();

                                            // Parameter ID
                                            ushort Param_ID = (ushort)Get_Next_Data(Log_File_Data, Pos, 2);
                                            // Each ID is stored together with a name resolved by
                                            // Get_Parameter_Name_From_Parameter_ID, so names
                                            // follow the parameters currently configured in the
                                            // form.
                                            Parameter.Parameter_ID = Param_ID; Pos += 2;

                                            // Get Parameter Name Per ID
                                            Parameter.Parameter_Name = Get_Parameter_Name_From_Parameter_ID(Param_ID);

                                            // Add
                                            Log_Histogram_Event.Histogram_Related_Params_List.Add(Parameter);
                                        }

                                        // Go Over All Columns
                                        for (int i = 0; i < Log_Histogram_Event.Histogram_Total_Columns; i++)
                                        {
                                            // Default
                                            HistogramColumn Column = new HistogramColumn();

                                            // Column ID Will Always Be Sorted
                                            Column.Column_ID = (byte)i;

                                            // Column Total Count
                                            Column.Column_Total_Count = (int)Get_Next_Data(Log_File_Data, Pos, 4); Pos += 4;

                                            // Go Over All Column Parameters
                                            for (int z = 0; z < Log_Histogram_Event.Histogram_Total_Params; z++)
                                            {
                                                // Column values are appended in parameter order.
                                                // Value z of a column belongs to parameter z in
                                                // Histogram_Related_Params_List.
                                                Column.Column_Parameters_Last_Values.Add((int)Get_Next_Data(Log_File_Data, Pos, 4)); Pos += 4;
                                            }

                                            // Add
                                            Log_Histogram_Event.Histogram_Columns_List.Add(Column);
                                        }

                                        // Result Event Handle
                                        Total_Counter++;

                                        // Check Configuration
                                        int Panel_Index = -1;

                                        // If Always Add Is Selected - Do Not Look For Previous Object
                                        if (!Always_Add_Histogram_Event_CheckBox.Checked)
                                        {
                                            // If Histogram Exits In The GUI - Update
                                            Panel_Index = Get_Histogram_Position_In_GUI_List(Log_Histogram_Event.Histogram_ID);

                                            // Update Existing Object
                                            if ((Panel_Index >= 0) && (!Histograms_Objects_List[Panel_Index].Update_Histogram_Values(Log_Histogram_Event, Date_And_Time)))
                                            {
                                                // If Update Has Failed - Remove Existing Instance And Create New One
                                                Remove_Histogram_Object_From_GUI(Log_Histogram_Event.Histogram_ID); Panel_Index = -1;
                                            }
                                            else if (Panel_Index != -1)
                                            {
                                                // Do Not Create A New Instance - Continue To Next Histogram
                                                continue;
                                            }
                                        }

                                        // Create New Object
                                        Histogram_Object New_Histogram = new Histogram_Object(Log_Histogram_Event, Date_And_Time);

                                        // Add Object To List
                                        Histograms_Objects_List.Add(New_Histogram);

                                        // Update Objects
                                        Update_Histograms_Objects_On_GUI();

                                        // Add Panel To GUI
                                        Active_Histograms_Panel.Controls.Add(New_Histogram);
                                        // The panel is repainted after each new histogram, unlike
                                        // the grids, which repaint once per line.
                                        Active_Histograms_Panel.Refresh();

                                        // GUI Events Objects Count Update 
                                        Total_Histograms_Event_Count_Label.Text = Histograms_Objects_List.Count.ToString();
                                        // The label shows how many histogram objects are held in
                                        // the list, not how many records were decoded, so updates
                                        // in place do not raise it.
                                        Total_Histograms_Event_Count_Label.Refresh();
                                    }
                                }
                            }
                            catch (Exception)
                            {
                                // If the failure happens after a new object was added to the list,
                                // that object stays in the GUI; only the rest of this line is
                                // skipped.
                                Total_Errors++;
                            }
                        }
                    }

                    // End Of File
                    sr.Close();

                    // Zero means no 408 or 409 record completed decoding, for example because the
                    // file holds only rule or fault events.
                    if (Total_Counter == 0)
                    {
                        // The panels were already cleared above, so after this error the histogram
                        // view is left empty.
                        MessageBox.Show("There is no valid histograms data in the file. The file cannot be processed.", "Simple eData Error", MessageBoxButtons.OK, MessageBoxIcon.Error); return;
                    }
                    else if (Total_Counter > 0)
                    {
                        if (Total_Errors > 0)
                        {
                            // The warning reports the number of decoded records and the number of
                            // failing lines, which are two different units.
                            MessageBox.Show("The file was processed successfully. It contains " + Total_Counter.ToString() + " histogram events and " + Total_Errors.ToString() + " errors.", "Simple eData Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                        else if (Total_Errors == 0)
                        {
                            // This count includes records that only refreshed an existing
                            // histogram, so it can exceed the number of panels.
                            MessageBox.Show("The file was processed successfully. It contains " + Total_Counter.ToString() + " histogram events ", "Simple eData", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                }
            }
        }

        // Refresh The FAULTS Events File - FAULTS File Must End In .log Or .txt
        private void Refresh_FaultsEvents_File()
        {
            if (File.Exists(Open_File_Dlg.FileName))
            {
                // Paths are accepted by substring, as in the other two loaders.
                if ((Open_File_Dlg.FileName.Contains(".log")) || (Open_File_Dlg.FileName.Contains(".txt")))
                {
                    // The fault grid is emptied first. Unlike the other grids, every fault record
                    // appends a row, so the grid becomes a chronological list of add and remove
                    // actions.
                    Fault_Codes_Grid.Rows.Clear(); Fault_Codes_Grid.Refresh();
                    Total_Fault_Codes_Count_Label.Text = "0";

                    // This is filled per line through the ref call and reset before each line.
                    List<byte> Log_File_Data = null;

                    // There is no record counter here; the final summary uses the grid's row count
                    // instead.
                    int Total_Errors = 0;

                    // Go Over All The Events In The Log File
                    StreamReader sr = new StreamReader(Open_File_Dlg.FileName); sr.BaseStream.Position = 0;

                    while (!sr.EndOfStream)
                    {
                        // This is reset so a line that fails to parse cannot inherit the previous
                        // event number.
                        int Event = 0;
                        string Line = sr.ReadLine();
                        // The payload is cleared so no bytes carry over from the previous line.
                        Log_File_Data = null;

                        // Get Event From Log File
                        if (Get_Event_From_Log_File(Line, ref Log_File_Data, ref Event))
                        {
                            // Get The Event Date And Time
                            string Date_And_Time = Get_Event_Real_Date_And_Time(Line, Star_Link_Type_Combo.SelectedIndex == 1 ? true : false);

                            try
                            {
                                // These four event numbers use different record layouts, chosen by
                                // the branches inside the loop. Any other event is ignored without
                                // being counted as an error.
                                if ((Event == 413) || (Event == 418)
                                    || (Event == 419) || (Event == 422))
                                {
                                    // Default
                                    int Pos = 1;
                                    // This is kept outside the loop because the row colour below
                                    // is chosen from the last action type decoded.
                                    byte Action_Type = 0;

                                    // These are declared once per line and overwritten by
                                    // whichever branch runs, so every row gets values from its own
                                    // record.
                                    string SPN = "", FMI = "", Action = "", Description = "";

                                    // Records start at payload index 1. Sizes per event: 413 is 3
                                    // bytes (SPN 2, action 1), 418 is 6 bytes (a 5-byte string,
                                    // action 1), and 419 is 6 bytes (code 4, byte 1, action 1).
                                    // For 422, Pos advances by 4 per record.
                                    while (Pos < Log_File_Data.Count)
                                    {
                                        // Default
                                        DataGridViewRow Temp_Row = null;

                                        // Handling
                                        if (Event == 413)
                                        {
                                            // Fault SPN
                                            ushort Temp_SPN = (ushort)Get_Next_Data(Log_File_Data, Pos, 2); Pos += 2;

                                            // Action Type
                                            Action_Type = (byte)Get_Next_Data(Log_File_Data, Pos, 1); Pos += 1;

                                            // Format
                                            SPN = Temp_SPN.ToString("X");

                                            // Status
                                            if (Action_Type == 1) { Action = "Fault Code Added"; } else { Action = "Fault Code Removed"; }

                                            // Description
                                            Description = Get_Fault_Code_Description(Temp_SPN);
                                        }
                                        else if (Event == 418)
                                        {
                                            // No SPN
                                            SPN = "";

                                            // Fault FMI
                                            Description = Get_Next_String_Data(Log_File_Data, Pos, 5); Pos += 5;

                                            // Action Type
                                            Action_Type = (byte)Get_Next_Data(Log_File_Data, Pos, 1); Pos += 1;

                                            // Status
                                            if (Action_Type == 1) { Action = "Fault Code Added"; } else { Action = "Fault Code Removed"; }
                                        }
                                        else if (Event == 419)
                                        {
                                            // Fault Code
                                            uint Temp_SPN = Get_Next_Data(Log_File_Data, Pos, 4); Pos += 4;

                                            // Fault Action
                                            byte Temp_FMI = (byte)Get_Next_Data(Log_File_Data, Pos, 1); Pos += 1;

                                            // Action Type
                                            Action_Type = (byte)Get_Next_Data(Log_File_Data, Pos, 1); Pos += 1;

                                            // SPN
                                            SPN = Temp_SPN.ToString("X");

                                            // Fault Desc
                                            Description = Temp_FMI.ToString("X");

                                            // Status
                                            if (Action_Type == 1) { Action = "Fault Code Added"; } else { Action = "Fault Code Removed"; }
                                        }
                                        else if (Event == 422)
                                        {
                                            // Fault MID
                                            ushort Temp_MID = (ushort)Get_Next_Data(Log_File_Data, Pos, 2); Pos += 3;

                                            // Action Type
                                            Action_Type = (byte)Get_Next_Data(Log_File_Data, Pos, 1); Pos += 1;

                                            // Format
                                            SPN = Temp_MID.ToString("X");

                                            // Status
                                            if (Action_Type == 1) { Action = "Fault Code Added"; } else { Action = "Fault Code Removed"; }

                                            // Description
                                            Description = SPN;
                                        }

                                        // A row is added for every record regardless of event
                                        // type, so duplicate faults appear as separate rows.
                                        int Index = Fault_Codes_Grid.Rows.Add();
                                        Temp_Row = Fault_Codes_Grid.Rows[Index];

                                        // Re-Fill User Data To GUI
                                        Temp_Row.Cells[0].Value = SPN;
                                        // For 413 this is a looked-up description, for 418 the
                                        // 5-byte string, for 419 the hex of the 1-byte field, and
                                        // for 422 the same hex text as the first column.
                                        Temp_Row.Cells[1].Value = Description;
                                        // Only an action byte of exactly 1 counts as "added".
                                        // Every other value, 0 or otherwise, is shown as
                                        // "removed".
                                        Temp_Row.Cells[2].Value = Action;
                                        // All rows decoded from one line share that line's
                                        // timestamp.
                                        Temp_Row.Cells[3].Value = Date_And_Time;

                                        // Move Active Row Position
                                        Fault_Codes_Grid.CurrentCell = Fault_Codes_Grid.Rows[Temp_Row.Index].Cells[0];

                                        // GUI Update
                                        Total_Fault_Codes_Count_Label.Text = Fault_Codes_Grid.RowCount.ToString();

                                        // Color
                                        if (Action_Type == 1)
                                        {
                                            // Red marks a record whose action byte was 1, matching
                                            // the "Fault Code Added" text.
                                            Temp_Row.DefaultCellStyle.BackColor = Color.Red;
                                        }
                                        else
                                        {
                                            // GreenYellow is used for every other action value,
                                            // matching the "Fault Code Removed" text.
                                            Temp_Row.DefaultCellStyle.BackColor = Color.GreenYellow;
                                        }
                                    }

                                    // No Need To Go Over The Data - There Is So Slow To Draws - So Wait Till The End
                                    Fault_Codes_Grid.Refresh();
                                    // The label text is set on every record but repainted only
                                    // once per matching line.
                                    Total_Fault_Codes_Count_Label.Refresh();
                                }
                            }
                            catch (Exception)
                            {
                                // Rows already appended for this line stay in the grid; only its
                                // remaining records are skipped.
                                Total_Errors++;
                            }
                        }
                    }
                    // The reader is closed only after the loop has finished normally.
                    sr.Close();

                    // This last repaint covers files whose final lines were not fault events.
                    Fault_Codes_Grid.Refresh();

                    // The row count stands in for a counter here; it works because every decoded
                    // record adds exactly one row.
                    if (Fault_Codes_Grid.RowCount == 0)
                    {
                        // After this error the grid stays empty, since it was cleared before
                        // reading.
                        MessageBox.Show("There is no valid faults data in the file. The file cannot be processed.", "Simple eData Error", MessageBoxButtons.OK, MessageBoxIcon.Error); return;
                    }
                    else if (Fault_Codes_Grid.RowCount > 0)
                    {
                        if (Total_Errors > 0)
                        {
                            // The row count here equals the number of decoded fault records, shown
                            // alongside the number of failing lines.
                            MessageBox.Show("The file was processed successfully. It contains " + Fault_Codes_Grid.RowCount.ToString() + " fault codes and " + Total_Errors.ToString() + " errors.", "Simple eData Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                        else if (Total_Errors == 0)
                        {
                            // In the success case this reports the row count, which is every add
                            // and remove record decoded from the file.
                            MessageBox.Show("The file was processed successfully. It contains " + Fault_Codes_Grid.RowCount.ToString() + " faults codes ", "Simple eData", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                }
            }
        }
    }
}
