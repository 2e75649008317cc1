/*
 * Shared data records, command kinds and enums for the rest of the program. Each record class is a
 * set of public fields that its constructor fills as given, with no checks. A car points to one
 * parameter set, and that set holds a list of parameters. Command_To_Send_Object keeps its kind as
 * a plain int. The enums below take their values from global.Command_To_Send_Enum, so a kind cast
 * to int compares equal across both enums.
 */
using System;
using System.Collections.Generic;

namespace GLOBALS
{
    public class Rule_Details
    {
        public UInt16 Rule_ID;
        public string Rule_Name;

        /// <summary>
        /// The default constructor gives ID 0 and a placeholder name, so a rule that was never
        /// filled in still shows readable text instead of null.
        /// </summary>
        public Rule_Details()
        {
            Rule_ID = 0;
            Rule_Name = "Unknown Rule Name";
        }
    }
    public class Parameter_Details_Object
    {
        public UInt16 Parameter_ID;
        public UInt16 Parameter_Category;
        public string Parameter_Name;
        public double Multiply;
        public double Offset;

        /// <summary>
        /// The arguments are stored unchanged. Multiply and Offset are not checked, so zero or
        /// negative values are kept as they are.
        /// </summary>
        public Parameter_Details_Object(UInt16 _Parameter_ID,
            UInt16 _Parameter_Category,
            string _Parameter_Name, double _mul, double _offset)
        {
            Parameter_ID = _Parameter_ID;
            Parameter_Category = _Parameter_Category;
            Parameter_Name = _Parameter_Name;
            Multiply = _mul;
            Offset = _offset;
        }
    }

    public class Parameters_Set_Details_Object
    {
        public UInt16 Set_ID;
        public Byte Canbus_BaudRate;
        public Byte Is_OBD_Unit;
        public Byte Canbus_In_Silent_Mode;
        /// <summary>
        /// Each mask is a single byte, so it can hold at most eight protocol flags.
        /// </summary>
        public Byte OBD_Protocols_BitMask;
        public Byte Regular_Protocols_BitMask;
        /// <summary>
        /// The caller's list is stored by reference and not copied. Later changes to that list show
        /// up here, and a null list stays null.
        /// </summary>
        public List<Parameter_Details_Object> Parameters_List;

        public Parameters_Set_Details_Object(UInt16 _Set_ID,
            Byte _Canbus_BaudRate,
            Byte _Is_OBD_Unit,
            Byte _Canbus_In_Silent_Mode,
            Byte _OBD_Protocols_BitMask,
            Byte _Regular_Protocols_BitMask,
            List<Parameter_Details_Object> _Parameters_List)
        {
            Set_ID = _Set_ID;
            Canbus_BaudRate = _Canbus_BaudRate;
            Is_OBD_Unit = _Is_OBD_Unit;
            Canbus_In_Silent_Mode = _Canbus_In_Silent_Mode;
            OBD_Protocols_BitMask = _OBD_Protocols_BitMask;
            Regular_Protocols_BitMask = _Regular_Protocols_BitMask;
            Parameters_List = _Parameters_List;

        }
    }

    public class Car_Details_Object
    {
        public int Car_ID;
        public int Car_Category_ID;
        public string Car_Name;
        /// <summary>
        /// This is a reference, so cars built with the same set object share it, and editing it
        /// through one car changes it for all of them.
        /// </summary>
        public Parameters_Set_Details_Object Car_Parameters_And_Settings;

        public Car_Details_Object(int _Car_ID,
            int _Car_Category_ID,
            string _Car_Name,
            Parameters_Set_Details_Object _Car_Parameters_And_Settings)
        {
            Car_ID = _Car_ID;
            Car_Category_ID = _Car_Category_ID;
            Car_Name = _Car_Name;
            Car_Parameters_And_Settings = _Car_Parameters_And_Settings;
        }

    }
    public class Category_Details_Object
    {
        public int Category_ID;
        public string Category_Name;

        public Category_Details_Object(int _Category_ID,
            string _Category_Name)
        {
            Category_ID = _Category_ID;
            Category_Name = _Category_Name;
        }
    }

    public class Command_To_Send_Object
    {
        /// <summary>
        /// The kind is an int rather than an enum, so a value from either command enum can be
        /// stored after a cast and compared back the same way.
        /// </summary>
        public int Command_Type;
        public string Command_Data;

