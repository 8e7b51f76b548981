/*
 * Provides two logging paths. WriteRalLog appends one line per call to a daily .log file inside a
 * year-month folder, optionally prefixing the time and encrypting the line with
 * TextTools.AESEncrypt. The level methods go through WriteLog, which fills one shared LogEntry
 * under a lock with a category named after the level, a matching severity and a Base64-encoded
 * message. It passes the entry to Enterprise Library's Logger only if the filter named Category
 * Filter accepts the category. WriteHexLogMessage lays out text and bytes as dump rows and can
 * send each row through WriteInfo.
 */
using System;
using System.Collections.Generic;
using System.Text;

using Microsoft.Practices.EnterpriseLibrary.Logging;
using Microsoft.Practices.EnterpriseLibrary.Logging.Filters;

using ValreRa.Libs.IO;
using System.IO;

namespace ValreRa.Libs.Libs.Log
{
    /*
        日志类：调用Microsoft.Practices.EnterpriseLibrary.Logging
        调用方法：LogTools.WriteInfo等进行日志记录
     */

    public class LogTools
    {
        #region ==写入Log文件==
        /// <summary>
        /// Ral Log文件写入锁
        /// </summary>
        private static readonly object ralLogLock = new object();

        /// <summary>
        /// 写入Ral Log文件
        /// </summary>
        /// <param name="log">log内容</param>
        /// <param name="dir">文件夹，会自动建立年月文件夹,当不存在时以当前目录建立文件夹</param>
        /// <param name="autoTime">是否自动生成时间</param>
        public static void WriteRalLog(string log, string dir,string aesiv, bool autoTime = true)
        {
            try
            {
                string newdir = string.Empty;
                // A dir that does not exist as given is resolved against the current directory, so
                // a relative name such as logs lands under the working directory. An absolute path
                // comes back unchanged from Path.Combine and is created as given.
                if (!System.IO.Directory.Exists(dir))
                {
                    newdir = Path.Combine(Environment.CurrentDirectory, dir);
                }
                else
                {
                    newdir = dir;
                }
                if (!System.IO.Directory.Exists(newdir))
                {
                    System.IO.Directory.CreateDirectory(newdir);
                }

                // The folder is named by year and month, and the file below by the full date, so a
                // new file starts each day and a new folder each month.
                string p = DateTime.Now.ToString("yyyy-MM");
                string pDir = Path.Combine(newdir, p);
                if (!System.IO.Directory.Exists(pDir))
                {
                    Directory.CreateDirectory(pDir);
                }

                string f = DateTime.Now.ToString("yyyy-MM-dd");
                if (autoTime)
                {
                    log = string.Format("{0} -- {1}", DateTime.Now.ToString("HH:mm:ss"), log);
                }
                // Encryption covers the whole line, timestamp included, one line at a time. A null
                // or empty aesiv leaves the line as plain text.
                if (!string.IsNullOrEmpty(aesiv))
                {
                    log = TextTools.AESEncrypt(log, aesiv);
                }
                // FileMode.Append creates the file on the first write of the day and appends after
                // that. One thread at a time opens the file, and it is closed even when the write fails.
                lock (ralLogLock)
                {
                    using (System.IO.StreamWriter sw = new System.IO.StreamWriter(new System.IO.FileStream(System.IO.Path.Combine(pDir, f) + ".log", System.IO.FileMode.Append, System.IO.FileAccess.Write)))
                    {
                        sw.WriteLine(log);
                    }
                }
            }
            catch (Exception e)
            {
                // Any failure is only printed to the console, so callers never learn that a line
                // was lost.
                System.Console.WriteLine(e.Message);
            }
        }
        /// <summary>
        /// 写入Ral Log文件
        /// </summary>
        /// <param name="log">log内容</param>
        /// <param name="dir">文件夹，会自动建立年月文件夹,当不存在时以当前目录建立文件夹</param>
        public static void WriteRalLog(string log, string dir)
        {
            // Writes plain text with a timestamp, because no key is passed.
            WriteRalLog(log, dir,string.Empty,true);
        }
        #endregion

        #region 使用微软LogTools的方法
       
        /// <summary>
        /// LogLevel对应的分类，配置文件中需要进行配置
        /// </summary>
        private static readonly string[] CategoryLogLevel = { "Info", "Warning", "Error", "Critical", "Debug" };

        /*
         Microsoft.Practices.EnterpriseLibrary.Logging多线程下写入为线程安全
         使用memberlogEntry从内存中写Log日志，这样快
         */
        private static LogEntry logEntry = new LogEntry();

        /// <summary>
        /// 等级
        /// </summary>
        public enum LogLevel
        {
            Info = 0,       //信息
            Warning = 1,    //警告
            Error = 2,      //错误
            Critical = 3,   //严重
            Debug = 4       //调试
        }

