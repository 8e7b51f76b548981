/*
 * Checks the ValreRa IO helpers that touch outside state: the exe's config file through
 * ConfigTools, a workbook window from ExcelFile, a key lookup in a CSV through ExcelHelper driven
 * by the console, and INI files through INITools. Files go to folders from TestDir. The config
 * test writes into the test run's own config, and the Excel test waits for a window, so it needs a
 * display.
 */
using System;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using ValreRa.Libs.Libs.IO;
using Xunit;

namespace ValreRa.Libs.Tests
{
    public class ConfigAndFileTests
    {
        [Fact]
        public void ConfigToolsSavesAndReadsSettingsAndConnectionStrings()
        {
            // A new GUID on each run proves the value read back was written now and not left over
            // from an earlier run.
            string value = Guid.NewGuid().ToString("N");
            Assert.True(ConfigTools.SetConfigValue("ValreRa.Test", value));
            Assert.Equal(value, ConfigTools.GetConfigValue("ValreRa.Test"));

            // Mono's RefreshSection re-reads nothing once the configuration is loaded: a saved
            // connection string is read from the file here, the configured one through ConfigTools.
            ConfigTools.UpdateConnectionStringsConfig("ValreRa.TestDb", "Data Source=" + value);
            // The saved connection string is checked in a freshly opened copy of the file.
            Configuration saved = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            Assert.Equal("Data Source=" + value, saved.ConnectionStrings.ConnectionStrings["ValreRa.TestDb"].ConnectionString);
            // GetConnectionValue must return a connection string that the configuration already
            // held when it was loaded.
            Assert.Equal("Data Source=etw.db", ConfigTools.GetConnectionValue("ETW"));
        }

        /// <summary>
        /// Needs a display (xvfb-run): the Excel stand-in shows the workbook in a window.
        /// </summary>
        [Fact]
        public void ExcelFileOpensWorkbookAndShowsIt()
        {
            string path = Path.Combine(TestDir.Created(), "torque.xlsx");
            // The workbook is sixteen zero bytes; the test only checks that Show leads, within 10
            // seconds, to an open form whose title contains the file name.
            File.WriteAllBytes(path, new byte[16]);
            ExcelFile excel = new ExcelFile(path);
            excel.Show();
            Assert.True(SpinWait.SpinUntil(() => Application.OpenForms.Cast<Form>().Any(f => f.Text.Contains("torque.xlsx")), 10000));
        }

        [Fact]
        public void ExcelHelperLooksKeyUpInCsv()
        {
            string csv = Path.Combine(TestDir.Created(), "keys.csv");
            // The CSV is written with encoding 936; the expected output is the second field of the
            // row whose first field matches the key read from the console.
            File.WriteAllText(csv, "A1,扳手\r\nB2,套筒\r\n", Encoding.GetEncoding(936));
            // The console streams are swapped for a string reader and writer and restored in the
            // finally block, so later tests get the real console back.
            TextReader consoleIn = Console.In;
            TextWriter consoleOut = Console.Out;
            StringWriter output = new StringWriter();
            try
            {
                Console.SetOut(output);
                Console.SetIn(new StringReader("B2"));
                // B2 is a key in the file, so SaveAsCSV returns true and prints its value; Z9 is
                // not, so it returns false, prints nothing but whitespace, and leaves the CSV
                // non-empty.
                Assert.True(ExcelHelper.SaveAsCSV("keys.xls", csv));
                Console.SetIn(new StringReader("Z9"));
                Assert.False(ExcelHelper.SaveAsCSV("keys.xls", csv));
                Assert.NotEmpty(File.ReadAllBytes(csv));
            }
            finally
            {
                Console.SetIn(consoleIn);
                Console.SetOut(consoleOut);
            }
            Assert.Equal("套筒", output.ToString().Trim());
        }

        [Fact]
        public void IniToolsWritesAndReadsKeys()
        {
            string ini = Path.Combine(TestDir.Created(), "etw.ini");
            INITools.WriteINI("Port", "Name", "/dev/ttyUSB0", ini);
            INITools.WriteINI("Port", "Baud", "9600", ini);
            INITools.WriteINI("View", "Lang", "zh-CN", ini);
            // Writing Baud a second time replaces its value in place without a duplicate key, and
            // View keeps its own section after Port.
            INITools.WriteINI("Port", "Baud", "115200", ini);

            Assert.Equal(new[] { "[Port]", "Name=/dev/ttyUSB0", "Baud=115200", "[View]", "Lang=zh-CN" }, File.ReadAllLines(ini));
            // Section and key names match regardless of case; a missing key or a missing file
            // gives an empty string.
            Assert.Equal("115200", INITools.ReadINI("port", "baud", ini));
            Assert.Equal("zh-CN", INITools.ReadINI("View", "Lang", ini));
            Assert.Equal("", INITools.ReadINI("View", "Name", ini));
            Assert.Equal("", INITools.ReadINI("Port", "Name", ini + ".missing"));
        }
    }
}
