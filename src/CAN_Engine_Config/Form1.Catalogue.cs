/*
 * Holds the vehicle catalogue and several event handlers of the main form. It fills the histogram
 * editor from a clicked histogram row, and it removes or closes the form's histogram display
 * objects. It builds the constant lists of parameters, parameter sets, cars and categories, puts
 * them into the category combo, car combo and parameter grid, and filters the grid by the selected
 * car and a search text. It also reads a few input controls as typed values. Last, it reads a
 * chosen .log or .txt file line by line, decodes the parameter entries it holds, and lists them in
 * the events grid. The catalogue must be built in order: parameters, then sets, then cars, then
 * categories, then the GUI.
 */
using System;
using System.IO;
using System.Data;
using System.Drawing;
using System.Media;
using System.Windows.Forms;
using System.Threading;
using System.Collections.Generic;
using System.Drawing.Printing;
using CAN_Engine_Config;

namespace CAN_Engine_Config
{
	public partial class Form1 : Form
	{
        //*****************************************************************
        private void On_Histogram_Grid_Click(object sender, DataGridViewCellEventArgs e)
        {
            // Resets the histogram editor, then looks up the histogram whose ID is in column 0 of
            // the current grid row and copies its values and connected parameters into the editor
            // controls.
            UInt16 Selected_Histogram_ID;
            Int32 i, j;

            // Clear
            Set_Histogram_Params_To_Defaults();

            // With no current cell nothing is loaded, so the editor keeps the defaults just set.
            if ((Histogram_Grid.CurrentCell != null) && (Histogram_Grid.CurrentCell.RowIndex < Histogram_Grid.RowCount))
            {
                // Matching is by ID, not by row position, so the grid order need not follow
                // Histograms_List.
                Selected_Histogram_ID = Convert.ToUInt16(Histogram_Grid.Rows[Histogram_Grid.CurrentCell.RowIndex].Cells[0].Value);

                for (i = 0; i < Histograms_List.Count; i++)
                {
                    if (Histograms_List[i].Histogram_ID == Selected_Histogram_ID)
                    {
                        Histogram_ID_Textbox.Text = Histograms_List[i].Histogram_ID.ToString();
                        Histogram_Name_Textbox.Text = Histograms_List[i].Histogram_Name;
                        // The main parameter ID is shown in hex, like the parameter IDs in the
                        // other grids.
                        Histogram_Main_Parameter_ID_Textbox.Text = Histograms_List[i].Main_Parameter_ID.ToString("X");
                        // NumericUpDown throws ArgumentOutOfRangeException if a stored value is
                        // outside the control's Minimum and Maximum, so the stored range and
                        // column values must fit those limits.
                        Start_Histogram_Range_Numeric.Value = Histograms_List[i].Start_Range;
                        End_Histogram_Range_Numeric.Value = Histograms_List[i].End_Range;
                        Histogram_Total_Columns_Numeric.Value = Histograms_List[i].Total_Columns;
                        Histogram_Time_Interval_Numeric.Value = Histograms_List[i].Time_Interval;


                        // Each connected parameter is appended as one row of hex ID and name. The
                        // current cell moves to each new row, so the last parameter added ends up
                        // selected.
                        for (j = 0; j < Histograms_List[i].Connected_Parameters_List.Count; j++)
                        {
                            int NewRowIndex = Histogram_Parameters_Grid.Rows.Add();
                            DataGridViewRow NewRow = Histogram_Parameters_Grid.Rows[NewRowIndex];

                            NewRow.Cells[0].Value = Histograms_List[i].Connected_Parameters_List[j].Parameter_ID.ToString("X");
                            NewRow.Cells[1].Value = Histograms_List[i].Connected_Parameters_List[j].Parameter_Name;

                            Histogram_Parameters_Grid.CurrentCell = Histogram_Parameters_Grid.Rows[NewRow.Index].Cells[0];
                        }

                        Histogram_Parameters_Grid.Refresh();

                        // IDs are taken as unique: loading stops at the first match.
                        return;
                    }
                }
            }
        }
        //*****************************************************************
        private void Remove_Histogram_Object_From_GUI(UInt16 HistogramID)
        {
            // Closes the display object of the histogram with the given ID, takes it out of
            // Histograms_Objects_List and then redraws the remaining objects.
            Int32 i;

            for (i = 0; i < Histograms_Objects_List.Count; i++)
            {
                if (Histograms_Objects_List[i].Histogram_Details.Histogram_ID == HistogramID)
                {
                    // Close_Object runs before the removal so that the object is released while it
                    // is still in the list.
                    Histograms_Objects_List[i].Close_Object();
                    Histograms_Objects_List.RemoveAt(i);

                    Update_Histograms_Objects_On_GUI();
                }
            }
        }
        //*****************************************************************
        private void Clear_All_Histogram_Objects_From_GUI()
        {
            // Closes every histogram display object and then empties the list, so no closed object
            // stays referenced.
            Int32 i;

            for (i = 0; i < Histograms_Objects_List.Count; i++)
                Histograms_Objects_List[i].Close_Object();

            Histograms_Objects_List.Clear();
        }
        //*****************************************************************
        private string Get_Time_In_Long_Format()
        {
            // Builds the current local time as hours:minutes:seconds:milliseconds with zero
            // padding, for example 09:05:03:007.
            string Returned_String = "";

            Returned_String = Returned_String + DateTime.Now.Hour.ToString("00");
            Returned_String = Returned_String + ":";
            Returned_String = Returned_String + DateTime.Now.Minute.ToString("00");
            Returned_String = Returned_String + ":";
            Returned_String = Returned_String + DateTime.Now.Second.ToString("00");
            Returned_String = Returned_String + ":";
            Returned_String = Returned_String + DateTime.Now.Millisecond.ToString("000");

            return Returned_String;
        }
        //********************************************************************
        private string Get_Event_Real_Date_And_Time(string Data, Boolean Is_Zaltazo)
        {
            // Returns one tab-separated field of a log line as the event's date and time: field 1
            // when Is_Zaltazo is true, otherwise field 0. It returns an empty string when field 1
            // is wanted but the line has no tab.
            string[] Params_List;
            Char[] delimiterChars = { '\t' };

            // String.Split always returns at least one element, so the false branch always returns
            // the first field, which is the whole line when there is no tab.
            Params_List = Data.Split(delimiterChars);

            if (Is_Zaltazo == true)
            {
                if (Params_List.Length >= 2)
                    return Params_List[1];
            }
            else
            {
                if (Params_List.Length >= 1)
                    return Params_List[0];
            }

            return "";
        }
        //********************************************************************
        private string Get_Event_Real_Date_And_Time(string Data)
        {
            // Same as the overload above with Is_Zaltazo set to true: it returns the second
            // tab-separated field, or an empty string when the line has no tab.
            string[] Params_List;
            Char[] delimiterChars = { '\t' };

            Params_List = Data.Split(delimiterChars);

            if (Params_List.Length >= 2)
                return Params_List[1];

            return "";
        }
        //******************************************************************************
        private void Update_Constants() 
        {
               // The order matters. Parameter sets are built from the parameter list, cars look up
               // their set by ID, and the GUI step reads the category list, so each list must
               // exist before the next step uses it.
               Update_Constant_Parameters_List();
               Update_Constant_Parameters_Sets_List();
               Update_Constant_Cars_List();
               Update_Constant_Categories_List();
               Update_GUI_With_Constans();
        }
        //******************************************************************************
        // The catalogue of parameters, parameter sets, cars and categories that the combos, the
        // parameter grid and the name and ID lookups read: the plainest working one.
        private void Update_Constant_Parameters_List()
        {
            // A new list replaces the old one on each call. Sets built later hold new lists made
            // by FindAll over this one, so rebuilding the parameters without rebuilding the sets
            // leaves the sets pointing at the old entries.
            Constants_Parameters_List = new List<GLOBALS.Parameter_Details_Object>() {
                new GLOBALS.Parameter_Details_Object(1, 1, "Engine Speed", 1, 0),
                new GLOBALS.Parameter_Details_Object(2, 1, "Vehicle Speed", 1, 0),
                new GLOBALS.Parameter_Details_Object(184, 1, "Trip Fuel", 1, 0),
                new GLOBALS.Parameter_Details_Object(1323, 2, "Wheel Based Speed", 1, 0),
                new GLOBALS.Parameter_Details_Object(1447, 2, "Tachograph Speed", 1, 0),
                new GLOBALS.Parameter_Details_Object(1708, 2, "Total Fuel Used", 1, 0),
                new GLOBALS.Parameter_Details_Object(1807, 2, "Engine Revolutions", 1, 0) };
        }

