/*
 * Builds a single write request that sets the device clock, and turns the device's reply into a
 * DateTime. The frame has 0x10 in byte 1, asks for six registers starting at 0x100 and packs
 * twelve data bytes after the six-byte header. The data is two bytes per field in the order
 * second, minute, hour, day, month, year. ParseToReplyCode reads the same six pairs back in that
 * order and builds the DateTime from them.
 */
using ValreRa.Libs.Libs.ConvertTool;
using System;

namespace ETWDMS.Entities.ETWCodeBase {
#pragma warning disable CS0660 // 類型定義運算子 == 或 != 但不覆寫 Object.Equals(object o)
#pragma warning disable CS0661 // 類型定義運算子 == 或 != 但不覆寫 Object.GetHashCode()
    public class ETWSession_DATETIME : ETWSession {

        public static readonly string WriteDatetimeName = "WriteDatetime"; 

        public DateTime Datetime { get; private set; }

        public ETWSession_DATETIME(DateTime datetime) {
            RegAddress = 0x100;
            RegCount = 6;
            DataLength = 12;
            Name = WriteDatetimeName;
            // 6 header bytes + 12 data bytes = 18; the ReplyLength set below is 3 + 12 + 2 = 17.
            AskCode = new byte[18];
            AskCode[0] = (byte)DeviceAddress;
            AskCode[1] = 0x10;
            byte[] address = ConvertTool.IntToBytes(RegAddress,
                ConvertTool.DigitOrder.HighFront);
            AskCode[2] = address[0];
            AskCode[3] = address[1];
            byte[] regCount = ConvertTool.IntToBytes(RegCount,
                ConvertTool.DigitOrder.HighFront);
            AskCode[4] = regCount[0];
            AskCode[5] = regCount[1];
            // Each field takes two bytes from the HighFront conversion; the year needs both, since
            // a four-digit year is larger than one byte can hold.
            byte[] second = ConvertTool.IntToBytes(datetime.Second, ConvertTool.DigitOrder.HighFront);
            AskCode[6] = second[0];
            AskCode[7] = second[1];
            byte[] minute = ConvertTool.IntToBytes(datetime.Minute, ConvertTool.DigitOrder.HighFront);
            AskCode[8] = minute[0];
            AskCode[9] = minute[1];
            byte[] hour = ConvertTool.IntToBytes(datetime.Hour, ConvertTool.DigitOrder.HighFront);
            AskCode[10] = hour[0];
            AskCode[11] = hour[1];
            byte[] day = ConvertTool.IntToBytes(datetime.Day, ConvertTool.DigitOrder.HighFront);
            AskCode[12] = day[0];
            AskCode[13] = day[1];
            byte[] month = ConvertTool.IntToBytes(datetime.Month, ConvertTool.DigitOrder.HighFront);
            AskCode[14] = month[0];
            AskCode[15] = month[1];
            byte[] year = ConvertTool.IntToBytes(datetime.Year, ConvertTool.DigitOrder.HighFront);
            AskCode[16] = year[0];
            AskCode[17] = year[1];
            ReplyLength = 3 + DataLength + 2;
        }

        protected override void ParseToReplyCode(byte[] replyMessage) {
            base.ParseToReplyCode(replyMessage);
            // Pairs sit at offsets 0-1, 2-3 and so on, in the same field order as the write frame,
            // and each is read with the low byte first.
            int second = ConvertTool.BytesToInt(new byte[] { ReplyCode[0], ReplyCode[1] }, ConvertTool.DigitOrder.LowFront);
            int minute = ConvertTool.BytesToInt(new byte[] { ReplyCode[2], ReplyCode[3] }, ConvertTool.DigitOrder.LowFront);
            int hour = ConvertTool.BytesToInt(new byte[] { ReplyCode[4], ReplyCode[5] }, ConvertTool.DigitOrder.LowFront);
            int day = ConvertTool.BytesToInt(new byte[] { ReplyCode[6], ReplyCode[7] }, ConvertTool.DigitOrder.LowFront);
            int month = ConvertTool.BytesToInt(new byte[] { ReplyCode[8], ReplyCode[9] }, ConvertTool.DigitOrder.LowFront);
            int year = ConvertTool.BytesToInt(new byte[] { ReplyCode[10], ReplyCode[11] }, ConvertTool.DigitOrder.LowFront);
            // The DateTime constructor throws ArgumentOutOfRangeException if the decoded values do
            // not form a valid date, such as a month of 0 or 13.
            Datetime = new DateTime(year, month, day, hour, minute, second);
        }
        
    }
}
