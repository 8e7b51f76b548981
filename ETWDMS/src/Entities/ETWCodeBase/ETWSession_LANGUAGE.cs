/*
 * Reads or writes the device's language register and maps its value onto the Language enum. The
 * parameterless constructor builds a 0x04 read of one register, and the Language constructor sends
 * the enum's int value with 0x06. ParseToReplyCode runs the base parse, joins the first two reply
 * bytes and casts the result back to Language.
 */
using ETWDMS.Constant;
using ValreRa.Libs.Libs.ConvertTool;
using static ETWDMS.Constant.ConstantLanguage;

namespace ETWDMS.Entities.ETWCodeBase {
#pragma warning disable CS0660 // 類型定義運算子 == 或 != 但不覆寫 Object.Equals(object o)
#pragma warning disable CS0661 // 類型定義運算子 == 或 != 但不覆寫 Object.GetHashCode()
    public class ETWSession_LANGUAGE : ETWSession {

        public static readonly string GetLanguageName = "GetLanguage";
        public static readonly string WriteLanguageName = "WriteLanguage";

        public Language Language { get; private set; }

        public ETWSession_LANGUAGE() {
            RegAddress = 0x0736;
            RegCount = 1;
            DataLength = 2;
            Name = GetLanguageName;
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
            // 3 leading + 2 data + 2 trailing bytes = 7.
            ReplyLength = 3 + DataLength + 2;
        }

        public ETWSession_LANGUAGE(Language language) {
            RegAddress = 0x0736;
            DataLength = 2;
            Name = WriteLanguageName;
            AskCode = new byte[6];
            AskCode[0] = (byte)DeviceAddress;
            AskCode[1] = 0x06;
            byte[] address = ConvertTool.IntToBytes(RegAddress,
                ConvertTool.DigitOrder.HighFront);
            AskCode[2] = address[0];
            AskCode[3] = address[1];
            // The enum is sent as its int value, so the numbers the Language members carry are
            // exactly what the device receives.
            byte[] lang = ConvertTool.IntToBytes((int)language,
                ConvertTool.DigitOrder.HighFront);
            AskCode[4] = lang[0];
            AskCode[5] = lang[1];
            ReplyLength = 3 + DataLength + 2;
        }

        protected override void ParseToReplyCode(byte[] replyMessage) {
            base.ParseToReplyCode(replyMessage);
            // Bytes are joined low byte first. A number with no matching Language member still
            // casts without error and yields an unnamed enum value.
            Language = (Language)ConvertTool.BytesToInt(new byte[] { ReplyCode[0], ReplyCode[1] }, ConvertTool.DigitOrder.LowFront);
        }
    }
}
