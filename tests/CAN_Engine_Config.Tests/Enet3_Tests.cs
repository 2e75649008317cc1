/*
 * Feeds bytes one at a time into Enet3_Manager's private per-byte parser by reflection and checks
 * its result codes. The parser returns 2 on the closing byte of a valid frame and 3 for a bad
 * checksum or a bad escape.
 */
using System.Collections.Generic;
using System.Reflection;
using ENET3_Manage;
using Xunit;

namespace CAN_Engine_Config.Tests
{
    public class Enet3_Tests
    {
        private static List<int> Feed(Enet3_Manager Manager, params byte[] Bytes)
        {
            MethodInfo Process = typeof(Enet3_Manager).GetMethod("Process_Recieved_Byte", BindingFlags.NonPublic | BindingFlags.Instance);
            var Results = new List<int>();
            foreach (byte Next in Bytes)
                Results.Add((byte)Process.Invoke(Manager, new object[] { Next }));
            return Results;
        }

        [Fact]
        public void Reply_Frame_Is_Unescaped_And_Checked()
        {
            var Manager = new Enet3_Manager();

            // "4," then '<' and 0x10 escaped, checksum 0x34 + 0x2C + 0x3C + 0x10 = 0xAC.
            List<int> Results = Feed(Manager, 0x3C, 0x34, 0x2C, 0x10, 0x01, 0x10, 0x10, 0xAC, 0x3E);

            Assert.Equal(2, Results[Results.Count - 1]);
            // The stored payload is unescaped and excludes the start, checksum and end bytes.
            Assert.Equal(new byte[] { 0x34, 0x2C, 0x3C, 0x10 }, Manager.Incoming_Data_Buffer);

            Assert.Equal(3, Feed(Manager, 0x3C, 0x34, 0x2C, 0xAD, 0x3E)[4]);
            Assert.Equal(3, Feed(Manager, 0x3C, 0x34, 0x10, 0x05)[3]);
            Feed(Manager, 0x3C, 0xFF, 0xFF, 0xFF, 0x3E);
            // After a frame carrying FF bytes, Is_Ack_Recieved reports true.
            Assert.True(Manager.Is_Ack_Recieved());
        }
    }
}
