/*
 * Checks LogTools. WriteRalLog appends lines to a day file in a month folder under the given
 * directory, must keep every line when eight threads write at once, and can encrypt a line with
 * AES. The category writers let only the categories allowed by the config reach the file named by
 * Logging.File.
 */
using System;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Threading;
using ValreRa.Libs.IO;
using ValreRa.Libs.Libs.Log;
using Xunit;

namespace ValreRa.Libs.Tests
{
    public class LogToolsTests
    {
        [Fact]
        public void DayLogKeepsEveryLineFromManyThreads()
        {
            string dir = TestDir.New();
            // Eight threads write 100 lines each; with the encrypted line the file must hold
            // exactly 801 lines, so no write may be lost or merged.
            Thread[] threads = Enumerable.Range(0, 8).Select(t => new Thread(() =>
            {
                for (int i = 0; i < 100; i++)
                    LogTools.WriteRalLog("{" + t + "} " + i, dir);
            })).ToArray();
            Array.ForEach(threads, t => t.Start());
            Array.ForEach(threads, t => t.Join());
            LogTools.WriteRalLog("{aes}", dir, "0123456789abcdef");

            // The file path is dir/yyyy-MM/yyyy-MM-dd.log for today's date.
            string[] lines = File.ReadAllLines(Path.Combine(dir, DateTime.Now.ToString("yyyy-MM"), DateTime.Now.ToString("yyyy-MM-dd") + ".log"));
            Assert.Equal(801, lines.Length);
            Assert.Contains(lines, l => l.EndsWith(" -- {7} 99"));
            Assert.EndsWith(" -- {aes}", TextTools.AESDecrypt(lines[800], "0123456789abcdef"));
        }

        [Fact]
        public void CategoryLogWritesOnlyConfiguredCategories()
        {
            // App.config lets "Error" and "Debug" through.
            string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ConfigurationManager.AppSettings["Logging.File"]);
            // Deleting the file first leaves only the lines this test writes.
            File.Delete(file);
            LogTools.WriteInfo("i");
            LogTools.WriteWarning("w");
            LogTools.WriteError("e");
            LogTools.WriteCritical("c");
            LogTools.WriteDebug("d");

            string[] lines = File.ReadAllLines(file);
            Assert.Equal(2, lines.Length);
            // After the category and a level name, the message is stored Base64 encoded.
            Assert.EndsWith("[Error] Error: " + TextTools.Base64Encrypt("e"), lines[0]);
            Assert.EndsWith("[Debug] Information: " + TextTools.Base64Encrypt("d"), lines[1]);
        }
    }
}
