using System;
using System.Text;
using System.IO;
using System.Data.OleDb;

namespace ValreRa.Libs.Libs.IO
{
    public class ExcelHelper
    {
        /// <summary>
        /// 将excel文件另存为csv文件
        /// </summary>
        /// <param name="xslPath">excel文件全名</param>
        /// <param name="csvPath">csv文件的全名</param>
        /// <returns></returns>
        public static Boolean SaveAsCSV(string xslPath, string csvPath)
        {
            #region
            // Only csvPath is read; xslPath is never opened. The file is read with code page 936,
            // FileShare.None locks it, and it is closed on every path.
            StreamReader sr = new StreamReader(new FileStream(csvPath, FileMode.Open, FileAccess.Read, FileShare.None), Encoding.GetEncoding(936));
            try
            {
                string line = "";
                string mima = "";
                // The lookup key comes from console input, so this method is usable only in a
                // console process.
                mima = Console.ReadLine();
                while (line != null)
                {
                    line = sr.ReadLine();
                    string[] str = new string[2];
                    // Each line needs at least two comma-separated fields. At end of file line is
                    // null, and the exception from Split makes the method return false.
                    str = line.Split(',');
                    string a = str[0];
                    string b = str[1];
                    if (a == mima)
                    {
                        Console.WriteLine(b);
                        break;
                    }
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
            finally
            {
                sr.Close();
            }

            #endregion
        }
    }
}
