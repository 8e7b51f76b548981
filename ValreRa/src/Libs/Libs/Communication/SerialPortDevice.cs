/*
 * Owns one serial port and a background reader. After Open, each read's bytes are added to a
 * single buffer that CallbackProcess receives on the reader thread. MessageQueue is the locked
 * hand-off of whole messages to other threads. Bytes read while CallbackProcess is null stay
 * buffered and reach the next callback. Close or a failed read closes the port, which ends the
 * loop.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Threading;
using ValreRa.Libs.Libs.Common;

namespace ValreRa.Libs.Libs.Communication
{
    /// <summary>
    /// 串口设备。收到的字节由自己的读取线程读出（Mono不触发SerialPort.DataReceived），
    /// 追加到唯一的接收缓冲区后交给CallbackProcess，由它取走完整报文、留下不完整的部分。
    /// </summary>
    public class SerialPortDevice
    {
        /// 报文处理事件处理器
        public delegate void MessageProcessedHandler(object sender, RalEventArgs e);

        /// 串口
        private readonly SerialPort serialPort;
        /// 接收缓冲区，只由读取线程访问
        private readonly List<byte> receivedBuffer = new List<byte>();

        /// <summary>
        /// 完整报文队列：读取线程入队，其他线程出队。
        /// </summary>
        public MessageQueue RecievedMessage { get; } = new MessageQueue();
        /// <summary>
        /// 接收处理方法，参数为接收缓冲区。
        /// </summary>
        public Action<List<byte>> CallbackProcess { get; set; }
        /// <summary>
        /// 串口是否打开；线路断开（读取出错）后串口被关闭，即为false。
        /// </summary>
        public bool IsOpen => serialPort.IsOpen;

        public SerialPortDevice(string portName, int baudRate, Parity parity, int dataBits, StopBits stopBits, int readTimeout, int writeTimeout)
        {
            serialPort = new SerialPort(portName, baudRate, parity, dataBits, stopBits)
            {
                ReadTimeout = readTimeout,
                WriteTimeout = writeTimeout
            };
        }

        /// <summary>
        /// 打开串口并启动读取线程。
        /// </summary>
        public void Open()
        {
            serialPort.Open();
            // The port is opened first because the reading loop stops as soon as IsOpen is false.
            new Thread(Reading) { IsBackground = true }.Start();
        }

        /// <summary>
        /// 关闭串口，读取线程随之结束。
        /// </summary>
        public void Close()
        {
            serialPort.Close();
        }

        /// <summary>
        /// 发送数据。
        /// </summary>
        /// <param name="data">数据</param>
        public void WriteData(byte[] data)
        {
            serialPort.Write(data, 0, data.Length);
        }

        /// <summary>
        /// 读取线程：串口打开期间读出到达的字节。读取出错即线路已断开（如对端关闭），此时关闭串口。
        /// </summary>
        private void Reading()
        {
            byte[] buffer = new byte[1024];
            while (serialPort.IsOpen)
            {
                try
                {
                    // Checking BytesToRead and sleeping 5 ms when it is zero keeps the loop from
                    // blocking in Read until the read timeout.
                    int count = serialPort.BytesToRead;
                    if (count == 0)
                    {
                        Thread.Sleep(5);
                        continue;
                    }
                    // At most 1024 bytes are read per pass, and Read may return fewer than asked,
                    // so only count bytes are copied.
                    count = serialPort.Read(buffer, 0, Math.Min(count, buffer.Length));
                    for (int i = 0; i < count; i++)
                    {
                        receivedBuffer.Add(buffer[i]);
                    }
                    // The callback gets the live buffer, not a copy. Whatever it leaves in the
                    // list stays there for the next pass, when this thread appends to it again.
                    CallbackProcess?.Invoke(receivedBuffer);
                }
                catch
                {
                    // Any exception, including one thrown by the callback, closes the port, so the
                    // while condition then ends the thread.
                    if (serialPort.IsOpen)
                    {
                        serialPort.Close();
                    }
                }
            }
        }
    }

    /// <summary>
    /// 线程安全的报文队列。
    /// </summary>
    public class MessageQueue
    {
        private readonly Queue<byte[]> queue = new Queue<byte[]>();

        public int Count
        {
            get { lock (queue) { return queue.Count; } }
        }

        public void Enqueue(byte[] message)
        {
            lock (queue) { queue.Enqueue(message); }
        }

        public byte[] Dequeue()
        {
            // Dequeue on an empty queue throws InvalidOperationException, as Queue does.
            lock (queue) { return queue.Dequeue(); }
        }
    }
}
