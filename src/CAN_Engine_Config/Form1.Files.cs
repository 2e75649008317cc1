/*
 * Reads and writes the form's files and prepares the serial port. Histogram and fault-code reports
 * and server-command files are written line by line through Save_File_Dlg. Settings,
 * version-upgrade and server-command text files are read through Open_File_Dlg and pushed into the
 * shared lists (Params_List, Rules_List, Histograms_List and Current_Category_Parameters_List),
 * the grids and the controls. Loading a settings or server-command file clears those shared lists
 * first and then refills the GUI, so a failed load leaves them empty. Each handler catches its own
 * exceptions and reports them in a message box rather than passing them on.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;

namespace CAN_Engine_Config
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Writes one CSV-named report holding every histogram object's text lines, in list order.
        /// When the list is empty nothing happens, and no dialog is shown.
        /// </summary>
        void  Save_Histograms_Events_History_Button_Click(Object sender, EventArgs e)
        {
            if (Histograms_Objects_List.Count > 0)
            {
                try
                {
                    // Save_File_Dlg is shared by every save handler here, so its title, extension,
                    // name and filter are set again on each use.
                    Save_File_Dlg.Title = "Create Histograms Events Log file";
                    Save_File_Dlg.DefaultExt = "Csv";
                    Save_File_Dlg.FileName = "*.Csv";
                    Save_File_Dlg.Filter = "Histograms Events Log file(*.Csv)|*.Csv";
                    if (Save_File_Dlg.ShowDialog() == DialogResult.OK)
                    {
                        // The StreamWriter constructor that takes a path creates the file or
                        // overwrites an existing one. AutoFlush pushes each WriteLine to disk at
                        // once, so lines written before a later failure stay in the file.
                        StreamWriter Log_File = new StreamWriter(Save_File_Dlg.FileName);
                        Log_File.AutoFlush = true;
                        Log_File.BaseStream.Position = 0;

                        for (int i = 0; i < Histograms_Objects_List.Count; i++)
                        {
                            // A null or empty result from an object writes no data lines, but the
                            // separator below is still written for that object.
                            List<String> Each_Histograms_Data = Histograms_Objects_List[i].Get_Object_To_Save_To_File();
                            if (Each_Histograms_Data != null && Each_Histograms_Data.Count > 0)
                            {
                                for (int j = 0; j < Each_Histograms_Data.Count; j++)
                                {
                                    Log_File.WriteLine(Each_Histograms_Data[j]);
                                }
                            }

                            // WriteLine adds its own line break after the spaces and the embedded
                            // newline. Each histogram block is therefore followed by a line of
                            // spaces and then an empty line.
                            Log_File.WriteLine("                      " + "\n");
                        }

                        Log_File.Close();
                        MessageBox.Show("The Histogram Values report was successfully saved.", "Simple eData", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }

                }
                catch (Exception ex)
                {
                    // Any exception from the dialog, from creating the file or from a histogram
                    // object ends here. Only this generic message is shown, and the exception's
                    // own text is not reported.
                    MessageBox.Show("The Histogram Values report cannot be saved due to a file error.", "Simple eData Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
        }
        /// <summary>
        /// Writes a plain-text log with one block per Fault_Codes_Grid row, in grid order. It does
        /// nothing when the grid has no rows.
        /// </summary>
        void Save_Fault_Codes_History_Button_Click(Object sender, EventArgs e)
        {
            if (Fault_Codes_Grid.RowCount > 0)
            {
                try
                {
                    Save_File_Dlg.Title = "Create Fault Codes Report Log file";
                    Save_File_Dlg.DefaultExt = "Log";
                    Save_File_Dlg.FileName = "*.Log";
                    Save_File_Dlg.Filter = "Fault Codes Report Log file(*.Log)|*.Log";
                    if (Save_File_Dlg.ShowDialog() == DialogResult.OK)
                    {
                        StreamWriter Log_File = new StreamWriter(Save_File_Dlg.FileName);
                        Log_File.AutoFlush = true;
                        Log_File.BaseStream.Position = 0;

                        // Each block is a line of equals signs followed by four labelled,
                        // tab-separated values taken from cells 0 to 3. A null cell value
                        // concatenates as an empty string, so its label is still written with
                        // nothing after the tab.
                        foreach (DataGridViewRow row in Fault_Codes_Grid.Rows)
                        {
                            Log_File.WriteLine("============================================================");
                            Log_File.WriteLine("Real Fault Code:       " + "\t" + row.Cells[0].Value);
                            Log_File.WriteLine("Fault Code Description:" + "\t" + row.Cells[1].Value);
                            Log_File.WriteLine("Fault Code Status:" + "\t" + row.Cells[2].Value);
                            Log_File.WriteLine("Update Time:           " + "\t" + row.Cells[3].Value);
                        }
                        Log_File.Close();
                        MessageBox.Show("The Fault Codes report was successfully saved.", "Simple eData", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }

                }
                catch (Exception ex)
                {
                    MessageBox.Show("The Fault Codes report cannot be saved due to a file error.", "Simple eData Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
        }
        /// <summary>
        /// Loads a version-upgrade INI file, keeps its path and its manager in form fields, and
        /// fills Version_Id_Combo_Box with the file's section names.
        /// </summary>
        void Open_Version_File_Button_Click(Object sender, EventArgs e)
        {

            Open_File_Dlg.Title = "Open Version Upgrad File";
            Open_File_Dlg.DefaultExt = "ini";
            Open_File_Dlg.Filter = "Version Upgrad File(*.ini)|*.ini|Encrypted Version Upgrad File (*.ncr)|*.ncr";
            Open_File_Dlg.FileName = "*.ini";
            // FilterIndex is one-based, so 1 selects the .ini filter rather than the .ncr one.
            Open_File_Dlg.FilterIndex = 1;
            if (Open_File_Dlg.ShowDialog() == DialogResult.OK)
            {
                // The combo box is emptied before the file is checked. An invalid file therefore
                // leaves it empty, while the path and manager below still point at the new file.
                Version_Id_Combo_Box.Items.Clear();
                String Version_Upgrade_Ini_File_Name = Open_File_Dlg.FileName;
                Vesrion_Upgrade_File_Name = Version_Upgrade_Ini_File_Name;

                if (VERSION_UPGRADE != null)
                    VERSION_UPGRADE = null;

                // The new manager replaces VERSION_UPGRADE even when Is_File_Valid turns out to be
                // false.
                IniFile.Version_Upgrade_Manager Temp_Version_Upgrade_Manager = new IniFile.Version_Upgrade_Manager(Version_Upgrade_Ini_File_Name);
                VERSION_UPGRADE = Temp_Version_Upgrade_Manager;

                // Section names are listed only for a file that the manager reports as valid.
                if (Temp_Version_Upgrade_Manager.Is_File_Valid)
                {
                    List<String> Sections_List = Temp_Version_Upgrade_Manager.Get_Sections_Names_List();
                    if (Sections_List != null && Sections_List.Count > 0)
                    {
                        for (int i = 0; i < Sections_List.Count; i++)
                            Version_Id_Combo_Box.Items.Add(Sections_List[i]);

                        if (Version_Id_Combo_Box.Items.Count > 0)
                        {
                            // The first section is selected and its text is kept in
                            // Vesrion_Upgrade_Section_Name, so a section name is set as soon as a
                            // valid file with sections is opened.
                            Version_Id_Combo_Box.SelectedIndex = 0;
                            Vesrion_Upgrade_Section_Name = Version_Id_Combo_Box.Text;
                        }
                    }
                }

            }

        }
        /// <summary>
        /// Loads a settings INI file and rebuilds the form from it. All_Parameters_Updated counts
        /// errors: it starts as the loader's return value and gains one more if the global values
        /// cannot be shown on the GUI.
        /// </summary>
        void Open_Settings_Button_Click(Object sender, EventArgs e)
        {
            int All_Parameters_Updated;
            GLOBAL_PARAMETERS.Global_Params_Struct Temp_Global_Settings_Object = null;
            List<PARAMETERS.Parameter_Struct> Temp_Binary_Paramters_List = null;

            Open_File_Dlg.Title = "Open Settings File";
            Open_File_Dlg.DefaultExt = "INI";
            Open_File_Dlg.Filter = "Settings File(*.Ini)|*.Ini";
            Open_File_Dlg.FilterIndex = 1;
            Open_File_Dlg.FileName = "*.Ini";
            if (Open_File_Dlg.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    // Both names are set to the opened file, so a later Save_Settings(false)
                    // writes back to this same file without asking.
                    OpenFileName = Open_File_Dlg.FileName;
                    SaveFileName = Open_File_Dlg.FileName;
                    // All lists and grids are cleared before loading. If the load throws, the form
                    // keeps these emptied lists and grids.
                    Params_List.Clear();
                    Current_Category_Parameters_List.Clear();
                    Rules_List.Clear();
                    Histograms_List.Clear();
                    Rules_Grid.Rows.Clear();
                    Histogram_Grid.Rows.Clear();
                    Parameters_Events_Grid.Rows.Clear();
                    Rules_Events_Grid.Rows.Clear();
                    Fault_Codes_Grid.Rows.Clear();
                    // The histogram objects shown on the GUI are removed too, before the new ones
                    // are built.
                    Clear_All_Histogram_Objects_From_GUI();

                    Temp_Global_Settings_Object = new GLOBAL_PARAMETERS.Global_Params_Struct();

                    Temp_Binary_Paramters_List = new List<PARAMETERS.Parameter_Struct>();
                    // Rules_List and Histograms_List are passed by ref and filled in place.
                    // Parameters and global values go into temporaries that are applied to the GUI
                    // below.
                    All_Parameters_Updated = App_Settings.Load_Application_Settings(ref Temp_Binary_Paramters_List, ref Rules_List, ref Histograms_List, ref Temp_Global_Settings_Object, OpenFileName);


                    // Global values are applied first, since the parameter update below takes the
                    // car type ID from the same object.
                    if (!Set_Global_Parameters_Values_On_Gui_From_Object(Temp_Global_Settings_Object, true))
                        All_Parameters_Updated++;

                    // The count this call returns is not used here, so it does not add to the
                    // error total.
                    Update_Can_Engine_Parameters_On_GUI(Temp_Binary_Paramters_List, Temp_Global_Settings_Object.Car_Type_ID);
                    Add_Rules_To_Grid(Rules_List);
                    Update_Histograms_On_GUI();

                    // The grid and combo handlers are called directly, with null sender and
                    // arguments, to refresh the dependent views for the newly loaded data.
                    On_Rules_Grid_Click(null, null);//update Rules Events;
                    On_Histogram_Grid_Click(null, null);//update Hisogram Events;
                    CarsTypesComboBox_SelectedIndexChanged(null, null);



                    // Zero means neither the loader nor the global-values step reported an error.
                    if (All_Parameters_Updated == 0)
                    {
                        // The title shows the version built from 9 and from 63 formatted as "00",
                        // which gives "9.63", followed by the path of the loaded file.
                        this.Text = "Simple eData Monitor Version: " + 
                            9.ToString() + "." + 
                            63.ToString("00") + 
                            "    Current Settings File ==> " + OpenFileName;

                        MessageBox.Show("Successfully Finish To Load Settings.", "Simple eData", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        // Any non-zero total, including the one added for the global values, is
                        // reported as that number of errors.
                        int Number_Of_Unloaded_Parameters = All_Parameters_Updated;
                        MessageBox.Show("The settings were loaded from the file with " + Number_Of_Unloaded_Parameters + " Errors", "Simple eData Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(" The settings cannot be loaded due to a file error.", "Simple eData Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

            }

        }

        // Convert an input character to a nibble value
        public static byte HexToNibble(byte Nibble)
        {
            // Check numeric
            if ((byte)(Nibble - 48) < (byte)10)
                return (byte)(Nibble & 0x0F);

            // Check lower letters
            if (Nibble >= (byte)'a' && Nibble <= (byte)'f')
                return (byte)((Nibble - 7) & 0x0F);

            // Check upper letters
            if ((byte)(Nibble - 65) < (byte)6)
                return (byte)((Nibble - 7) & 0x0F);

            // An invalid option was giving
            return 0xFF;
        }
        /// <summary>
        /// Rebuilds parameters, rules and histograms from a server-commands text file of
        /// comma-separated lines. Global-settings, parameter, rule and histogram lines only gather
        /// bytes. Everything is decoded and applied when the car-ID line ("1E") is reached, so that
        /// line must come after all the lines it depends on.
        /// </summary>
        void Decode_Server_Commands_Click(Object sender, EventArgs e)
        {
            int i;
            Int32 j;
            int Parameter_Position;
            int Connected_Parameter_Index;
            byte Single_Param_Array_Data_Length;
            byte Single_Byte_Data;
            byte Hex_Nible;
            ushort Local_2_Bytes;
            string Data_As_String;
            ushort Current_Parameter_Id;
            UInt16 Current_Send_Parameter_Time_Interval;
            CAN_Engine_Processor.CAN_Engine_Base_Object Created_CAN_Engine_Object;

            List<byte> Address;
            List<byte> Temp_List_16;
            List<byte> Current_Param_Received_Configuration_Binary_Data;
            List<List<byte>> Whole_Parameter_Configuration_List;
            List<byte> Whole_Parameter_Configuration_List_Temp;

            List<byte> Whole_Rule_Configuration_List;
            List<byte> Next_Rule_Configuration_Binary_Data;

            List<byte> Whole_Histogram_Configuration_List;

            List<PARAMETERS.Parameter_Struct> New_Parameters_List = new List<PARAMETERS.Parameter_Struct>();
            PARAMETERS.Parameter_Struct Temp_Parameter;

            RULES.Rule_Struct Temp_Rule;
            HISTOGRAM_PARAMETER.Histogram_Parameter_Struct Temp_Received_Histogram;

            GLOBAL_PARAMETERS.Global_Params_Struct Received_Global_Params_Object = new GLOBAL_PARAMETERS.Global_Params_Struct();
            bool Are_Global_Settings_Exist;
            bool Are_Parameters_Available_Exist;
            bool Are_Rules_Available_Exist;
            bool Are_Histograms_Available_Exist;
            StreamReader Message_File = null;
            List<List<byte>> All_Configuration_Messages_Data_List;
            string Raw_Data;

            int Bytes_Position_Shifter;

            String[] Split_Line;
            String Trimmed_Line;
            Char[] seperator = { ',' };
            Int32 Next_Data;


            Open_File_Dlg.Title = "Load Server Commands File";
            Open_File_Dlg.DefaultExt = "txt";
            Open_File_Dlg.Filter = "Server Commands File(*.txt)|*.txt";
            Open_File_Dlg.FilterIndex = 1;
            Open_File_Dlg.FileName = "*.txt";


            if (Open_File_Dlg.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    // The shared lists are cleared before the file is read. An abort or an error
                    // below leaves them empty.
                    Params_List.Clear();
                    Current_Category_Parameters_List.Clear();
                    Rules_List.Clear();
                    Histograms_List.Clear();

                    // There are three collectors: one byte list per parameter line, and one joined
                    // stream each for rules and for histograms.
                    All_Configuration_Messages_Data_List = new List<List<byte>>();
                    Whole_Rule_Configuration_List = new List<byte>();
                    Whole_Histogram_Configuration_List = new List<byte>();

                    Message_File = new StreamReader(Open_File_Dlg.FileName);
                    Message_File.BaseStream.Position = 0;
                    Are_Global_Settings_Exist = false;
                    Are_Parameters_Available_Exist = false;
                    Are_Rules_Available_Exist = false;
                    Are_Histograms_Available_Exist = false;

                    int Number_Of_Unloaded_Parameters;
                    while (!Message_File.EndOfStream)
                    {
                        Next_Data = 0;
                        Raw_Data = Message_File.ReadLine();
                        // The flat parameter list is reset on every line and only holds data while
                        // a car-ID line is being processed.
                        Whole_Parameter_Configuration_List_Temp = null;
                        if (Raw_Data != null && Raw_Data != "")
                        {
                            // Trailing whitespace and then trailing double quotes are removed
                            // before splitting on commas, so the last field (the hex payload)
                            // carries no closing quote. Leading quotes are kept.
                            Split_Line = Raw_Data.Trim().TrimEnd('"').Split(seperator);
                            if (Split_Line != null && Split_Line.Length > 0)
                            {
                                // Every field is tested as a possible record marker, so a marker
                                // can sit at any position, and its payload is read four fields
                                // later.
                                for (i = 0; i < Split_Line.Length; i++)
                                {
                                    // A "302" field marks global settings: the hex string four
                                    // fields later is turned into bytes and handed to
                                    // Update_Params_Values. A marker within four fields of the
                                    // line's end throws IndexOutOfRangeException, which lands in
                                    // the catch.
                                    if (Split_Line[i] == "302")//Get Global Settings
                                    {
                                        String First_Chars = (Split_Line[i + 4]).ToString();
                                        Single_Byte_Data = 0;
                                        Temp_List_16 = new List<byte>();
                                        Address = new List<byte>();
                                        // Each character code goes into the list so that
                                        // HexToNibble can map it to a nibble.
                                        for (j = 0; j < First_Chars.Length; j++)
                                        {
                                            Temp_List_16.Add((byte)First_Chars[(int)j]);
                                        }

                                        for (j = 0; j < Temp_List_16.Count; )
                                        {
                                            // j is advanced inside the index, once per character,
                                            // so each pass reads two characters and makes one
                                            // byte. For example, "1A2B" gives 0x1A, 0x2B. An odd
                                            // length reads past the end and lands in the catch.
                                            Hex_Nible = (byte)HexToNibble(Temp_List_16[(int)(j++)]);
                                            Single_Byte_Data = (byte)(Hex_Nible << 4);
                                            Hex_Nible = (byte)HexToNibble(Temp_List_16[(int)(j++)]);
                                            Single_Byte_Data |= (byte)(Hex_Nible);
                                            Address.Add(Single_Byte_Data);
                                        }

                                        // Are_Global_Settings_Exist must already be set when the
                                        // car-ID line arrives, because that line aborts without
                                        // it.
                                        Received_Global_Params_Object.Update_Params_Values(Address);
                                        Are_Global_Settings_Exist = true;
                                    }
                                    // A "301" field counts only when exactly four fields follow
                                    // it, so it must be fifth from the end, and its payload is the
                                    // line's last field. The payload's first two characters choose
                                    // the kind: "1E" car ID, "01"/"02" parameters, "03"/"04"
                                    // rules, "05"/"06" histograms. A payload shorter than two
                                    // characters throws in Substring and ends the load.
                                    if (Split_Line[i] == "301" && (Split_Line.Length - i) == 5)//Get Binary Data
                                    {
                                        Trimmed_Line = Split_Line[i + 4].ToString();
                                        if (Trimmed_Line.Substring(0, 2) == "1E")//Car Id option
                                        {
                                            // The four hex characters after "1E" give the car ID.
                                            // For example, "1E0012..." gives 0x0012, which is 18.
                                            ushort Current_Car_Id = Convert.ToUInt16(Trimmed_Line.Substring(2, 4), 16);
                                            Received_Global_Params_Object.Car_Type_ID = Current_Car_Id;
                                            // If no car category and type match this ID, the load
                                            // stops here. The lists cleared above stay empty, and
                                            // the finally block closes the file.
                                            if (!Set_Car_Category_And_Car_Type_ComboBox_According_To_Received_Car_ID(Current_Car_Id))
                                            {
                                                MessageBox.Show("Failed to load vehicle type, Please use the correct monitor version and try again." , "Simple eData", System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Information);
                                                return;
                                            }
                                            // Both a successful GUI update and an earlier "302"
                                            // line are required; otherwise the else branch aborts
                                            // with a message.
                                            if (Set_Global_Parameters_Values_On_Gui_From_Object(Received_Global_Params_Object, true) && Are_Global_Settings_Exist)
                                            {
                                                // Parameters, rules and histograms are decoded only
                                                // when some parameter line had "1" two fields after
                                                // its marker. Without that, the rules, the
                                                // histograms and the refresh calls below are skipped
                                                // too.
                                                if (Are_Parameters_Available_Exist)
                                                {
                                                    // Whole_Parameter_Configuration_List is the same
                                                    // list object, not a copy. The parameter lines are
                                                    // joined into one flat byte list, so records can
                                                    // span line boundaries.
                                                    Whole_Parameter_Configuration_List = All_Configuration_Messages_Data_List;
                                                    Whole_Parameter_Configuration_List_Temp = new List<byte>();
                                                    foreach (List<byte> Message in Whole_Parameter_Configuration_List)
                                                    {
                                                        Whole_Parameter_Configuration_List_Temp.AddRange(Message);
                                                    }

                                                    if (Whole_Parameter_Configuration_List_Temp.Count > 0)
                                                    {
                                                        // Each record is 22 bytes: a 2-byte ID at offset 0,
                                                        // then 18 bytes of header, bit, scaling, filter,
                                                        // type and flag fields that are skipped and left at
                                                        // 0, then a 2-byte send interval at offset 20. For
                                                        // example, the second record's ID sits at bytes
                                                        // 22-23 and its interval at bytes 42-43.
                                                        for (Parameter_Position = 0; Parameter_Position < Whole_Parameter_Configuration_List_Temp.Count; )
                                                        {
                                                            Temp_Parameter = new PARAMETERS.Parameter_Struct();

                                                            // Get_Next_Data reads the given number of bytes at
                                                            // the position, and the caller then advances the
                                                            // position itself.
                                                            Current_Parameter_Id = (UInt16)(Get_Next_Data(Whole_Parameter_Configuration_List_Temp, Parameter_Position, 2));
                                                            Parameter_Position += 2;
                                                            Temp_Parameter.Parameter_ID = Current_Parameter_Id;

                                                            Parameter_Position += 4;
                                                            Temp_Parameter.Header_ID = 0;

                                                            Parameter_Position += 1;
                                                            Temp_Parameter.Start_Bit = 0;

                                                            Parameter_Position += 1;
                                                            Temp_Parameter.Bit_Count = 0;

                                                            Parameter_Position += 2;
                                                            Temp_Parameter.Multiplying = 0;

                                                            Parameter_Position += 2;
                                                            Temp_Parameter.Divide = 0;

                                                            Parameter_Position += 2;
                                                            Temp_Parameter.Offset = 0;

                                                            Parameter_Position += 2;
                                                            Temp_Parameter.Filter_Mask = 0;

                                                            Parameter_Position += 2;
                                                            Temp_Parameter.Filter_Value = 0;

                                                            Parameter_Position += 1;
                                                            Temp_Parameter.Type = 0;

                                                            Parameter_Position += 1;
                                                            Temp_Parameter.Parameter_Flags = 0;

                                                            Current_Send_Parameter_Time_Interval = (UInt16)(Get_Next_Data(Whole_Parameter_Configuration_List_Temp, Parameter_Position, 2));
                                                            Parameter_Position += 2;
                                                            Temp_Parameter.Send_Parameter_Time_Interval = Current_Send_Parameter_Time_Interval;


                                                            New_Parameters_List.Add(Temp_Parameter);
                                                        }


                                                        // The returned count decides the message: 9999 gives
                                                        // the invalid-parameters message, any other positive
                                                        // value gives the unmatched-parameters message, and
                                                        // 0 gives none.
                                                        Number_Of_Unloaded_Parameters = Update_Can_Engine_Parameters_On_GUI(New_Parameters_List, Received_Global_Params_Object.Car_Type_ID);

                                                        if (Number_Of_Unloaded_Parameters == 9999)
                                                        {
                                                            MessageBox.Show("Failed to load invalid parameters", "Simple eData", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                                        }
                                                        else if (Number_Of_Unloaded_Parameters > 0)
                                                        {
                                                            MessageBox.Show("Failed to load unmached parameters to this vehicle", "Simple eData", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                                        }
                                                    }

                                                    // This clears the gathered parameter lines, and so
                                                    // also the alias above. The flat copy already built
                                                    // is not affected.
                                                    All_Configuration_Messages_Data_List.Clear();

                                                    if (Are_Rules_Available_Exist && Whole_Rule_Configuration_List.Count > 0)
                                                    {
                                                        // Rules are read from the joined rule stream as
                                                        // variable-length records: a 2-byte ID, 2-byte true
                                                        // event, 2-byte false event, 2-byte debounce, 1-byte
                                                        // length, then that many body bytes. For example, a
                                                        // length of 5 makes a 14-byte record, so the next
                                                        // rule starts 14 bytes later.
                                                        for (j = 0; j < Whole_Rule_Configuration_List.Count; )
                                                        {
                                                            Temp_Rule = new RULES.Rule_Struct();
                                                            Next_Rule_Configuration_Binary_Data = new List<byte>();
                                                            Created_CAN_Engine_Object = null;
                                                            Temp_Rule.Rule_ID = (UInt16)(Get_Next_Data(Whole_Rule_Configuration_List, j, 2));
                                                            j += 2;
                                                            Temp_Rule.Event_ID_When_Rule_Become_True = (UInt16)(Get_Next_Data(Whole_Rule_Configuration_List, j, 2));
                                                            j += 2;
                                                            Temp_Rule.Event_ID_When_Rule_Become_False = (UInt16)(Get_Next_Data(Whole_Rule_Configuration_List, j, 2));
                                                            j += 2;
                                                            Temp_Rule.Debounce_Time = (UInt16)(Get_Next_Data(Whole_Rule_Configuration_List, j, 2));
                                                            j += 2;
                                                            Temp_Rule.Rule_Data_Length = (byte)(Get_Next_Data(Whole_Rule_Configuration_List, j, 1));
                                                            j += 1;
                                                            // The body copy stops at the end of the stream, so a
                                                            // short last record yields a shorter body instead of
                                                            // reading past the list.
                                                            for (int k = 0; k < Temp_Rule.Rule_Data_Length && j < Whole_Rule_Configuration_List.Count; k++)
                                                            {
                                                                Next_Rule_Configuration_Binary_Data.Add(Whole_Rule_Configuration_List[j++]);
                                                            }
                                                            // The body is turned into an engine object. A null
                                                            // result, or one that reports an error, drops the
                                                            // rule; j has already moved past it, so decoding
                                                            // continues with the next record.
                                                            Created_CAN_Engine_Object = Get_Object_From_Binary_Data(Next_Rule_Configuration_Binary_Data);
                                                            if (Created_CAN_Engine_Object != null && !Created_CAN_Engine_Object.Get_Error())
                                                            {
                                                                Temp_Rule.Rule_Equation = Created_CAN_Engine_Object.Get_Display_Text();
                                                                Temp_Rule.Rule_Binary_Data_As_Text = Created_CAN_Engine_Object.Get_Binary_Data();

                                                                Temp_Rule.Update_Rule_Releated_Parameters_List(Created_CAN_Engine_Object.Get_Rule_Releated_Parameters_List());
                                                                // The binary text taken from the object is passed
                                                                // through Convert_String_To_Hex before the rule is
                                                                // stored, so the stored text is the converted form.
                                                                Temp_Rule.Rule_Binary_Data_As_Text = INCOMING_MESSAGE_PARSER.Message_Parser_Class.Convert_String_To_Hex(Temp_Rule.Rule_Binary_Data_As_Text);
                                                                Update_Recieved_Rule_From_Comm(Temp_Rule);

                                                            }

                                                        }
                                                    }
                                                    if (Are_Histograms_Available_Exist && Whole_Histogram_Configuration_List.Count > 0)
                                                    {
                                                        // Histogram records are a 2-byte ID, 2-byte main
                                                        // parameter ID, 4-byte range start, 4-byte range
                                                        // end, 1-byte column count, 2-byte time interval,
                                                        // 1-byte connected-parameter count N, then N 2-byte
                                                        // parameter IDs. The fixed part is 16 bytes, so N =
                                                        // 3 makes a 22-byte record.
                                                        for (j = 0; j < Whole_Histogram_Configuration_List.Count; )
                                                        {
                                                            Temp_Received_Histogram = new HISTOGRAM_PARAMETER.Histogram_Parameter_Struct();
                                                            Temp_Received_Histogram.Histogram_ID = (UInt16)(Get_Next_Data(Whole_Histogram_Configuration_List, j, 2));
                                                            j += 2;
                                                            Temp_Received_Histogram.Main_Parameter_ID = (UInt16)(Get_Next_Data(Whole_Histogram_Configuration_List, j, 2));
                                                            j += 2;
                                                            // Both range ends are read as 4-byte values and cast
                                                            // to Int32.
                                                            Temp_Received_Histogram.Start_Range = (Int32)(Get_Next_Data(Whole_Histogram_Configuration_List, j, 4));
                                                            j += 4;
                                                            Temp_Received_Histogram.End_Range = (Int32)(Get_Next_Data(Whole_Histogram_Configuration_List, j, 4));
                                                            j += 4;
                                                            Temp_Received_Histogram.Total_Columns = (byte)(Get_Next_Data(Whole_Histogram_Configuration_List, j, 1));
                                                            j += 1;

                                                            Temp_Received_Histogram.Time_Interval = (UInt16)(Get_Next_Data(Whole_Histogram_Configuration_List, j, 2));
                                                            j += 2;

                                                            // N is a single byte, so a record lists at most 255
                                                            // connected parameters.
                                                            Single_Param_Array_Data_Length = (byte)(Get_Next_Data(Whole_Histogram_Configuration_List, j, 1));
                                                            j += 1;

                                                            // The name comes from a lookup by ID, not from the
                                                            // file.
                                                            Temp_Received_Histogram.Histogram_Name = Get_Histogram_Name_From_Histogram_ID(Temp_Received_Histogram.Histogram_ID);

                                                            for (Connected_Parameter_Index = 0; Connected_Parameter_Index < Single_Param_Array_Data_Length; Connected_Parameter_Index++)
                                                            {
                                                                Local_2_Bytes = (UInt16)Get_Next_Data(Whole_Histogram_Configuration_List, j, 2);
                                                                j += 2;
                                                                // Each connected ID is resolved against
                                                                // Current_Category_Parameters_List. That list was
                                                                // cleared when the load started, so only entries
                                                                // placed back in it since then can match.
                                                                Temp_Received_Histogram.Connected_Parameters_List.Add(
                                                                    Temp_Received_Histogram.Get_Related_Parameter_By_Parameter_ID(Local_2_Bytes, Current_Category_Parameters_List));

                                                            }
                                                            Update_Recieved_Histogram_From_Comm(Temp_Received_Histogram);
                                                            // The histogram GUI is refreshed after each
                                                            // histogram is stored, not once at the end.
                                                            Update_Histograms_On_GUI();
                                                        }
                                                    }

                                                    // The same refresh calls used after a settings load
                                                    // bring the dependent grids and car-type controls up
                                                    // to date.
                                                    On_Rules_Grid_Click(null, null);
                                                    On_Histogram_Grid_Click(null, null);
                                                    CarsTypesComboBox_SelectedIndexChanged(null, null);
                                                }


                                            }
                                            else
                                            {
                                                MessageBox.Show("Failed to load global settings, action aborted.", "Simple eData", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                                return;
                                            }

                                        }
                                        // Parameter payload: the hex digits after the
                                        // two-character kind code are turned into bytes and kept
                                        // as one entry per line, in file order.
                                        if (Trimmed_Line.Substring(0, 2) == "01" || Trimmed_Line.Substring(0, 2) == "02")//Get Binary Data - Parameter Settings
                                        {
                                            Single_Byte_Data = 0;
                                            Temp_List_16 = new List<byte>();
                                            Current_Param_Received_Configuration_Binary_Data = new List<byte>();
                                            Data_As_String = Trimmed_Line;
                                            for (j = 0; j < Data_As_String.Length; j++)
                                            {
                                                Temp_List_16.Add((byte)Data_As_String[(int)j]);
                                            }

                                            // Decoding starts at index 2 to skip the kind code.
                                            // The position advances inside the loop body, two
                                            // characters per byte.
                                            for (Bytes_Position_Shifter = 2; Bytes_Position_Shifter < Temp_List_16.Count; /*Don't Remove Auto Update On Bytes_Position_Shifter*/)
                                            {
                                                Hex_Nible = (byte)HexToNibble(Temp_List_16[(int)(Bytes_Position_Shifter++)]);
                                                Single_Byte_Data = (byte)(Hex_Nible << 4);
                                                Hex_Nible = (byte)HexToNibble(Temp_List_16[(int)(Bytes_Position_Shifter++)]);
                                                Single_Byte_Data |= (byte)(Hex_Nible);
                                                Current_Param_Received_Configuration_Binary_Data.Add(Single_Byte_Data);
                                            }
                                            // A copy is added, so each line keeps its own byte
                                            // list.
                                            All_Configuration_Messages_Data_List.Add(new List<byte>(Current_Param_Received_Configuration_Binary_Data));


                                            // The flag can only be turned on, which happens when
                                            // the field two after the marker is "1". A later line
                                            // with another value leaves it as it was.
                                            Are_Parameters_Available_Exist = Split_Line[i + 2].ToString() == "1" ? true : Are_Parameters_Available_Exist;

                                        }
                                        // Rule payloads from all "03" and "04" lines are joined
                                        // into one stream in file order.
                                        if (Trimmed_Line.Substring(0, 2) == "03" || Trimmed_Line.Substring(0, 2) == "04")//Get Binary Data - Rules
                                        {
                                            Single_Byte_Data = 0;
                                            Temp_List_16 = new List<byte>();
                                            Data_As_String = Trimmed_Line;
                                            for (j = 0; j < Data_As_String.Length; j++)
                                            {
                                                Temp_List_16.Add((byte)Data_As_String[(int)j]);
                                            }

                                            // This uses the same two-characters-per-byte decoding
                                            // after the kind code, with the bytes going straight
                                            // into the joined rule stream.
                                            for (Bytes_Position_Shifter = 2; Bytes_Position_Shifter < Temp_List_16.Count; /*Don't Remove Auto Update On Bytes_Position_Shifter*/)
                                            {
                                                Hex_Nible = (byte)HexToNibble(Temp_List_16[(int)(Bytes_Position_Shifter++)]);
                                                Single_Byte_Data = (byte)(Hex_Nible << 4);
                                                Hex_Nible = (byte)HexToNibble(Temp_List_16[(int)(Bytes_Position_Shifter++)]);
                                                Single_Byte_Data |= (byte)(Hex_Nible);
                                                Whole_Rule_Configuration_List.Add(Single_Byte_Data);
                                            }

                                            Are_Rules_Available_Exist = true;

                                        }
                                        // Histogram payloads from all "05" and "06" lines are
                                        // joined into one stream in file order.
                                        if (Trimmed_Line.Substring(0, 2) == "05" || Trimmed_Line.Substring(0, 2) == "06")//Get Binary Data - Histograms
                                        {
                                            Single_Byte_Data = 0;
                                            Temp_List_16 = new List<byte>();
                                            Data_As_String = Trimmed_Line;
                                            for (j = 0; j < Data_As_String.Length; j++)
                                            {
                                                Temp_List_16.Add((byte)Data_As_String[(int)j]);
                                            }

                                            for (Bytes_Position_Shifter = 2; Bytes_Position_Shifter < Temp_List_16.Count; /*Don't Remove Auto Update On Bytes_Position_Shifter*/)
                                            {
                                                Hex_Nible = (byte)HexToNibble(Temp_List_16[(int)(Bytes_Position_Shifter++)]);
                                                Single_Byte_Data = (byte)(Hex_Nible << 4);
                                                Hex_Nible = (byte)HexToNibble(Temp_List_16[(int)(Bytes_Position_Shifter++)]);
                                                Single_Byte_Data |= (byte)(Hex_Nible);
                                                Whole_Histogram_Configuration_List.Add(Single_Byte_Data);
                                            }

                                            // The rule and histogram flags are set by any line of
                                            // their kind, with no extra field check as there is
                                            // for parameters.
                                            Are_Histograms_Available_Exist = true;

                                        }
                                    }
                                }

                            }

                        }

                    }


                }
                catch (Exception ex)
                {
                    // Any exception in reading or decoding ends the load with this message, for
                    // example from a marker too close to the line's end or from an odd-length hex
                    // string.
                    MessageBox.Show(" The settings cannot be loaded due to a file error.", "Simple eData Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                finally
                {
                    // Closed on every way out, the early returns and errors included.
                    if (Message_File != null)
                        Message_File.Close();
                }

            }
        }
        /// <summary>
        /// Builds the server-command text file from the current lists and GUI values, writes one
        /// command per line, and then offers to save the settings file.
        /// </summary>
        void Create_Server_Commands_Click(Object sender, EventArgs e)
        {
            UInt32 i;
            Int32 Max_Message_Length;
            UInt32 Total_Odometer;
            UInt32 Total_Engine_Time;
            UInt32 Total_Engine_Fuel;
            decimal Report_Total_Time;
            decimal Report_Time_Diff;
            UInt16 Car_Type_ID;
            decimal Device_ID;
            byte Minus_Option;
            byte Minus_Time;
            byte Star_Link_Type;


            List<String> Server_Command_Messages_List;
            StreamWriter Message_File;
            GLOBAL_PARAMETERS.Global_Params_Struct Temp_Global_Params_Object;

            Save_File_Dlg.Title = "Create Commands File";
            Save_File_Dlg.DefaultExt = "txt";
            Save_File_Dlg.FileName = "*.txt";
            Save_File_Dlg.Filter = "Commands File(*.Txt)|*.Txt";
            if (Save_File_Dlg.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    // Global values are taken from the GUI, not from the loaded file, so edits
                    // made since loading are included.
                    Temp_Global_Params_Object = Get_Global_Parameters_Object_From_GUI();
                    Car_Type_ID = (ushort)Get_Selected_Car_ID();
                    Minus_Time = GetMinusTime();
                    Minus_Option = GetMinusOption();

                    // Only index 1 of the combo selects link type 1. Every other index, including
                    // -1 for no selection, gives 0.
                    Star_Link_Type = (byte)(Star_Link_Type_Combo.SelectedIndex == 1 ? 1 : 0);




                    // The NumericUpDown values are decimals. The explicit casts to uint, UInt16
                    // and byte throw OverflowException when a value is out of range, and the catch
                    // reports that as a data error. For example, a Device_ID of 300 fails at the
                    // byte cast.
                    Max_Message_Length = (int)Send_Params_Max_Message_Size.Value;
                    Total_Engine_Fuel = (uint)nudTotalEngineFuel.Value;
                    Total_Engine_Time = (uint)nudTotalEngineTime.Value;
                    Total_Odometer = (uint)nudTotalOdometer.Value;
                    Device_ID = Device_ID_Numeric.Value;
                    Report_Time_Diff = DashBoard_Report_Time_Diff.Value;
                    Report_Total_Time = DashBoard_Report_Total_Time.Value;


                    
                    // A null or empty command list is treated as a data error, and no file is
                    // created.
                    if ((Server_Command_Messages_List = Message_Builder.Create_All_Serevr_Commands(Params_List, Rules_List, Histograms_List, Temp_Global_Params_Object.Get_Params_As_Binary_List(),
                        (UInt16)Report_Total_Time, (UInt16)Report_Time_Diff, (UInt16)Car_Type_ID, (byte)Device_ID, Minus_Time, Minus_Option,
                        Total_Odometer, Total_Engine_Time, Total_Engine_Fuel, Max_Message_Length, false, Star_Link_Type == 1 ? true : false)) != null
                        && Server_Command_Messages_List.Count > 0)
                    {
                        // The file is created only after the commands are built, so a build
                        // failure leaves no file behind.
                        Message_File = new StreamWriter(Save_File_Dlg.FileName);
                        Message_File.AutoFlush = true;
                        Message_File.BaseStream.Position = 0;

                        for (i = 0; i < Server_Command_Messages_List.Count; i++)
                            Message_File.WriteLine(Server_Command_Messages_List[(int)i]);

                        Message_File.Close();


                        // Answering Yes always opens the save dialog, because Save_As is passed as
                        // true.
                        if (MessageBox.Show("The commands file was successfully created.\r\nDo you want to save Settings file ?", "Simple eData", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
                            Save_Settings(true);
                    }
                    else
                    {
                        MessageBox.Show("The server commands cannot be created due to an application data error.", "Simple eData Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;

                    }

                }
                catch (Exception ex)
                {
                    MessageBox.Show("The server commands cannot be created due to an application data error.", "Simple eData Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;

                }
            }
        }

        /// <summary>
        /// Saves the settings, asking for a file name when none is known or when Save_As is true.
        /// Cancel in the dialog returns without saving and without changing SaveFileName.
        /// </summary>
        void Save_Settings(bool Save_As)
        {
            if ((SaveFileName == null || SaveFileName == "") || Save_As)
            {
                Save_File_Dlg.Title = "Create Configuration file";
                Save_File_Dlg.DefaultExt = "INI";
                Save_File_Dlg.FileName = "*.Ini";
                Save_File_Dlg.Filter = "Settings file(*.Ini)|*.Ini";
                if (Save_File_Dlg.ShowDialog() == DialogResult.Cancel)
                    return;

                // The new name is kept before saving, so it stays the current file even if the
                // save below fails.
                SaveFileName = Save_File_Dlg.FileName;

            }
            try
            {
                // Global values are read from the GUI at save time, while parameters, rules and
                // histograms come from the shared lists.
                App_Settings.Save_Application_Settings(Params_List, Rules_List, Histograms_List, Get_Global_Parameters_Object_From_GUI(), SaveFileName);
                MessageBox.Show("The settings were successfully saved.", "Simple eData", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                MessageBox.Show(" The settings cannot be saved due to a file error.", "Simple eData Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
        }
        /// <summary>
        /// SerialPort does not allow PortName to change while the port is open, so an open port is
        /// closed first. The port stays closed after the switch.
        /// </summary>
        void ComComboBox_SelectedIndexChanged(Object sender, System.EventArgs e)
        {
            try
            {
                if (PortConection.IsOpen == true)
                {
                    PortConection.Close();
                }
                PortConection.PortName = ComComboBox.Text;
            }
            catch (System.Exception ex)
            {
                // Unlike the file handlers, this one shows the exception's own message.
                MessageBox.Show(ex.Message, "Simple eData Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Fills the COM combo from SerialPort.GetPortNames. When at least one port exists, it
        /// selects the first and points PortConection at it. With no ports the combo stays empty
        /// and the port name is left as it was.
        /// </summary>
        void GetAvailableComPorts()
        {
            ComComboBox.Items.Clear();
            Int32 i;
            string[] ports = System.IO.Ports.SerialPort.GetPortNames();
            for (i = 0; i < ports.Length; i++)
                ComComboBox.Items.Add(ports[(int)i]);
            if (ports.Length > 0)
            {
                ComComboBox.SelectedIndex = 0;
                PortConection.PortName = ComComboBox.Text;
            }

        }
        /// <summary>
        /// Empties the command queue and the received-message list, creating them if they are null,
        /// and zeros the send position, timeout, retry count and upgrade flag.
        /// </summary>
        void Reset_Communication_Variabels()
        {
            List<List<byte>> Received_Messages;
            // Existing lists are cleared in place rather than replaced, so any other code holding
            // the same list objects sees them emptied.
            List<GLOBALS.Command_To_Send_Object> Current_Commands_List = Commands_List;
            if (Current_Commands_List == null)
                Commands_List = new List<GLOBALS.Command_To_Send_Object>();
            else
                Current_Commands_List.Clear();

            if ((Received_Messages = Recieved_Messages_List) == null)
                Recieved_Messages_List = new List<List<byte>>();
            else
                Received_Messages.Clear();

            Commands_List_Position = 0;
            Send_Command_Timeout_Timer = 0;
            Send_Command_Total_Retries = 0;
            Send_Version_Upgrade_Command = false;
        }


    }
}
