/*
 * Reads or writes one register that holds five on/off display and connection flags, one bit each.
 * The parameterless constructor builds a 0x04 read of one register. The five-bool constructor
 * packs the flags into an int and sends it with 0x06. ParseToReplyCode runs the base parse,
 * rebuilds the int from the first two reply bytes and splits it back into the five properties.
 */
using ETWDMS.Constant;
using ValreRa.Libs.Libs.ConvertTool;
using System;

namespace ETWDMS.Entities.ETWCodeBase {
#pragma warning disable CS0660 // 類型定義運算子 == 或 != 但不覆寫 Object.Equals(object o)
#pragma warning disable CS0661 // 類型定義運算子 == 或 != 但不覆寫 Object.GetHashCode()
    public class ETWSession_DIGITAL_VALUE : ETWSession {

        public static readonly string GetDigitalValueName = "GetDigitalValue";
        public static readonly string WriteGetDigitalValueName = "WriteGetDigitalValue";

        public bool ReverseDisplay { get; private set; }
        public bool PasswordEnabled { get; private set; }
        public bool FullDisplay { get; private set; }
        public bool WifiConnection { get; private set; }
        public bool AngleEnabled { get; private set; }

        public ETWSession_DIGITAL_VALUE() {
            RegAddress = 0x0731;
            RegCount = 1;
            DataLength = 2;
            Name = GetDigitalValueName;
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
            ReplyLength = 3 + DataLength + 2;
        }

        public ETWSession_DIGITAL_VALUE(bool revDisp, bool pwdEnabled, bool fullDisp, bool wifi, bool angEnabled) {
            RegAddress = 0x0731;
            DataLength = 2;
            Name = WriteGetDigitalValueName;
            AskCode = new byte[6];
            AskCode[0] = (byte)DeviceAddress;
            AskCode[1] = 0x06;
            byte[] address = ConvertTool.IntToBytes(RegAddress,
                ConvertTool.DigitOrder.HighFront);
            AskCode[2] = address[0];
            AskCode[3] = address[1];
            // Bit 0 is reverse display, bit 1 password, bit 2 full display, bit 3 wifi and bit 4
            // angle. For example, revDisp and wifi alone give 1 | 8 = 9, and all five give 31.
            int config = 0;
            if (revDisp)
                config |= 1 << 0;
            if (pwdEnabled)
                config |= 1 << 1;
            if (fullDisp)
                config |= 1 << 2;
            if (wifi)
                config |= 1 << 3;
            if (angEnabled)
                config |= 1 << 4;
            byte[] settings = ConvertTool.IntToBytes(config, ConvertTool.DigitOrder.HighFront);
            AskCode[4] = settings[0];
            AskCode[5] = settings[1];
            ReplyLength = 3 + DataLength + 2;
        }

        protected override void ParseToReplyCode(byte[] replyMessage) {
            base.ParseToReplyCode(replyMessage);
            // Bytes are joined low byte first, unlike the HighFront order used to write the value.
            int config = ConvertTool.BytesToInt(new byte[] { ReplyCode[0], ReplyCode[1] }, ConvertTool.DigitOrder.LowFront);
            // Each test masks one bit and compares it with that bit's own value (1, 2, 4, 8, 16),
            // so bits above bit 4 are ignored. A config of 9 sets only ReverseDisplay and
            // WifiConnection.
            ReverseDisplay = (config & (1 << 0)) == 1;
            PasswordEnabled = (config & (1 << 1)) == 2;
            FullDisplay = (config & (1 << 2)) == 4;
            WifiConnection = (config & (1 << 3)) == 8;
            AngleEnabled = (config & (1 << 4)) == 16;
        }
    }
}
