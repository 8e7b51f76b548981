/*
 * Builds the two request frames for one device register at 0x732, one that reads a mode and one
 * that writes it, and decodes the read reply into Mode. Each constructor fills a fixed six-byte
 * AskCode: device address, function byte, big-endian register address, then either the register
 * count or the value to write. The caller sends AskCode and passes the raw reply to the base
 * SetReplyMessage, which calls ParseToReplyCode only when the reply length equals ReplyLength.
 */
using ValreRa.Libs.Libs.Communication;
using static ValreRa.Libs.Libs.Communication.ModbusTool;
using ValreRa.Libs.Libs.ConvertTool;
using ETWDMS.Constant;

namespace ETWDMS.Entities.ETWCodeBase
{
    public class ETWSession_ETWMODE : ETWSession
    {
        public static readonly string GetETWModeName = "GetETWMode";
        public static readonly string WriteETWModeName = "WriteETWMode";

        public ConstantETWMode.ETWMode Mode { get; set; }

        /// <summary>
        /// Read form: function byte 4 with a register count of 1 and two expected data bytes, so
        /// ReplyLength works out to 3 + 2 + 2 = 7.
        /// </summary>
        public ETWSession_ETWMODE()
        {
            this.RegAddress = 0x732;
            this.RegCount = 1;
            this.DataLength = 2;
            this.Name = GetETWModeName;
            this.AskCode = new byte[6];
            this.AskCode[0] = (byte)this.DeviceAddress;
            this.AskCode[1] = 4;
            byte[] bytesRegAddress = ConvertTool.IntToBytes(this.RegAddress, ConvertTool.DigitOrder.HighFront, 2);
            this.AskCode[2] = bytesRegAddress[0];
            this.AskCode[3] = bytesRegAddress[1];
            byte[] bytesRegCount = ConvertTool.IntToBytes(RegCount, ConvertTool.DigitOrder.HighFront, 2);
            this.AskCode[4] = bytesRegCount[0];
            this.AskCode[5] = bytesRegCount[1];
            this.ReplyLength = 3 + this.DataLength + 2;
        }

        /// <summary>
        /// Write form: bytes 4 and 5 carry the mode value big-endian in place of a count, and
        /// RegCount is not set here.
        /// </summary>
        public ETWSession_ETWMODE(ConstantETWMode.ETWMode etwMode)
        {
            this.RegAddress = 0x732;
            this.DataLength = 2;
            Name = WriteETWModeName;
            this.AskCode = new byte[6];
            this.AskCode[0] = (byte)DeviceAddress;
            this.AskCode[1] = 6;
            byte[] bytesRegAddress = ConvertTool.IntToBytes(this.RegAddress, ConvertTool.DigitOrder.HighFront, 2);
            this.AskCode[2] = bytesRegAddress[0];
            this.AskCode[3] = bytesRegAddress[1];
            byte[] bytesMode = ConvertTool.IntToBytes((int)etwMode, 
                ConvertTool.DigitOrder.HighFront, 2);
            this.AskCode[4] = bytesMode[0];
            this.AskCode[5] = bytesMode[1];
            this.ReplyLength = 3 + this.DataLength + 2;
        }

        protected override void ParseToReplyCode(byte[] replyCode)
        {
            base.ParseToReplyCode(replyCode);
            this.Mode = (ConstantETWMode.ETWMode)ConvertTool.BytesToInt(
                new byte[] { this.ReplyCode[0], this.ReplyCode[1] }, ConvertTool.DigitOrder.LowFront);
        }
    }
}
