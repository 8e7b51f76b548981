// SKELETON - to be replaced by the serial-link work (issue 3).
using System;
using System.Collections.Generic;
using System.IO.Ports;
using ValreRa.Libs.Libs.Common;

namespace ValreRa.Libs.Libs.Communication
{
    public class SerialPortDevice
    {
        public delegate void MessageProcessedHandler(object sender, RalEventArgs e);
        public Queue<byte[]> RecievedMessage { get; } = new Queue<byte[]>();
        public Action<List<byte>> CallbackProcess { get; set; }
        public bool IsOpen => false;
        public SerialPortDevice(string portName, int baudRate, Parity parity, int dataBits, StopBits stopBits, int readTimeout, int writeTimeout) { }
        public void Open() { throw new NotImplementedException(); }
        public void Close() { }
        public void WriteData(byte[] data) { }
    }
}
