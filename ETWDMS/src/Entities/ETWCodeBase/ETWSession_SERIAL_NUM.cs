/*
 * Reads the device serial number by requesting two registers with function code 4 and decoding the
 * four data bytes of the reply into SerialNumber. The base class checks the reply length and
 * strips the header and check code. The override then reads the remaining bytes.
 */
using System;
using ValreRa.Libs.Libs.Communication;
using static ValreRa.Libs.Libs.Communication.ModbusTool;
using ValreRa.Libs.Libs.ConvertTool;
using ETWDMS.Constant;

namespace ETWDMS.Entities.ETWCodeBase
{
    /// <summary>
    /// The serial number spans two registers (4 bytes).
    /// </summary>
    public class ETWSession_SERIAL_NUM : ETWSession
    {
        public static readonly string GetSerialNumberName = "GetSerialNumber";
        public static readonly string WriteSerialNumberName = "WriteSerialNumber";

        /// <summary>
        /// SerialNumber stays 0 until a reply of the expected length has been parsed.
        /// </summary>
        public long SerialNumber { get; private set; }

        public ETWSession_SERIAL_NUM()
        {
            this.RegAddress = 0x80A;
            this.RegCount = 2;
            // Two registers of two bytes each give exactly the four bytes that
            // BitConverter.ToInt32 reads.
            this.DataLength = 4;
            this.Name = GetSerialNumberName;
            this.AskCode = new byte[6];
            this.AskCode[0] = (byte)this.DeviceAddress;
            this.AskCode[1] = 4;
            byte[] bytesRegAddress = ConvertTool.IntToBytes(this.RegAddress, 
                ConvertTool.DigitOrder.HighFront, 2);
            this.AskCode[2] = bytesRegAddress[0];
            this.AskCode[3] = bytesRegAddress[1];
            byte[] bytesRegCount = ConvertTool.IntToBytes(RegCount, 
                ConvertTool.DigitOrder.HighFront, 2);
            this.AskCode[4] = bytesRegCount[0];
            this.AskCode[5] = bytesRegCount[1];
            // 3 + 4 + 2 = 9 bytes; a reply of any other length leaves SerialNumber unchanged.
            this.ReplyLength = 3 + this.DataLength + 2;
        }

        protected override void ParseToReplyCode(byte[] replyMessage)
        {
            // The base call must run first, because it replaces ReplyCode with the bare data bytes
            // that the next line reads from offset 0.
            base.ParseToReplyCode(replyMessage);
            // Decoded as a signed 32-bit little-endian int, so values at or above 2^31 come out
            // negative even though the property is a long.
            this.SerialNumber = BitConverter.ToInt32(ReplyCode, 0);
        }
    }
}
