/*
 * Reads how many records the device holds for one mode and exposes the decoded two-byte value as
 * Count. The value comes from one register whose address depends on the mode passed in.
 */
using ValreRa.Libs.Libs.Communication;
using static ValreRa.Libs.Libs.Communication.ModbusTool;
using ValreRa.Libs.Libs.ConvertTool;
using ETWDMS.Constant;

namespace ETWDMS.Entities.ETWCodeBase
{
    public class ETWSession_RECORD_COUNT : ETWSession
    {
        public static readonly string GetRecordCountName = "GetRecordCount";
        public static readonly string WriteRecordCountName = "WriteRecordCount";

        public int Count { get; private set; }

        public ETWSession_RECORD_COUNT(ConstantETWMode.ETWMode mode)
        {
            // Only SIMP_MODE and PROD_MODE pick an address; any other mode leaves RegAddress at
            // its default of 0, so the request targets register 0.
            switch (mode)
            {
                case ConstantETWMode.ETWMode.SIMP_MODE:
                    this.RegAddress = 0x1C10;
                    break;
                case ConstantETWMode.ETWMode.PROD_MODE:
                    this.RegAddress = 0x1C12;
                    break;
            }
            this.RegCount = 1;
            this.DataLength = 2;
            this.Name = GetRecordCountName;
            this.AskCode = new byte[6];
            this.AskCode[0] = (byte)this.DeviceAddress;
            // Function byte 3 here, while the mode, unit and record reads in this folder use 4.
            this.AskCode[1] = 3;
            byte[] bytesRegAddress = ConvertTool.IntToBytes(this.RegAddress, ConvertTool.DigitOrder.HighFront, 2);
            this.AskCode[2] = bytesRegAddress[0];
            this.AskCode[3] = bytesRegAddress[1];
            byte[] bytesRegCount = ConvertTool.IntToBytes(RegCount, ConvertTool.DigitOrder.HighFront, 2);
            this.AskCode[4] = bytesRegCount[0];
            this.AskCode[5] = bytesRegCount[1];
            this.ReplyLength = 3 + this.DataLength + 2;
        }

        protected override void ParseToReplyCode(byte[] replyCode)
        {
            base.ParseToReplyCode(replyCode);
            this.Count = ConvertTool.BytesToInt(
                new byte[] { this.ReplyCode[0], this.ReplyCode[1] }, ConvertTool.DigitOrder.LowFront);
        }
    }
}
