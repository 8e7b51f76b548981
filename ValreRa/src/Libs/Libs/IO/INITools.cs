/*
 * Wraps the Win32 private profile functions from kernel32 to write one key of a section in an INI
 * file and to read it back as a string.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;

namespace ValreRa.Libs.Libs.IO
{
    /*

     INI文件操作类：
     比如：功能参数配置在程序文件下的XXXX.INI文件中
     访问： INITools.WriteINI("节点名称","属性字段名称","属性字段对应的值","存放文件位置路径");
            INITools.ReadINI("节点名称","属性字段名称","存放文件位置路径");
     
     */
    public class INITools
    {
        //写INI文件
        [DllImport("kernel32")]
        private static extern long WritePrivateProfileString(string section, string key, string val, string filePath);
        //读INI文件
        [DllImport("kernel32")]
        private static extern int GetPrivateProfileString(string section, string key, string def, StringBuilder retVal, int size, string filePath);

        /// <summary>
        /// 写ini文件，写到指定的段落的键值中
        /// </summary>
        /// <param name="section">节点名称</param>
        /// <param name="key">键名</param>
        /// <param name="value">键值</param>
        /// <param name="iniPath">ini文件所在的绝对路径</param>
        public static void WriteINI(string section, string key, string value,string iniPath)
        {
            // The native return value is discarded, so a failed write is not reported to the
            // caller.
            WritePrivateProfileString(section, key, value, iniPath);
        }
        /// <summary>
        /// 读取ini文件，从段落中读取键值
        /// </summary>
        /// <param name="section">节点名称</param>
        /// <param name="key">键名</param>
        /// <param name="iniPath">ini文件所在的绝对路径</param>
        /// <returns></returns>
        public static string ReadINI(string section, string key, string iniPath)
        {
            // Values longer than this 255-character buffer come back truncated.
            StringBuilder temp = new StringBuilder(255);
            // The empty default means a missing file, section or key all read as an empty string.
            // Trim also drops surrounding whitespace from real values.
            GetPrivateProfileString(section, key, "", temp, temp.Capacity, iniPath);
            return temp.ToString().Trim();            
        }

    }
}
