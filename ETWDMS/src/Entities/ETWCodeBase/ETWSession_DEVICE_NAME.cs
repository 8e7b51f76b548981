/*
 * Builds a Modbus-style read request for the device name and turns the reply into a string. The
 * constructor fills a six-byte frame with the device address, function code 4, and the big-endian
 * register address and count, then sets the expected reply length. When a reply of that length
 * arrives, the base class copies out the data bytes and the override decodes them as ASCII.
 */
using System;
using System.Text;
using ValreRa.Libs.Libs.Communication;
using static ValreRa.Libs.Libs.Communication.ModbusTool;
using ValreRa.Libs.Libs.ConvertTool;
using ETWDMS.Constant;

namespace ETWDMS.Entities.ETWCodeBase
{
    /// <summary>
    /// The device name is 8 registers, i.e. 16 ASCII bytes padded with NUL.
    /// </summary>
    public class ETWSession_DEVICE_NAME : ETWSession
    {
        public static readonly string GetDeviceNameName = "GetDeviceName";
        public static readonly string WriteDeviceNameName = "WriteDeviceName";
        private const int DEVICE_NAME_REG_ADDR = 0x740;

        public string DeviceName { get; private set; }

        public ETWSession_DEVICE_NAME()
        {
            this.RegAddress = DEVICE_NAME_REG_ADDR;
            this.RegCount = 8;
            // Each register holds two bytes, so 8 registers give 16 data bytes.
            this.DataLength = RegCount * 2;
            this.Name = GetDeviceNameName;
            this.AskCode = new byte[6];
            // DeviceAddress already holds its initializer value here, because property
            // initializers run before the constructor body.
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
            // Three header bytes, 16 data bytes and a two-byte check code make 21 bytes.
            // SetReplyMessage parses only a reply of exactly that length.
            this.ReplyLength = 3 + this.DataLength + 2;
        }

        protected override void ParseToReplyCode(byte[] replyMessage)
        {
            base.ParseToReplyCode(replyMessage);
            // ReplyCode now holds only the 16 data bytes. The ASCII decoder turns any byte above
            // 0x7F into '?'.
            string deviceName = Encoding.GetEncoding("ASCII").GetString(this.ReplyCode);
            // Only NUL padding is trimmed at the ends; spaces and NULs inside the name are kept.
            this.DeviceName = deviceName.Trim('\0');
        }
    }
}
