/*
 * Reads or writes the single register that holds the preset count. The parameterless constructor
 * builds a function-4 read of one register. The int constructor builds a function-6 write, where
 * the count takes the place of the register count in bytes 4 and 5. Both forms expect a 7-byte
 * reply. The override decodes its two data bytes into PresetCount, low byte first, so a write's
 * echoed reply also sets PresetCount.
 */
using ValreRa.Libs.Libs.ConvertTool;
using ValreRa.Libs.Libs.Communication;
using static ValreRa.Libs.Libs.Communication.ModbusTool;
using ETWDMS.Constant;

namespace ETWDMS.Entities.ETWCodeBase
{
    public class ETWSession_PRESET_COUNT : ETWSession
    {
        public static readonly string GetPresetCountName = "GetPresetCount";
        public static readonly string WritePresetCountName = "WritePresetCount";
        /// <summary>
        /// Register holding the number of presets in use.
        /// </summary>
        private const int PRESET_COUNT_REG_ADDR = 0x737;

        public int PresetCount { get; private set; }

        public ETWSession_PRESET_COUNT()
        {
            this.RegAddress = PRESET_COUNT_REG_ADDR;
            this.RegCount = 1;
            // One register is two data bytes.
            this.DataLength = RegCount * 2;
            this.Name = GetPresetCountName;
            this.AskCode = new byte[6];
            this.AskCode[0] = (byte)this.DeviceAddress;
            // Function code 4 reads the register; the write constructor uses 6 instead.
            this.AskCode[1] = 4;
            byte[] bytesRegAddress = ConvertTool.IntToBytes(this.RegAddress, 
                ConvertTool.DigitOrder.HighFront, 2);
            this.AskCode[2] = bytesRegAddress[0];
            this.AskCode[3] = bytesRegAddress[1];
            byte[] bytesRegCount = ConvertTool.IntToBytes(RegCount, 
                ConvertTool.DigitOrder.HighFront, 2);
            this.AskCode[4] = bytesRegCount[0];
            this.AskCode[5] = bytesRegCount[1];
            // The reply is 3 header bytes, 2 data bytes and 2 check bytes, so 7 bytes in all.
            this.ReplyLength = 3 + this.DataLength + 2;
        }

        /// <summary>
        /// Write form: the count is sent as a big-endian 16-bit value, so only 0 to 65535 is kept.
        /// </summary>
        public ETWSession_PRESET_COUNT(int count)
        {
            this.RegAddress = PRESET_COUNT_REG_ADDR;
            // RegCount is never set here and keeps its default of 0, because bytes 4 and 5 carry
            // the count itself.
            this.DataLength = 2;
            Name = WritePresetCountName;
            this.AskCode = new byte[6];
            this.AskCode[0] = (byte)DeviceAddress;
            this.AskCode[1] = 6;
            byte[] bytesRegAddress = ConvertTool.IntToBytes(this.RegAddress, 
                ConvertTool.DigitOrder.HighFront, 2);
            this.AskCode[2] = bytesRegAddress[0];
            this.AskCode[3] = bytesRegAddress[1];
            // For example, a count of 300 (0x012C) is sent as bytes 0x01 and 0x2C.
            byte[] bytesCount = ConvertTool.IntToBytes(count, 
                ConvertTool.DigitOrder.HighFront, 2);
            this.AskCode[4] = bytesCount[0];
            this.AskCode[5] = bytesCount[1];
            this.ReplyLength = 3 + this.DataLength + 2;
        }

        protected override void ParseToReplyCode(byte[] replyCode)
        {
            base.ParseToReplyCode(replyCode);
            // LowFront reads the first data byte as the low byte, so bytes 0x05, 0x00 decode as 5
            // and bytes 0x01, 0x2C decode as 0x2C01.
            this.PresetCount = ConvertTool.BytesToInt(
                new byte[] { this.ReplyCode[0], this.ReplyCode[1] }, ConvertTool.DigitOrder.LowFront);
        }
    }
}
