/*
 * Checks file helpers against real folders from TestDir: FileMonitor raising FoundNew for a file
 * that matches its pattern; PathTools creating folders, finding files newer than a moving time
 * mark and copying folders; StreamTools and TextTools reading and writing files; and the Base64,
 * AES and hex helpers in TextTools. The PathTools test depends on file write times, so it sets
 * them explicitly.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Threading;
using ValreRa.Libs.IO;
using Xunit;

namespace ValreRa.Libs.Tests
{
    public class IOTests
    {
        [Fact]
        public void FileMonitorReportsNewMatchingFile()
        {
            string dir = TestDir.Created();
            string found = null;
            ManualResetEventSlim raised = new ManualResetEventSlim();
            FileMonitor monitor = new FileMonitor { MonitorDirectory = dir, Pattern = ".csv" };
            // The ?? keeps the first report if FoundNew is raised again.
            monitor.FoundNew += (sender, newFiles) => { found = found ?? newFiles[0]; raised.Set(); };
            monitor.StartMonitor();

            // The .txt file comes first but does not match the pattern, so the first report must
            // be record.csv.
            File.WriteAllText(Path.Combine(dir, "note.txt"), "");
            File.WriteAllText(Path.Combine(dir, "record.csv"), "1");

            Assert.True(raised.Wait(5000));
            Assert.Equal(Path.Combine(dir, "record.csv"), found);
        }

        [Fact]
        public void PathToolsCreatesFindsNewAndCopies()
        {
            string root = TestDir.New();
            string file = Path.Combine(root, "a", "b", "n.txt");
            // CreateDirectory is given a file path and creates its parent folders, not a folder
            // named n.txt.
            PathTools.CreateDirectory(file);
            File.WriteAllText(file, "1");
            // The dotted folder name v1.2 must not be taken for a file name; only the last part,
            // n.txt, is.
            PathTools.CreateDirectory(Path.Combine(root, "v1.2", "log", "n.txt"));
            Assert.True(Directory.Exists(Path.Combine(root, "v1.2", "log")));

            // A mark one minute in the past makes the file just written the only new one.
            DateTime last = DateTime.Now.AddMinutes(-1);
            Assert.Equal(new[] { file }, PathTools.GetNewFiles(root, ref last, "*.txt"));
            for (int i = 0; i < 8; i++) File.WriteAllText(Path.Combine(root, i + ".txt"), "");
            string[] listed = Directory.GetFiles(root, "*.txt");
            // Out of order: the first file listed is the newest.
            for (int i = 0; i < listed.Length; i++) File.SetLastWriteTime(listed[i], DateTime.Now.AddMinutes(1).AddSeconds(-i));
            // again copies the mark, so the overload that takes an array of patterns sees the same
            // eight files on its own.
            DateTime again = last;
            // The eight files are dated a minute ahead, each one a second older than the file
            // listed before it. GetNewFiles must return all eight and move last to the newest
            // time, not to the time of the last file listed, so the next call returns none.
            Assert.Equal(8, PathTools.GetNewFiles(root, ref last, "*.txt").Length);
            Assert.Empty(PathTools.GetNewFiles(root, ref last, "*.txt"));
            Assert.Equal(8, PathTools.GetNewFiles(root, ref again, new[] { "*.txt" }).Length);
            Assert.Empty(PathTools.GetNewFiles(root, ref again, new[] { "*.txt" }));
            // New two levels down: the folders' own times don't change.
            string deep = Path.Combine(root, "a", "b", "deep.txt");
            File.WriteAllText(deep, "");
            // deep.txt is dated two minutes ahead, past both marks, so both overloads must search
            // subfolders and not rely on folder times.
            File.SetLastWriteTime(deep, DateTime.Now.AddMinutes(2));
            Assert.Equal(new[] { deep }, PathTools.GetNewFiles(root, ref last, "*.txt"));
            Assert.Equal(new[] { deep }, PathTools.GetNewFiles(root, ref again, new[] { "*.txt" }));

            // The source folder is copied by name into the target, which gives copy/a/b/n.txt.
            PathTools.CopyDirectoryAndFiles(Path.Combine(root, "a"), Path.Combine(root, "copy"));
            Assert.Equal("1", File.ReadAllText(Path.Combine(root, "copy", "a", "b", "n.txt")));
        }

        [Fact]
        public void StreamToolsWriteAndReadFileBytes()
        {
            string dir = TestDir.Created();
            string file = Path.Combine(dir, "a.bin");
            // StreamToFile writes the stream's bytes, 255 included, and FileToByte reads them back
            // unchanged.
            StreamTools.StreamToFile(new MemoryStream(new byte[] { 1, 2, 255 }), file);
            Assert.Equal(new byte[] { 1, 2, 255 }, StreamTools.FileToByte(file));

            // Bytes2File replaces the earlier content instead of appending to it.
            StreamTools.Bytes2File(new byte[] { 9 }, file);
            Assert.Equal(new byte[] { 9 }, StreamTools.File2Bytes(file));
            // A missing file gives an empty array; writing into a missing folder throws
            // DirectoryNotFoundException instead of creating the folder.
            Assert.Empty(StreamTools.File2Bytes(Path.Combine(dir, "missing.bin")));
            Assert.Throws<DirectoryNotFoundException>(() => StreamTools.StreamToFile(new MemoryStream(new byte[] { 1 }), Path.Combine(dir, "missing", "a.bin")));
        }

        [Fact]
        public void TextToolsWriteTextBase64AesAndHex()
        {
            // The sub folder does not exist yet, so WriteTextLine must create it.
            string file = Path.Combine(TestDir.New(), "sub", "t.txt");
            TextTools.WriteTextLine(file, new[] { "扭力", "12.5" });
            Assert.Equal(new[] { "扭力", "12.5" }, TextTools.ReadTextLines(file));
            // WriteText overwrites the file, so only N remains.
            TextTools.WriteText(file, "N");
            Assert.Equal(new[] { "N" }, TextTools.ReadTextLines(file));
            // Writing to a folder's path must throw UnauthorizedAccessException.
            Assert.Throws<UnauthorizedAccessException>(() => TextTools.WriteText(Path.GetDirectoryName(file), "N"));
            // Lines written with CRLF endings must read back as two lines from both the array
            // reader and the list reader.
            File.WriteAllText(file, "扭力\r\n12.5\r\n");
            Assert.Equal(new[] { "扭力", "12.5" }, TextTools.ReadTextLines(file));
            Assert.Equal(new[] { "扭力", "12.5" }, TextTools.ReadTextLineList(file));

            Assert.Equal("5L2g5aW9", TextTools.Base64Encrypt("你好"));
            Assert.Equal("你好", TextTools.Base64Decrypt("5L2g5aW9"));
            // The AES key has 16 characters; a 9-character key makes AESEncrypt throw
            // CryptographicException.
            string secret = TextTools.AESEncrypt("扭力 12.5 N·m", "0123456789abcdef");
            Assert.NotEqual("扭力 12.5 N·m", secret);
            Assert.Equal("扭力 12.5 N·m", TextTools.AESDecrypt(secret, "0123456789abcdef"));
            Assert.Throws<CryptographicException>(() => TextTools.AESEncrypt("扭力 12.5 N·m", "short key"));

            // Hex output is uppercase, two digits per byte and has no separator; ReturnCleanASCII
            // drops the comma, quote and tab.
            Assert.Equal("00AB0F", TextTools.ToHexString(new byte[] { 0x00, 0xAB, 0x0F }));
            Assert.Equal("abc", TextTools.ReturnCleanASCII("a,\"b\tc"));
        }
    }
}
