/*
 * Text and encoding helpers: writing and reading text files, Base64 and AES string conversion, hex
 * formatting of bytes, and filtering a string down to printable ASCII. Writes go through
 * WriteTextLine, which relies on PathTools.CreateDirectory to make the parent folders first;
 * ReadTextLines builds on ReadText.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace ValreRa.Libs.IO
{
    public class TextTools
    {
        /// <summary>
        /// 写入text文本
        /// </summary>
        public static void WriteText(string path, string text)
        {
            WriteTextLine(path, new string[] { text });
        }

        /// <summary>
        /// 写入text文本
        /// </summary>
        public static void WriteTextLine(string path, string[] lines)
        {
            try
            {
                // Parent folders are created here. CreateDirectory leaves out the last segment
                // only when it contains a dot, so the file name is expected to have an extension.
                PathTools.CreateDirectory(path);
                // FileMode.Create replaces an existing file; every line, including the last, ends
                // with a line terminator.
                using (StreamWriter sw = new StreamWriter(new FileStream(path, FileMode.Create, FileAccess.Write)))
                {
                    foreach (string line in lines)
                    {
                        sw.WriteLine(line);
                    }
                    sw.Flush();
                    sw.Close();
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                throw;
            }
        }

        /// <summary>
        /// 读取text文本
        /// </summary>
        public static List<string> ReadTextLineList(string path)
        {
            // With OpenOrCreate, a missing file is created empty instead of throwing, which gives
            // an empty list.
            FileStream fs = new FileStream(path, FileMode.OpenOrCreate, FileAccess.Read);
            StreamReader sr = new StreamReader(fs);

            // Splitting on both '\r' and '\n' with RemoveEmptyEntries handles "\r\n" endings, but
            // it also drops blank lines in the file.
            string[] lines = sr.ReadToEnd().Split(new char[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
            List<string> result = new List<string>();
            foreach (string s in lines)
            {
                result.Add(s);
            }
            fs.Flush();
            fs.Close();
            sr.Close();

            return result;
        }

        /// <summary>
        /// Base64加密
        /// </summary>
        public static string Base64Encrypt(string source)
        {
            // Produces the Base64 form of the UTF-8 bytes, so "abc" gives "YWJj"; a null source
            // throws here, outside the try.
            byte[] bytes = Encoding.UTF8.GetBytes(source);
            try
            {
                return Convert.ToBase64String(bytes);
            }
            catch
            {
                return source;
            }
        }

        /// <summary>
        /// Base64解密
        /// </summary>
        public static string Base64Decrypt(string result)
        {
            try
            {
                byte[] bytes = Convert.FromBase64String(result);
                return Encoding.UTF8.GetString(bytes);
            }
            catch
            {
                // Input that is not valid Base64 comes back unchanged, so the result alone does
                // not show whether decoding took place.
                return result;
            }
        }

        /// <summary>
        /// AES加密，采用utf8编码方式加密
        /// </summary>
        /// <param name="str">原字符串</param>
        /// <param name="key">密钥</param>
        /// <returns>加密后的字符串</returns>
        public static string AESEncrypt(string str, string key)
        {
            try
            {
                // Null or empty input yields null instead of ciphertext.
                if (string.IsNullOrEmpty(str)) return null;
                Byte[] toEncryptArray = Encoding.UTF8.GetBytes(str);

                // The key is the UTF-8 bytes of key and must come to 16, 24 or 32 bytes, or
                // setting it throws; a 16-character ASCII key gives AES-128. ECB mode uses no IV,
                // so the same text and key always give the same output.
                RijndaelManaged rm = new RijndaelManaged
                {
                    Key = Encoding.UTF8.GetBytes(key),
                    Mode = CipherMode.ECB,
                    Padding = PaddingMode.PKCS7
                };

                ICryptoTransform cTransform = rm.CreateEncryptor();
                Byte[] resultArray = cTransform.TransformFinalBlock(toEncryptArray, 0, toEncryptArray.Length);

                // PKCS7 pads to whole 16-byte blocks: a 5-byte input becomes 16 bytes (24 Base64
                // characters), and a 16-byte input becomes 32 bytes (44 characters).
                return Convert.ToBase64String(resultArray, 0, resultArray.Length);
            }
            catch
            {
                //失败时抛出，不把原文当作密文返回
                throw;
            }
        }

        /// <summary>
        /// AES解密，采用utf8编码方式解密
        /// </summary>
        /// <param name="str">待解密的字符串</param>
        /// <param name="key">密钥</param>
        /// <returns>解密后的字符串</returns>
        public static string AESDecrypt(string str, string key)
        {
            try
            {
                if (string.IsNullOrEmpty(str)) return null;
                // The input must be Base64 produced by AESEncrypt with the same key. Bad Base64
                // throws, and a wrong key usually fails the padding check and throws.
                Byte[] toEncryptArray = Convert.FromBase64String(str);

                RijndaelManaged rm = new RijndaelManaged
                {
                    Key = Encoding.UTF8.GetBytes(key),
                    Mode = CipherMode.ECB,
                    Padding = PaddingMode.PKCS7
                };

                ICryptoTransform cTransform = rm.CreateDecryptor();
                Byte[] resultArray = cTransform.TransformFinalBlock(toEncryptArray, 0, toEncryptArray.Length);

                return Encoding.UTF8.GetString(resultArray);
            }
            catch
            {
                //失败时抛出，不把原文当作解密结果返回
                throw;
            }
        }

        /// <summary>
        /// 读取text文本
        /// </summary>
        public static string ReadText(string path)
        {
            // Uses the same OpenOrCreate behaviour as ReadTextLineList, so a missing file reads as
            // an empty string.
            FileStream fs = new FileStream(path, FileMode.OpenOrCreate, FileAccess.Read);
            StreamReader sr = new StreamReader(fs);

            string text = sr.ReadToEnd();
            fs.Flush();
            fs.Close();
            sr.Close();

            return text;
        }

        /// <summary>
        /// 读取text文本
        /// </summary>
        public static string[] ReadTextLines(string path)
        {
            string fileContent = ReadText(path);
            return fileContent.Split(new char[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
        }

        /// <summary>
        /// An upper-case digit table, indexed by a 4-bit value.
        /// </summary>
        static char[] hexDigits = { '0', '1', '2', '3', '4', '5', '6', '7', '8',
                '9', 'A', 'B', 'C', 'D', 'E', 'F' };

        /// <summary>
        /// 将字节数组转化为等价的16进制字符串
        /// </summary>
        /// <param name="bytes">字节数组</param>
        /// <returns>返回等价的16进制字符串</returns>
        public static String ToHexString(byte[] bytes)
        {
            int len = bytes.Length;
            char[] buf = new char[len * 2];
            for (int i = 0; i < len; i++)
            {
                // 把高4位和低4位分别转化成等价的16进制字符
                int b = bytes[i];
                // The shift runs before the mask, so byte 0xAF (175) gives 175 >> 4 = 10, which is
                // 'A', and 175 & 0xF = 15, which is 'F'. The result is always twice as long as the
                // input.
                buf[i * 2] = hexDigits[b >> 4 & 0xf];
                buf[i * 2 + 1] = hexDigits[b & 0xf];
            }
            return new String(buf);
        }

        /// <summary>
        /// 返回干净的字符串,只有字符串里面出现了ASCALL及ASCALL以外的字符才需要考虑才处理
        /// </summary>
        public static string ReturnCleanASCII(string s)
        {
            StringBuilder sb = new StringBuilder(s.Length);
            foreach (char c in s)
            {
                // Keeps only codes 32 to 127, except comma and double quote, so tabs, line breaks
                // and all non-ASCII characters are removed; "a,\"b\tc" becomes "abc".
                if (c <= 127 && c >= 32 && c != ',' && c != '\"')//避免字符串中又",que  
                {
                    sb.Append(c);
                }
            }
            return sb.ToString();
        }

    }
}
