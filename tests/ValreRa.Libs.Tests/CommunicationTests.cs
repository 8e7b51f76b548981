/*
 * Exercises the ValreRa communication helpers with fixed inputs: CRC-16 on byte frames, struct
 * marshalling to bytes and back, hex and decimal formatting with padding, integer conversion in
 * each DigitOrder, and torque unit conversion. Each test stands alone and uses no files or ports.
 */
using System.Runtime.InteropServices;
using System.Text;
using ValreRa.Libs.Libs.Communication;
using ValreRa.Libs.Libs.ConvertTool;
using ValreRa.Libs.Libs.CRC;
using Xunit;
using static ValreRa.Libs.Libs.ConvertTool.ConvertTool;

namespace ValreRa.Libs.Tests
{
    public class CommunicationTests
    {
        /// <summary>
        /// Pack = 1 removes padding, so the struct is exactly 1 + 2 + 4 = 7 bytes, which the
        /// marshalling test relies on.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        private struct Head
        {
            public byte Address;
            public ushort Register;
            public int Value;
        }

        [Fact]
        public void Crc16ChecksAndRejectsFrames()
        {
            // A fixed ASCII input must give a fixed two-byte checksum, compared byte by byte.
            Assert.Equal(new byte[] { 0x37, 0x4B }, CRCTool.CRC16(Encoding.ASCII.GetBytes("123456789")));
            // The result of AddCRC16 must pass CheckCRC16; flipping the lowest bit of byte 3 (0x00
            // to 0x01) must then make it fail.
            byte[] frame = CRCTool.AddCRC16(new byte[] { 0x01, 0x06, 0x00, 0x10, 0x00, 0x2A });
            Assert.True(CRCTool.CheckCRC16(frame));
            frame[3] ^= 1;
            Assert.False(CRCTool.CheckCRC16(frame));
        }

        [Fact]
        public void MarshalHelperStructToBytesAndBack()
        {
            Head head = new Head { Address = 1, Register = 0x1234, Value = -2 };
            byte[] bytes = MarshalHelper.StructToBytes(head);
            // Fields are laid out in declaration order, each little-endian: 01, then 0x1234 as 34
            // 12, then -2 as FE FF FF FF.
            Assert.Equal(new byte[] { 0x01, 0x34, 0x12, 0xFE, 0xFF, 0xFF, 0xFF }, bytes);
            Assert.Equal(head, (Head)MarshalHelper.BytesToStruct(bytes, typeof(Head)));
            // Three bytes are fewer than the struct's seven, so BytesToStruct returns null instead
            // of throwing.
            Assert.Null(MarshalHelper.BytesToStruct(new byte[3], typeof(Head)));
        }

        [Fact]
        public void StringHelperHexDecimalAndPadding()
        {
            // The 2 matches the array length; every byte is written as two hex digits followed by
            // a space, the last one too.
            Assert.Equal("0A FF ", StringHelper.ToHexString(new byte[] { 0x0A, 0xFF }, 2));
            // In decimal form every byte takes three digits, so 7 becomes 007.
            Assert.Equal("007 255 ", StringHelper.ToDecimalString(new byte[] { 7, 255 }, 2));
            Assert.Equal("0042", StringHelper.FromInt(42, 4));
            Assert.Equal("007", StringHelper.PadLeft("7", '0', 3));
            // A string longer than the width is cut to its last three characters, while PadRight
            // keeps the first three.
            Assert.Equal("345", StringHelper.PadLeft("12345", '0', 3));
            Assert.Equal("7__", StringHelper.PadRight("7", '_', 3));
            Assert.Equal("123", StringHelper.PadRight("12345", ' ', 3));
        }

        [Fact]
        public void ConvertToolByteOrders()
        {
            byte[] src = { 0x12, 0x34, 0x56, 0x78 };
            // LowToHigh reads the first byte as the most significant, and HighToLow reverses that.
            // High2ToLow2 keeps the byte pairs in order but swaps the bytes inside each pair: 12
            // 34 56 78 gives 0x34127856.
            Assert.Equal(0x12345678, BytesToInt(src, DigitOrder.LowToHigh));
            Assert.Equal(0x78563412, BytesToInt(src, DigitOrder.HighToLow));
            Assert.Equal(0x34127856, BytesToInt(src, DigitOrder.High2ToLow2));
            // HighFront with length 2 writes the most significant byte first; LowFront reads the
            // least significant byte first, so 34 12 gives 0x1234.
            Assert.Equal(new byte[] { 0x12, 0x34 }, IntToBytes(0x1234, DigitOrder.HighFront, 2));
            Assert.Equal(0x1234, BytesToInt(new byte[] { 0x34, 0x12 }, DigitOrder.LowFront));
            Assert.Equal(0x1234, BytesToInt(new byte[] { 0x12, 0x34 }, DigitOrder.LowToHigh));
            Assert.Equal(0x1234, BytesToInt(IntToBytes(0x1234, DigitOrder.LowToHigh, 2), DigitOrder.LowToHigh));
            Assert.Equal(0x1234, BytesToInt(IntToBytes(0x1234, DigitOrder.LowFront, 2), DigitOrder.LowFront));
            // The loop covers every DigitOrder value, so each one must turn the default-length
            // output of IntToBytes back into 0x12345678.
            foreach (DigitOrder order in System.Enum.GetValues(typeof(DigitOrder)))
            {
                Assert.Equal(0x12345678, BytesToInt(IntToBytes(0x12345678, order), order));
            }
        }

        [Fact]
        public void TorqueUnitsConvertBothWays()
        {
            // 1 N·m must be 10.197 kgf·cm to six places; each return conversion only has to give 1
            // back to four places, which allows small rounding in each pair.
            Assert.Equal(10.197, ConvertTorqueUnit.Nm2KgfCm(1), 6);
            Assert.Equal(1, ConvertTorqueUnit.KgfCm2Nm(ConvertTorqueUnit.Nm2KgfCm(1)), 4);
            Assert.Equal(1, ConvertTorqueUnit.KgfM2Nm(ConvertTorqueUnit.Nm2KgfM(1)), 4);
            Assert.Equal(1, ConvertTorqueUnit.LbfIn2Nm(ConvertTorqueUnit.Nm2LbfIn(1)), 4);
            Assert.Equal(1, ConvertTorqueUnit.LbfFt2Nm(ConvertTorqueUnit.Nm2LbfFt(1)), 4);
        }
    }
}
