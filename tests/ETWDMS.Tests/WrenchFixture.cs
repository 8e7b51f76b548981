// Starts the stand-in wrench (stubs/wrench/bin/wrench.exe, built by stubs/build.sh) on a free
// /dev/ttyUSB<n>, n from 90 up, and stops it on Dispose. The test process needs
// LD_PRELOAD=<repo>/stubs/ptyshim/libptyshim.so so that SerialPort opens the pseudo-terminal.
// Usage:
//   using (var wrench = new WrenchFixture("ETW-Test", 1234, "seed-a.txt"))  // seed: a file in stubs/wrench or a full path
//   {
//       var device = new ETWDevice { PortName = wrench.PortName };
//       device.Connect(); ... device.Disconnect();
//       Assert.True(wrench.WaitForLine("clock 2024-05-06 07:08:09"));     // a line the stand-in printed
//   }
// or as IClassFixture<WrenchFixture> (name "ETW-Test", serial 1234, seed-a.txt).
// Tests run one at a time (below): FindDevices opens every port, so it would meet other tests' stand-ins.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ETWDMS.Tests
{
    public class WrenchFixture : IDisposable
    {
        public static readonly string WrenchDirectory = Path.GetFullPath(Path.Combine(
            AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "..", "..", "stubs", "wrench"));

        private readonly Process process;
        private readonly List<string> lines = new List<string>();

        public string PortName { get; }

        public WrenchFixture() : this("ETW-Test", 1234, "seed-a.txt") { }

        public WrenchFixture(string name, long serialNumber, string seedFile)
        {
            int n = 90;
            while (File.Exists("/dev/ttyUSB" + n)) n++;
            PortName = "/dev/ttyUSB" + n;
            process = new Process
            {
                StartInfo = new ProcessStartInfo("mono", string.Format("\"{0}\" {1} \"{2}\" {3} \"{4}\"",
                    Path.Combine(WrenchDirectory, "bin", "wrench.exe"), PortName, name, serialNumber,
                    Path.Combine(WrenchDirectory, seedFile)))
                {
                    UseShellExecute = false,
                    RedirectStandardOutput = true,
                }
            };
            process.OutputDataReceived += (sender, e) => { if (e.Data != null) lock (lines) lines.Add(e.Data); };
            process.Start();
            process.BeginOutputReadLine();
            if (!WaitForLine("ready " + PortName, 10000))
            {
                Dispose();
                throw new Exception("The stand-in wrench did not start on " + PortName);
            }
        }

        /// <summary>
        /// Waits until the stand-in has printed this line; false after the timeout.
        /// </summary>
        public bool WaitForLine(string line, int timeout = 2000)
        {
            return WaitUntil(() => lines.Contains(line), timeout);
        }

        /// <summary>
        /// Waits until the stand-in has printed this many lines that start with the text; false
        /// after the timeout.
        /// </summary>
        public bool WaitForLines(string start, int count, int timeout = 2000)
        {
            return WaitUntil(() => lines.Count(line => line.StartsWith(start)) >= count, timeout);
        }

        /// <summary>
        /// Checks the printed lines every 20 ms until the check holds; false after the timeout.
        /// </summary>
        private bool WaitUntil(Func<bool> printed, int timeout)
        {
            for (int waited = 0; waited <= timeout; waited += 20)
            {
                lock (lines)
                {
                    if (printed()) return true;
                }
                Thread.Sleep(20);
            }
            return false;
        }

        /// <summary>
        /// Stops the stand-in: the port's other end closes and its link goes.
        /// </summary>
        public void Dispose()
        {
            if (!process.HasExited)
            {
                process.Kill();
                process.WaitForExit();
            }
            File.Delete(PortName);
        }
    }
}
