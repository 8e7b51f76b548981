/*
 * Builds read and write frames for the register at 0x073C, which holds the record method as a
 * plain integer, and decodes the reply. The parameterless constructor reads one register with
 * 0x04, and the int constructor writes recordMethod with 0x06. ParseToReplyCode runs the base
 * parse, then joins the first two ReplyCode bytes into RecordMethod.
 */
using ValreRa.Libs.Libs.ConvertTool;
using System;

namespace ETWDMS.Entities.ETWCodeBase {
#pragma warning disable CS0660 // 類型定義運算子 == 或 != 但不覆寫 Object.Equals(object o)
#pragma warning disable CS0661 // 類型定義運算子 == 或 != 但不覆寫 Object.GetHashCode()
    public class ETWSession_RECORD_METHOD : ETWSession {

        public static readonly string GetRecordMethodName = "GetRecordMethod";
        public static readonly string WriteRecordMethodName = "WriteRecordMethod";

        public int RecordMethod { get; private set; }

        public ETWSession_RECORD_METHOD() {
            RegAddress = 0x073C;
            RegCount = 1;
            DataLength = 2;
            Name = GetRecordMethodName;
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
            // Three leading bytes, two data bytes and two trailing bytes give 7.
            ReplyLength = 3 + DataLength + 2;
        }

        public ETWSession_RECORD_METHOD(int recordMethod) {
            RegAddress = 0x073C;
            DataLength = 2;
            Name = WriteRecordMethodName;
            AskCode = new byte[6];
            AskCode[0] = (byte)DeviceAddress;
            AskCode[1] = 0x06;
            byte[] address = ConvertTool.IntToBytes(RegAddress,
                ConvertTool.DigitOrder.HighFront);
            AskCode[2] = address[0];
            AskCode[3] = address[1];
            // The value takes the first two HighFront bytes from IntToBytes and fills bytes 4 and
            // 5 of the frame.
            byte[] method = ConvertTool.IntToBytes(recordMethod, ConvertTool.DigitOrder.HighFront);
            AskCode[4] = method[0];
            AskCode[5] = method[1];
            ReplyLength = 3 + DataLength + 2;
        }

        protected override void ParseToReplyCode(byte[] replyMessage) {
            base.ParseToReplyCode(replyMessage);
            // Bytes are read low byte first, and the value is kept as an int with no range check.
            RecordMethod = ConvertTool.BytesToInt(new byte[] { ReplyCode[0], ReplyCode[1] }, ConvertTool.DigitOrder.LowFront);
        }
    }
}
