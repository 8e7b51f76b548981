/*
 * Builds read and write request frames for the device's auto-off time register and turns the reply
 * into an integer. The parameterless constructor asks for one register with 0x04 in byte 1, and
 * the int constructor writes autoOffTime with 0x06. ParseToReplyCode runs the base parse, then
 * combines the first two ReplyCode bytes.
 */
using ValreRa.Libs.Libs.ConvertTool;
using System;

namespace ETWDMS.Entities.ETWCodeBase {
#pragma warning disable CS0660 // 類型定義運算子 == 或 != 但不覆寫 Object.Equals(object o)
#pragma warning disable CS0661 // 類型定義運算子 == 或 != 但不覆寫 Object.GetHashCode()
    public class ETWSession_AUTO_OFF_TIME : ETWSession {

        public static readonly string GetAutoOffTimeName = "GetAutoOffTime";
        public static readonly string WriteAutoOffTimeName = "WriteAutoOffTime";

        public int AutoOffTime { get; private set; }

        public ETWSession_AUTO_OFF_TIME() {
            RegAddress = 0x072E;
            RegCount = 1;
            DataLength = 2;
            Name = GetAutoOffTimeName;
            AskCode = new byte[6];
            AskCode[0] = (byte)DeviceAddress;
            AskCode[1] = 0x04;
            byte[] address = ConvertTool.IntToBytes(RegAddress,
                ConvertTool.DigitOrder.HighFront);
            AskCode[2] = address[0];
            AskCode[3] = address[1];
            byte[] regCount = ConvertTool.IntToBytes(RegCount,
                ConvertTool.DigitOrder.HighFront);
            AskCode[4] = regCount[0];
            AskCode[5] = regCount[1];
            // 3 leading bytes + 2 data bytes + 2 trailing bytes = 7.
            ReplyLength = 3 + DataLength + 2;
        }

        public ETWSession_AUTO_OFF_TIME(int autoOffTime) {
            RegAddress = 0x072E;
            DataLength = 2;
            Name = WriteAutoOffTimeName;
            AskCode = new byte[6];
            AskCode[0] = (byte)DeviceAddress;
            AskCode[1] = 0x06;
            byte[] address = ConvertTool.IntToBytes(RegAddress,
                ConvertTool.DigitOrder.HighFront);
            AskCode[2] = address[0];
            AskCode[3] = address[1];
            // Bytes 4 and 5 take the first two bytes IntToBytes returns in HighFront order, where
            // the read frame carries the register count instead.
            byte[] data = ConvertTool.IntToBytes(autoOffTime,
                ConvertTool.DigitOrder.HighFront);
            AskCode[4] = data[0];
            AskCode[5] = data[1];
            ReplyLength = 3 + DataLength + 2;
        }

        protected override void ParseToReplyCode(byte[] replyMessage) {
            base.ParseToReplyCode(replyMessage);
            // The reply's two bytes are joined low byte first (LowFront), the reverse of the
            // HighFront order used when writing.
            AutoOffTime = ConvertTool.BytesToInt(new byte[] { ReplyCode[0], ReplyCode[1] }, ConvertTool.DigitOrder.LowFront);
        }
    }
}
