using System;
using System.Collections.Generic;

namespace IniFile
{
    /// <summary>
    /// Holds a block's ID alongside its data as text and as a byte array. The constructor stores
    /// both as given and does not check that they match.
    /// </summary>
    class Block_Data_Object
    {
        public UInt16 Block_ID;
        public String Block_Data;
        public Byte[] Block_Data_Array;

        public Block_Data_Object(UInt16 _Block_ID, String _Block_Data, Byte[] _Block_Data_Array)
        {
            Block_ID = _Block_ID;
            Block_Data = _Block_Data;
            Block_Data_Array = _Block_Data_Array;
        }
    }

    class Section_Data_Object
    {
        public String Section_Name;
        public Int32 Minimal_Value;
        public Int32 Maximal_Value;
        public List<Block_Data_Object> Data_Blocks_List;

        public Section_Data_Object(String _Section_Name)
        {
            Section_Name = _Section_Name;
            Minimal_Value = 0;
            Maximal_Value = 0;
            Data_Blocks_List = new List<Block_Data_Object>();
        }

        /// <summary>
        /// Progress runs down as the block ID rises: with Min 0 and Max 200, block 50 gives 75. IDs
        /// outside the range are clamped first. When Min equals Max the division is a float
        /// division by zero and gives NaN rather than throwing.
        /// </summary>
        public float Calculate_Progress_Percentage(int BlockID)
        {
            int _Min = Minimal_Value;
            int _Max = Maximal_Value;

            BlockID = BlockID >= _Min ? BlockID : _Min;
            BlockID = BlockID <= _Max ? BlockID : _Max;

            return (float)((double)((_Max - BlockID) * 100) / (_Max - _Min));
        }
    }
}

namespace IniFile
{
    /// <summary>
    /// The version file's info block (Blocks, CRC and HardwareID of a section). Numeric block keys
    /// stay below it, and 0xFFFF is the end block.
    /// </summary>
    enum Block_ID_Type : ushort
    {
        NEW_BLOCK_TYPE_INFORMATION = 0xFFFE
    }
}

namespace IniFile
{
    /// <summary>
    /// The unit's block request '{', block ID high, low, '}': its size, and where the ID starts.
    /// </summary>
    enum Version_Upgrade_Protocol_Responses
    {
        Version_Upgrade_Byte_Block_Result = 1,
        Version_Upgrade_Total_Response_Size = 4
    }
}
