/*
 * Builds the request bytes for reading or writing the device's alert setting and decodes the reply
 * into a beep value and a vibrate value. The parameterless constructor makes a read frame with
 * 0x04 in byte 1 and a register count of one. The two-argument constructor makes a write frame
 * with 0x06 in byte 1 and puts the two values in the last two bytes. ParseToReplyCode runs the
 * base parse first and then reads the first two bytes of ReplyCode.
 */
using ETWDMS.Constant;
using ValreRa.Libs.Libs.ConvertTool;
using System;
using static ETWDMS.Constant.ConstantAlertMethod;

namespace ETWDMS.Entities.ETWCodeBase {
#pragma warning disable CS0660 // 類型定義運算子 == 或 != 但不覆寫 Object.Equals(object o)
#pragma warning disable CS0661 // 類型定義運算子 == 或 != 但不覆寫 Object.GetHashCode()
    public class ETWSession_ALERT_METHOD : ETWSession {

        public static readonly string GetAlertMethodName = "GetAlertMethodName";
        public static readonly string WriteAlertMethodName = "WriteAlertMethodName";

        public AlertMethod VibrateMethod { get; private set; }
        public AlertMethod BeepMethod { get; private set; }

        public ETWSession_ALERT_METHOD() {
            RegAddress = 0x738;
            RegCount = 1;
            DataLength = 2;
            Name = GetAlertMethodName;
            AskCode = new byte[6];
            AskCode[0] = (byte)DeviceAddress;
            AskCode[1] = 0x04;
            // Bytes 2 and 3 hold the register address and bytes 4 and 5 hold the register count,
            // each taken from the first two bytes IntToBytes returns in HighFront order.
            byte[] address = ConvertTool.IntToBytes(RegAddress,
                ConvertTool.DigitOrder.HighFront);
            AskCode[2] = address[0];
            AskCode[3] = address[1];
            byte[] regCount = ConvertTool.IntToBytes(RegCount,
                ConvertTool.DigitOrder.HighFront);
            AskCode[4] = regCount[0];
            AskCode[5] = regCount[1];
            // Three leading bytes, DataLength data bytes and two trailing bytes: 3 + 2 + 2 = 7.
            ReplyLength = 3 + DataLength + 2;
        }

        public ETWSession_ALERT_METHOD(AlertMethod beep, AlertMethod vibrate) {
            RegAddress = 0x738;
            DataLength = 2;
            Name = WriteAlertMethodName;
            AskCode = new byte[6];
            AskCode[0] = (byte)DeviceAddress;
            AskCode[1] = 0x06;
            byte[] address = ConvertTool.IntToBytes(RegAddress,
                ConvertTool.DigitOrder.HighFront);
            AskCode[2] = address[0];
            AskCode[3] = address[1];
            // Beep goes in byte 4 and vibrate in byte 5, the same order ParseToReplyCode reads
            // them back in; each is cast straight to a byte instead of going through IntToBytes.
            AskCode[4] = (byte)beep;
            AskCode[5] = (byte)vibrate;
            ReplyLength = 3 + DataLength + 2;
        }

        protected override void ParseToReplyCode(byte[] replyMessage) {
            base.ParseToReplyCode(replyMessage);
            // Each setting is one whole reply byte, not a 16-bit value: byte 0 is beep and byte 1
            // is vibrate.
            BeepMethod = (AlertMethod)ReplyCode[0];
            VibrateMethod = (AlertMethod)ReplyCode[1];
        }
    }
}
