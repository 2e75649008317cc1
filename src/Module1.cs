using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

/// <summary>
/// State shared by the form and the communication code, and the profile calls that read .ini
/// text. There is no kernel32 under Mono, so the file is read here: sections in file order, each
/// with its "key=value" lines, the key split off at the first '='.
/// </summary>
static class Module1
{
    public enum UI_State
    {
        WAIT_FOR_INCOMING_DATA,
        TIME_TO_PROCESS_INCOMING_DATA
    }

    public static UI_State UI_Control_Timers_And_Buttons_State;
    public static byte Global_Module_Serial_Number;
    public static int Max_Silence_Time_Before_Timeout_Timer;
    public static byte rx_led_on;
    public static byte tx_led_on;

    private static string Cached_Path;
    private static DateTime Cached_Time;
    private static List<KeyValuePair<string, List<string>>> Cached_Sections;

    /// <summary>
    /// Copies the value, or Default when the key is missing, cut to Size - 1 chars, and returns
    /// how many chars were copied.
    /// </summary>
    public static int GetPrivateProfileString(string Section, string Key, string Default, StringBuilder Result, int Size, string Path)
    {
        string Value = Get_Value(Section, Key, Path) ?? Default ?? "";
        if (Value.Length > Size - 1)
            Value = Value.Substring(0, Size - 1);

        Result.Length = 0;
        Result.Append(Value);
        return Value.Length;
    }

    public static int GetPrivateProfileInt(string Section, string Key, int Default, string Path)
    {
        string Value = Get_Value(Section, Key, Path);
        int Result;

        if (Value == null)
            return Default;
        return int.TryParse(Value, out Result) ? Result : 0;
    }

    /// <summary>
    /// Fills Buffer with the section names, each ended by a NUL, and returns the count of bytes
    /// written before the closing NUL.
    /// </summary>
    public static int GetPrivateProfileSectionNames(byte[] Buffer, int Size, string Path)
    {
        List<string> Names = new List<string>();
        foreach (KeyValuePair<string, List<string>> Section in Read_Sections(Path))
            Names.Add(Section.Key);

        return Copy_To_Buffer(Names, Buffer, Size);
    }

    /// <summary>
    /// Fills Buffer with the section's "key=value" lines, each ended by a NUL, and returns the
    /// count of bytes written before the closing NUL.
    /// </summary>
    public static int GetPrivateProfileSection(string Section, byte[] Buffer, int Size, string Path)
    {
        return Copy_To_Buffer(Get_Section_Lines(Section, Path) ?? new List<string>(), Buffer, Size);
    }

    private static string Get_Value(string Section, string Key, string Path)
    {
        List<string> Lines = Get_Section_Lines(Section, Path);

        if (Lines != null)
        {
            foreach (string Line in Lines)
            {
                int Position = Line.IndexOf('=');
                if (String.Equals(Line.Substring(0, Position).Trim(), Key, StringComparison.OrdinalIgnoreCase))
                    return Line.Substring(Position + 1).Trim();
            }
        }
        return null;
    }

    private static List<string> Get_Section_Lines(string Section, string Path)
    {
        foreach (KeyValuePair<string, List<string>> Item in Read_Sections(Path))
        {
            if (String.Equals(Item.Key, Section, StringComparison.OrdinalIgnoreCase))
                return Item.Value;
        }
        return null;
    }

    /// <summary>
    /// The file is read again only when its path or write time changes, since the version file
    /// is asked for one key at a time.
    /// </summary>
    private static List<KeyValuePair<string, List<string>>> Read_Sections(string Path)
    {
        List<KeyValuePair<string, List<string>>> Sections = new List<KeyValuePair<string, List<string>>>();

        if (!File.Exists(Path))
            return Sections;

        DateTime Write_Time = File.GetLastWriteTimeUtc(Path);
        if (Path == Cached_Path && Write_Time == Cached_Time)
            return Cached_Sections;

        foreach (string Raw_Line in File.ReadAllLines(Path, Encoding.Default))
        {
            string Line = Raw_Line.Trim();

            if (Line.StartsWith("[") && Line.EndsWith("]"))
                Sections.Add(new KeyValuePair<string, List<string>>(Line.Substring(1, Line.Length - 2).Trim(), new List<string>()));
            else if (Sections.Count > 0 && !Line.StartsWith(";") && Line.Contains("="))
                Sections[Sections.Count - 1].Value.Add(Line);
        }

        Cached_Path = Path;
        Cached_Time = Write_Time;
        Cached_Sections = Sections;
        return Sections;
    }

    private static int Copy_To_Buffer(List<string> Items, byte[] Buffer, int Size)
    {
        int Count = 0;

        foreach (string Item in Items)
        {
            byte[] Item_Bytes = Encoding.Default.GetBytes(Item);
            if (Count + Item_Bytes.Length + 2 > Size)
                break;

            Array.Copy(Item_Bytes, 0, Buffer, Count, Item_Bytes.Length);
            Count += Item_Bytes.Length;
            Buffer[Count++] = 0;
        }
        if (Count < Size)
            Buffer[Count] = 0;

        return Count;
    }
}