        private void Update_Constant_Parameters_Sets_List()
        {
            // Each set gathers the parameters whose Parameter_Category equals a fixed category.
            // With the catalogue above, set 1 gets IDs 1, 2 and 184, and set 2 gets 1323, 1447,
            // 1708 and 1807.
            Constants_Parameters_Sets_List = new List<GLOBALS.Parameters_Set_Details_Object>() {
                new GLOBALS.Parameters_Set_Details_Object(1, 9, 1, 0, 0x0F, 0, Constants_Parameters_List.FindAll(Param => Param.Parameter_Category == 1)),
                new GLOBALS.Parameters_Set_Details_Object(2, 5, 0, 1, 0, 0x03, Constants_Parameters_List.FindAll(Param => Param.Parameter_Category == 2)) };
        }

        private void Update_Constant_Cars_List()
        {
            // Get_Settings_For_SetID returns the list element itself, so Sedan and Van share one
            // settings object. A change made through one car is seen through the other. A set ID
            // missing from the set list would leave the car's settings null.
            Constants_Cars_List = new List<GLOBALS.Car_Details_Object>() {
                new GLOBALS.Car_Details_Object(1, 1, "Sedan", Get_Settings_For_SetID(1)),
                new GLOBALS.Car_Details_Object(2, 1, "Van", Get_Settings_For_SetID(1)),
                new GLOBALS.Car_Details_Object(3, 2, "Truck", Get_Settings_For_SetID(2)) };
        }

