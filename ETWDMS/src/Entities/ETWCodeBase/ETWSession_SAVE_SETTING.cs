/*
 * Sends one fixed command frame and reports whether the device answered with a data value of 1.
 */
using ValreRa.Libs.Libs.ConvertTool;
using ValreRa.Libs.Libs.Communication;
using static ValreRa.Libs.Libs.Communication.ModbusTool;
using ETWDMS.Configs;

namespace ETWDMS.Entities.ETWCodeBase
{
    public class ETWSession_SAVE_SETTING : ETWSession
    {
        public static readonly string SaveSettingName = "SaveSetting";

        public bool Success { get; private set; }

        public ETWSession_SAVE_SETTING()
        {
            // With function byte 5, the 0x0000 and 0x0106 values fill bytes 2–3 and 4–5
            // big-endian, giving the fixed request {device address, 5, 0x00, 0x00, 0x01, 0x06}.
            this.RegAddress = 0x0000;
            this.RegCount = 0x0106;
            this.DataLength = 2;
            this.Name = SaveSettingName;
            this.AskCode = new byte[6];
            this.AskCode[0] = (byte)this.DeviceAddress;
            this.AskCode[1] = 5;
            byte[] bytesRegAddress = ConvertTool.IntToBytes(this.RegAddress, 
                ConvertTool.DigitOrder.HighFront, 2);
            this.AskCode[2] = bytesRegAddress[0];
            this.AskCode[3] = bytesRegAddress[1];
            byte[] bytesRegCount = ConvertTool.IntToBytes(RegCount, 
                ConvertTool.DigitOrder.HighFront, 2);
            this.AskCode[4] = bytesRegCount[0];
            this.AskCode[5] = bytesRegCount[1];
            this.ReplyLength = 3 + this.DataLength + 2;
        }

        protected override void ParseToReplyCode(byte[] replyCode)
        {
            base.ParseToReplyCode(replyCode);
            // Success is true only when the two data bytes decode to exactly 1; any other value,
            // including 0, gives false.
            this.Success = ConvertTool.BytesToInt(
                new byte[] { this.ReplyCode[0], this.ReplyCode[1] }, ConvertTool.DigitOrder.LowFront) == 1;
        }
    }
}
