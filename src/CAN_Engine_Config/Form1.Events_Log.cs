/*
 * Loads an event log text file into the form's event grids and histogram panel, and handles
 * several grid, filter and test controls. Open_Events_File clears all earlier results, then reads
 * the file line by line. For each line it asks Get_Event_From_Log_File, which picks one of two
 * line formats from Star_Link_Type_Combo, for a message type and a byte payload. It then decodes
 * the payload by message type into rule rows, histogram objects, fault code rows or parameter
 * rows. Lines that throw while decoding are counted and reported in a closing message box. The
 * other handlers page and filter Parameters_Grid and Parameters_Events_Grid, copy an interval to
 * the parameters picked in the event grid, and set up a paged test of all parameters.
 */
using System; 
using System.Drawing;
using System.Windows.Forms;
namespace CAN_Engine_Config 
{ 
	public partial class Form1 : System.Windows.Forms.Form
	{

		
		/// <summary>
		/// Runs only when the dialog returns OK; otherwise nothing on the form changes. Grids,
		/// histogram objects and count labels are all cleared before reading, so each opened file
		/// replaces what was shown instead of adding to it.
		/// </summary>
		private void Open_Events_File(object sender, System.EventArgs e)
		{
			// Per-line outputs of Get_Event_From_Log_File; they are reset before each line so a
			// failed line cannot reuse the previous line's payload or type.
			System.Collections.Generic.List<byte> Res_Message_Data_List = null;
			int Type_Flag = 0;

			
			Open_File_Dlg.Title = "Open Event Log File";
			Open_File_Dlg.DefaultExt = "Txt";
			Open_File_Dlg.Filter = "Event Log File (*.Txt)|*.Txt|Log Files (*.log)|*.log";
			Open_File_Dlg.FilterIndex = 1;
			// The filter index is 1-based, so index 1 selects the *.Txt entry.
			Open_File_Dlg.FileName = "*.Txt";

			if (Open_File_Dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{

                Clear_All_Histogram_Objects_From_GUI();

                Parameters_Events_Grid.Rows.Clear();
                Rules_Events_Grid.Rows.Clear();
				Fault_Codes_Grid.Rows.Clear();

				Total_Histograms_Event_Count_Label.Text = "0";
				Total_Parameters_Event_Count_Label.Text = "0";
				Total_Rules_Event_Count_Label.Text = "0";
				Total_Fault_Codes_Count_Label.Text = "0";

				PARAMETERS.Param_Result_Struct Parameter = null;
                RULES.Rule_Result_Struct Rule_Event = null;
				int i =0;
                string Report_Reasone_Text ="";
                
				string Event_Real_Date_And_Time ="";

				System.Windows.Forms.DataGridViewRow Check_Row=null;
				System.Windows.Forms.DataGridViewRow New_Row=null;
                // These three count decoded records, not grid rows: Rule_Parms_Num counts
                // parameter records, Rule_Params_Counter counts rule records and
                // Histogram_Params_Counter counts histogram records. They still grow when an
                // existing row or histogram is updated in place.
                int Rule_Parms_Num=0;
                int Rule_Params_Counter=0;
                int Histogram_Params_Counter=0;
                int Check_For_Max_Items=0;
                int Index_InTheList=0;
                
                
                HistogramDetails Histogram;
                HistogramParameter Histogram_Param_Object;
                HistogramColumn Column_Object;
                Histogram_Object New_Histogram_Object;
                
				int Parameters_Display_Res = 0;
				System.Drawing.Color Color_Object = default(System.Drawing.Color);

				// Counts lines whose decoding threw; it only affects which closing message is
				// shown.
				int Orders_Error = 0;

                byte InData_Type;
                
				System.IO.StreamReader File = new System.IO.StreamReader(Open_File_Dlg.FileName);

				File.BaseStream.Position = 0;

				string current_log ="";

				while (!File.EndOfStream)
				{
					// The parser sets the type only when it succeeds, so it is zeroed first to
					// keep a failed line from taking the previous line's type.
					Type_Flag = 0;
					current_log = File.ReadLine();
					Res_Message_Data_List = null;

					if (Get_Event_From_Log_File(current_log, ref Res_Message_Data_List, ref Type_Flag))
					{
                        // Uses the same combo test as Get_Event_From_Log_File, so the date and
                        // time are read with the same line format as the payload.
                        InData_Type = (Star_Link_Type_Combo.SelectedIndex == 1) ? (byte)1 : (byte)0;
                        Event_Real_Date_And_Time = Get_Event_Real_Date_And_Time(current_log, (InData_Type!=0));
						// A throw anywhere in the decoding drops the rest of this line's records,
						// but rows and histograms already added for the line stay on screen.
						try
						{
							if (Type_Flag == 404)
							{
								// Payload byte 0 is skipped; records start at index 1 and repeat
								// until the list is used up.
								i = 1;
								// One object is reused for every record in the line; each record
								// overwrites all four fields before they are shown.
								Rule_Event = new RULES.Rule_Result_Struct();

								// Each rule record is 10 bytes: ID 2, event ID 2, time 4, counter
								// 2. A 21-byte payload therefore holds two records (1 skipped byte
								// plus 2 × 10).
								while (i < Res_Message_Data_List.Count)
								{
                                    Rule_Event.Rule_ID = (ushort)(Get_Next_Data(Res_Message_Data_List, i, 2));
									i += 2;
                                    Rule_Event.Event_ID = (ushort)(Get_Next_Data(Res_Message_Data_List, i, 2));
									i += 2;
                                    Rule_Event.Rule_Time = Get_Next_Data(Res_Message_Data_List, i, 4);
									i += 4;
                                    Rule_Event.Rule_Counter = (ushort)(Get_Next_Data(Res_Message_Data_List, i, 2));
									i += 2;
                                    Rule_Event.Rule_Name = Get_Rule_Name_From_Rule_ID(Rule_Event.Rule_ID);
									Check_Row = null;

									Rule_Params_Counter++;

									// When the box is unchecked, a row that already has the same
									// rule ID and event ID pair is updated in place instead of
									// adding a new row.
									if (Always_Add_Rule_Event_CheckBox.Checked == false)
									{
										Check_Row = Get_Rule_Event_Row_From_Rule_ID(Rule_Event.Rule_ID, Rule_Event.Event_ID);
									}

									if (Check_Row == null)
									{
                                        Index_InTheList = Rules_Events_Grid.Rows.Add();
                                        New_Row = Rules_Events_Grid.Rows[Index_InTheList];
                                        // The rule ID is shown in decimal while the event ID in
                                        // the next column is shown in hex.
                                        New_Row.Cells[0].Value = (Rule_Event.Rule_ID).ToString();
                                        New_Row.Cells[1].Value = Rule_Event.Rule_Name;
                                        New_Row.Cells[2].Value = (Rule_Event.Event_ID).ToString("X");
                                        New_Row.Cells[3].Value = (Rule_Event.Rule_Time).ToString();
                                        New_Row.Cells[4].Value = (Rule_Event.Rule_Counter).ToString();
                                        New_Row.Cells[5].Value = Event_Real_Date_And_Time;
                                        // Moving the current cell to the new row makes the grid
                                        // scroll so the latest event stays in view.
                                        Rules_Events_Grid.CurrentCell = Rules_Events_Grid.Rows[New_Row.Index].Cells[0];
                                        // The label shows grid rows, which can be fewer than the
                                        // rule records counted in Rule_Params_Counter.
                                        Check_For_Max_Items = Rules_Events_Grid.RowCount;
                                        Total_Rules_Event_Count_Label.Text = Check_For_Max_Items.ToString();
                                    }
									else
									{
                                        // Only the time, counter and date columns change; the ID,
                                        // name and event columns keep their first values.
                                        Check_Row.Cells[3].Value = (Rule_Event.Rule_Time).ToString();
                                        Check_Row.Cells[4].Value = (Rule_Event.Rule_Counter).ToString();
                                        Check_Row.Cells[5].Value = Event_Real_Date_And_Time;
									}
								}

                                Rules_Events_Grid.Refresh();
								Total_Rules_Event_Count_Label.Refresh();                                

							}
							else if (Type_Flag == 408 | Type_Flag == 409)
							{
								// A histogram record is laid out as ID 2, column count 1,
								// parameter count N 1, N parameter IDs of 2 bytes each, then for
								// each column a 4-byte total plus N 4-byte values. With 2 columns
								// and 3 parameters that is 4 + 6 + 2 × (4 + 12) = 42 bytes.
								i = 1;
								while (i < Res_Message_Data_List.Count)
								{
										// A fresh details object is built for every record, unlike
										// the rule and parameter branches, because it is handed to
										// a histogram object that keeps it.
										Histogram = new HistogramDetails();
										Histogram.Histogram_Report_Message_Type = Type_Flag;

                                        Histogram.Histogram_ID = (ushort)(Get_Next_Data(Res_Message_Data_List, i, 2));
										i += 2;
										
										Histogram.Histogram_Name = Get_Histogram_Name_From_Histogram_ID(Histogram.Histogram_ID);
										
										Histogram.Histogram_Total_Columns = (byte)(Get_Next_Data(Res_Message_Data_List, i, 1));
										i += 1;
										
										Histogram.Histogram_Total_Params = (byte)(Get_Next_Data(Res_Message_Data_List, i, 1));
										i += 1;
										
										// The parameter IDs come before any column data, and the
										// same count N also sets how many values each column
										// holds.
										for (int Param_Index = 0; Param_Index < Histogram.Histogram_Total_Params; Param_Index++)
										{
											Histogram_Param_Object = new HistogramParameter();

                                                Histogram_Param_Object.Parameter_ID = (ushort)(Get_Next_Data(Res_Message_Data_List, i, 2));
											     i += 2;

                                                Histogram_Param_Object.Parameter_Name = Get_Parameter_Name_From_Parameter_ID(Histogram_Param_Object.Parameter_ID);
												
												Histogram.Histogram_Related_Params_List.Add(Histogram_Param_Object);
										}

                                        for (int Column_Index = 0; Column_Index < Histogram.Histogram_Total_Columns; Column_Index++)
										{
											Column_Object = new HistogramColumn();

											// The column ID is the column's position in the
											// record; it is not read from the payload.
											Column_Object.Column_ID =  (byte)Column_Index;

                                            Column_Object.Column_Total_Count =  (int)(Get_Next_Data(Res_Message_Data_List, i, 4));
											
											i += 4;
											
											for (int Column_Param_Index = 0; Column_Param_Index < Histogram.Histogram_Total_Params; Column_Param_Index++)
											{
                                                // Values are stored in the same order as the
                                                // parameter IDs read above, one per parameter.
                                                Column_Object.Column_Parameters_Last_Values.Add((int)Get_Next_Data(Res_Message_Data_List, i, 4));
												i += 4;
                                            }

											Histogram.Histogram_Columns_List.Add(Column_Object);
										}
                                        
										Histogram_Params_Counter++;

										// -1 means no existing histogram is used, so a new object
										// is created further down.
										int Histogram_GUI_List_Position = -1;
                                                                                                                                
										// When the box is checked, the position stays -1 and every
										// record creates its own histogram object, even for a
										// repeated ID.
										if (Always_Add_Histogram_Event_CheckBox.Checked == false)
										{
											Histogram_GUI_List_Position = Get_Histogram_Position_In_GUI_List(Histogram.Histogram_ID);									
											
											
											// If an existing histogram with this ID accepts the
											// new values, it is updated and nothing is added. If
											// it returns false, it is removed and rebuilt from
											// this record below.
											if ((Histogram_GUI_List_Position >= 0 && !Histograms_Objects_List[Histogram_GUI_List_Position].Update_Histogram_Values(Histogram,Event_Real_Date_And_Time)))
											{
											
												Remove_Histogram_Object_From_GUI(Histogram.Histogram_ID);
												Histogram_GUI_List_Position = -1;
											}
										}

										if (Histogram_GUI_List_Position == -1)
										{
											// The new object is added to the list and the list
											// refresh runs before the control is placed on the
											// panel.
											New_Histogram_Object = new Histogram_Object(Histogram,Event_Real_Date_And_Time);
                                            Histograms_Objects_List.Add(New_Histogram_Object);
                                            Update_Histograms_Objects_On_GUI();
                                            Active_Histograms_Panel.Controls.Add(New_Histogram_Object);
                                            Active_Histograms_Panel.Refresh();
                                            // The label shows the number of histogram objects,
                                            // which can be smaller than Histogram_Params_Counter
                                            // when records update existing histograms.
                                            Check_For_Max_Items = Histograms_Objects_List.Count;
                                            Total_Histograms_Event_Count_Label.Text = Check_For_Max_Items.ToString();
                                            Total_Histograms_Event_Count_Label.Refresh();
                                        }
								}
							}
							else if (Type_Flag == 413 | Type_Flag == 418 | Type_Flag == 419 | Type_Flag == 422)
							{
								i = 1;
								// These locals carry over between records in one line; every
								// branch below sets all of them before the row is written.
								byte Fault_Status = 0;
                                string Fault_Code_Local_Type = "";
                                
								Report_Reasone_Text = "";
                                string Descrip = "";
                                
								while (i < Res_Message_Data_List.Count)
								{
									Check_Row = null;

									if (Type_Flag == 413)
									{	
										// Message type 413 uses a 3-byte record: a 2-byte code,
										// shown in hex and looked up for its description, then a
										// 1-byte status.
										ushort Dtc_Value = (ushort)(Get_Next_Data(Res_Message_Data_List, i, 2));
										i +=  2;

										Fault_Status = (byte)(Get_Next_Data(Res_Message_Data_List, i, 1));
										i += 1;

										Fault_Code_Local_Type =  Dtc_Value.ToString("X");
										Report_Reasone_Text = ((Fault_Status == 1)?"Fault Code Added":"Fault Code Removed");
										Descrip =  Get_Fault_Code_Description(Dtc_Value);
									}
									else if (Type_Flag == 418)
									{
										Fault_Code_Local_Type = "";

										// Message type 418 uses a 6-byte record: 5 bytes read as
										// text for the description, then a 1-byte status. The code
										// column is left empty.
										Descrip =  Get_Next_String_Data(Res_Message_Data_List, i, 5);
										
										i += 5;

										Fault_Status = (byte)(Get_Next_Data(Res_Message_Data_List, i, 1));
										i += 1;

										Report_Reasone_Text = ((Fault_Status == 1)?"Fault Code Added":"Fault Code Removed");
									}
									else if (Type_Flag == 422)
									{
                                        // Message type 422 reads a 2-byte number but advances 3,
                                        // so one byte is passed over before the status byte,
                                        // giving a 4-byte record. The hex number fills both the
                                        // code and description columns.
                                        ushort Debug_DTC_Num = (ushort)(Get_Next_Data(Res_Message_Data_List, i, 2));

                                        i = i + 3;

										Fault_Status = (byte)(Get_Next_Data(Res_Message_Data_List, i, 1));
										i += 1;

										Fault_Code_Local_Type =  Debug_DTC_Num.ToString("X");
										Report_Reasone_Text = ((Fault_Status == 1)?"Fault Code Added":"Fault Code Removed");
										Descrip =  Fault_Code_Local_Type;

									}
									else
									{
                                        // The remaining type, 419, uses a 6-byte record: a 4-byte
                                        // code and a 1-byte FMI, both shown in hex, then a 1-byte
                                        // status.
                                        uint Dtc_Code = (uint)(Get_Next_Data(Res_Message_Data_List, i, 4));
										
										i += 4;
                                        byte DtcFMI = (byte)(Get_Next_Data(Res_Message_Data_List, i, 1));
										
										i += 1;
                                        
										Fault_Status = (byte)(Get_Next_Data(Res_Message_Data_List, i, 1));
										i += 1;
                                    
										Fault_Code_Local_Type =  Dtc_Code.ToString("X");
										Descrip =  DtcFMI.ToString("X");
										Report_Reasone_Text = ((Fault_Status == 1)?"Fault Code Added":"Fault Code Removed");
									}

									// Every fault record adds a new row. There is no in-place
									// update and no checkbox test here, so repeated codes appear
									// once per report.
									Parameters_Display_Res = Fault_Codes_Grid.Rows.Add();
									Check_Row = Fault_Codes_Grid.Rows[Parameters_Display_Res];
									Check_Row.Cells[0].Value = Fault_Code_Local_Type;
									Check_Row.Cells[1].Value = Descrip;
									Check_Row.Cells[2].Value = Report_Reasone_Text;
									Check_Row.Cells[3].Value = Event_Real_Date_And_Time;

									Fault_Codes_Grid.CurrentCell = Fault_Codes_Grid.Rows[Check_Row.Index].Cells[0];

                                    Check_For_Max_Items = Fault_Codes_Grid.RowCount;
                                    Total_Fault_Codes_Count_Label.Text = Check_For_Max_Items.ToString();

									// A status of exactly 1 is shown in red with the text "Fault
									// Code Added". Any other value, not only 0, is shown in
									// GreenYellow as removed.
									if (Fault_Status == 1)
									{
										Color_Object = System.Drawing.Color.Red;
										Check_Row.DefaultCellStyle.BackColor = Color_Object;
									}
									else
									{
										Color_Object = System.Drawing.Color.GreenYellow;
										Check_Row.DefaultCellStyle.BackColor = Color_Object;
									}
								}

								    Fault_Codes_Grid.Refresh();
                                    Total_Fault_Codes_Count_Label.Refresh();  

							}
							else if (Type_Flag == 405 | Type_Flag == 406 | Type_Flag == 407 | Type_Flag == 415)
							{
								// Each parameter record is ID 2, type 1, size 1, then a value
								// whose width is chosen by the size byte. One object is reused for
								// all records in the line.
								Parameter = new PARAMETERS.Param_Result_Struct();
								i = 1;

								while (i < Res_Message_Data_List.Count)
								{
								Parameter.Param_ID = (ushort)(Get_Next_Data(Res_Message_Data_List, i, 2));
								i = i + 2;


								Parameter.Param_Type = (byte)Get_Next_Data(Res_Message_Data_List, i, 1);
								i = i + 1;

								Parameter.Param_Size = (byte)Get_Next_Data(Res_Message_Data_List, i, 1);
								i = i + 1;

								Parameter.Param_Name = Get_Parameter_Name_From_Parameter_ID(Parameter.Param_ID);

								// The record length depends on the size byte. For example, size 2
								// gives a 6-byte record (4 header bytes plus 2 value bytes).
								switch (Parameter.Param_Size)
								{
									case 1:
										// The 1 and 2 byte values are cast to unsigned types, so
										// 0xFF becomes 255 and 0xFFFF becomes 65535 before being
										// stored.
										Parameter.Param_Last_Value = (byte)((Get_Next_Data(Res_Message_Data_List, i, 1)));
										i = i + 1;
										break;
									case 2:
										Parameter.Param_Last_Value = (ushort)((Get_Next_Data(Res_Message_Data_List, i, 2)));
										i = i + 2;
										break;
									// Any size other than 1 or 2, including 0 or 3, reads 4 bytes.
									// A wrong size byte therefore shifts every following record in
									// the line.
									default:
										Parameter.Param_Last_Value = (int)((Get_Next_Data(Res_Message_Data_List, i, 4)));
										i = i + 4;
										break;
								}

								Check_Row = null;
								string lastValue = "";

								if (Show_Values_In_Hex_Format.Checked == true)
								{
									// Hex display of a negative 4-byte value shows the full
									// 32-bit form, so -1 is shown as FFFFFFFF.
									lastValue = (Parameter.Param_Last_Value).ToString("X");
								}
								else
								{									
                                    // The value is cast to uint here, so a negative 4-byte value
                                    // reaches the conversion as a large unsigned number.
                                    lastValue = Get_Parameter_Fixed_Value_To_Shoe(Parameter.Param_ID, (uint)Parameter.Param_Last_Value);
								}

								// Counted for every record, whether it adds a row or updates one.
								Rule_Parms_Num++;

								if (Always_Add_Parameter_Event_CheckBox.Checked == false)
								{
									// Matching is by parameter ID only, so a later report of any
									// type overwrites the value, date and report type of the
									// earlier row.
									Check_Row = Get_Parameter_Event_Row_From_Parameter_ID(Parameter.Param_ID);
								}

								if (Check_Row == null)
								{
									Parameters_Display_Res = Parameters_Events_Grid.Rows.Add();
									Check_Row = Parameters_Events_Grid.Rows[Parameters_Display_Res];
                                    // The ID column holds the hex text of the ID;
                                    // btnSetParamsToIntervals_Click compares this column with
                                    // Parameters_Grid column 1.
                                    Check_Row.Cells[0].Value = (Parameter.Param_ID).ToString("X");
                                    Check_Row.Cells[1].Value = Parameter.Param_Name;
                                    Check_Row.Cells[2].Value = Get_Parameter_Type_Name(Parameter.Param_Type);
                                    Check_Row.Cells[3].Value = lastValue;
                                    Check_Row.Cells[4].Value = Event_Real_Date_And_Time;
                                    Check_Row.Cells[5].Value = Get_Parameter_Report_Type_Name(Type_Flag);

                                    Parameters_Events_Grid.CurrentCell = Parameters_Events_Grid.Rows[Check_Row.Index].Cells[0];
                                    Check_For_Max_Items = Parameters_Events_Grid.RowCount;
                                    Total_Parameters_Event_Count_Label.Text = Check_For_Max_Items.ToString(); 

								}
								else
								{
                                    Check_Row.Cells[3].Value = lastValue;
                                    Check_Row.Cells[4].Value = Event_Real_Date_And_Time;
                                    Check_Row.Cells[5].Value = Get_Parameter_Report_Type_Name(Type_Flag);
								}

                                // The colour is applied on both paths, so an updated row takes the
                                // colour of its latest report type.
                                Color_Object = Get_Parameter_Row_Color_According_To_Message_Type(Type_Flag);
								Check_Row.DefaultCellStyle.BackColor = Color_Object;
								}

								Parameters_Events_Grid.Refresh();
								Total_Parameters_Event_Count_Label.Refresh();
							}
						}
						catch (System.Exception) 
						{
                            //-----------------------------------------------------------
                            //	There was aproblem in the files. Add to the error counter
                            //-----------------------------------------------------------
                            Orders_Error++;
						}
					}
				}

						// The grids are refreshed once more after the whole file is read, because
						// each branch refreshes only its own grid.
						File.Close();
						Parameters_Events_Grid.Refresh();
						Rules_Events_Grid.Refresh();
						Fault_Codes_Grid.Refresh();

                        // The total adds fault grid rows to the three record counters. Fault rows
                        // are only added per record, so the sum is zero only when no record was
                        // decoded.
                        if (Fault_Codes_Grid.RowCount + Rule_Params_Counter + Rule_Parms_Num + Histogram_Params_Counter == 0)
						{
							System.Windows.Forms.MessageBox.Show("There is no valid data in the file. The file cannot be processed.", "Simple eData Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
						}
                        else if (Fault_Codes_Grid.RowCount + Rule_Params_Counter + Rule_Parms_Num + Histogram_Params_Counter > 0 & Orders_Error > 0)
						{
							System.Windows.Forms.MessageBox.Show("The file was processed successfully. It contains " + (Fault_Codes_Grid.RowCount + Rule_Params_Counter + Rule_Parms_Num + Histogram_Params_Counter).ToString() + " events" + " and " + Orders_Error.ToString() + " errors.", "Simple eData Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
						}
                        else if (Fault_Codes_Grid.RowCount + Rule_Params_Counter + Rule_Parms_Num + Histogram_Params_Counter > 0 & Orders_Error == 0)
						{
							System.Windows.Forms.MessageBox.Show("The file was processed successfully. It contains: " + "\n\r" + Rule_Parms_Num.ToString() + " parameters events " + "\n\r" + Rule_Params_Counter.ToString() + " rules events " + "\n\r" + Histogram_Params_Counter.ToString() + " histograms events " + "\n\r"  + Fault_Codes_Grid.RowCount.ToString() + " DTC events", "Simple eData", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
						}
			}

		}

        /// <summary>
        /// Chooses the line format from Star_Link_Type_Combo: index 1 uses the IData reader and any
        /// other index uses the EData reader. Both return true only with a listed message type and
        /// a non-empty payload.
        /// </summary>
        private bool Get_Event_From_Log_File(string Original_Data, ref System.Collections.Generic.List<byte> Result_Message_Data_List, ref Int32 Result_Message_Type)
        {
            if (Star_Link_Type_Combo.SelectedIndex == 1)
            {
                return Get_IData_Event_Message_Details(Original_Data, ref Result_Message_Data_List, ref Result_Message_Type);
            }
            else
            {
                return Get_EData_Event_Message_Details(Original_Data, ref Result_Message_Data_List, ref Result_Message_Type);
            }
        }
 
        /// <summary>
        /// Reads a comma-separated line by scanning it for a header token followed by fixed fields.
        /// It returns the first position that fits and yields a non-empty payload, and false
        /// otherwise.
        /// </summary>
        private bool Get_EData_Event_Message_Details(string Original_Data,ref System.Collections.Generic.List<byte> Result_Message_Data_List,ref Int32 Result_Message_Type)
		{

			int res=0;
				
				if (Original_Data != null)
				{
					if (Original_Data != "")
					{
						// Quote marks become commas, so quoted fields split like the others. This
						// can add empty tokens, which never match the header test.
						if (Original_Data.IndexOf("\"") != -1)
						{
							Original_Data = Original_Data.Replace("\"", ",");
						}

						if (Original_Data.IndexOf("\"") != -1)
						{
							Original_Data = Original_Data.Replace("\"", ",");
						}

						char[] delimiter = new char[] {','};
						
						// Trim removes outer whitespace only; empty fields stay in the array as
						// empty strings and keep the token positions unchanged.
						string[] CAN_Mssages = Original_Data.Trim().Split(delimiter);
                        
						if (CAN_Mssages != null && CAN_Mssages.Length >0)
						{
							// Every token is tried as the start of a header, so any leading fields
							// before the match are passed over.
							while (res < CAN_Mssages.Length)
							{
								try
								{

									// A header starts at a token equal to "19", "8" or the text of
									// the device ID control's value.
									if (CAN_Mssages[res] == "19" || CAN_Mssages[res] == "8" || CAN_Mssages[res] == Device_ID_Numeric.Value.ToString())
									{
										// From the header, res+1 must be "0", res+2 must be a
										// listed message type, and res+3 to res+5 must each be "0"
										// or "1".
										if (CAN_Mssages[res + 1] == "0")
										{
											Int16 Message_Type = System.Convert.ToInt16(CAN_Mssages[res + 2]);

                                            if (Message_Type == 404 | Message_Type == 405 | Message_Type == 406 | Message_Type == 407 | Message_Type == 415 | Message_Type == 408 | Message_Type == 409 | Message_Type == 413 | Message_Type == 418 | Message_Type == 419 | Message_Type == 422)
											{
                                                if (CAN_Mssages[res + 3] == "0" | CAN_Mssages[res + 3] == "1")
                                                {
                                                    if (CAN_Mssages[res + 4] == "0" | CAN_Mssages[res + 4] == "1")
                                                    {
                                                        if (CAN_Mssages[res + 5] == "0" | CAN_Mssages[res + 5] == "1")
                                                        {
                                                            // The token at res+6 is not checked. The payload
                                                            // text is at res+7. For example, the tokens
                                                            // 8,0,405,1,0,0,x,0A1B*5F give the payload text
                                                            // 0A1B.
                                                            string Data_To_Translate = CAN_Mssages[res + 7];
                                                            // Everything from the first '*' onward is cut off
                                                            // before conversion.
                                                            Int32 Check_Place = Data_To_Translate.IndexOf("*");
                                                            if (Check_Place != -1)
                                                            {
                                                                Data_To_Translate = Data_To_Translate.Remove(Check_Place);
                                                            }

                                                            Result_Message_Data_List = null;

                                                            System.Collections.Generic.List<byte> Temp_Message = INCOMING_MESSAGE_PARSER.Message_Parser_Class.Get_Binary_Data_List(Data_To_Translate);

                                                            Result_Message_Data_List = Temp_Message;

                                                            // An empty or null conversion result does not end
                                                            // the scan; the loop moves on to the next token.
                                                            if (Temp_Message!=null && Temp_Message.Count>0)
                                                            {
                                                                Result_Message_Type = Message_Type;
                                                                return true;
                                                            }
                                                        }
                                                    }
                                                }
											}
										}
									}
								}
								catch (System.Exception)
								{
								}
								// A header near the end of the line reads past the array and
								// throws IndexOutOfRangeException, as does a non-numeric type.
								// Both are caught above and the scan continues with the next
								// token.
								res++;
							}
						}
					}
				}

			return false;
		}

		/// <summary>
		/// Reads a line whose useful part is between the first pair of double quotes. That part is
		/// split on commas, with field 1 as the message type and field 6 as the payload text.
		/// </summary>
		private bool Get_IData_Event_Message_Details(string Original_Data,ref System.Collections.Generic.List<byte> Result_Message_Data_List,ref Int32 Result_Message_Type)
		{
            if (Original_Data != null)
            {    
                if (Original_Data != "")
                {
                    char[] separating = new char[] { '"' };

                    string[] Element =  Original_Data.Trim().Split(separating);

                    // Fewer than three pieces means the line has no complete quoted section.
                    if (Element.Length >= 3)
                    {
                        char[] Doseparating = new char[] { ',' };

                        string[] DoubleElement = Element[1].Split(Doseparating);

                        // At least seven comma fields are needed so that fields 1 and 6 exist.
                        if (DoubleElement.Length >= 7)
                        {
                            try
                            {
                                // Convert.ToInt16 throws on text that is not a number or is out of
                                // range; the catch below turns that into a false result.
                                Int16 Message_Type = System.Convert.ToInt16(DoubleElement[1]);

                                if (Message_Type ==404 | Message_Type == 405 | Message_Type == 406 | Message_Type == 407 | Message_Type == 415 | Message_Type == 408 | Message_Type == 409 | Message_Type == 413 | Message_Type == 418 | Message_Type == 419 | Message_Type == 422)
                                {                    
                                    
                                    // Unlike the EData reader, no '*' suffix is cut off before
                                    // conversion.
                                    System.Collections.Generic.List<byte> Temp_Message = INCOMING_MESSAGE_PARSER.Message_Parser_Class.Get_Binary_Data_List(DoubleElement[6]);

                                    // The list is assigned even when it is empty or null and false
                                    // is returned; the caller ignores it in that case and resets
                                    // it for the next line.
                                    Result_Message_Data_List = Temp_Message;

                                    if (Temp_Message != null && Temp_Message.Count > 0)
                                    {
                                        Result_Message_Type = Message_Type;
                                        return true;
                                    }

                                   
                                }

                            }
                            catch (System.Exception)
                            {
                            }
                        }
                    }
                }
            }
            return false;

		}

        private void tabControl1_SelectedIndexChanged(object sender, System.EventArgs e)
        {
        }

        private void label26_Click(object sender, System.EventArgs e)
        {
        }

        private void textBox3_TextChanged(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Only the Enter key rebuilds the rules list; other keys are left to the text box.
        /// </summary>
        private void textBox3_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {

            if ((e.KeyChar == (char)13))
            {
                Update_Rules_List();
            }
        }

        private void chkShowUsedOnly_CheckedChanged(object sender, EventArgs e)
        {
            // Reuses the car type handler to rebuild the list, passing null for sender and
            // arguments.
            CarsTypesComboBox_SelectedIndexChanged(null, null);
        }

        private void cbxSelectPages_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 shows every row. Index n from 1 up shows the 120-row page n-1.
            int page = cbxSelectPages.SelectedIndex;

            if (page == 0)
            {
                foreach (DataGridViewRow item in Parameters_Grid.Rows)
                {
                    Parameters_Grid.Rows[item.Index].Visible = true;
                    Color newColor = Color.White;
                    Parameters_Grid.Rows[item.Index].DefaultCellStyle.BackColor = newColor;
                }
            }
            else
            {
                // The combo index is 1-based for pages, so it is moved down to a 0-based page
                // number.
                page--;

                foreach (DataGridViewRow item in Parameters_Grid.Rows)
                {
                    // For example, combo index 2 gives page 1, so rows 120 to 239 are shown and
                    // all others are hidden.
                    int min = page*120;

                    if (item.Index>=min && item.Index<=min+119)
                    {
                        Parameters_Grid.Rows[item.Index].Visible = true;
                        Color newColor = Color.White;
                        Parameters_Grid.Rows[item.Index].DefaultCellStyle.BackColor = newColor;
                    }
                    else
                        Parameters_Grid.Rows[item.Index].Visible = false;
                }       

            }
        }

        private void txtParametersIntervals_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Allows only the digits 0 to 9, backspace (8) and Enter (13); any other key is
            // swallowed by setting Handled.
            if ((e.KeyChar < 48 || e.KeyChar > 57) && e.KeyChar != 8 && e.KeyChar != 13)
            {
                e.Handled = true;
            }
        }

        private void btnSetParamsToIntervals_Click(object sender, EventArgs e)
        {
            string strParamInterval = txtParametersIntervals.Text;
            int Interval_Value;
            // The text must parse as an int greater than zero. Values above 65000 are refused with
            // a message. The text as typed, not the parsed number, is the value copied later.
            if (strParamInterval.Length > 0 && int.TryParse(strParamInterval, out Interval_Value) && Interval_Value > 0)
            {
                if (Interval_Value > 65000)
                {
                    System.Windows.Forms.MessageBox.Show("The maximum allowed value is 65000.", "eData Monitor", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                    return;
                }

                if (Parameters_Events_Grid.Rows.Count > 0)
                {

                    // Selects page 0, the page that shows every row of Parameters_Grid.
                    cbxSelectPages.SelectedIndex = 0;
                    // For each parameter row, every event row is checked, so the work grows with
                    // rows × events.
                    foreach (DataGridViewRow paramsGridrow in Parameters_Grid.Rows)
                    {
                        try
                        {
                            foreach (DataGridViewRow logeventGridrow in Parameters_Events_Grid.Rows)
                            {
                                // Only visible event rows are used, so rows hidden by the events
                                // filter are never copied.
                                if (!logeventGridrow.Visible)
	                            {
                                    continue;
	                            }
                                
                                // An event row counts as picked when any of its cells 0, 1, 3 or 4
                                // is selected; selecting only cells 2 or 5 does not count.
                                if (!(logeventGridrow.Cells[0].Selected | logeventGridrow.Cells[1].Selected | logeventGridrow.Cells[3].Selected | logeventGridrow.Cells[4].Selected))
                                {
                                    continue;
                                }

                                // A parameter row gets the interval when its column 1 text equals
                                // the event row's ID text in column 0.
                                if (((string)Parameters_Grid[1, paramsGridrow.Index].Value) == ((string)Parameters_Events_Grid[0, logeventGridrow.Index].Value))
                                {
                                    Parameters_Grid[2, paramsGridrow.Index].Value = strParamInterval;
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            System.Windows.Forms.MessageBox.Show(ex.Message, "Simple eData Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                        }
                    }
                    // Applies the changed interval cells to the parameter list once, after all
                    // rows have been handled.
                    Update_Params_List(true);
                    System.Windows.Forms.MessageBox.Show("Parameter Events Copied To Parameters List", "Simple eData", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);


                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("There Are No Parameter Events To Copy", "Simple eData", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                }

            }
            else
            {
                System.Windows.Forms.MessageBox.Show("Enter the time interval for the parameters", "eData Monitor", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
            }


        }

        private void txtEventsFilter_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Counts matching rows that have cell 0 or 1 selected. It stays 0 for keys other than
            // Enter, so the label is reset on each such key.
            int i = 0;
            if (e.KeyChar == (char)13)
            {
                foreach (DataGridViewRow p in Parameters_Events_Grid.Rows)
                {
                    try
                    {
                        // Match is a case-insensitive substring test on the name column; an empty
                        // filter matches every row. A row with a null name throws, and the catch
                        // leaves that row as it was.
                        if (((string)Parameters_Events_Grid[1, p.Index].Value).ToUpper().Contains(txtEventsFilter.Text.ToUpper()))
                        {   
                            Parameters_Events_Grid.Rows[p.Index].Visible = true;
                            Color newColor = Color.Yellow;
                            Parameters_Events_Grid.Rows[p.Index].DefaultCellStyle.BackColor = newColor;
                            if (p.Cells[0].Selected || p.Cells[1].Selected)
                                ++i;
                        }
                        else
                        {
                            Parameters_Events_Grid.Rows[p.Index].Visible = false;
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
                // Runs only after an Enter key, once every row is shown or hidden.
                Parameters_Events_Grid.Refresh();
            }
            lblSelected.Text = Convert.ToString(i);
        }

        private void textBox4_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((e.KeyChar == (char)13))
            {
                // Only the Enter key applies the filter; the list box is refreshed after the
                // filter is updated.
                UpdateRulesParametersFilter();
                Rules_Params_List_Box.Refresh();
            }
        }

        /// <summary>
        /// Sets up a test of all parameters one page at a time. Any running diagnostics test is
        /// stopped first, then the rules are reloaded and parameter intervals are rewritten in two
        /// passes before everything is sent to the device.
        /// </summary>
        private void button1_Click(object sender, System.EventArgs e)
        {
            if (TestDiagnosticsFlag)
            {
                btnStopTestDiagnostics_Click(null, null);
                System.Windows.Forms.MessageBox.Show("Test Diagnostics has stopped", "eData Monitor", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
            }
            Rules_Grid.Rows.Clear();
            Update_Rules_List();
            // Page 0 shows every row, so this first pass sets the interval of every parameter to
            // "0".
            cbxSelectPages.SelectedIndex = 0;

            foreach (DataGridViewRow p in Parameters_Grid.Rows)
            {
                if (!p.Visible)
                {
                    continue;
                }
                try
                {
                    Parameters_Grid[2, p.Index].Value = "0";
                    // The continue only ends this pass of the loop; the empty catch lets a failing
                    // row be skipped without stopping the pass.
                    continue;
                }
                catch (Exception)
                {
                }
            }
            Update_Params_List(true);
            // Page 1 shows rows 0 to 119, so only these get "3" while every other row keeps the
            // "0" from the first pass.
            cbxSelectPages.SelectedIndex = 1;

            foreach (DataGridViewRow p in Parameters_Grid.Rows)
            {
                if (!p.Visible)
                {
                    continue;
                }
                try
                {
                    Parameters_Grid[2, p.Index].Value = "3";
                    continue;
                }
                catch (Exception)
                {
                }
            }

            Update_Params_List(true);

            // The settings are sent only after both passes, so the device receives the combined
            // page 1 state.
            Send_All_Settings_To_Device_Button_Click(null, null);

            // Old parameter events are cleared so the grid holds only reports from this test.
            if (Parameters_Events_Grid.RowCount > 0)
            {
                Parameters_Events_Grid.Rows.Clear();
                Total_Parameters_Event_Count_Label.Text = "0";
            }

            // 12 × 100 = 1200. The status text divides by 100 and shows 12, next to the page
            // number taken from the combo index, which is 1 here.
            TestAllParametersTimer = 12 * 100;
            TestAllParametersFlag = true;
            lblTestAllParametersStatus.Text = "Status : Test Page " + Convert.ToString(cbxSelectPages.SelectedIndex) + ", please wait... " + Convert.ToString((int)(TestAllParametersTimer / 100));
        }
        
    }

}
