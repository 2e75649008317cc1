/*
 * Loads an INI file, decrypting it first into a temporary copy when its extension begins with
 * .ncr, and turns every section that holds numbered keys into a list of framed byte packets that a
 * caller fetches by section name and block number. The constructor drives the whole read.
 * Get_Sections_List and Get_Section_Keys list names through the profile calls on Module1,
 * Get_Section_Data builds each section's packets with ConvertToDataArray, and Update_Object_Data
 * collects the kept sections into Sections_Data_List. Get_Block_Data and
 * Calculate_Progress_Percentage only search that list, so their results mean something only after
 * construction has set Is_File_Valid to true. Failures are swallowed and reported as null, empty
 * or false results instead of exceptions.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;

namespace IniFile
{
    /// <summary>
    /// This class manages the upgrade version. The data that is gathered here is taken from a .INI file.
    /// The class is responsible for parsing the information that is collected here, and manage it.
    /// The data allows the implementation of the section data, that represent a structured and integrated version.
    /// </summary>
    class Version_Upgrade_Manager
    {
        /// <summary>
        /// Filled only by the constructor. It keeps only sections with at least two distinct
        /// numeric keys, and each one starts with its information block. The list is filled before
        /// Is_File_Valid is set, and exceptions are swallowed, so it can hold data even when the
        /// flag stays false.
        /// </summary>
        public List<Section_Data_Object> Sections_Data_List;    //The data of all sections
        /// <summary>
        /// Starts false. It becomes true only when the parsed file exists, at least one section was
        /// kept, and any temporary decrypted copy was deleted without error.
        /// </summary>
        public bool Is_File_Valid;

        //--------------------------------------------------------------------------------------
        // Publlic
        //
        /// <summary>
        /// The class constructor. Checks if the file is encrypted or not, and regarding its structure
        /// extract the data from it.
        /// </summary>
        /// <param name="Original_File_Path"> Selected INI file path.</param>
        public Version_Upgrade_Manager(string Original_File_Path)
        {
            // Records whether a temporary decrypted copy was made, so that only that copy is
            // deleted and never the caller's own file.
            bool Is_File_Encrypted;
            // The path that is actually parsed, either the temporary copy or the input path.
            // Decrypt_File returns an empty string on failure, File.Exists rejects it, and a
            // failed decryption therefore ends with an invalid file.
            string Relative_File_Path;

            //Prepare an object for the data
            Sections_Data_List = new List<Section_Data_Object>();

            // Any exception from decrypting, parsing or deleting lands in the empty catch below
            // and leaves Is_File_Valid false.
            try
            {
                //Check if the selected file is encrypted
                if (Check_If_File_Is_Encrypted(Original_File_Path) == true)
                {
                    //Decrypt the file, and save all the data in a relative path location
                    Relative_File_Path = Decrypt_File(Original_File_Path);

                    //Update the encryption state
                    Is_File_Encrypted = true;
                }
                else
                {
                    //Not encrypted, save the current file path
                    Relative_File_Path = Original_File_Path;

                    //Update the encryption state
                    Is_File_Encrypted = false;
                }

                //Check if we've got the a valid file path and  update the objects data list
                if ((File.Exists(Relative_File_Path) == true) &&
                    (Update_Object_Data(Relative_File_Path) == true)
                    )
                {
                    //Delete the temporary file if created
                    if (Is_File_Encrypted == true)
                    {
                        // The copy is deleted before the flag is set. If the delete throws, the
                        // data already in Sections_Data_List stays there, but Is_File_Valid
                        // remains false.
                        File.Delete(Relative_File_Path);
                    }

                    //Data read is successful, the file is valid.
                    Is_File_Valid = true;
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Returns the required block data, or an empty value.
        /// In a scenario that the very first line was found, then ths line data is converted to the required format.
        /// </summary>
        /// <param name="BlockID">The requested block id</param>
        /// <param name="Section_Name">The section in which we search for the block.</param>
        /// <returns>The requested block data list, or an empty array.</returns>
        public byte[] Get_Block_Data(UInt16 BlockID, string Section_Name)
        {
            // Checks run in this order: a one-byte zero array for ID 0xFFFF in a section that was
            // found, then the stored packet of the first block whose ID matches, and otherwise a
            // new empty packet. An empty packet for BlockID 5 is 262 bytes: the start byte, 00 05,
            // a length byte of 0 (256 mod 256), 256 bytes of 0xFF, a checksum of 5 and the end
            // byte.
            int Requested_Section_Index;
            int Block_Index;
            Section_Data_Object Current_Section_Data;

            //Search for the requested section index
            Requested_Section_Index = 0;
            // With no sections loaded, the search is skipped and the empty packet is returned.
            if (Requested_Section_Index < Sections_Data_List.Count)
            {
                // The scan does not stop at the first section with a matching name. If the block
                // is missing there, later entries with the same name are searched as well.
                do
                {
                    //Current index is pointed at the required section
                    if (Sections_Data_List[Requested_Section_Index].Section_Name == Section_Name)
                    {
                        //Save the current data object for ease of use.
                        Current_Section_Data = Sections_Data_List[Requested_Section_Index];

                        //In a case that the last index is requested, return it
                        if (BlockID == 0xFFFF)
                        {
                            // This check runs before the block search, so a stored block with ID
                            // 0xFFFF is never returned. The caller gets a single zero byte instead
                            // of a framed packet.
                            return (new byte[1]);
                        }

                        //We have to search for a possible block inside the required section
                        Block_Index = 0;
                        // Blocks are compared in the order they were added, with the information
                        // block first, so if an ID repeats, the earliest stored block is returned.
                        if (Block_Index < Current_Section_Data.Data_Blocks_List.Count)
                        {
                            do
                            {
                                //The required block was found
                                if (BlockID == Current_Section_Data.Data_Blocks_List[Block_Index].Block_ID)
                                {

                                    //Return the block data
                                    return (Current_Section_Data.Data_Blocks_List[Block_Index].Block_Data_Array);
                                }
                                else
                                {
                                    //Increment the block index
                                    Block_Index++;
                                }
                            }
                            while (Block_Index < Current_Section_Data.Data_Blocks_List.Count);
                        }
                        //A block was not found in this section, continue with the next sections.
                        Requested_Section_Index++;
                    }
                    else
                    {
                        //Section was not found, update the index
                        Requested_Section_Index++;
                    }
                }
                while (Requested_Section_Index < Sections_Data_List.Count);
            }

            //The required block was not found. Return an empty block.
            return (ConvertToDataArray(BlockID, Get_Empty_Block_Data()));
        }

        /// <summary>
        /// Returns a list with all the sections names. Might be used if in the future we need
        /// to perform an operation on one of the sections, after we read them. (Like switching between
        /// sections). In addition, might be used for displaying the sections in the GUI.
        /// </summary>
        /// <returns>A list with all the available sections names.</returns>
        public List<string> Get_Sections_Names_List()
        {
            // Returns null instead of an empty list when no sections were kept, so callers must
            // test for null.
            List<string> Names_List;

            //Fix the compiler warning
            Names_List = null;

            try
            {
                //Prepare the list
                Names_List = new List<string>();

                //Save all the section names
                for (int Index = 0; Index < Sections_Data_List.Count; Index++)
                {
                    // The names come out in the order Update_Object_Data added the sections, which
                    // skips any section that Get_Section_Data dropped.
                    Names_List.Add(Sections_Data_List[Index].Section_Name);
                }

                //Return the list, if it contains any data
                if (Names_List.Count > 0)
                {
                    return (Names_List);
                }
            }
            catch (Exception)
            {

            }

            //Error, or no sections found.
            return (null);
        }

        /// <summary>
        /// Calculates the progress bar progress according to the block (or line number) read.
        /// </summary>
        /// <param name="BlockID">The block, or the file line number</param>
        /// <param name="Section_Name">The requested section name</param>
        /// <returns>The progress as a percentage.</returns>
        public float Calculate_Progress_Percentage(UInt16 BlockID, string Section_Name)
        {
            // Returns the share of the section's range still ahead of BlockID, not the share
            // already done. With Minimal_Value 1 and Maximal_Value 101, BlockID 26 gives (101 -
            // 26) * 100 / 100 = 75. It returns 100 at the minimum, 0 at the maximum, and 0 when
            // the section is unknown.
            int Index;
            int BlocksDiff, CounterDiff;
            double Percentage;

            //Search for the requested section
            Index = 0;
            if (Index < Sections_Data_List.Count)
            {
                do
                {
                    //Found the section name in the objects list
                    if (Sections_Data_List[Index].Section_Name == Section_Name)
                    {

                        //Check if the received value is within the bounds.
                        if (BlockID < Sections_Data_List[Index].Minimal_Value)
                        {
                            // Clamping keeps the result between 0 and 100 for IDs outside the
                            // section's range, for example the information block's ID or 0xFFFF.
                            BlockID = (UInt16)Sections_Data_List[Index].Minimal_Value;
                        }
                        if (BlockID > Sections_Data_List[Index].Maximal_Value)
                        {
                            BlockID = (UInt16)Sections_Data_List[Index].Maximal_Value;
                        }

                        //Calculate the diff in the values
                        CounterDiff = Sections_Data_List[Index].Maximal_Value - BlockID;
                        // Never zero, because Get_Section_Data keeps only sections whose minimum
                        // and maximum differ, so the division below cannot divide by zero.
                        BlocksDiff = Sections_Data_List[Index].Maximal_Value - Sections_Data_List[Index].Minimal_Value;

                        //Convert to percentage.
                        Percentage = (CounterDiff * 100.0) / BlocksDiff;

                        return ((float)Percentage);
                    }
                    else
                    {
                        //Search for the next index
                        Index++;
                    }
                }
                while (Index < Sections_Data_List.Count);
            }

            //Requested section was not found.
            return (0.0f);
        }
        //
        // Publlic
        //--------------------------------------------------------------------------------------

        //--------------------------------------------------------------------------------------
        // Private
        //
        /// <summary>
        /// Read all the section data, and save the results in a global variable.
        /// </summary>
        /// <param name="Original_File_Path">The original file path</param>
        /// <returns>TRUE is the update succeeded, otherwise FALSE.</returns>
        private bool Update_Object_Data(string Original_File_Path)
        {
            // Appends to Sections_Data_List without clearing it first, so it relies on being
            // called once, from the constructor.
            List<string> Sections_Names_List;
            Section_Data_Object Current_Section_Data;

            try
            {
                //Save a list with all the available sections
                Sections_Names_List = Get_Sections_List(Original_File_Path);

                //Save the data, only if we can actually access the file, and it has sections in it
                if (
                        (Sections_Names_List != null) &&
                        (Sections_Names_List.Count > 0)
                    )
                {
                    //Parse all the sections, and save all the sections data in a list.
                    for (int Section_Index = 0; Section_Index < Sections_Names_List.Count; Section_Index++)
                    {
                        //Extract the sections data
                        Current_Section_Data = Get_Section_Data(Original_File_Path, Sections_Names_List[Section_Index]);

                        //Save a valid object only
                        if (Current_Section_Data != null)
                        {
                            // A section that Get_Section_Data rejects returns null and is skipped.
                            // The remaining sections are still read.
                            Sections_Data_List.Add(Current_Section_Data);
                        }
                    }

                    //Check if we succeeded to fins any sections
                    if (Sections_Data_List.Count > 0)
                    {
                        //Read succeeded, the file is valid
                        return (true);
                    }
                }
            }
            catch (Exception)
            {

            }

            //Something failed, return an error
            return (false);
        }

        /// <summary>
        /// Reads a specific section data, and creates an object which contains: The section name,
        /// the section minimal section, the section maximal section, and all the data blocks that where found
        /// in the specified section. (lines that started with a number). If the section is empty, or the data could not be read, null is returned.
        /// </summary>
        /// <param name="INI_Path">The file path</param>
        /// <param name="Section_Name">the requested section name</param>
        /// <returns>The section object data, or null on failure.</returns>
        private Section_Data_Object Get_Section_Data(string INI_Path, string Section_Name)
        {
            // This flag is true once Minimal_Value and Maximal_Value have been seeded from the
            // first numeric key. While it is false, no numeric key has been read yet.
            bool Is_First_Section_Iteration;
            Section_Data_Object Section_Data;
            UInt16 Current_Numeric_Key;
            int Keys_Index;
            List<string> Section_Keys_List;
            string Line_Value;

            //Prepare an empty object
            Section_Data = new Section_Data_Object(Section_Name);

            //Gather all the section details
            Section_Keys_List = Get_Section_Keys(INI_Path, Section_Name);

            //Check if we've got any data. Save a valid object only.
            if (
                    (Section_Keys_List != null) &&
                    (Section_Keys_List.Count > 0)
                )
            {
                //Is this the first iteration. Allows us to save the minimal and maximal values correctly.
                Is_First_Section_Iteration = false;

                //Add the block information
                Line_Value = Prepere_Block_Information_Data(Section_Name, INI_Path);
                // The information block is always added first, even when the section has no
                // Blocks, CRC or HardwareID entries, in which case it is a 6-byte packet with no
                // data. This call is outside the per-key try, so an exception here ends the whole
                // read in Update_Object_Data's catch.
                Section_Data.Data_Blocks_List.Add(new Block_Data_Object((ushort)Block_ID_Type.NEW_BLOCK_TYPE_INFORMATION,
                                                                      Line_Value,
                                                                      ConvertToDataArray((ushort)Block_ID_Type.NEW_BLOCK_TYPE_INFORMATION,
                                                                                          Line_Value)));

                //Save all the rest of the blocks
                for (Keys_Index = 0; Keys_Index < Section_Keys_List.Count; Keys_Index++)
                {
                    // Keys that are not whole numbers from 0 to 65535, such as Blocks, CRC or
                    // HardwareID, throw in Convert.ToUInt16 and are skipped. A value with non-hex
                    // characters throws in ConvertToDataArray before Add runs, so that key is
                    // skipped as well and does not affect the minimum or maximum.
                    try
                    {
                        //Extract the relevant data from each key, and save it in the object.
                        Current_Numeric_Key = Convert.ToUInt16(Section_Keys_List[Keys_Index]);
                        // A key with an empty value comes back from IniReadValue as 512 'F'
                        // characters, so it becomes 256 bytes of 0xFF instead of an empty packet.
                        Line_Value = IniReadValue(INI_Path, Section_Name, Section_Keys_List[Keys_Index], "");
                        Section_Data.Data_Blocks_List.Add(new Block_Data_Object(Current_Numeric_Key, Line_Value, ConvertToDataArray(Current_Numeric_Key, Line_Value)));

                        //Keep track of the last read block, and the first. This is needed for the progress bar
                        //For the very first entry, we cant set the min and max yet, get the data and save it.
                        if (Is_First_Section_Iteration == false)
                        {
                            // The first numeric key seeds both bounds. Each later key only widens
                            // them, so the order of keys in the file does not matter.
                            Section_Data.Minimal_Value = Current_Numeric_Key;
                            Section_Data.Maximal_Value = Current_Numeric_Key;
                            Is_First_Section_Iteration = true;
                        }
                        else
                        {
                            if (Current_Numeric_Key < Section_Data.Minimal_Value)
                            {
                                Section_Data.Minimal_Value = Current_Numeric_Key;
                            }
                            if (Current_Numeric_Key > Section_Data.Maximal_Value)
                            {
                                Section_Data.Maximal_Value = Current_Numeric_Key;
                            }
                        }
                    }
                    catch (Exception)
                    {
                        //Internal loop is ignored
                    }
                }

                //Return the data only if we've got the required data
                if (
                     (Section_Data.Data_Blocks_List.Count > 0) &&
                     (Section_Data.Minimal_Value != Section_Data.Maximal_Value)
                    )
                {
                    // The block count is always at least one because of the information block, so
                    // the minimum-versus-maximum test decides whether to keep the section. Keys 1
                    // and 2 keep it. A single key 7, or key 3 written twice, gives equal bounds
                    // and the section is dropped.
                    Section_Data.Section_Name = Section_Name;
                    return (Section_Data);
                }
            }

            //Return an error
            return (null);
        }

        /// <summary>
        /// This function allocates the memory for the info block to be read, and start reading the section details.
        /// The data is buffered as a string, to allow parsing the blocks that are saved as Hex Chars, or
        /// as Hex Numbers.
        /// </summary>
        /// <param name="Section_Name">The section name</param>
        /// <param name="IniPath">The file path</param>
        /// <returns>The formatted string.</returns>
        private string Prepere_Block_Information_Data(string Section_Name, string IniPath)
        {
            // Builds one hex string from three optional entries, concatenated in a fixed order:
            // the Blocks value, then the CRC value, then HardwareID as four hex digits. A missing
            // entry adds nothing, so later fields move forward instead of being padded.
            string Section_Block_Data;
            StringBuilder temp;
            StringBuilder CRC_temp;
            int Hardware_Id;

            //Start with an empty string
            Section_Block_Data = "";

            //Empty string holder, for reading the string value
            temp = new StringBuilder(5000);

            //Read the required block details. !!
            //Remember: If a specific variable is not found, be sure to format the structure accordingly
            if (Module1.GetPrivateProfileString(Section_Name, "Blocks", "", temp, 5000, IniPath) != 0)
            {
                //If all went well, format the string 
                Section_Block_Data += temp.ToString();
            }

            //CRC temporary data
            CRC_temp = new StringBuilder(10);

            //Read the CRC, and save it
            if (Module1.GetPrivateProfileString(Section_Name, "CRC", "", CRC_temp, 10, IniPath) != 0)
            {
                //If all went well, format the string 
                Section_Block_Data += CRC_temp.ToString();
            }

            // The HardwareID entry is read as a number. A value of 0 and a missing entry both mean
            // nothing is appended.
            Hardware_Id = Module1.GetPrivateProfileInt(Section_Name, "HardwareID", 0, IniPath);
            if (Hardware_Id != 0)
            {
                // Written as four uppercase hex digits, so 300 becomes "012C".
                Section_Block_Data += Hardware_Id.ToString("X4");
            }

            // The result goes straight to ConvertToDataArray, so its length is read as two
            // characters per byte and any odd trailing character is ignored.
            return (Section_Block_Data);
        }

        /// <summary>
        /// This function gathers all the sections in the chosen file. the functions output will
        /// be used to read each section, rather the chosen one, or all of them.
        /// </summary>
        /// <param name="iniFile">The INI file path</param>
        /// <returns>List of all the sections.</returns>
        private List<string> Get_Sections_List(string iniFile)
        {
            // Returns null, never an empty list, when the file is missing, empty or has no
            // sections. Update_Object_Data relies on this.
            List<string> SectionList;

            try
            {
                SectionList = new List<string>();

                //Allocate a buffer to acquire the data received from the system function.
                int nFileSize = (int)(new FileInfo(iniFile).Length);
                // Section names can never be longer than the file, so a buffer the size of the
                // file in bytes can hold them all. A zero-length file gives a zero-length buffer
                // and therefore no names.
                byte[] bSections = new byte[nFileSize];

                //Call the dll function
                int nReadChars = Module1.GetPrivateProfileSectionNames(bSections, nFileSize, iniFile);

                //Buffer the data, and split it line be line, and save it in the array.
                string sSections = System.Text.Encoding.Default.GetString(bSections, 0, nReadChars);
                // The names arrive separated by NUL characters and end with extra NULs. Splitting
                // on NUL produces empty strings at the end, which the loop below drops.
                string[] sSection = sSections.Split(new char[] { (char)0 });
                for (int i = 0; i < sSection.Length; ++i)
                {
                    if (sSection[i] != "")
                        SectionList.Add(sSection[i]);
                }

                if (SectionList.Count > 0)
                {
                    return (SectionList);
                }
            }
            catch (Exception)
            {

            }

            //Something failes, send out a null address
            return (null);
        }

        /// <summary>
        /// Same purpose as "GetSectionNames", but returns all the keys in the given section.
        /// </summary>
        /// <param name="iniFile">The file path</param>
        /// <param name="Section">The section that we work with</param>
        /// <returns>List if the section keys.</returns>
        private List<string> Get_Section_Keys(string iniFile, string Section)
        {
            // Returns only the part of each entry before '=', in file order, or null on failure or
            // when the section has no entries.
            List<string> KeyList;

            try
            {
                //Allocate a buffer to acquire the data received from the system function.
                int nFileSize = (int)(new FileInfo(iniFile).Length);
                KeyList = new List<string>();
                // The buffer is sized to the file length for the same reason as in
                // Get_Sections_List: a section cannot be larger than the whole file.
                byte[] Section_Keys = new byte[nFileSize];

                int nReadChars = Module1.GetPrivateProfileSection(Section, Section_Keys, nFileSize, iniFile);

                //Buffer the data, and split it line be line, and save it in the array.
                string sKeys = System.Text.Encoding.Default.GetString(Section_Keys, 0, nReadChars);
                // Each element is a full "key=value" entry. Values are read again later, one key
                // at a time, through IniReadValue.
                string[] sKey = sKeys.Split(new char[] { (char)0 });

                for (int i = 0; i < sKey.Length; ++i)
                {
                    if (sKey[i] != "")
                    {
                        // An entry without '=' makes IndexOf return -1 and Substring throw. The
                        // catch then returns null for the whole section, so Get_Section_Data drops
                        // it.
                        KeyList.Add(sKey[i].Substring(0, sKey[i].IndexOf("=")));
                    }
                }

                if (KeyList.Count > 0)
                {
                    return (KeyList);
                }
            }
            catch (Exception)
            {

            }

            //Something failes, send out a null address
            return (null);
        }

        /// <summary>
        /// Checks whether the file has the encrypted file extension.
        /// </summary>
        /// <param name="Original_File_Path"> The received file path</param>
        /// <returns>TRUE if the encrypted extension was found, otherwise FALSE.</returns>
        private bool Check_If_File_Is_Encrypted(string Original_File_Path)
        {
            //Check if the selected extension is the same as the encrypted file extension
            if (String.Compare(Path.GetExtension(Original_File_Path), 0, ".ncr", 0, 4, StringComparison.OrdinalIgnoreCase) == 0)
            {
                // Only the first four characters of the extension are compared, ignoring case, so
                // ".NCR" and any extension starting with ".ncr" count as encrypted.
                return (true);
            }

            return (false);
        }

        /// <summary>
        /// Decrypts a given file.
        /// </summary>
        /// <param name="Original_File_Path">The encrypted file path</param>
        /// <returns>The decrypted_file path</returns>
        private string Decrypt_File(string Original_File_Path)
        {
            // Decrypts the input with DES into a plain-text file and returns its path, or returns
            // an empty string on any failure, which the constructor treats as an invalid file.
            string Temp_File_Path;
            string Key = "KEY_HERE";
            DESCryptoServiceProvider Encryption_Provider;
            ICryptoTransform Decryption_Provider;
            CryptoStream Crypto_Stream;
            FileStream Encrypted_File_Stream;
            StreamWriter Decrypted_File_Stream;
            StreamReader Reader;

            try
            {
                // The name is fixed, so every decryption overwrites the same file in the user's
                // temp folder.
                Temp_File_Path = Path.GetTempPath() + "TempVersion.INI";

                //Prepare the methode and key to be used
                Encryption_Provider = new DESCryptoServiceProvider();
                // The same bytes are used as both Key and IV. If the provider rejects them, the
                // exception goes to the catch and the method returns an empty string.
                Encryption_Provider.Key = Encoding.ASCII.GetBytes(Key);
                Encryption_Provider.IV = Encoding.ASCII.GetBytes(Key);

                //create FileStream for encrypted file
                Encrypted_File_Stream = new FileStream(Original_File_Path, FileMode.Open, FileAccess.Read);

                //prepare the CryptoStream for decryption            
                Decryption_Provider = Encryption_Provider.CreateDecryptor();
                // The CryptoStream decrypts while the reader pulls from it. Nothing is decrypted
                // until ReadToEnd runs below.
                Crypto_Stream = new CryptoStream(Encrypted_File_Stream, Decryption_Provider, CryptoStreamMode.Read);

                //create a filestream to a unencrypted temporary file
                Decrypted_File_Stream = new StreamWriter(Temp_File_Path);

                //create a streamreader that reads through the CryptoStream
                Reader = new StreamReader(Crypto_Stream);

                //write to the temporary unencrypted file the decrypted data            
                Decrypted_File_Stream.Write(Reader.ReadToEnd());

                //cleanup			
                Decrypted_File_Stream.Flush();
                // The writer is flushed and closed before the path is returned, so the whole
                // decrypted text is on disk before the constructor reads it.
                Decrypted_File_Stream.Close();
                Encrypted_File_Stream.Close();
                Crypto_Stream.Close();

                return (Temp_File_Path);
            }
            catch (Exception)
            {
                return ("");
            }
        }
        //
        // Private
        //--------------------------------------------------------------------------------------

        //--------------------------------------------------------------------------------------
        // Assist
        //
        /// <summary>
        /// Converting the block ID, counter and data, into a byte array.
        /// </summary>
        /// <param name="Block">The block ID</param>
        /// <param name="HexData">The block data</param>
        /// <returns>Byte array of the full data received</returns>
        public byte[] ConvertToDataArray(int Block, string HexData)
        {
            // Builds a packet of start byte, two block-ID bytes, a length byte, the data bytes, a
            // checksum and an end byte. For Block 1 and "ABCD" the hex string becomes
            // "000102ABCD", the checksum is (0+1+2+171+205) mod 256 = 123, and the array is 123,
            // 00, 01, 02, AB, CD, 123, 125.
            int szData = HexData.Length / 2;

            // Six bytes of framing surround the data. An odd-length HexData loses its last
            // character because szData rounds down.
            byte[] Data = new byte[szData + 6];
            int ind = 0;
            int checksum = 0;

            int Counter = szData; //Data length

            string sBlock = IntToHex(Block, 4);
            // Only the low byte of the length is kept, so 256 data bytes are written with a length
            // byte of 0.
            string sCounter = IntToHex(Counter % 256, 2);
            HexData = sBlock + sCounter + HexData;


            Data[0] = 123; //Start my IAP packet

            // The loop covers the three header bytes and the data, so the checksum includes the
            // block ID and length bytes but not the start byte.
            for (int i = 0; i < szData + 3; i++)
            {
                int ch = Convert.ToInt16(HexData.Substring(ind * 2, 2), 16);
                Data[++ind] = (byte)ch;
                checksum += ch;
            }

            // Counter equals szData, so this writes the byte just before the end marker.
            Data[Counter + 4] = (byte)(checksum % 256); //Checksum	
            Data[szData + 5] = 125; //End my IAP packet

            return (Data);
        }

        /// <summary>
        /// Converting an integer value into a Hex string representation.
        /// </summary>
        /// <param name="Value">The desired integer</param>
        /// <param name="Digits">The required size</param>
        public string IntToHex(int Value, int Digits)
        {
            string resHex;
            // Returns uppercase hex left-padded with zeros to Digits. IntToHex(10, 4) gives
            // "000A", and longer results are not cut down.
            int int16param = int.Parse(Value.ToString());

            resHex = int16param.ToString("X");

            if (resHex.Length < Digits)
            {
                do
                {
                    resHex = "0" + resHex;
                }
                while (resHex.Length < Digits);
            }

            return (resHex);
        }

        /// <summary>
        /// Checks if any data was received, and formats the received string if it was.
        /// </summary>
        /// <param name="Original_File_Path">The INI file path</param>
        /// <param name="Section">The required section</param>
        /// <param name="Key">The required lin</param>
        /// <param name="Default">What to do if no data was found</param>
        /// <returns>The formatted string</returns>
        private string IniReadValue(string Original_File_Path, string Section, string Key, string Default)
        {
            // A value read back as zero characters, whether it is empty or missing, is replaced
            // with the 512-character all-'F' string, so an empty line still becomes a full data
            // block.
            StringBuilder temp = new StringBuilder(600);
            string Formatted_String;

            if (Module1.GetPrivateProfileString(Section, Key, Default, temp, 600, Original_File_Path) != 0)
            {
                Formatted_String = temp.ToString();
            }
            else
            {
                Formatted_String = Get_Empty_Block_Data();
            }

            return (Formatted_String);
        }

        /// <summary>
        /// Generates a generic string, in case we need to replace a line
        /// that contains no data with some empty data.
        /// </summary>
        /// <returns>The replacement string</returns>
        private string Get_Empty_Block_Data()
        {
            // Always returns 256 repetitions of "FF", which is 512 characters. ConvertToDataArray
            // turns it into 256 bytes of 0xFF, framed as a 262-byte packet.
            UInt32 Numberof_Chars;
            string Formatted_Data_String = "";

            //The clear application length
            Numberof_Chars = 256;

            //Generate the data string
            do
            {
                Formatted_Data_String += "FF";
                Numberof_Chars--;
            }
            while (Numberof_Chars > 0);

            //Return the empty string
            return (Formatted_Data_String);
        }
        //
        // Assist
        //--------------------------------------------------------------------------------------
    }
}