        private void Update_Constant_Categories_List()
        {
            Constants_Categories_List = new List<GLOBALS.Category_Details_Object>() {
                new GLOBALS.Category_Details_Object(1, "Light Vehicles"),
                new GLOBALS.Category_Details_Object(2, "Trucks") };
        }
        //******************************************************************************
        private void Update_GUI_With_Constans() 
        {
            // The combos and the grid are emptied first, so calling this again does not duplicate
            // items.
            CarsCategoryComboBox.Items.Clear();
            cbxSelectPages.Items.Clear();
            CarsTypesComboBox.Items.Clear();
            Parameters_Grid.Rows.Clear();

            if (Constants_Categories_List != null)
            {
                if (Constants_Categories_List.Count > 0)
                {
                    for (int i = 0; i < Constants_Categories_List.Count; i++)
                    {
                        CarsCategoryComboBox.Items.Add(Constants_Categories_List[i].Category_Name);
                    }

                    // Setting SelectedIndex raises the category combo's SelectedIndexChanged
                    // event. The category combo lists categories in list order, so a combo index
                    // equals a Constants_Categories_List index, which later lookups rely on.
                    CarsCategoryComboBox.SelectedIndex = 0;
                }

            }
            // Add pages combobox
            int totalParametersRows = Parameters_Grid.RowCount;
            // Pages hold 120 rows. With 250 rows, eventPages is 2 and the remainder of 10 adds a
            // third page, giving "All", "1 - 120", "121 - 240" and "241 - 360".
            int eventPages = totalParametersRows / 120;
            int eventPageCount = eventPages;

            if ((totalParametersRows - (eventPages * 120)) > 0)
                eventPageCount++;

            if (eventPageCount > 0)
                cbxSelectPages.Items.Add("All");

            if (eventPageCount > 0)
            {

                int startValue = 1;
                int pageCount = eventPageCount;
                while (pageCount > 0)
                {
                    // Each label covers a full page of 120, so the last label may end past the
                    // real row count.
                    int endValue = startValue + 119;
                    cbxSelectPages.Items.Add(startValue.ToString() + " - " + endValue.ToString());
                    startValue = startValue + 120;
                    pageCount--;
                }
            }
        }
        //******************************************************************************
        private int Get_Selected_Car_ID() 
        {
            // Finds the car whose name equals the car combo text and returns its Car_ID, or -1
            // when no name matches. The first match wins if names repeat.
            int Selected_ID = -1;
            int i;

            // Car ID
            for (i = 0; i < Constants_Cars_List.Count; i++)
            {
                if (Constants_Cars_List[i].Car_Name == CarsTypesComboBox.Text)
                {
                    Selected_ID = Constants_Cars_List[i].Car_ID;
                    break;
                }
            }



            return Selected_ID;
        }

        private Byte GetMinusTime()
        {
            // The decimal value is truncated to a whole number; a value above 255 makes the
            // explicit cast throw OverflowException.
            return (Byte)nudMinusTime.Value;
        }

        private Byte GetMinusOption()
        {
            // The radio buttons map to 2 for input low, 3 for input high, 1 for output and 0 when
            // none is checked. They are tested in that order, so an earlier one wins if several
            // are checked.
            if (rdbMinusInputLow.Checked)
                return 2;

            if (rdbMinusInputHigh.Checked)
                return 3;

            return (Byte)(rdbMinusOutput.Checked ? 1 : 0);
        }

