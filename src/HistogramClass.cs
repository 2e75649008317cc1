/*
 * Plain data holders for one histogram (its parameters, its columns and each column's counts),
 * which Histogram_Object lays out as a grid.
 */
using System;
using System.Collections.Generic;

public class HistogramParameter
{
    public UInt16 Parameter_ID;
    public string Parameter_Name;

    public HistogramParameter()
    {
        Parameter_ID = 0;
        Parameter_Name = "Unknown Parameter Name";
    }
}

public class HistogramColumn
{
    public byte Column_ID;
    public int Column_Total_Count;
    /// <summary>
    /// Kept in the same order as HistogramDetails.Histogram_Related_Params_List; entry Y is shown
    /// in grid row Y + 1.
    /// </summary>
    public List<int> Column_Parameters_Last_Values;

    public HistogramColumn()
    {
        Column_ID = 0;
        Column_Total_Count = 0;
        Column_Parameters_Last_Values = new List<int>();
    }
}

public class HistogramDetails
{
    public UInt16 Histogram_ID;
    public string Histogram_Name;
    public byte Histogram_Total_Columns;
    public byte Histogram_Total_Params;
    public List<HistogramParameter> Histogram_Related_Params_List;
    public List<HistogramColumn> Histogram_Columns_List;
    public int Histogram_Report_Message_Type;

    public HistogramDetails()
    {
        Histogram_ID = 0;
        Histogram_Name = "Unknown Histogram Name";
        Histogram_Total_Columns = 0;
        Histogram_Total_Params = 0;
        Histogram_Related_Params_List = new List<HistogramParameter>();
        Histogram_Columns_List = new List<HistogramColumn>();
        // Histogram_Object treats only 409 specially, so this default is displayed as a periodic
        // report.
        Histogram_Report_Message_Type = 408;
    }
}