        public Command_To_Send_Object(int _Command_Type,string _Command_Data)
        {
            Command_Type = _Command_Type;
            Command_Data = _Command_Data;
        }
    }

}

namespace GLOBALS
{
    /// <summary>
    /// Values shared by the whole program: the device ID every queued command carries, and the
    /// kinds of command the form queues. Each kind equals its partner in COMMAND_TYPE_ENUM.
    /// </summary>
    static class global
    {
        /// <summary>
        /// Every command shares this one static value. It is 0 until something assigns it.
        /// </summary>
        public static byte Device_ID;

        public enum Command_To_Send_Enum
        {
            /// <summary>
            /// Members after GET_VERSION count up by one, so a name's number does not match its
            /// value. TASK_15_COMMAND_9 is 10 and TASK_15_COMMAND_11 is 11, but TASK_15_COMMAND_14
            /// is 12 and GET_TOTAL_FUEL is 35. Inserting a member anywhere shifts every later
            /// value, along with each COMMAND_TYPE_ENUM member built from it.
            /// </summary>
            GET_VERSION = 1,
            TASK_15_COMMAND_1, TASK_15_COMMAND_2, TASK_15_COMMAND_3, TASK_15_COMMAND_4, TASK_15_COMMAND_5,
            TASK_15_COMMAND_6, TASK_15_COMMAND_7, TASK_15_COMMAND_8, TASK_15_COMMAND_9, TASK_15_COMMAND_11,
            TASK_15_COMMAND_14, TASK_15_COMMAND_15, TASK_15_COMMAND_16,
            GET_VIN_NUMBER, GET_DRIVERID, GET_EXIST_FAULT_CODES, RESET_EXIST_FAULT_CODES, RESET_DTCS_FROM_CAR,
            GET_CAN_ENGINE_CAR_TYPE, DO_RESET, GET_CURRENT_SENSOR_VALUES, DISABLE_STARLINK, ENABLE_STARLINK,
            SCAN_FMS_PARAMETERS, CAN_IDX, CAN_MSGX, TESTMINUS, START_DASHBOARD,
            SET_ODOMETER, GET_ODOMETER, SET_TOTAL_TIME, GET_TOTAL_TIME, SET_TOTAL_FUEL, GET_TOTAL_FUEL
        }
    }
}