        private UInt32 GetID()
        {
            // 0xFFFFFFFF is returned when the text is not valid hex, after the error box has been
            // shown.
            UInt32 result = 0xFFFFFFFF;
            string msgX  = txtMSGX.Text;

            try
            {
                // The text is parsed as base 16, so "1A" gives 26. A 0x prefix is also accepted by
                // Convert.
                result = Convert.ToUInt32(msgX, 16);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Illegal ID", "Simple eData Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return result;
        }

        private UInt32 GetOdometerValue()
        {
            // These three readers cast the NumericUpDown decimal to UInt32, dropping any fraction.
            // A negative value makes the cast throw OverflowException.
            return (UInt32)nudTotalOdometer.Value;
        }

        private UInt32 GetTotalTimeValue()
        {
            return (UInt32)nudTotalEngineTime.Value;
        }

        private UInt32 GetTotalFuelValue ()
        {
            return (UInt32)nudTotalEngineFuel.Value;
        }
        //******************************************************************************
        private int Get_Selected_Category_ID() 
        {
            // Finds the category whose name equals the category combo text and returns its ID, or
            // -1 when the text matches no category.
            int Selected_ID = -1;
            int i;

            // Category ID
            for (i = 0; i < Constants_Categories_List.Count; i++)
            {
                if (Constants_Categories_List[i].Category_Name == CarsCategoryComboBox.Text)
                {
                    Selected_ID = Constants_Categories_List[i].Category_ID;
                    break;
                }
            }
            return Selected_ID;
        }
        //******************************************************************************
        private GLOBALS.Parameters_Set_Details_Object Get_Selected_Car_Settings_And_Parameters() 
        {
            // Returns the parameter set of the car named in the car combo, or null when no car
            // name matches. The returned object is shared with the catalogue, not a copy.
            int i;

            // Returns the selected car settings and parameters object.
            for (i = 0; i < Constants_Cars_List.Count; i++)
            {
                if (Constants_Cars_List[i].Car_Name == CarsTypesComboBox.Text)
                    return Constants_Cars_List[i].Car_Parameters_And_Settings;
            }

            return null;
        }
        //******************************************************************************
        private GLOBALS.Parameter_Details_Object Get_Car_Parameter_Object(string ParameterID) 
        {
            // Parses ParameterID as a decimal number, not hex, and returns the catalogue entry
            // with that ID. It returns null when nothing matches or the text does not parse,
            // because the parse error is caught here.
            int i;

            try
            {
                UInt16 TempParameter = Convert.ToUInt16(ParameterID);

                for (i = 0; i < Constants_Parameters_List.Count; i++)
                {
                    if (TempParameter == Constants_Parameters_List[i].Parameter_ID)
                        return Constants_Parameters_List[i];
                }
            }
            catch (Exception ex)
            {
            }

            return null;
        }
        //******************************************************************************
        private GLOBALS.Parameters_Set_Details_Object Get_Settings_For_SetID(int SetID) 
        {
            // Returns the set whose Set_ID matches, or null. Constants_Parameters_Sets_List must
            // already be built when this is called.
            int i;

            // Returns the parameters set with the given ID.
            for (i = 0; i < Constants_Parameters_Sets_List.Count; i++)
            {
                if (Constants_Parameters_Sets_List[i].Set_ID == SetID)
                    return Constants_Parameters_Sets_List[i];
            }

            return null;
        }
        //******************************************************************************
        private void CarsTypesComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Applies the selected car's CAN settings to the controls, then filters the parameter
            // grid. A row stays visible only if its ID belongs to the car's set and the name
            // contains the search text.
            GLOBALS.Parameters_Set_Details_Object TempObject = Get_Selected_Car_Settings_And_Parameters();
            Set_Constant_Global_Parameters_Settings_On_GUI(TempObject);

            // With no car selected, or a set with no parameters, every row is painted red and row
            // visibility is left as it was.
            if ((TempObject != null) && (TempObject.Parameters_List.Count > 0))
            {
                foreach (DataGridViewRow dr in Parameters_Grid.Rows)
                {
                    try
                    {
                        UInt16 TempParameter;
                        Int32 i;
                        // Check if the parameter is not exists in the Const_Set, then the parameter will be not visible in the Parameter_Grid
                        TempParameter = Convert.ToUInt16((string)dr.Cells[1].Value, 16);
                        Boolean paramExist = false;
                        String Parameter_Name_Text = "";
                        String Search_Text = "";

                        for (i = 0; i < TempObject.Parameters_List.Count; i++)
                        {
                            // searching in equal parameters in the IDs and the search text in the parameter name
                            if (TempParameter == TempObject.Parameters_List[i].Parameter_ID)
                            {
                                Parameter_Name_Text = TempObject.Parameters_List[i].Parameter_Name.ToUpper();
                                Search_Text = textBox1.Text.ToUpper();
                                // Both sides are upper-cased, so the search ignores case. An empty
                                // search text is contained in every name, so every ID in the set
                                // matches.
                                if (Parameter_Name_Text.Contains(Search_Text))
                                {
                                    paramExist = true;
                                    break;
                                }
                            }
                        }

                        // Reset the page selection when only used parameters are shown
                        if (chkShowUsedOnly.Checked)
                        {
                            cbxSelectPages.SelectedIndex = 0;
                        }
                        // If perameter not exists will be not visible in the list
                        if (!paramExist)
                        {
                            // IDs 0xFFF1 to 0xFFF4 are the rows added by
                            // Add_Rules_Const_Parameters. They belong to no set, so they are kept
                            // even when they fail the set and search test.
                            if ((TempParameter < 0xFFF1) || (TempParameter > 0xFFF4))
                            {
                                Parameters_Grid.Rows[dr.Index].Visible = false;
                                continue;
                            }
                        }
                        // search only for used parameters (in the Const Set)
                        Color GCol;
                        // When only used rows are shown, a row whose status cell still holds "Not
                        // In Use" is hidden. Every other surviving row is shown with a white
                        // background, which clears an earlier red marking.
                        if (chkShowUsedOnly.Checked && Parameters_Grid.Rows[dr.Index].Cells[3].Value == (object)"Not In Use")
                        {
                            Parameters_Grid.Rows[dr.Index].Visible = false;
                        }
                        else
                        {
                            Parameters_Grid.Rows[dr.Index].Visible = true;
                            GCol = Color.White;
                            Parameters_Grid.Rows[dr.Index].DefaultCellStyle.BackColor = GCol;
                            continue;
                        }
                    }
                    catch (Exception ex)
                    {
                    }
                }
            }
            else
            {
                foreach (DataGridViewRow dst in Parameters_Grid.Rows)
                {
                    Color BCol = Color.Red;

                    Parameters_Grid.Rows[dst.Index].DefaultCellStyle.BackColor = BCol;
                }
            }
        }
        //******************************************************************************
        private void CarsCategoryComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Rebuilds the car combo, the parameter grid and the rules parameter list for the
            // category named in the category combo. It then selects the first car and refreshes
            // the parameter list.
            int Cat_ID = Get_Selected_Category_ID();
            int i;