        /// <summary>
        /// 写LOG日志
        /// </summary>
        /// <param name="message"></param>
        /// <param name="level"></param>
        private static void WriteLog(string message, LogLevel level = LogLevel.Info)
        {
            lock (logEntry)
            {
                // Categories are cleared first so that only the current level's category is sent.
                logEntry.Categories.Clear();
                logEntry.Categories.Add(CategoryLogLevel[(int)level]);

                logEntry.TimeStamp = DateTime.Now;                         //写日志时间
                logEntry.Message = TextTools.Base64Encrypt(message);                                //日志内容使用base64编码存放
                switch (level)
                {
                    case LogLevel.Warning:
                        logEntry.Severity = System.Diagnostics.TraceEventType.Warning;
                        break;

                    case LogLevel.Error:
                        logEntry.Severity = System.Diagnostics.TraceEventType.Error;
                        break;

                    case LogLevel.Critical:
                        logEntry.Severity = System.Diagnostics.TraceEventType.Critical;
                        break;

                    case LogLevel.Info:
                    // Debug shares Information severity with Info and is told apart only by its
                    // category.
                    case LogLevel.Debug:
                    default:
                        logEntry.Severity = System.Diagnostics.TraceEventType.Information;
                        break;
                }

                // Entries whose category the configured Category Filter rejects are dropped before
                // Logger.Write.
                bool shouldlog = Logger.GetFilter<CategoryFilter>("Category Filter").ShouldLog(logEntry.Categories);
                if (shouldlog)
                {
                    Logger.Write(logEntry);
                }
            }

        }
        /// <summary>
        /// 写入Log信息
        /// </summary>
        /// <param name="message"></param>
        public static void WriteInfo(string message)
        {
            WriteLog(message, LogLevel.Info);
        }
        /// <summary>
        /// 写入错误
        /// </summary>
        /// <param name="message"></param>
        public static void WriteError(string message)
        {
            WriteLog(message, LogLevel.Error);
        }
        /// <summary>
        /// 写入警告
        /// </summary>
        /// <param name="message"></param>
        public static void WriteWarning(string message)
        {
            WriteLog(message, LogLevel.Warning);
        }
        /// <summary>
        /// 写入严重
        /// </summary>
        /// <param name="message"></param>
        public static void WriteCritical(string message)
        {
            WriteLog(message, LogLevel.Critical);
        }
        /// <summary>
        /// 写入调试
        /// </summary>
        /// <param name="message"></param>
        public static void WriteDebug(string message)
        {
            WriteLog(message, LogLevel.Debug);
        }

        #endregion

        #region 自定义方法
        /// <summary>
        /// 建立通信报文信息
        /// </summary>
        /// <param name="message"></param>
        /// <returns></returns>
        public static string BuildLogMessage(string message)
        {
            // Returns message unchanged, except that a null message becomes an empty string
            // through string.Format.
            StringBuilder sb = new StringBuilder();
            sb.Append(string.Format("{0}", message));
            return sb.ToString();
        }
        /// <summary>
        /// 写带通讯数据的正常报文信息
        /// </summary>
        /// <param name="message"></param>
        /// <param name="buffer"></param>
        /// <param name="onlyReturn">是否只返回不写日志</param>
        public static List<string> WriteHexLogMessage(string message, byte[] buffer, bool onlyReturn = false)
        {
            List<string> ls = new List<string>();

            // Each row takes 48 characters of message and 16 bytes of buffer. The row count is the
            // message length divided by 48, rounded up: 100 characters give 3 rows, and an empty
            // message gives none.
            int rowCount = message.Length / 48;
            int remainingLen = message.Length;

            if (message.Length % 48 != 0)
            {
                rowCount++;
            }
            for (int i = 0; i < rowCount; i++)
            {
                StringBuilder sb = new StringBuilder();
                // remainingLen holds the characters still left. Once fewer than 48 remain, the
                // last row is padded with spaces to keep the ASCII column aligned.
                int nlen = 48 - remainingLen <= 0 ? 48 : remainingLen;

                if (nlen == 48)
                {
                    // The prefix is the row's byte offset in decimal with five digits, so row 1
                    // starts with +00016| .
                    sb.Append(string.Format("+{0:00000}| ", i * 16)).Append(message.Substring(i * 48, nlen)).Append("  |");
                }
                else
                {
                    sb.Append(string.Format("+{0:00000}| ", i * 16)).Append(message.Substring(i * 48, nlen)).Append(' ', 48 - nlen).Append("  |");
                }

                for (int j = 0; j < 16; j++)
                {
                    // Each byte past the end of buffer is padded with one space. Bytes beyond the
                    // last row are never shown, because the row count comes from the message.
                    if (i * 16 + j >= buffer.Length)
                    {
                        //长补空
                        sb.Append(" ");
                        continue;
                    }
                    else
                    {
                        //ASC字符
                        if (buffer[i * 16 + j] >= 48 && buffer[i * 16 + j]< 126)
                        {
                            sb.Append(Convert.ToChar(buffer[i * 16 + j]));
                        }
                        else
                        {
                            sb.Append(".");
                        }
                        // An extra space after the eighth byte splits the 16 bytes into two groups
                        // of 8.
                        if (j == 7)
                        {
                            sb.Append(" ");
                        }
                    }
                }
                sb.Append("|");
                ls.Add(sb.ToString());
                // Each row is returned whether or not it is logged. With onlyReturn set, nothing
                // is written.
                if (!onlyReturn)
                {
                    LogTools.WriteInfo(sb.ToString());
                }
                sb.Clear();
                // remainingLen can drop below zero after the last row, but the loop is bounded by
                // rowCount, not by remainingLen.
                remainingLen -= 48;
            }
            return ls;
        }
        #endregion
    }
}