namespace GLOBALS
{
    /// <summary>
    /// The kinds of queued command that the form's dispatcher tells apart; each equals its
    /// partner in global.Command_To_Send_Enum, the kind the builder gives the command.
    /// </summary>
    enum COMMAND_TYPE_ENUM
    {
        /// <summary>
        /// Each value is taken from its partner rather than written as a number, so the pairs stay
        /// equal if that enum is reordered. TASK_15_COMMAND_14, 15 and 16 have no partner here.
        /// </summary>
        COMAND_ENUM_GET_VERSION_INFO = global.Command_To_Send_Enum.GET_VERSION,
        COMAND_ENUM_SET_CAN_ENGINE_PARAM = global.Command_To_Send_Enum.TASK_15_COMMAND_1,
        COMAND_ENUM_SET_CAN_ENGINE_EVENTS = global.Command_To_Send_Enum.TASK_15_COMMAND_2,
        COMAND_ENUM_SET_CAN_ENGINE_OUTPUTS = global.Command_To_Send_Enum.TASK_15_COMMAND_3,
        COMAND_ENUM_SET_GENERAL_PARAMETERS = global.Command_To_Send_Enum.TASK_15_COMMAND_4,
        COMAND_ENUM_SET_CAR_TYPE = global.Command_To_Send_Enum.TASK_15_COMMAND_5,
        COMAND_ENUM_GET_CAN_ENGINE_PARAM = global.Command_To_Send_Enum.TASK_15_COMMAND_6,
        COMAND_ENUM_GET_CAN_ENGINE_EVENTS = global.Command_To_Send_Enum.TASK_15_COMMAND_7,
        COMAND_ENUM_GET_CAN_ENGINE_OUTPUTS = global.Command_To_Send_Enum.TASK_15_COMMAND_8,
        COMAND_ENUM_GET_GENERAL_PARAMETERS = global.Command_To_Send_Enum.TASK_15_COMMAND_9,
        COMAND_ENUM_GET_DIAGNOSTIC_COMMAND = global.Command_To_Send_Enum.TASK_15_COMMAND_11,
        COMAND_ENUM_GET_VIN_COMMAND = global.Command_To_Send_Enum.GET_VIN_NUMBER,
        COMAND_ENUM_DRIVER_ID_COMMAND = global.Command_To_Send_Enum.GET_DRIVERID,
        COMAND_ENUM_GET_FAULT_CODES_PAGE = global.Command_To_Send_Enum.GET_EXIST_FAULT_CODES,
        COMAND_ENUM_DIAGNOSTICS_RESET = global.Command_To_Send_Enum.RESET_EXIST_FAULT_CODES,
        COMAND_ENUM_DIAGNOSTICS_RESET_ALL = global.Command_To_Send_Enum.RESET_DTCS_FROM_CAR,
        COMAND_ENUM_READ_CAR_TYPE = global.Command_To_Send_Enum.GET_CAN_ENGINE_CAR_TYPE,
        COMAND_ENUM_RESET_TO_DEFAULT = global.Command_To_Send_Enum.DO_RESET,
        COMAND_ENUM_REQUEST_CURRENT_VALUES = global.Command_To_Send_Enum.GET_CURRENT_SENSOR_VALUES,
        COMAND_ENUM_STAR_LINK_DISABLE = global.Command_To_Send_Enum.DISABLE_STARLINK,
        COMAND_ENUM_STAR_LINK_SET = global.Command_To_Send_Enum.ENABLE_STARLINK,
        COMAND_ENUM_FULL_SCAN_SERVER_NAME = global.Command_To_Send_Enum.SCAN_FMS_PARAMETERS,
        COMAND_ENUM_CANIDX_NAME = global.Command_To_Send_Enum.CAN_IDX,
        COMAND_ENUM_MSGX_NAME = global.Command_To_Send_Enum.CAN_MSGX,
        COMAND_ENUM_TEST_MINUS = global.Command_To_Send_Enum.TESTMINUS,
        COMAND_ENUM_Update_Dashboard = global.Command_To_Send_Enum.START_DASHBOARD,
        COMAND_ENUM_SET_ODOMETER = global.Command_To_Send_Enum.SET_ODOMETER,
        COMAND_ENUM_GET_ODOMETER = global.Command_To_Send_Enum.GET_ODOMETER,
        COMAND_ENUM_SET_TOTAL_TIME = global.Command_To_Send_Enum.SET_TOTAL_TIME,
        COMAND_ENUM_GET_TOTAL_TIME = global.Command_To_Send_Enum.GET_TOTAL_TIME,
        COMAND_ENUM_SET_TOTAL_FUEL = global.Command_To_Send_Enum.SET_TOTAL_FUEL,
        COMAND_ENUM_GET_TOTAL_FUEL = global.Command_To_Send_Enum.GET_TOTAL_FUEL,
        /// <summary>
        /// This member and the two after it are 100, 101 and 102. They sit above every
        /// Command_To_Send_Enum value, the highest of which is 35, and stay apart only while that
        /// enum remains below 100.
        /// </summary>
        COMAND_ENUM_SET_DTC_TO_IGNORE = 100,
        COMAND_ENUM_SET_DASHBOARD_PARAMETERS,
        COMAND_ENUM_SET_DRIVER_ID_LIST
    }

    /// <summary>
    /// Types of the unit's answers that are matched by name.
    /// </summary>
    enum RESPONSE_TYPE_ENUM
    {
        RESPONSE_TYPE_GET_ODOMETER = 318,
        RESPONSE_TYPE_RULE_EVENT_OCCUR = 404
    }

    enum Version_Upgrade_Protocol_Constants
    {
        /// <summary>
        /// The first value is borrowed from IniFile.Block_ID_Type, so it follows any change to that
        /// member.
        /// </summary>
        Version_Upgrade_Block_First_Units = IniFile.Block_ID_Type.NEW_BLOCK_TYPE_INFORMATION,
        Version_Upgrade_Block_End = 0xFFFF
    }

    // The indices of "On - Update New Value" in the odometer, engine time and fuel combos.
    enum SET_ODOMETER_VALUE_OPTIONS { SET_ODOMETER = 2 }
    /// <summary>
    /// The update option is at index 1 for time and fuel but at index 2 for the odometer, so each
    /// combo needs its own constant.
    /// </summary>
    enum SET_TOTAL_TIME_VALUE_OPTIONS { SET_TOTAL_TIME = 1 }
    enum SET_TOTAL_FUEL_VALUE_OPTIONS { SET_TOTAL_FUEL = 1 }
}
