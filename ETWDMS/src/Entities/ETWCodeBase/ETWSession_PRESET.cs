/*
 * Reads and writes one numbered preset as a block of 8 registers (16 data bytes), whose start
 * address is PRESET_ADDR plus 8 per preset index. The read constructor sends a six-byte request,
 * and the write constructor appends the 16 data bytes after the same six-byte header. After the
 * reply passes the base length check, ParseToReplyCode rebuilds an ETWPreset from the data bytes
 * in the same layout the write side produces. It stores the result in Preset along with the index
 * given at construction.
 */
using System;
using System.Text;
using ValreRa.Libs.Libs.ConvertTool;
using ValreRa.Libs.Libs.Communication;
using static ValreRa.Libs.Libs.Communication.ModbusTool;
using ETWDMS.Constant;
using ETWDMS.Entities.ETWParameter;

namespace ETWDMS.Entities.ETWCodeBase
{
    public class ETWSession_PRESET : ETWSession
    {
        public static readonly string GetPresetName = "GetPreset";
        public static readonly string WritePresetName = "WritePreset";
        private const int PRESET_ADDR = 0x0408;

        public ETWPreset Preset { get; private set; }
        public int PresetIndex { get; private set; }

        public ETWSession_PRESET(int index)
        {
            this.PresetIndex = index;
            this.RegAddress = PRESET_ADDR;
            this.RegCount = 8;
            this.DataLength = 16;
            this.Name = GetPresetName;
            this.AskCode = new byte[6];
            this.AskCode[0] = (byte)this.DeviceAddress;
            this.AskCode[1] = 4;
            // Each preset spans RegCount registers, so index 2 starts at 0x0408 + 8 * 2 = 0x0418.
            byte[] bytesRegAddress = ConvertTool.IntToBytes(this.RegAddress + this.RegCount * index, 
                ConvertTool.DigitOrder.HighFront, 2);
            this.AskCode[2] = bytesRegAddress[0];
            this.AskCode[3] = bytesRegAddress[1];
            byte[] bytesRegCount = ConvertTool.IntToBytes(RegCount, 
                ConvertTool.DigitOrder.HighFront, 2);
            this.AskCode[4] = bytesRegCount[0];
            this.AskCode[5] = bytesRegCount[1];
            this.ReplyLength = 3 + this.DataLength + 2;
        }

        public ETWSession_PRESET(ETWPreset preset, int index)
        {
            this.PresetIndex = index;
            this.RegAddress = PRESET_ADDR;
            this.RegCount = 8;
            this.DataLength = 16;
            this.Name = WritePresetName;
            // Header plus 16 data bytes: data byte k of the preset lands at AskCode[6 + k], which
            // matches ReplyCode[k] in the parse below.
            this.AskCode = new byte[6 + DataLength];
            this.AskCode[0] = (byte)this.DeviceAddress;
            this.AskCode[1] = 23;
            byte[] bytesRegAddress = ConvertTool.IntToBytes(this.RegAddress 
                + this.RegCount * index, ConvertTool.DigitOrder.HighFront, 2);
            this.AskCode[2] = bytesRegAddress[0];
            this.AskCode[3] = bytesRegAddress[1];
            byte[] bytesRegCount = ConvertTool.IntToBytes(RegCount, 
                ConvertTool.DigitOrder.HighFront, 2);
            this.AskCode[4] = bytesRegCount[0];
            this.AskCode[5] = bytesRegCount[1];
            // Mode goes in bits 14–15, Direction in bit 13 and NumOfJobs in the low 13 bits, e.g.
            // Mode 1, Direction 1 and 5 jobs give 0x4000 | 0x2000 | 5 = 0x6005. NumOfJobs is not
            // masked here, so it must stay within 0..8191 to keep off the direction bit.
            byte[] packedWord = ConvertTool.IntToBytes(
                ((int)preset.Mode << 14) | ((int)preset.Direction << 13) | (preset.NumOfJobs), 
                ConvertTool.DigitOrder.HighFront, 2);
            this.AskCode[6] = packedWord[0];
            this.AskCode[7] = packedWord[1];
            byte[] angleLSL = ConvertTool.IntToBytes((int)preset.AngleLSL, 
                ConvertTool.DigitOrder.HighFront, 2);
            this.AskCode[8] = angleLSL[0];
            this.AskCode[9] = angleLSL[1];
            byte[] angleUSL = ConvertTool.IntToBytes((int)preset.AngleUSL, 
                ConvertTool.DigitOrder.HighFront, 2);
            this.AskCode[10] = angleUSL[0];
            this.AskCode[11] = angleUSL[1];
            // Torque limits are written as 4-byte floats in BitConverter's machine byte order, not
            // the big-endian order used for the integer fields. AskCode[12] and [13] are never
            // assigned and stay zero.
            byte[] torqueLSL = BitConverter.GetBytes(Convert.ToSingle(preset.TorqueLSL));
            this.AskCode[14] = torqueLSL[0];
            this.AskCode[15] = torqueLSL[1];
            this.AskCode[16] = torqueLSL[2];
            this.AskCode[17] = torqueLSL[3];
            byte[] torqueUSL = BitConverter.GetBytes(Convert.ToSingle(preset.TorqueUSL));
            this.AskCode[18] = torqueUSL[0];
            this.AskCode[19] = torqueUSL[1];
            this.AskCode[20] = torqueUSL[2];
            this.AskCode[21] = torqueUSL[3];
            this.ReplyLength = 3 + this.DataLength + 2;
        }

        protected override void ParseToReplyCode(byte[] replyCode)
        {
            base.ParseToReplyCode(replyCode);
            int packedWord = ConvertTool.BytesToInt(
                new byte[] { this.ReplyCode[0], this.ReplyCode[1] }, ConvertTool.DigitOrder.LowFront);
            ETWPreset preset = new ETWPreset();
            preset.Index = this.PresetIndex;
            // Reverses the packing: 0x6005 >> 14 & 3 = 1, 0x6005 >> 13 & 1 = 1, and 0x6005 &
            // 0x1FFF = 5.
            preset.Mode = (ConstantProdMode.ProdMode)((packedWord >> 14) & 3);
            preset.Direction = (ConstantClockwise.Direction)((packedWord >> 13) & 1);
            preset.NumOfJobs = packedWord & 0x1FFF;
            preset.AngleLSL = ConvertTool.BytesToInt(
                new byte[] { this.ReplyCode[2], this.ReplyCode[3] }, ConvertTool.DigitOrder.LowFront);
            preset.AngleUSL = ConvertTool.BytesToInt(
                new byte[] { this.ReplyCode[4], this.ReplyCode[5] }, ConvertTool.DigitOrder.LowFront);
            // The torque floats sit at data bytes 8–15, matching AskCode 14–21 on the write side,
            // and data bytes 6–7 are skipped.
            preset.TorqueLSL = BitConverter.ToSingle(
                new byte[] { this.ReplyCode[8], this.ReplyCode[9], this.ReplyCode[10], this.ReplyCode[11] }, 0);
            preset.TorqueUSL = BitConverter.ToSingle(
                new byte[] { this.ReplyCode[12], this.ReplyCode[13], this.ReplyCode[14], this.ReplyCode[15] }, 0);
            this.Preset = preset;
        }
    }
}
