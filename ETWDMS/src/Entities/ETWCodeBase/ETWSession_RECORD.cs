/*
 * Fetches one stored measurement record and decodes it into an ETWRecord. The constructor builds a
 * read request for 0x1A registers (52 data bytes) starting at 0x8000 plus the record index. Once
 * the base class accepts a reply of ReplyLength bytes, ParseToReplyCode reads fixed offsets of the
 * data into the record's fields. Multi-byte fields are decoded with BitConverter, so they follow
 * the machine's byte order, whereas the request header is big-endian.
 */
using System;
using ValreRa.Libs.Libs.Communication;
using static ValreRa.Libs.Libs.Communication.ModbusTool;
using ValreRa.Libs.Libs.ConvertTool;
using ETWDMS.Constant;
using ETWDMS.Configs;
using ETWDMS.Entities.ETWParameter;

namespace ETWDMS.Entities.ETWCodeBase
{
    public class ETWSession_RECORD : ETWSession
    {
        public static readonly string GetRecordName = "GetRecord";
        public static readonly string WriteRecordName = "WriteRecord";
        public readonly int RecordRegCount = 0x1A;

        public ETWRecord Record { get; private set; }
        public int RecordIndex { get; private set; }

        public ETWSession_RECORD(int index)
        {
            this.RecordIndex = index;
            this.RegAddress = 0x8000;
            this.RegCount = 0x1A;
            this.DataLength = 52;
            this.Name = GetRecordName;
            this.AskCode = new byte[6];
            this.AskCode[0] = (byte)DeviceAddress;
            this.AskCode[1] = 4;
            // The index is added directly as a register offset, so index 3 reads from 0x8003.
            byte[] bytesRegAddress = ConvertTool.IntToBytes(this.RegAddress + index, ConvertTool.DigitOrder.HighFront, 2);
            this.AskCode[2] = bytesRegAddress[0];
            this.AskCode[3] = bytesRegAddress[1];
            // The count field uses RecordRegCount, which equals RegCount (0x1A).
            byte[] bytesRegCount = ConvertTool.IntToBytes(RecordRegCount, ConvertTool.DigitOrder.HighFront, 2);
            this.AskCode[4] = bytesRegCount[0];
            this.AskCode[5] = bytesRegCount[1];
            this.ReplyLength = 3 + this.DataLength + 2;
        }

        protected override void ParseToReplyCode(byte[] replyCode)
        {
            base.ParseToReplyCode(replyCode);
            ETWRecord record = new ETWRecord();
            // Data layout: bytes 0–3 index, 4 mode, 5 direction, 6–17 timestamp, 18–23 three
            // shorts, 24–35 torque floats, 36–41 angle shorts, 42 unit, 43 result and 44–47
            // calibrated torque; bytes 48–51 are not read.
            record.Index = BitConverter.ToInt32(
                new byte[] { ReplyCode[0], ReplyCode[1], ReplyCode[2], ReplyCode[3] }, 0);
            record.Mode = (ConstantETWMode.ETWMode)this.ReplyCode[4];
            record.Direction = (ConstantClockwise.Direction)this.ReplyCode[5];
            // The timestamp words run from seconds at bytes 6–7 up to year at bytes 16–17, so they
            // are passed to DateTime in reverse order. DateTime throws ArgumentOutOfRangeException
            // on any out-of-range part, such as month 0 or month 13.
            record.Datetime = new DateTime(BitConverter.ToInt16(
                new byte[] { ReplyCode[16], ReplyCode[17] }, 0), 
                BitConverter.ToInt16(new byte[] { ReplyCode[14], ReplyCode[15] }, 0), 
                BitConverter.ToInt16(new byte[] { ReplyCode[12], ReplyCode[13] }, 0), 
                BitConverter.ToInt16(new byte[] { ReplyCode[10], ReplyCode[11] }, 0), 
                BitConverter.ToInt16(new byte[] { ReplyCode[8], ReplyCode[9] }, 0), 
                BitConverter.ToInt16(new byte[] { ReplyCode[6], ReplyCode[7] }, 0));
            record.WorkPosition = BitConverter.ToInt16(
                new byte[] { ReplyCode[18], ReplyCode[19] }, 0);
            record.Order = BitConverter.ToInt16(
                new byte[] { ReplyCode[20], ReplyCode[21] }, 0);
            record.Repair = BitConverter.ToInt16(
                new byte[] { ReplyCode[22], ReplyCode[23] }, 0);
            record.TorqueLSL = BitConverter.ToSingle(
                new byte[] { ReplyCode[24], ReplyCode[25], ReplyCode[26], ReplyCode[27] }, 0);
            record.TorqueUSL = BitConverter.ToSingle(
                new byte[] { ReplyCode[28], ReplyCode[29], ReplyCode[30], ReplyCode[31] }, 0);
            record.TorqueMeasured = BitConverter.ToSingle(
                new byte[] { ReplyCode[32], ReplyCode[33], ReplyCode[34], ReplyCode[35] }, 0);
            record.AngleLSL = BitConverter.ToInt16(
                new byte[] { ReplyCode[36], ReplyCode[37] }, 0);
            record.AngleUSL = BitConverter.ToInt16(
                new byte[] { ReplyCode[38], ReplyCode[39] }, 0);
            record.AngleMeasured = BitConverter.ToInt16(
                new byte[] { ReplyCode[40], ReplyCode[41] }, 0);
            // Unit and result are single bytes cast straight to their enums, with no range check.
            record.TorqueUnit = (ConstantUnit.TorqueUnit)this.ReplyCode[42];
            record.Result = (ConstantResult.Result)this.ReplyCode[43];
            record.CalibratedTorqueMeasure = BitConverter.ToSingle(
                new byte[] { ReplyCode[44], ReplyCode[45], ReplyCode[46], ReplyCode[47] }, 0);
            this.Record = record;
        }
    }
}
