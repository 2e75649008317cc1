/*
 * Writes lists of parameter, rule and histogram records plus one global-settings record to an
 * INI-style text file, and reads them back. Saving builds every line in memory first: one numbered
 * section per record, then a single GLOBAL SETTINGS section, all written in order at the end.
 * Loading gets all section names through Module1's profile-section call, picks a branch by words
 * in each name, and reads each key with the profile-string call, using a per-key default when the
 * key is absent. Values written with the "X" format are hex and are parsed back with base 16, so
 * each key's save format and load radix must stay paired. Load returns how many sections failed to
 * convert.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;

namespace IniFile
{
    /// <summary>
    /// Holds no fields; each call works only on its arguments and the file at Path.
    /// </summary>
    class APPLICATION_SETTINGS
    {
        /// <summary>
        /// Section and key names written here must match the strings Load_Application_Settings
        /// searches for, including the odd spellings, or saved values fall back to defaults on
        /// reload.
        /// </summary>
        public void Save_Application_Settings(List<PARAMETERS.Parameter_Struct> Params, List<RULES.Rule_Struct> Rules, List<HISTOGRAM_PARAMETER.Histogram_Parameter_Struct> Histograms, GLOBAL_PARAMETERS.Global_Params_Struct Global_Params, string Path)
        {
            List<string> list = new List<string>();

            // The StreamWriter(string) constructor creates the file or overwrites it, so earlier
            // content at Path is replaced, not appended to.
            StreamWriter objwriter = new StreamWriter(Path);
            objwriter.AutoFlush = true;
            objwriter.BaseStream.Position = 0;

            int i = 0;

            if (0 < Params.Count)
            {
                do
                {
                    // Sections are numbered from 1, as in [PARAM 1], [PARAM 2]. Load ignores the
                    // number and only looks for the word PARAM, so the number only keeps section
                    // names unique.
                    int head = i + 1;
                    list.Add("[PARAM " + head.ToString() + "]");
                    list.Add("PARAMETER NAME=" + Params[i].Parameter_Name);
                    ushort param_id = Params[i].Parameter_ID;
                    // Written as hex, e.g. ID 4660 becomes "1234", and Load parses it with base
                    // 16; START BIT, BIT COUNT, MULTIPLY, DIVIDE, OFFSET, TYPE and TIME INTERVAL
                    // stay decimal.
                    list.Add("PARAMETER ID=" + param_id.ToString("X"));
                    uint param2 = Params[i].Header_ID;
                    list.Add("HEADER ID=" + param2.ToString("X"));
                    byte param1 = Params[i].Start_Bit;
                    list.Add("START BIT=" + param1.ToString());
                    param1 = Params[i].Bit_Count;
                    list.Add("BIT COUNT=" + param1.ToString());
                    ushort paramx = Params[i].Multiplying;
                    list.Add("MULTIPLY=" + paramx.ToString());
                    paramx = Params[i].Divide;
                    list.Add("DIVIDE=" + paramx.ToString());
                    short param4 = Params[i].Offset;
                    list.Add("OFFSET=" + param4.ToString());
                    paramx = Params[i].Filter_Mask;
                    list.Add("FILTER MASK=" + paramx.ToString("X"));
                    paramx = Params[i].Filter_Value;
                    list.Add("FILTER VALUE=" + paramx.ToString("X"));
                    param1 = Params[i].Type;
                    list.Add("TYPE=" + param1.ToString());
                    param1 = Params[i].Parameter_Flags;
                    list.Add("FLAGS=" + param1.ToString("X"));
                    paramx = Params[i].Send_Parameter_Time_Interval;
                    list.Add("TIME INTERVAL=" + paramx.ToString());
                    // WriteLine adds its own line break after this "\n", so each section is
                    // followed by blank lines, which the profile reader skips.
                    list.Add("\n");
                    i++;
                } while (i < Params.Count);
            }

            i = 0;

            if (0 < Rules.Count)
            {
                do
                {
                    int param11 = i + 1;
                    list.Add("[RULE " + param11.ToString() + "]");
                    list.Add("RULE NAME=" + Rules[i].Rule_Name);
                    ushort param1 = Rules[i].Rule_ID;
                    list.Add("RULE ID=" + param1.ToString());
                    param1 = Rules[i].Event_ID_When_Rule_Become_True;
                    list.Add("EVENT ID ON TRUE=" + param1.ToString("X"));
                    param1 = Rules[i].Event_ID_When_Rule_Become_False;
                    list.Add("EVENT ID ON FALSE=" + param1.ToString("X"));
                    param1 = Rules[i].Debounce_Time;
                    list.Add("DEBOUNCE TIME=" + param1.ToString());
                    // The equation must fit on one INI line. "a\r\nb" is written as "a  b", with
                    // two spaces, and Load reads back that flattened text, not the original.
                    list.Add("RULE EQUATION=" + Get_Data_Without_Special_Chars(Rules[i].Rule_Equation));
                    list.Add("BINARY DATA=" + Rules[i].Rule_Binary_Data_As_Text);
                    // The key is spelled "RELETAED PARAMETERS" here and in Load; both spellings
                    // must change together.
                    list.Add("RELETAED PARAMETERS=" + Rules[i].Get_Rule_Releated_Parameters_List_As_String());
                    list.Add("\n");
                    i++;
                } while (i < Rules.Count);
            }

            i = 0;

            if (0 < Histograms.Count)
            {
                do
                {
                    // Collects connected parameter IDs as hex, each followed by a semicolon, e.g.
                    // IDs 16 and 42 give "10;2A;". An empty connected list writes an empty value.
                    string param18 = "";
                    int j = i + 1;
                    list.Add("[HISTOGRAM " + j.ToString() + "]");
                    list.Add("HISTOGRAM NAME=" + Histograms[i].Histogram_Name);
                    ushort param1 = Histograms[i].Histogram_ID;
                    list.Add("HISTOGRAM ID=" + param1.ToString());
                    param1 = Histograms[i].Main_Parameter_ID;
                    list.Add("HISTOGRAM MAIN PARAMETER ID=" + param1.ToString("X"));
                    j = Histograms[i].Start_Range;
                    list.Add("HISTOGRAM START RANGE=" + j.ToString());
                    j = Histograms[i].End_Range;
                    list.Add("HISTOGRAM END RANGE=" + j.ToString());
                    byte param2 = Histograms[i].Total_Columns;
                    list.Add("HISTOGRAM TOTAL COLUMNS=" + param2.ToString());
                    param1 = Histograms[i].Time_Interval;
                    list.Add("HISTOGRAM TIME INTERVAL=" + param1.ToString());

                    // j held the range values above and is reused from here as the index into the
                    // connected parameters.
                    j = 0;
                    if (0 < Histograms[i].Connected_Parameters_List.Count)
                    {
                        do
                        {
                            var param55 = Histograms[i].Connected_Parameters_List[j].Parameter_ID;
                            param18 = param18 + param55.ToString("X") + ";";
                            j++;
                        } while (j < Histograms[i].Connected_Parameters_List.Count);
                    }
                    list.Add("HISTOGRAM RELEATED PARAMS=" + param18);
                    list.Add("\n");
                    i++;
                } while (i < Histograms.Count);
            }

            // Builds the ignored-DTC list the same way, with commas: an array {26, 0, 0, 0, 0}
            // gives "1A,0,0,0,0,". Load parses back only the first five entries.
            var param16 = "";
            int param50 = 0;
            ushort[] dtCToIgnoreArray = Global_Params.DTC_To_Ignore_Array;
            if (0 < dtCToIgnoreArray.Length)
            {
                do
                {
                    var param58 = Global_Params.DTC_To_Ignore_Array[param50];
                    param16 = param16 + param58.ToString("X") + ",";
                    param50++;
                    dtCToIgnoreArray = Global_Params.DTC_To_Ignore_Array;
                } while (param50 < dtCToIgnoreArray.Length);
            }

            // The global section is written once, after all record sections.
            list.Add("[GLOBAL SETTINGS]");
            ushort param51 = Global_Params.Configuration_ID;
            list.Add("CONFIGURATION ID=" + param51.ToString());
            param51 = Global_Params.Message_Max_Size;
            list.Add("MESSAGE MAX SIZE=" + param51.ToString());

            byte param3 = Global_Params.Debounce_Time_For_Ignition_On;
            list.Add("DEBOUNCE TIME FOR IGNITION ON=" + param3.ToString());
            param3 = Global_Params.Debounce_Time_For_Ignition_Off;
            list.Add("DEBOUNCE TIME FOR IGNITION OFF=" + param3.ToString());
            param3 = Global_Params.Canbus_1_Baud_Rate;
            list.Add("CANBUS 1 BAUD RATE=" + param3.ToString());
            param3 = Global_Params.Process_Canbus_When_Ignition_Off;
            list.Add("PROCESS CAN IGNITION OFF=" + param3.ToString());
            param3 = Global_Params.Send_Parameters_In_Trip_End;
            list.Add("SEND PARAMS IN TRIP END=" + param3.ToString());
            param3 = Global_Params.Send_Histograms_In_Trip_End;
            list.Add("SEND HISTOGRAMS IN TRIP END=" + param3.ToString());
            param3 = Global_Params.Send_Data_Binary;
            list.Add("SEND DATA BINARY=" + param3.ToString());
            param3 = Global_Params.Canbus_1_In_Silent_Mode;
            list.Add("CANBUS 1 IN SILENT MODE=" + param3.ToString());
            param3 = Global_Params.Canbus_2_In_Silent_Mode;
            list.Add("CANBUS 2 IN SILENT MODE=" + param3.ToString());
            param3 = Global_Params.OBD_Unit;
            list.Add("OBD UNIT=" + param3.ToString());
            param3 = Global_Params.OBD_Protocols_BitMask;
            // The two bitmasks are the only global bytes written in hex; Load reads exactly these
            // two with base 16.
            list.Add("OBD PROTOCOLS BIT MASK=" + param3.ToString("X"));
            param3 = Global_Params.Regular_Protocols_BitMask;
            list.Add("REGULAR PROTOCOLS BIT MASK=" + param3.ToString("X"));
            param3 = Global_Params.Device_ID;
            list.Add("DEVICE ID=" + param3.ToString());
            param3 = Global_Params.Report_Params_When_Rule_Occures;
            list.Add("REPORT PARAMS WHEN RULE OCCURES=" + param3.ToString());
            param3 = Global_Params.Process_FMS_DTCs;
            list.Add("PROCESS FMS DTCs=" + param3.ToString());
            param3 = Global_Params.Send_Odometer_Options;
            list.Add("SEND ODOMETER OPTIONS=" + param3.ToString());
            param3 = Global_Params.Debounce_Cnt_Accept_DTC;
            list.Add("DEBOUNCE CNT ACCEPT DTC=" + param3.ToString());
            param3 = Global_Params.Debounce_Cnt_Decline_DTC;
            list.Add("DEBOUNCE CNT DECLINE DTC=" + param3.ToString());
            param3 = Global_Params.Report_Params_When_Fault_Code_Occures;
            list.Add("REPORT PARAMS WHEN FAULT CODE OCCURES=" + param3.ToString());
            param3 = Global_Params.EnableMinus;
            list.Add("MINUS OPTIONS=" + param3.ToString());
            param3 = Global_Params.SendParamsOnIgnOffAndCanAlive;
            list.Add("SEND PARAMS WHILE IGN OFF AND CAN ALIVE=" + param3.ToString());
            param51 = Global_Params.Car_Type_ID;
            list.Add("CAR TYPE=" + param51.ToString());
            // param16 was filled by the DTC loop above and keeps its trailing comma.
            list.Add("DTC TO IGNORE=" + param16);
            uint param52 = Global_Params.Current_Odometer;
            list.Add("CURRENT ODOMETER=" + param52.ToString());

            param3 = Global_Params.Send_TotalTime_Options;
            list.Add("SEND TOTAL ENGINE TIME OPTIONS=" + param3.ToString());
            uint param53 = Global_Params.Current_Time;
            list.Add("CURRENT ENGINE TIME=" + param53.ToString());

            param3 = Global_Params.Send_TotalFuel_Options;
            list.Add("SEND TOTAL ENGINE FUEL OPTIONS=" + param3.ToString());
            uint param54 = Global_Params.Current_Fuel;
            list.Add("CURRENT ENGINE FUEL=" + param54.ToString());

            param50 = 0;

            // Nothing reaches the file until here. If building the list throws, the file has
            // already been created or emptied at construction and stays empty.
            if (0 < list.Count)
            {
                do
                {
                    objwriter.WriteLine(list[param50]);
                    param50++;
                } while (param50 < list.Count);
            }

            // Close flushes and releases the file, so it has to run before the same path is loaded
            // again.
            objwriter.Close();
        }

        /// <summary>
        /// Appends to the lists passed in without clearing them, and overwrites Global_Params only
        /// for a GLOBAL SETTINGS section. Each section is parsed in its own try, so one bad section
        /// does not stop the rest; the return value counts those failures, and 0 means every
        /// section converted.
        /// </summary>
        public int Load_Application_Settings(ref List<PARAMETERS.Parameter_Struct> Params, ref List<RULES.Rule_Struct> Rules, ref List<HISTOGRAM_PARAMETER.Histogram_Parameter_Struct> Histograms, ref GLOBAL_PARAMETERS.Global_Params_Struct Global_Params, string Path)
        {
            int result = 0;
            // The section list is read once up front. Each field below then makes its own
            // profile-string call against Path.
            List<string> Sections_Names = Get_Sections_Names(Path);

            int i = 0;
            while (i < Sections_Names.Count)
            {
                try
                {
                    // The branch is chosen by substring, tested in this order, so any section
                    // whose name contains PARAM is read as a parameter, even if it also contains
                    // RULE or HISTOGRAM.
                    if (Sections_Names[i].Contains("PARAM"))
                    {
                        PARAMETERS.Parameter_Struct Param = new PARAMETERS.Parameter_Struct();
                        Param.Parameter_Name = Get_Parameter_As_String(Sections_Names[i], "PARAMETER NAME", "Unknown Parameter", Path);
                        // A missing key gets "0", which converts cleanly. A malformed value such
                        // as "XYZ" throws, and the whole section is counted as failed.
                        Param.Parameter_ID = Convert.ToUInt16(Get_Parameter_As_String(Sections_Names[i], "PARAMETER ID", "0", Path), 16);
                        Param.Header_ID = Convert.ToUInt32(Get_Parameter_As_String(Sections_Names[i], "HEADER ID", "0", Path), 16);
                        // Decimal byte fields throw on values out of range, e.g. START BIT=300
                        // overflows a byte, so the parameter is skipped and result grows by one.
                        Param.Start_Bit = Convert.ToByte(Get_Parameter_As_String(Sections_Names[i], "START BIT", "0", Path));
                        Param.Bit_Count = Convert.ToByte(Get_Parameter_As_String(Sections_Names[i], "BIT COUNT", "0", Path));
                        Param.Multiplying = Convert.ToUInt16(Get_Parameter_As_String(Sections_Names[i], "MULTIPLY", "1", Path));
                        Param.Divide = Convert.ToUInt16(Get_Parameter_As_String(Sections_Names[i], "DIVIDE", "1", Path));
                        Param.Offset = Convert.ToInt16((Get_Parameter_As_String(Sections_Names[i], "OFFSET", "0", Path)));
                        Param.Filter_Mask = Convert.ToUInt16(Get_Parameter_As_String(Sections_Names[i], "FILTER MASK", "0", Path), 16);
                        Param.Filter_Value = Convert.ToUInt16(Get_Parameter_As_String(Sections_Names[i], "FILTER VALUE", "0", Path), 16);
                        Param.Type = Convert.ToByte(Get_Parameter_As_String(Sections_Names[i], "TYPE", "0", Path));
                        Param.Parameter_Flags = Convert.ToByte(Get_Parameter_As_String(Sections_Names[i], "FLAGS", "0", Path), 16);
                        Param.Send_Parameter_Time_Interval = Convert.ToUInt16(Get_Parameter_As_String(Sections_Names[i], "TIME INTERVAL", "0", Path));

                        // The record is added only after every field has converted, so a failing
                        // section leaves no partial parameter in the list.
                        Params.Add(Param);
                    }
                    else
                        if (Sections_Names[i].Contains("RULE"))
                        {
                            RULES.Rule_Struct Rule = new RULES.Rule_Struct();
                            Rule.Rule_Name = Get_Parameter_As_String(Sections_Names[i], "RULE NAME", "Unknown Rule", Path);
                            Rule.Rule_ID = Convert.ToUInt16(Get_Parameter_As_String(Sections_Names[i], "RULE ID", "0", Path));
                            Rule.Event_ID_When_Rule_Become_True = Convert.ToUInt16(Get_Parameter_As_String(Sections_Names[i], "EVENT ID ON TRUE", "0", Path), 16);
                            Rule.Event_ID_When_Rule_Become_False = Convert.ToUInt16(Get_Parameter_As_String(Sections_Names[i], "EVENT ID ON FALSE", "0", Path), 16);
                            Rule.Debounce_Time = Convert.ToUInt16(Get_Parameter_As_String(Sections_Names[i], "DEBOUNCE TIME", "0", Path));
                            Rule.Rule_Equation = Get_Parameter_As_String(Sections_Names[i], "RULE EQUATION", "", Path);
                            Rule.Rule_Binary_Data_As_Text = Get_Parameter_As_String(Sections_Names[i], "BINARY DATA", "", Path);
                            // The raw related-parameters text goes to the rule's own update
                            // method, the counterpart of the getter Save uses.
                            Rule.Update_Rule_Releated_Parameters_List(Get_Parameter_As_String(Sections_Names[i], "RELETAED PARAMETERS", "", Path));

                            Rules.Add(Rule);
                        }
                        else
                            if (Sections_Names[i].Contains("HISTOGRAM"))
                            {
                                string tmp_Parameters_Ids_List_As_String = "";

                                HISTOGRAM_PARAMETER.Histogram_Parameter_Struct Histogram = new HISTOGRAM_PARAMETER.Histogram_Parameter_Struct();
                                Histogram.Histogram_Name = Get_Parameter_As_String(Sections_Names[i], "HISTOGRAM NAME", "Unknown Histogram Name", Path);
                                Histogram.Histogram_ID = Convert.ToUInt16(Get_Parameter_As_String(Sections_Names[i], "HISTOGRAM ID", "0", Path));
                                Histogram.Main_Parameter_ID = Convert.ToUInt16(Get_Parameter_As_String(Sections_Names[i], "HISTOGRAM MAIN PARAMETER ID", "0", Path), 16);
                                Histogram.Start_Range = Convert.ToInt32(Get_Parameter_As_String(Sections_Names[i], "HISTOGRAM START RANGE", "0", Path));
                                Histogram.End_Range = Convert.ToInt32(Get_Parameter_As_String(Sections_Names[i], "HISTOGRAM END RANGE", "0", Path));
                                Histogram.Total_Columns = Convert.ToByte(Get_Parameter_As_String(Sections_Names[i], "HISTOGRAM TOTAL COLUMNS", "0", Path));
                                Histogram.Time_Interval = Convert.ToUInt16(Get_Parameter_As_String(Sections_Names[i], "HISTOGRAM TIME INTERVAL", "60", Path));

                                tmp_Parameters_Ids_List_As_String = Get_Parameter_As_String(Sections_Names[i], "HISTOGRAM RELEATED PARAMS", "", Path);
                                tmp_Parameters_Ids_List_As_String = tmp_Parameters_Ids_List_As_String.Trim();
                                // Trim turns a whitespace-only value into "", so a histogram with
                                // no related IDs gets an empty connected list.
                                if (tmp_Parameters_Ids_List_As_String != null && tmp_Parameters_Ids_List_As_String != "")
                                {
                                    HISTOGRAM_PARAMETER.Simple_Parameter_Details_Struct tmpSimpleParams;
                                    ushort params_Id;

                                    // Splits the saved form such as "10;2A;" into pieces; each is
                                    // parsed as hex below.
                                    string[] ParamsIdArray = tmp_Parameters_Ids_List_As_String.Trim().Split(';');
                                    params_Id = 0;
                                    if (ParamsIdArray != null && ParamsIdArray.Length > 0)
                                    {
                                        for (int j = 0; j < ParamsIdArray.Length; j++)
                                        {
                                            // A piece that fails to convert is dropped by this
                                            // inner catch, so one bad ID does not lose the rest of
                                            // the histogram or fail the section.
                                            try
                                            {
                                                params_Id = Convert.ToUInt16(ParamsIdArray[j], 16);
                                                // Looks the ID up in Params as filled so far. Save
                                                // writes PARAM sections first, and sections are
                                                // processed in file order, so a parameter listed
                                                // later in the file is not yet there when this runs.
                                                // IDs for which the lookup gives null are left out.
                                                tmpSimpleParams = Histogram.Get_Related_Parameter_By_Parameter_ID(params_Id, Params);
                                                if (tmpSimpleParams != null)
                                                {
                                                    Histogram.Connected_Parameters_List.Add(tmpSimpleParams);
                                                }
                                            }
                                            catch (Exception e)
                                            {
                                            }
                                        }
                                    }
                                }

                                // The histogram is added even when some related IDs were dropped.
                                Histograms.Add(Histogram);
                            }
                            else
                                if (Sections_Names[i].Contains("GLOBAL SETTINGS"))
                                {
                                    // Fields are assigned straight into the ref struct, so if a
                                    // later field throws, the ones already assigned keep their new
                                    // values, the rest keep their old ones, and the section still
                                    // counts as failed.
                                    Global_Params.Configuration_ID = Convert.ToUInt16(Get_Parameter_As_String(Sections_Names[i], "CONFIGURATION ID", "1001", Path));
                                    Global_Params.Message_Max_Size = Convert.ToUInt16(Get_Parameter_As_String(Sections_Names[i], "MESSAGE MAX SIZE", "1000", Path));
                                    Global_Params.Debounce_Time_For_Ignition_On = Convert.ToByte(Get_Parameter_As_String(Sections_Names[i], "DEBOUNCE TIME FOR IGNITION ON", "1", Path));
                                    Global_Params.Debounce_Time_For_Ignition_Off = Convert.ToByte(Get_Parameter_As_String(Sections_Names[i], "DEBOUNCE TIME FOR IGNITION OFF", "2", Path));
                                    Global_Params.Canbus_1_Baud_Rate = Convert.ToByte(Get_Parameter_As_String(Sections_Names[i], "CANBUS 1 BAUD RATE", "9", Path));
                                    Global_Params.Process_Canbus_When_Ignition_Off = Convert.ToByte(Get_Parameter_As_String(Sections_Names[i], "PROCESS CAN IGNITION OFF", "0", Path));
                                    Global_Params.Send_Parameters_In_Trip_End = Convert.ToByte(Get_Parameter_As_String(Sections_Names[i], "SEND PARAMS IN TRIP END", "1", Path));
                                    Global_Params.Send_Histograms_In_Trip_End = Convert.ToByte(Get_Parameter_As_String(Sections_Names[i], "SEND HISTOGRAMS IN TRIP END", "1", Path));
                                    Global_Params.Send_Data_Binary = Convert.ToByte(Get_Parameter_As_String(Sections_Names[i], "SEND DATA BINARY", "0", Path));
                                    Global_Params.Canbus_1_In_Silent_Mode = Convert.ToByte(Get_Parameter_As_String(Sections_Names[i], "CANBUS 1 IN SILENT MODE", "1", Path));
                                    Global_Params.Canbus_2_In_Silent_Mode = Convert.ToByte(Get_Parameter_As_String(Sections_Names[i], "CANBUS 2 IN SILENT MODE", "1", Path));
                                    Global_Params.OBD_Unit = Convert.ToByte(Get_Parameter_As_String(Sections_Names[i], "OBD UNIT", "1", Path));
                                    // The default "15" is parsed as hex, so a missing key gives
                                    // 21, not 15.
                                    Global_Params.OBD_Protocols_BitMask = Convert.ToByte(Get_Parameter_As_String(Sections_Names[i], "OBD PROTOCOLS BIT MASK", "15", Path), 16);
                                    Global_Params.Regular_Protocols_BitMask = Convert.ToByte(Get_Parameter_As_String(Sections_Names[i], "REGULAR PROTOCOLS BIT MASK", "0", Path), 16);
                                    Global_Params.Device_ID = Convert.ToByte(Get_Parameter_As_String(Sections_Names[i], "DEVICE ID", "19", Path));
                                    Global_Params.Report_Params_When_Rule_Occures = Convert.ToByte(Get_Parameter_As_String(Sections_Names[i], "REPORT PARAMS WHEN RULE OCCURES", "0", Path));
                                    Global_Params.Process_FMS_DTCs = Convert.ToByte(Get_Parameter_As_String(Sections_Names[i], "PROCESS FMS DTCs", "0", Path));
                                    Global_Params.Send_Odometer_Options = Convert.ToByte(Get_Parameter_As_String(Sections_Names[i], "SEND ODOMETER OPTIONS", "0", Path));
                                    Global_Params.Debounce_Cnt_Accept_DTC = Convert.ToByte(Get_Parameter_As_String(Sections_Names[i], "DEBOUNCE CNT ACCEPT DTC", "3", Path));
                                    Global_Params.Debounce_Cnt_Decline_DTC = Convert.ToByte(Get_Parameter_As_String(Sections_Names[i], "DEBOUNCE CNT DECLINE DTC", "3", Path));
                                    Global_Params.Report_Params_When_Fault_Code_Occures = Convert.ToByte(Get_Parameter_As_String(Sections_Names[i], "REPORT PARAMS WHEN FAULT CODE OCCURES", "1", Path));
                                    Global_Params.EnableMinus = Convert.ToByte(Get_Parameter_As_String(Sections_Names[i], "MINUS OPTIONS", "0", Path));
                                    Global_Params.SendParamsOnIgnOffAndCanAlive = Convert.ToByte(Get_Parameter_As_String(Sections_Names[i], "SEND PARAMS WHILE IGN OFF AND CAN ALIVE", "1", Path));
                                    Global_Params.Car_Type_ID = Convert.ToUInt16(Get_Parameter_As_String(Sections_Names[i], "CAR TYPE", "0", Path));
                                    // A missing key yields five zero entries.
                                    string aDtcToIgnore = Get_Parameter_As_String(Sections_Names[i], "DTC TO IGNORE", "0,0,0,0,0", Path);
                                    string[] tmpDtcToIgnoreArray = aDtcToIgnore.Trim().Split(',');

                                    // Fills exactly five slots, whatever the saved list length. A
                                    // missing entry (e.g. only "1A,2B" saved) throws on the index
                                    // and is set to 0 in the catch, giving 26, 43, 0, 0, 0.
                                    for (int j = 0; j < 5; j++)
                                    {
                                        try
                                        {
                                            Global_Params.DTC_To_Ignore_Array[j] = Convert.ToUInt16(tmpDtcToIgnoreArray[j], 16);
                                        }
                                        catch (Exception e)
                                        {
                                            Global_Params.DTC_To_Ignore_Array[j] = 0;
                                        }
                                    }

                                    // The default "4294967295" equals uint.MaxValue, so a missing
                                    // key yields the largest value the field can hold; the engine
                                    // time and fuel defaults below do the same.
                                    Global_Params.Current_Odometer = Convert.ToUInt32((Get_Parameter_As_String(Sections_Names[i], "CURRENT ODOMETER", "4294967295", Path)));

                                    Global_Params.Send_TotalTime_Options = Convert.ToByte(Get_Parameter_As_String(Sections_Names[i], "SEND TOTAL ENGINE TIME OPTIONS", "0", Path));
                                    Global_Params.Current_Time = Convert.ToUInt32((Get_Parameter_As_String(Sections_Names[i], "CURRENT ENGINE TIME", "4294967295", Path)));

                                    Global_Params.Send_TotalFuel_Options = Convert.ToByte(Get_Parameter_As_String(Sections_Names[i], "SEND TOTAL ENGINE FUEL OPTIONS", "0", Path));
                                    Global_Params.Current_Fuel = Convert.ToUInt32((Get_Parameter_As_String(Sections_Names[i], "CURRENT ENGINE FUEL", "4294967295", Path)));

                                }

                }
                catch (Exception e)
                {
                    // Any conversion failure in the section lands here; the section is skipped and
                    // counted.
                    result++;
                }

                i++;
            }

            // Sections whose names match no branch are ignored and not counted.
            return result;
        }

        /// <summary>
        /// Reads one key with a 1000-character buffer, so longer values come back cut to the
        /// buffer's length. When the call reports zero characters copied, as for an empty value,
        /// Default is returned.
        /// </summary>
        private string Get_Parameter_As_String(string Section, string Key, string Default, string Path)
        {
            StringBuilder tmpBuilder = new StringBuilder(1000);
            string result = Default;

            if (Module1.GetPrivateProfileString(Section, Key, Default, tmpBuilder, 1000, Path) != 0)
            {
                result = tmpBuilder.ToString();
            }
            return result;
        }

        /// <summary>
        /// Returns section names in file order, read through a 10000-byte buffer; names past that
        /// size are not seen.
        /// </summary>
        private List<string> Get_Sections_Names(string Path)
        {
            List<string> result = new List<string>();

            byte[] ch = new byte[10000];
            int aTmpResult = Module1.GetPrivateProfileSectionNames(ch, 10000, Path);
            // Only the byte count the call returned is decoded, with the system default ANSI code
            // page, so non-ASCII section names depend on that setting.
            string SectionNames = System.Text.Encoding.Default.GetString(ch, 0, aTmpResult);
            string[] tmpSections = SectionNames.Split('\0');

            int i = 0;
            // Each name in the buffer ends with a null, so splitting "A\0B\0" gives A, B and a
            // trailing empty entry. The Length - 1 bound drops that last entry; an empty buffer
            // yields a one-element array and an empty result.
            if (0 < (tmpSections.Length - 1))
            {
                do
                {
                    result.Add(tmpSections[i]);
                    i++;
                }
                while (i < (tmpSections.Length - 1));
            }

            return result;
        }

        /// <summary>
        /// Replaces each CR and LF with a space so multi-line text stays on one INI line. Original
        /// must not be null, since Contains is called on it directly.
        /// </summary>
        private string Get_Data_Without_Special_Chars(string Original)
        {
            if (Original.Contains("\n"))
            {
                Original = Original.Replace("\n", " ");
            }
            if (Original.Contains("\r"))
            {
                Original = Original.Replace("\r", " ");
            }

            return Original;
        }
    }
}