            // These three are cleared even when the category is not found, so an unknown name
            // leaves them empty.
            CarsTypesComboBox.Items.Clear();
            Parameters_Grid.Rows.Clear();
            Rules_Params_List_Box.Items.Clear();

            if (Cat_ID != -1)
            {
                if (Constants_Cars_List != null)
                {
                    if (Constants_Cars_List.Count > 0)
                    {
                        for (i = 0; i < Constants_Cars_List.Count; i++)
                        {
                            if (Constants_Cars_List[i].Car_Category_ID == Cat_ID)
                                CarsTypesComboBox.Items.Add(Constants_Cars_List[i].Car_Name);
                        }
                    }
                }

                if (Constants_Parameters_List != null)
                {
                    if (Constants_Parameters_List.Count > 0)
                    {
                        for (i = 0; i < Constants_Parameters_List.Count; i++)
                        {
                            if (Constants_Parameters_List[i].Parameter_Category == Cat_ID)
                            {
                                int NewRowIndex = Parameters_Grid.Rows.Add();
                                DataGridViewRow NewRow = Parameters_Grid.Rows[NewRowIndex];

                                // The row header shows a 1-based row number.
                                NewRow.HeaderCell.Value = (NewRow.Index + 1).ToString();

                                NewRow.Cells[0].Value = Constants_Parameters_List[i].Parameter_Name;
                                // New rows start with the hex ID, an interval of "0" and the
                                // status "Not In Use". The car filter and the used-only view read
                                // these columns.
                                NewRow.Cells[1].Value = Constants_Parameters_List[i].Parameter_ID.ToString("X");
                                NewRow.Cells[2].Value = "0";
                                NewRow.Cells[3].Value = "Not In Use";

                                try
                                {
                                    String Parameter_Name_Text = (Constants_Parameters_List[i].Parameter_Name).ToUpper();
                                    String Search_Text = (textBox4.Text).ToUpper();

                                    // The rules list box only gets names that contain the rules
                                    // search text of textBox4, compared in upper case. The grid
                                    // itself gets every parameter of the category.
                                    if(Parameter_Name_Text.Contains(Search_Text))
                                        Rules_Params_List_Box.Items.Add(Constants_Parameters_List[i].Parameter_Name);
                                }
                                catch (Exception ex)
                                {}
                            }
                        }

                        // The four rule constant rows are added only when the catalogue is not
                        // empty. They also guarantee that Rows[0] exists for the next line.
                        Add_Rules_Const_Parameters();

                        Parameters_Grid.CurrentCell = Parameters_Grid.Rows[0].Cells[0];
                    }
                }

                // A category without cars leaves the car combo empty, with nothing selected.
                if (CarsTypesComboBox.Items.Count > 0)
                    CarsTypesComboBox.SelectedIndex = 0;
                // The false argument is passed through unchanged to Update_Params_List, which
                // works on the freshly built grid.
                Update_Params_List(false);
            }
        }
        //******************************************************************************
        private void UpdateRulesParametersFilter()
        {
            // Rebuilds the rules list box from the catalogue parameters of the selected category
            // whose names contain the textBox4 text. The four rule constant names are not added
            // again here.
            Int32 i;
            Rules_Params_List_Box.Items.Clear();
            int Cat_ID = Get_Selected_Category_ID();

            if (Constants_Parameters_List != null)
            {
                if (Constants_Parameters_List.Count > 0)
                {
                    for (i = 0; i < Constants_Parameters_List.Count; i++)
                    {
                        if (Constants_Parameters_List[i].Parameter_Category == Cat_ID)
                        {
                            try
                            {
                                String Parameter_Name_Text = (Constants_Parameters_List[i].Parameter_Name).ToUpper();
                                String Search_Text = (textBox4.Text).ToUpper();

                                if (Parameter_Name_Text.Contains(Search_Text))
                                    Rules_Params_List_Box.Items.Add(Constants_Parameters_List[i].Parameter_Name);
                            }
                            catch (Exception ex)
                            {
                            }
                        }
                    }
                }
            }
        }
        //******************************************************************************
        private void Add_Rules_Const_Parameters()
        {
            // Appends four rows with IDs 0xFFF1 to 0xFFF4 and names "Rule Const Parameter # 1" to
            // "# 4", in the same format as catalogue rows, and adds the names to the rules list
            // box.
            const UInt16 FIRST_CONST_ID = 0xFFF1;

            UInt16 Current_ConstID = FIRST_CONST_ID;



            for (Int32 i = 0; i < 4; i++)
            {
                DataGridViewRow NewRow;

                int NewRowIndex = Parameters_Grid.Rows.Add();
                NewRow = Parameters_Grid.Rows[NewRowIndex];

                // Numbering continues from the rows already in the grid because it uses the new
                // row's own index.
                NewRow.HeaderCell.Value = (NewRow.Index + 1).ToString();	

                NewRow.Cells[0].Value = "Rule Const Parameter # " + (i+1).ToString();
                NewRow.Cells[1].Value = Current_ConstID.ToString("X");
                NewRow.Cells[2].Value = "0";
                NewRow.Cells[3].Value = "Not In Use";

                Current_ConstID++;

                Rules_Params_List_Box.Items.Add(NewRow.Cells[0].Value);
            }
        }
        //******************************************************************************
        private void Set_Constant_Global_Parameters_Settings_On_GUI(GLOBALS.Parameters_Set_Details_Object Temp_Settings)
        {
            // A null set leaves all controls unchanged.
            if (Temp_Settings != null)
            {
                // The stored baud rate is used directly as the combo index, so it must be below
                // the number of combo items or WinForms throws ArgumentOutOfRangeException.
                Canbus_Baud_ComboBox.SelectedIndex = (int)Temp_Settings.Canbus_BaudRate;
                OBD_Unit_Check_Box.Checked = (Temp_Settings.Is_OBD_Unit != 0) ? true : false;
                Cnabus_Silent_Mode_CheckBox.Checked = (Temp_Settings.Canbus_In_Silent_Mode != 0) ? true : false;

                Set_OBD_Protocols(Temp_Settings.OBD_Protocols_BitMask);
                Set_Regular_Protocols(Temp_Settings.Regular_Protocols_BitMask);
            }
        }
        //******************************************************************************
        private bool Set_Car_Category_According_To_Received_Parameter(PARAMETERS.Parameter_Struct First_Parameter_Received) 
        {
            // Picks the category of the given parameter and selects it in the category combo. It
            // returns true only when the selection was made.
            Int32 Current_Displayed_Cat_ID = Get_Selected_Category_ID();
            Int32 i;
            UInt16 Times_Param_ID_Appears = 0;
            UInt16 Param_Cat_ID = 0xFFFF;

            if (First_Parameter_Received != null)
            {
                for (i = 0; i < Constants_Parameters_List.Count; i++)
                {
                    if (Constants_Parameters_List[i].Parameter_ID == First_Parameter_Received.Parameter_ID)
                    {
                        Param_Cat_ID = Constants_Parameters_List[i].Parameter_Category;
                        Times_Param_ID_Appears++;
                    }
                }

                // The ID must appear exactly once in the catalogue. Zero matches or several
                // matches are treated as unknown, and false is returned without changing the
                // combo.
                if (Times_Param_ID_Appears != 1)
                    return false;

                if (Constants_Categories_List != null)
                {
                    if (Constants_Categories_List.Count > 0)
                    {
                        for (i = 0; i < Constants_Categories_List.Count; i++)
                        {
                            if (Constants_Categories_List[i].Category_ID == Param_Cat_ID)
                            {
                                try
                                {
                                    // The list index is used as the combo index, which holds
                                    // because the combo was filled in list order. An index outside
                                    // the combo throws, and the catch turns that into false.
                                    CarsCategoryComboBox.SelectedIndex = i;

                                    return true;
                                }
                                catch (Exception ex)
                                {
                                    return false;
                                }
                            }
                        }
                    }
                }
            }

            return false;
        }
        //******************************************************************************
        private bool Set_Car_Category_And_Car_Type_ComboBox_According_To_Received_Car_ID(UInt16 Car_Type_ID) 
        {
            // Finds the car with the given ID and selects its category and then the car itself in
            // the two combos. It returns true only when both selections were made.
            Int32 i, j, k = -1;
            UInt16 Car_Cat_ID = 0xFFFF;

            for (i = 0; i < Constants_Cars_List.Count; i++)
            {
                if (Constants_Cars_List[i].Car_ID == Car_Type_ID)
                {
                    Car_Cat_ID = (UInt16)Constants_Cars_List[i].Car_Category_ID;

                    break;
                }
            }

            if (Car_Cat_ID != (-1))
            {
                for (i = 0; i < Constants_Categories_List.Count; i++)
                {
                    if (Constants_Categories_List[i].Category_ID == Car_Cat_ID)
                        break;
                }

                // If no category matched, i ends equal to the list count and the check below skips
                // the selection.
                Int32 Car_Cat_Index = i;

                if (i < Constants_Categories_List.Count)
                {
                    for (j = 0; j < Constants_Cars_List.Count; j++)
                    {
                        if (Constants_Cars_List[j].Car_Category_ID == Car_Cat_ID)
                        {
                            // k counts the cars of this category in list order. This is the same
                            // order in which CarsCategoryComboBox_SelectedIndexChanged adds names,
                            // so when the matching car is reached, k is its index in the car
                            // combo.
                            k++;

                            if ((Constants_Cars_List[j].Car_ID == Car_Type_ID) && (Car_Cat_Index < CarsCategoryComboBox.Items.Count))
                            {
                                try
                                {
                                    // Changing the category index raises SelectedIndexChanged,
                                    // which is expected to refill the car combo before k is used.
                                    // The count check returns false if the combo holds fewer cars.
                                    CarsCategoryComboBox.SelectedIndex = Car_Cat_Index;
                                    if (k >= CarsTypesComboBox.Items.Count)
                                        return false;
                                    CarsTypesComboBox.SelectedIndex = k;

                                    return true;
                                }
                                catch (Exception ex)
                                {
                                    return false;
                                }
                            }
                        }
                    }
                }
            }

            return false;
        }

