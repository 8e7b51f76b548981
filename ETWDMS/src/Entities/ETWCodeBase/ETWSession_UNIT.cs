/*
 * Holds the request and reply framing shared by every device session, plus two small sessions that
 * each read or write a pair of one-byte settings in a single register. A session builds AskCode in
 * its constructor, and the caller transmits it and hands the raw reply to SetReplyMessage.
 * SetReplyMessage sorts the reply by length into error, replied or incorrect, and for a
 * full-length reply it calls the subclass's ParseToReplyCode. Each override first calls the base
 * ParseToReplyCode, which strips the header and check bytes into ReplyCode, and then decodes its
 * fields from ReplyCode.
 */
using System;
using ValreRa.Libs.Libs.Communication;
using static ValreRa.Libs.Libs.Communication.ModbusTool;
using ValreRa.Libs.Libs.ConvertTool;
using ETWDMS.Constant;

namespace ETWDMS.Entities.ETWCodeBase
{
    public class ETWSession_UNIT : ETWSession
    {
        public static readonly string GetUnitName = "GetUnit";
        public static readonly string WriteUnitName = "WriteUnit";
        /// <summary>
        /// Filled from data byte 0 and byte 1 of register 0x734, one unit per mode.
        /// </summary>
        public ConstantUnit.TorqueUnit SimpleUnit { get; private set; }
        public ConstantUnit.TorqueUnit ProductionUnit { get; private set; }

        public ETWSession_UNIT()
        {
            this.RegAddress = 0x734;
            this.RegCount = 1;
            this.DataLength = 2;
            this.Name = GetUnitName;
            this.AskCode = new byte[6];
            this.AskCode[0] = (byte)this.DeviceAddress;
            this.AskCode[1] = 4;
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

        /// <summary>
        /// Write form: the simple-mode unit goes in byte 4 and the production unit in byte 5 in
        /// place of a count, so each enum value must fit in one byte.
        /// </summary>
        public ETWSession_UNIT(ConstantUnit.TorqueUnit simpUnit, ConstantUnit.TorqueUnit prodUnit)
        {
            this.RegAddress = 0x734;
            this.DataLength = 2;
            this.Name = WriteUnitName;
            this.AskCode = new byte[6];
            this.AskCode[0] = (byte)DeviceAddress;
            this.AskCode[1] = 6;
            byte[] bytesRegAddress = ConvertTool.IntToBytes(this.RegAddress, 
                ConvertTool.DigitOrder.HighFront, 2);
            this.AskCode[2] = bytesRegAddress[0];
            this.AskCode[3] = bytesRegAddress[1];
            this.AskCode[4] = (byte)simpUnit;
            this.AskCode[5] = (byte)prodUnit;
            this.ReplyLength = 3 + this.DataLength + 2;
        }

        /// <summary>
        /// Reads the units back in the same byte order the write constructor packs them.
        /// </summary>
        protected override void ParseToReplyCode(byte[] replyCode)
        {
            base.ParseToReplyCode(replyCode);
            this.SimpleUnit = (ConstantUnit.TorqueUnit)this.ReplyCode[0];
            this.ProductionUnit = (ConstantUnit.TorqueUnit)this.ReplyCode[1];
        }
    }

    public class ETWSession_SIMPLE_MODE : ETWSession
    {
        public static readonly string GetSimpModeName = "GetSimpleMode";
        public static readonly string WriteSimpModeName = "WriteSimpleMode";

        public ConstantSimpMode.SimpMode Mode { get; private set; }
        public int Offset { get; private set; }

        public ETWSession_SIMPLE_MODE()
        {
            this.RegAddress = 0x733;
            this.RegCount = 1;
            this.DataLength = 2;
            this.Name = GetSimpModeName;
            this.AskCode = new byte[6];
            this.AskCode[0] = (byte)this.DeviceAddress;
            this.AskCode[1] = 4;
            byte[] bytesRegAddress = 
                ConvertTool.IntToBytes(this.RegAddress, ConvertTool.DigitOrder.HighFront, 2);
            this.AskCode[2] = bytesRegAddress[0];
            this.AskCode[3] = bytesRegAddress[1];
            byte[] bytesRegCount = 
                ConvertTool.IntToBytes(RegCount, ConvertTool.DigitOrder.HighFront, 2);
            this.AskCode[4] = bytesRegCount[0];
            this.AskCode[5] = bytesRegCount[1];
            this.ReplyLength = 3 + this.DataLength + 2;
        }

        /// <summary>
        /// The offset is cast to a byte, so only its low 8 bits are sent: 300 becomes 0x2C, i.e.
        /// 44, and negative values wrap.
        /// </summary>
        public ETWSession_SIMPLE_MODE(ConstantSimpMode.SimpMode mode, int targetOffset)
        {
            this.RegAddress = 0x733;
            this.DataLength = 2;
            this.Name = WriteSimpModeName;
            this.AskCode = new byte[6];
            this.AskCode[0] = (byte)this.DeviceAddress;
            this.AskCode[1] = 6;
            byte[] bytesRegAddress = 
                ConvertTool.IntToBytes(this.RegAddress, ConvertTool.DigitOrder.HighFront, 2);
            this.AskCode[2] = bytesRegAddress[0];
            this.AskCode[3] = bytesRegAddress[1];
            this.AskCode[4] = (byte)mode;
            this.AskCode[5] = (byte)targetOffset;
            this.ReplyLength = 3 + this.DataLength + 2;
        }

