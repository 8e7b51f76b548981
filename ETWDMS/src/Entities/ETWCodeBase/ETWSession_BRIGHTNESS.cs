/*
 * Builds read and write frames for the device's brightness register and decodes the reply into an
 * integer Brightness. The parameterless constructor reads one register with 0x04 in byte 1, and
 * the int constructor sends the new value with 0x06. ParseToReplyCode runs the base parse first,
 * then joins the first two ReplyCode bytes.
 */
using ValreRa.Libs.Libs.ConvertTool;

namespace ETWDMS.Entities.ETWCodeBase {
#pragma warning disable CS0660 // 類型定義運算子 == 或 != 但不覆寫 Object.Equals(object o)
#pragma warning disable CS0661 // 類型定義運算子 == 或 != 但不覆寫 Object.GetHashCode()
    public class ETWSession_BRIGHTNESS : ETWSession {

        public static readonly string GetBrightnessName = "GetBrightness";
        public static readonly string WriteBrightnessName = "WriteBrightness";

        public int Brightness { get; private set; }

        public ETWSession_BRIGHTNESS() {
            RegAddress = 0x073D;
            RegCount = 1;
            DataLength = 2;
            Name = GetBrightnessName;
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
            // ReplyLength is 3 + 2 + 2 = 7: three leading bytes, two data bytes and two trailing
            // bytes.
            ReplyLength = 3 + DataLength + 2;
        }

        public ETWSession_BRIGHTNESS(int brightness) {
            RegAddress = 0x073D;
            DataLength = 2;
            Name = WriteBrightnessName;
            AskCode = new byte[6];
            AskCode[0] = (byte)DeviceAddress;
            AskCode[1] = 0x06;
            byte[] address = ConvertTool.IntToBytes(RegAddress,
                ConvertTool.DigitOrder.HighFront);
            AskCode[2] = address[0];
            AskCode[3] = address[1];
            // The write frame carries the brightness in bytes 4 and 5, where the read frame
            // carries the register count.
            byte[] bright = ConvertTool.IntToBytes(brightness,
                ConvertTool.DigitOrder.HighFront);
            AskCode[4] = bright[0];
            AskCode[5] = bright[1];
            ReplyLength = 3 + DataLength + 2;
        }

        protected override void ParseToReplyCode(byte[] replyMessage) {
            base.ParseToReplyCode(replyMessage);
            // Joined low byte first, the reverse of the HighFront order the write frame uses.
            Brightness = ConvertTool.BytesToInt(new byte[] { ReplyCode[0], ReplyCode[1] }, ConvertTool.DigitOrder.LowFront);
        }
    }
}
