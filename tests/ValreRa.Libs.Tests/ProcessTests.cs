using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using ValreRa.Libs.TTS;
using Xunit;

namespace ValreRa.Libs.Tests
{
    using ProcessObject = ValreRa.Libs.ProcessObject.ProcessObject;

    public class ProcessTests
    {
        [Fact]
        public void ProcessObjectStartsFindsAndEnds()
        {
            // ProcessStart passes the file's own name as the argument: a copy of sleep named
            // "infinity" runs "infinity infinity" and sleeps until it is ended.
            string exe = Path.Combine(TestDir.Created(), "infinity");
            File.Copy("/bin/sleep", exe);
            ProcessObject process = new ProcessObject("infinity", exe);
            Assert.False(process.ProcessExists());

            process.ProcessStart();
            Assert.True(SpinWait.SpinUntil(process.ProcessExists, 5000));
            process.ProcessStop();
            Assert.True(SpinWait.SpinUntil(() => !process.ProcessExists(), 5000));
        }

        /// <summary>
        /// Needs a display (xvfb-run): the stand-in speech server (stubs/User32.TTSServer) is a window.
        /// </summary>
        [Fact]
        public async Task TTSHelperSendsTextToSpeechServerWindow()
        {
            ProcessStartInfo start = new ProcessStartInfo("mono", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SISTTSServer.exe") + "\"")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true
            };
            using (Process server = Process.Start(start))
            {
                try
                {
                    TTSHelper tts = new TTSHelper();
                    tts.Init();
                    Task<string> shown = server.StandardOutput.ReadLineAsync();
                    // Alarm only looks the window up again while it is not found.
                    for (int i = 0; i < 100 && await Task.WhenAny(shown, Task.Delay(100)) != shown; i++)
                        tts.Alarm("扭矩 12.5 N·m 合格");
                    Assert.True(shown.IsCompleted);
                    Assert.Equal("扭矩 12.5 N·m 合格", await shown);
                }
                finally
                {
                    server.Kill();
                }
            }
        }
    }
}