        private void textBox1_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only Enter reruns the car filter, so the search text is applied on demand rather
            // than on every key.
            if (e.KeyChar != '\r') return; //needs Enter key only

            CarsTypesComboBox_SelectedIndexChanged(null, null);
        }

        private void ConnectButton_KeyDown(object sender, KeyEventArgs e)
        {
            //Ctrl+F on focus to search in the parameters list.
            if (e.KeyValue == (int)'F' && e.Control)
                textBox1.Focus();
        }

        private void textBox2_KeyPress(object sender, KeyPressEventArgs e)
        {

            String cstr = textBox2.Text ;
           
            // Enter applies the typed interval. Digits 0 to 9 and backspace (8) pass through, and
            // every other key is swallowed by setting Handled.
            if (e.KeyChar == (char)Keys.Return)
            {
                if(cstr.Length > 0)
                {
                    // Typed keys are filtered to digits, but pasted text is not, so it is parsed
                    // before the limit check.
                    Int32 Interval;
                    // Values above 65000, or text that is not a whole number, show the error and
                    // change nothing.
                    if (!Int32.TryParse(cstr, out Interval) || Interval > 65000)
                        MessageBox.Show("The maximum allowed value is " + (65000).ToString() + ".", "eData Monitor", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    else
                    {
                        foreach (DataGridViewRow dr in Parameters_Grid.Rows)
                        {

                            // Only visible rows get the value, so the interval goes to whatever
                            // the current filter leaves on screen.
                            if (dr.Visible)
                            {
                                try
                                {
                                    Parameters_Grid[2, dr.Index].Value = cstr;
                                }
                                catch (Exception ex)
                                { }
                            }
                        }
                        // The true argument is passed through to Update_Params_List after the
                        // interval column has changed.
                        Update_Params_List(true);
                    }
                }
            }
            else if ((e.KeyChar >= 48) && (e.KeyChar <= 57) || (e.KeyChar == 8))
            {
                return;
            }
            else
            {
                e.Handled = true;
                return;
            }
        }
        //*****************************************************************
        private void Refresh_ParametersEvents_File()
        {
            // Re-reads the file chosen in Open_File_Dlg and lists every decoded parameter entry in
            // the events grid. It then reports how many entries were read and how many lines
            // failed.
            Int32 ErrorCount = 0;
            Int32 i;
            Int32 CurrentReadedEventLine = 0;
            List<Byte> Temp_Params_Data_List = null;
            PARAMETERS.Param_Result_Struct Param_Returned;

            if (!File.Exists(Open_File_Dlg.FileName))
                return;

            // Only files whose path contains .log or .txt are read. Any other choice returns
            // before the grid is cleared.
            if ((!Open_File_Dlg.FileName.Contains(".log")) && (!Open_File_Dlg.FileName.Contains(".txt")))
                return;

            Parameters_Events_Grid.Rows.Clear();
            Parameters_Events_Grid.Refresh();
            Total_Parameters_Event_Count_Label.Text = "0";


            Int32 CurrentLine = 0;
            String Currnet_Line_String;
            byte Star_Link_Type_As_Byte;

            StreamReader sr1 = new StreamReader(Open_File_Dlg.FileName);
            sr1.BaseStream.Position = 0;

            CurrentLine = 0;

            while (!sr1.EndOfStream)
            {
                CurrentLine = 0;
                Currnet_Line_String = sr1.ReadLine();
                Temp_Params_Data_List = null;


                // Get_Event_From_Log_File turns the text line into bytes and sets CurrentLine to
                // the line's report code. Lines it rejects are skipped without counting as errors.
                if (Get_Event_From_Log_File(Currnet_Line_String, ref Temp_Params_Data_List, ref CurrentLine) == false)
                    continue;

                // Combo index 1 takes the date and time from the second tab field. Any other index
                // takes it from the first field.
                Star_Link_Type_As_Byte = (Byte)((Star_Link_Type_Combo.SelectedIndex == 1) ? 1 : 0);


                string Real_Date_Time_Value = Get_Event_Real_Date_And_Time(Currnet_Line_String, (Star_Link_Type_As_Byte == 1));

                try
                {
                    // Only these four report codes are decoded. Other valid lines are read but add
                    // nothing to the grid.
                    if ((CurrentLine == 405) ||
                        (CurrentLine == 406) ||
                        (CurrentLine == 407) ||
                        (CurrentLine == 415))
                    {
                        Param_Returned = new PARAMETERS.Param_Result_Struct();

                        // Byte 0 is skipped. Each entry is a 2-byte ID, a 1-byte type, a 1-byte
                        // size and a value. For a size of 2, the ID is at bytes 1 and 2, the type
                        // at 3, the size at 4 and the value at 5 and 6, so the next entry starts
                        // at 7.
                        for (i = 1; i < Temp_Params_Data_List.Count; )
                        {
                            Param_Returned.Param_ID = (UInt16)Get_Next_Data(Temp_Params_Data_List, i, 2);
                            i = i + 2;
                            Param_Returned.Param_Type = (Byte)Get_Next_Data(Temp_Params_Data_List, i, 1);
                            i = i + 1;
                            Param_Returned.Param_Size = (Byte)Get_Next_Data(Temp_Params_Data_List, i, 1);
                            i = i + 1;
                            Param_Returned.Param_Name = Get_Parameter_Name_From_Parameter_ID(Param_Returned.Param_ID);

                            switch (Param_Returned.Param_Size)
                            {
                                case 1:
                                    // Casting to byte or UInt16 zero-extends the value, so a
                                    // 1-byte 0xFF is stored as 255 and shows as FF in hex mode.
                                    Param_Returned.Param_Last_Value = (byte)Get_Next_Data(Temp_Params_Data_List, i, 1);
                                    i = i + 1;
                                    break;

                                case 2:
                                    Param_Returned.Param_Last_Value = (UInt16)Get_Next_Data(Temp_Params_Data_List, i, 2);
                                    i = i + 2;
                                    break;

                                // Any size other than 1 or 2 is read as a 4-byte value.
                                default:
                                    Param_Returned.Param_Last_Value = (Int32)Get_Next_Data(Temp_Params_Data_List, i, 4);
                                    i = i + 4;
                                    break;
                            }

                            
                            DataGridViewRow Dr = null;
                            String Temp_Params_Value_String = "";

                            // In hex mode the raw value is shown. Otherwise
                            // Get_Parameter_Fixed_Value_To_Shoe formats it from the ID and the
                            // value.
                            if (Show_Values_In_Hex_Format.Checked == true)
                                Temp_Params_Value_String = Param_Returned.Param_Last_Value.ToString("X");
                            else
                                Temp_Params_Value_String = Get_Parameter_Fixed_Value_To_Shoe(Param_Returned.Param_ID, (UInt32)Param_Returned.Param_Last_Value);

                            // This counts decoded entries, not file lines. It is the event total
                            // given in the final message.
                            CurrentReadedEventLine++;

                            // When the checkbox is unchecked, an ID already in the grid has its
                            // row updated in place. When it is checked, every entry gets a new
                            // row.
                            if (Always_Add_Parameter_Event_CheckBox.Checked == false)
                                Dr = Get_Parameter_Event_Row_From_Parameter_ID(Param_Returned.Param_ID);

                            if (Dr == null)
                            {
                                int NewRowIndex = Parameters_Events_Grid.Rows.Add();
                                Dr = Parameters_Events_Grid.Rows[NewRowIndex];
                                Dr.Cells[0].Value = Param_Returned.Param_ID.ToString("X");
                                Dr.Cells[1].Value = Param_Returned.Param_Name;
                                Dr.Cells[2].Value = Get_Parameter_Type_Name(Param_Returned.Param_Type);
                                Dr.Cells[3].Value = Temp_Params_Value_String;
                                Dr.Cells[4].Value = Real_Date_Time_Value;
                                Dr.Cells[5].Value = Get_Parameter_Report_Type_Name(CurrentLine);
                                Parameters_Events_Grid.CurrentCell = Parameters_Events_Grid.Rows[Dr.Index].Cells[0];
                                Total_Parameters_Event_Count_Label.Text = Parameters_Events_Grid.RowCount.ToString();
                            }
                            else
                            {
                                //None filter show always, then need to update the values and time.
                                Dr.Cells[3].Value = Temp_Params_Value_String; //Always.
                                Dr.Cells[4].Value = Real_Date_Time_Value;  //Always
                                Dr.Cells[5].Value = Get_Parameter_Report_Type_Name(CurrentLine);
                            }

                            Color GCol = Get_Parameter_Row_Color_According_To_Message_Type(CurrentLine);

                            // Each row is coloured by the report code of the line that last wrote
                            // it.
                            Dr.DefaultCellStyle.BackColor = GCol;
                        }
                        Parameters_Events_Grid.Refresh();
                        Total_Parameters_Event_Count_Label.Refresh();
                    }
                }
                catch (Exception ex)
                {
                    // An exception while decoding a line counts as one error and moves on to the
                    // next line. Rows already written from that line stay in the grid.
                    ErrorCount++;
                }
            }

            sr1.Close();


            Parameters_Events_Grid.Refresh();

            // Zero decoded entries means the file held nothing usable. Otherwise the message gives
            // the entry count and, if there were any, the error count.
            if (CurrentReadedEventLine == 0)
                MessageBox.Show("There is no valid events data in the file. The file cannot be processed.", "Simple eData Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            else if (CurrentReadedEventLine > 0)
            {
                if (ErrorCount > 0)
                    MessageBox.Show("The file was processed successfully. It contains " + CurrentReadedEventLine.ToString() + " events and " + ErrorCount.ToString() + " errors.", "Simple eData Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                else if (ErrorCount == 0)
                    MessageBox.Show("The file was processed successfully. It contains " + CurrentReadedEventLine.ToString() + " events ", "Simple eData", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }



        }
    }
}
