/*
 * Moves bytes between memory, streams and files: writing a MemoryStream to disk, reading a whole
 * file into a byte array, and writing a byte array back out.
 */
using System;
using System.IO;

namespace ValreRa.Libs.IO
{
    public class StreamTools
    {
        /// <summary>
        /// Stream写入文件
        /// </summary>
        public static void StreamToFile(MemoryStream stream, string desPath)
        {
            try
            {
                using (FileStream fs = new FileStream(desPath, FileMode.Create))
                {
                    // WriteTo copies the stream's entire buffer whatever its current Position;
                    // FileMode.Create above replaces any existing file.
                    stream.WriteTo(fs);
                    fs.Flush();
                    fs.Close();
                }
            }
            catch (Exception ex)
            {
                // The message is written to the console, and the exception is rethrown unchanged
                // to the caller.
                Console.WriteLine(ex.Message);
                throw;
            }
        }

        /// <summary>
        /// File转Byte
        /// </summary>
        public static byte[] FileToByte(string filePath)
        {
            // A missing file throws here, while File2Bytes below returns an empty array instead.
            FileStream fs = new FileInfo(filePath).OpenRead();

            // 把 Stream 转换成 byte[]
            byte[] bytes = new byte[fs.Length];
            fs.Read(bytes, 0, Convert.ToInt32(fs.Length));
            fs.Flush();
            fs.Close();

            return bytes;
        }

        /// <summary>
        /// 文件转换成 BYTE[].
        /// </summary>
        public static byte[] File2Bytes(string path)
        {
            if (!File.Exists(path))
                return new byte[0];

            FileInfo fi = new FileInfo(path);
            byte[] buff = new byte[fi.Length];

            FileStream fs = fi.OpenRead();
            fs.Read(buff, 0, Convert.ToInt32(fs.Length));
            fs.Close();
            return buff;
        }

        /// <summary>
        /// Byte[]写入Path指定的文件中去
        /// </summary>
        public static void Bytes2File(byte[] buff, string savepath)
        {
            if (File.Exists(savepath))
            {
                // The file is deleted first because FileMode.CreateNew throws when the file
                // already exists.
                File.Delete(savepath);
            }

            FileStream fs = new FileStream(savepath, FileMode.CreateNew);

            BinaryWriter writer = new BinaryWriter(fs);
            writer.Write(buff, 0, buff.Length);
            writer.Close();
            fs.Close();
        }
    }
}
