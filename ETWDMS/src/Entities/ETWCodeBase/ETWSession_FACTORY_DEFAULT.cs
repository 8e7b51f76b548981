/*
 * Builds one fixed request with 0x05 in byte 1 and register address 0, and records whether the
 * device's reply value equals 1.
 */
using ValreRa.Libs.Libs.ConvertTool;

namespace ETWDMS.Entities.ETWCodeBase {
#pragma warning disable CS0660 // 類型定義運算子 == 或 != 但不覆寫 Object.Equals(object o)
#pragma warning disable CS0661 // 類型定義運算子 == 或 != 但不覆寫 Object.GetHashCode()
    public class ETWSession_FACTORY_DEFAULT : ETWSession {

        public static readonly string FactoryDefaultName = "FactoryDefault";
        
        /// <summary>
        /// True only when the reply's two bytes, joined low byte first, give exactly 1; it stays
        /// false until a reply is parsed.
        /// </summary>
        private bool Result;

        public ETWSession_FACTORY_DEFAULT() {
            RegAddress = 0;
            DataLength = 2;
            Name = FactoryDefaultName;
            AskCode = new byte[6];
            AskCode[0] = (byte)DeviceAddress;
            AskCode[1] = 0x05;
            byte[] address = ConvertTool.IntToBytes(RegAddress,
                ConvertTool.DigitOrder.HighFront);
            AskCode[2] = address[0];
            AskCode[3] = address[1];
            // Bytes 4 and 5 are fixed constants rather than a register count or a value from the
            // caller.
            AskCode[4] = 0x09;
            AskCode[5] = 0x01;
            ReplyLength = 3 + DataLength + 2;
        }

        protected override void ParseToReplyCode(byte[] replyMessage) {
            base.ParseToReplyCode(replyMessage);
            Result = ConvertTool.BytesToInt(new byte[] { ReplyCode[0], ReplyCode[1] }, ConvertTool.DigitOrder.LowFront) == 1;
        }
    }
}
