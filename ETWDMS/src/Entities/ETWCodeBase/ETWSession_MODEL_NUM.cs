using System;
using System.Collections.Generic;
using ValreRa.Libs.Libs.ConvertTool;
using ETWDMS.Constant;
using ETWDMS.Entities.ETWParameter;

namespace ETWDMS.Entities.ETWCodeBase
{
    /// <summary>
    /// The model number is 6 registers (12 bytes) at 0x800, one byte per field: brand logo, unit,
    /// torque range letter (ASCII, e.g. 'H'), connection, function, factory, language, firmware
    /// version, head choice, then the date as year - 2000, month and day. Every other field byte
    /// is a position in that field's list below, e.g. brand logo 2 is RalnoVex.
    /// </summary>
    public class ETWSession_MODEL_NUM : ETWSession
    {
        public static readonly string GetModelNumberName = "GetModelNumber";

        private static readonly string[] BrandLogos = { ConstantBrandLogo.JALBERO, ConstantBrandLogo.MIMEVEX, ConstantBrandLogo.RALNOVEX, ConstantBrandLogo.HUSKY };
        private static readonly string[] Connections = { ConstantConnection.CABLE, ConstantConnection.WIRELESS };
        private static readonly string[] Functions = { ConstantFunction.T_A_PSET, ConstantFunction.QUALIFY, ConstantFunction.T_ONLY, ConstantFunction.T_A };
        private static readonly string[] Factories = { ConstantFactory.ATSD, ConstantFactory.SATA, ConstantFactory.JACBOS, ConstantFactory.VENDOR };
        private static readonly string[] FWVersions = { ConstantFWVersion.V1_1, ConstantFWVersion.V1_2 };
        private static readonly string[] HeadChoices = { ConstantHeadChoice.FIXED, ConstantHeadChoice.CHANGABLE };
        private static readonly Dictionary<char, ETWTorqueRange> TorqueRanges = new Dictionary<char, ETWTorqueRange>
        {
            { 'A', ConstantTorqueRange.A }, { 'B', ConstantTorqueRange.B }, { 'D', ConstantTorqueRange.D },
            { 'F', ConstantTorqueRange.F }, { 'H', ConstantTorqueRange.H }, { 'J', ConstantTorqueRange.J },
            { 'L', ConstantTorqueRange.L }, { 'N', ConstantTorqueRange.N }, { 'P', ConstantTorqueRange.P },
            { 'R', ConstantTorqueRange.R }, { 'T', ConstantTorqueRange.T },
        };

        /// <summary>
        /// Stays null unless the reply carries a known torque range letter, so a wrench that has
        /// one always has a TorqueRange.
        /// </summary>
        public ETWModelNumber ModelNumber { get; private set; }

        public ETWSession_MODEL_NUM()
        {
            this.RegAddress = 0x800;
            this.RegCount = 6;
            this.DataLength = RegCount * 2;
            this.Name = GetModelNumberName;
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

        protected override void ParseToReplyCode(byte[] replyMessage)
        {
            base.ParseToReplyCode(replyMessage);
            if (!TorqueRanges.TryGetValue((char)ReplyCode[2], out ETWTorqueRange torqueRange))
            {
                return;
            }
            // A field byte outside its list gives null (No data for the connection).
            this.ModelNumber = new ETWModelNumber()
            {
                BrandLogo = CodeToText(BrandLogos, ReplyCode[0]),
                Unit = (ConstantUnit.TorqueUnit)ReplyCode[1],
                TorqueRange = torqueRange,
                Connection = CodeToText(Connections, ReplyCode[3]) ?? ConstantConnection.NO_DATA,
                Function = CodeToText(Functions, ReplyCode[4]),
                Factory = CodeToText(Factories, ReplyCode[5]),
                Language = CodeToText(ConstantLanguage.Languages, ReplyCode[6]),
                FWVer = CodeToText(FWVersions, ReplyCode[7]),
                HeadChoice = CodeToText(HeadChoices, ReplyCode[8]),
                // Throws if the device returns an invalid date, such as month 0.
                Date = new DateTime(2000 + ReplyCode[9], ReplyCode[10], ReplyCode[11]),
            };
        }

        private static string CodeToText(string[] texts, byte code)
        {
            return code < texts.Length ? texts[code] : null;
        }
    }
}