        protected override void ParseToReplyCode(byte[] replyMessage)
        {
            base.ParseToReplyCode(replyMessage);
            this.Mode = (ConstantSimpMode.SimpMode)this.ReplyCode[0];
            // Offset comes back as an unsigned byte, 0..255.
            this.Offset = this.ReplyCode[1];
        }
    }

    public class ETWSession
    {
        public string Name { get; protected set; }
        public DateTime AskTime { get; private set; }
        public byte[] AskCode { get; protected set; }
        public ModbusFunctionCode FunctionCode { get; protected set; }
        public int RegAddress { get; protected set; }
        public int RegCount { get; protected set; }
        public byte[] ReplyCode { get; protected set; }
        public DateTime ReplyTime { get; private set; }
        public ConstantCommon.ReplyState ReplyState { get; private set; }
        public int DataLength { get; protected set; }
        public int ReplyLength { get; protected set; }
        /// <summary>
        /// Property initializers run before any constructor body, so subclass constructors already
        /// see SLAVE_ADDR when they write AskCode[0].
        /// </summary>
        public int DeviceAddress { get; protected set; } = ConstantCommon.SLAVE_ADDR;
        public ConstantCommon.ErrorCode ErrorCode { get; private set; }
        /// <summary>
        /// Index where the data starts in a reply; ParseToReplyCode copies from this position.
        /// </summary>
        public int ReplyOffset { get; protected set; } = ConstantCommon.REPLY_OFFSET;

        /// <summary>
        /// AskTime records the construction time, and this base constructor runs before any
        /// subclass constructor body.
        /// </summary>
        public ETWSession()
        {
            this.AskTime = DateTime.Now;
        }

        /// <summary>
        /// Generic six-byte frame built from FunctionCode, RegAddress and RegCount;
        /// ETWSession_UNIT, ETWSession_SIMPLE_MODE and the other session types fill AskCode in
        /// their constructors rather than calling this.
        /// </summary>
        protected virtual void SetAskCode()
        {
            this.AskCode = new byte[6];
            this.AskCode[0] = (byte)this.DeviceAddress;
            this.AskCode[1] = (byte)this.FunctionCode;
            byte[] bytesRegAddress = ConvertTool.IntToBytes(this.RegAddress, ConvertTool.DigitOrder.HighFront, 2);
            this.AskCode[2] = bytesRegAddress[0];
            this.AskCode[3] = bytesRegAddress[1];
            byte[] bytesRegCount = ConvertTool.IntToBytes(this.RegCount, ConvertTool.DigitOrder.HighFront, 2);
            this.AskCode[4] = bytesRegCount[0];
            this.AskCode[5] = bytesRegCount[1];
        }

        /// <summary>
        /// The error check comes first, so a reply whose length equals ERR_CODE_LEN is treated as
        /// an error even if ReplyLength has the same value. A length that matches neither leaves
        /// ReplyCode unchanged and marks the reply INCORRECT without parsing.
        /// </summary>
        public void SetReplyMessage(byte[] replyMessage)
        {
            this.ReplyTime = DateTime.Now;
            if (replyMessage.Length == ConstantCommon.ERR_CODE_LEN)
            {
                // Copies ERR_BYTE_LEN bytes starting at ERR_BYTE_INDEX; the first copied byte
                // becomes ErrorCode, and all copied bytes are logged as hex.
                this.ReplyCode = new byte[ConstantCommon.ERR_BYTE_LEN];
                Buffer.BlockCopy(replyMessage, ConstantCommon.ERR_BYTE_INDEX, this.ReplyCode, 0, this.ReplyCode.Length);
                this.ReplyState = ConstantCommon.ReplyState.ERROR;
                this.ErrorCode = (ConstantCommon.ErrorCode)this.ReplyCode[0];
                this.WriteLog(String.Format("<{0}>Reply error! Error Code: 0x{1}", 
                    this.Name, ValreRa.Libs.IO.TextTools.ToHexString(this.ReplyCode)));
            }
            else if (replyMessage.Length == this.ReplyLength)
            {
                // Parsing runs before ReplyState is set, so if a subclass parse throws (for
                // example on an invalid DateTime), ReplyState keeps its previous value.
                this.ParseToReplyCode(replyMessage);
                this.ReplyState = ConstantCommon.ReplyState.REPLIED;
            }
            else
            {
                this.ReplyState = ConstantCommon.ReplyState.INCORRECT;
            }
        }

        protected virtual void ParseToReplyCode(byte[] recievedMessage)
        {
            // Keeps only the data: the copy starts at ReplyOffset and stops CHK_CODE_LEN bytes
            // before the end, so the trailing check bytes are dropped. Subclasses therefore treat
            // ReplyCode[0] as the first data byte.
            this.ReplyCode = new byte[this.ReplyLength - this.ReplyOffset - ConstantCommon.CHK_CODE_LEN];
            Buffer.BlockCopy(recievedMessage, this.ReplyOffset, this.ReplyCode, 0, this.ReplyCode.Length);
        }

        private void WriteLog(string log)
        {
            ValreRa.Libs.Libs.Log.LogTools.WriteRalLog(log, 
                Configs.AppConfig.LogDirectory, ConstantLog.AESIV, true);
        }
    }
}
