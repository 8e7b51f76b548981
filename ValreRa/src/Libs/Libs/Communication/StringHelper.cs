/*
 * Turns byte arrays into spaced hex or three-digit decimal text, or into ASCII or UTF-8 strings.
 * It also tests strings for digits, cuts them by left, right or mid expressions, reads a bracketed
 * decimal count, and pads or truncates them to a fixed width. The methods share only the two digit
 * tables and otherwise stand alone.
 */
using System;
using System.Text;
namespace ValreRa.Libs.Libs.Communication
{
    /// <summary>
    /// 字符串操作工具类
    /// </summary>
    public class StringHelper
    {
        //16进制数字字符集
        static char[] hexDigits = { '0', '1', '2', '3', '4', '5', '6', '7', '8', '9', 'A', 'B', 'C', 'D', 'E', 'F' };
        //10进制数字字符集
        static char[] decimalDigits = { '0', '1', '2', '3', '4', '5', '6', '7', '8', '9' };

        /// <summary>
        /// 字节数组转为十六进制字符串
        /// </summary>
        /// <param name="bytes">数据</param>
        /// <param name="length">长度</param>
        /// <returns></returns>
        public static string ToHexString(byte[] bytes, int length)
        {
            // Each byte takes three chars, two hex digits and a space, so {0x0A, 0xFF} gives "0A
            // FF " with a trailing space. length must not exceed bytes.Length.
            char[] chars = new char[length * 3];
            for (int i = 0; i < length; i++)
            {
                int bit = bytes[i];
                chars[i * 3]     = hexDigits[bit >> 4];
                chars[i * 3 + 1] = hexDigits[bit & 0xF];
                chars[i * 3 + 2] = ' ';
            }
            return new string(chars);
        }

        public static string ToDecimalString(byte[] bytes, int length)
        {
            // Four chars per byte, three zero-padded decimal digits and a space, so 7 becomes "007
            // " and 255 becomes "255 ".
            char[] chars = new char[length * 4];
            for (int i = 0; i < length; i++)
            {
                int bit = bytes[i];
                for (int j = 0; j <= 2; j++)
                {
                    // Divides by 100, 10 and 1 in turn and keeps the remainder. For 255 this gives
                    // 2 remainder 55, then 5 remainder 5, then 5.
                    chars[i * 4 + j] = decimalDigits[bit / (int)Math.Pow(10, 2 - j)];
                    bit = bit % (int)Math.Pow(10, (2 - j));
                }
                chars[i * 4 + 3] = ' ';
            }
            return new string(chars);
        }

        /// <summary>
        /// 字符数字数组转为对应的ASCII字符串
        /// </summary>
        /// <param name="bytes">数据</param>
        /// <param name="length">长度</param>
        /// <returns></returns>
        public static string ToString(byte[] bytes, int startIndex, int length)
        {
            string s = "";
            for (int index = startIndex; index < startIndex + length; index++)
            {
                // Each byte value becomes the char with that code, so 0x41 gives 'A'. The range
                // runs from startIndex to startIndex + length - 1.
                s += string.Format("{0}", Convert.ToChar(bytes[index]));
            }
            return s;
        }

        /// <summary>
        /// 解析Utf-8字节为字符串
        /// </summary>
        /// <param name="bytes">数据</param>
        /// <param name="startIndex">启示索引</param>
        /// <param name="length">长度</param>
        /// <returns>  </returns>
        public static string ToChineseString(byte[] bytes, int startIndex, int length)
        {
            string tempstr = string.Empty;
            // A decoding or range error leaves string.Empty as the result.
            try
            {
                tempstr = Encoding.GetEncoding("utf-8").GetString(bytes, startIndex, length);
            }
            catch { }
            return tempstr;
        }

        /// <summary>
        /// 判断数值型
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static bool IsNumeric(string str)
        {
            // Surrounding whitespace is ignored. Only ASCII digits pass, so "-1", "1.5" and an
            // all-blank string give false.
            str = str.Trim();
            char[] ch = new char[str.Length];

            ch = str.ToCharArray();
            if (ch.Length == 0)
                return false;

            for (int i = 0; i < str.Length; i++)
            {
                if (ch[i] < '0' || ch[i] > '9')
                    return false;
            }

            return true;
        }

        /// <summary>
        /// 截取字符串
        /// </summary>
        /// <param name="srcString"></param>
        /// <param name="subStringExpression"></param>
        /// <returns></returns>
        public static string GetSubString(string srcString, string subStringExpression)
        {
            // Expressions look like "left(3)", "right(3)" or "mid(2,3)" and are matched
            // case-insensitively by prefix. A null or empty expression, or any other prefix,
            // returns srcString unchanged.
            if (subStringExpression == null || subStringExpression.Equals(""))
                return srcString;
            string resultString = string.Empty;
            if (subStringExpression.StartsWith("left", StringComparison.OrdinalIgnoreCase))
            {
                // The count is the text between the first '(' and the first ')', so "left(3)" on
                // "ABCDEF" gives "ABC". A missing bracket, a non-number or a count past the end
                // lands in the catch and returns srcString.
                int bracketBegin = subStringExpression.IndexOf('(') + 1;
                int bracketEnd   = subStringExpression.IndexOf(')');
                try
                {
                    resultString = subStringExpression.Substring(bracketBegin, bracketEnd - bracketBegin);
                    int length   = Convert.ToInt32(resultString);
                    resultString = srcString.Substring(0, length);
                }
                catch
                {
                    resultString = srcString;
                }
                return resultString;
            }
            else if (subStringExpression.StartsWith("right", StringComparison.OrdinalIgnoreCase))
            {
                int bracketBegin = subStringExpression.IndexOf('(') + 1;
                int bracketEnd   = subStringExpression.IndexOf(')');
                try
                {
                    resultString = subStringExpression.Substring(bracketBegin, bracketEnd - bracketBegin);
                    int length   = Convert.ToInt32(resultString);
                    // Takes the last length chars, so "right(2)" on "ABCDEF" gives "EF".
                    resultString = srcString.Substring(srcString.Length - length, length);
                }
                catch
                {
                    resultString = srcString;
                }
                return resultString;
            }
            else if (subStringExpression.StartsWith("mid", StringComparison.OrdinalIgnoreCase))
            {
                int bracketBegin = subStringExpression.IndexOf('(') + 1;
                int bracketEnd   = subStringExpression.IndexOf(')');
                try
                {
                    resultString     = subStringExpression.Substring(bracketBegin, bracketEnd - bracketBegin);
                    // mid takes a zero-based start and a length, so "mid(1,3)" on "ABCDEF" gives
                    // "BCD". A missing comma falls to the catch.
                    string[] bracket = resultString.Split(',');
                    bracketBegin = Convert.ToInt32(bracket[0]);
                    int length   = Convert.ToInt32(bracket[1]);
                    resultString = srcString.Substring(bracketBegin, length);
                }
                catch
                {
                    resultString = srcString;
                }
                return resultString;
            }
            else
            {
                return srcString;
            }
        }

        /// <summary>
        /// 获取小数点的精度
        /// </summary>
        /// <param name="srcFormat"></param>
        /// <returns></returns>
        public static int GetMultiplier(string srcFormat)
        {
            // Reads the number in brackets after the first '.', so "0.(2)" gives 2. With no '.'
            // the result is 0, and a '.' with no bracketed number after it throws from Substring
            // or Convert.
            string[] sArray = srcFormat.Split('.');
            if (sArray.Length == 1)
                return 0;
            string ss = sArray[1];
            int left  = ss.IndexOf('(');
            int right = ss.IndexOf(')');
            return Convert.ToInt32(ss.Substring(left + 1, right - left - 1));
        }

        /// <summary>
        /// 在数字前补零
        /// </summary>
        /// <param name="number"></param>
        /// <param name="targetStringlength"></param>
        public static string FromInt(int number, int targetStringlength)
        {
            if (targetStringlength <= 0) throw new ArgumentOutOfRangeException("targetStringLength", "不能为零或负数。");
            StringBuilder builder = new StringBuilder();
            // Builds a custom format of one '0' followed by targetStringlength - 1 '#' signs, for
            // example "{0:0##}" for 3.
            builder.Append("{0:0");
            for (int i = 0; i < targetStringlength - 1; i++)
            {
                builder.Append("#");
            }
            builder.Append("}");
            return string.Format(builder.ToString(), number);
        }

        /// <summary>
        /// 实现字符串的LEFT补齐
        /// </summary>
        /// <param name="s"></param>
        /// <param name="pad"></param>
        /// <param name="len"></param>
        /// <returns></returns>
        public static string PadLeft(string s, char pad, int len)
        {
            // Returns exactly len chars. Shorter strings are padded on the left and longer ones
            // keep their last len chars, so ("7", '0', 3) gives "007" and ("12345", '0', 3) gives
            // "345".
            string ret = s;

            if (len > ret.Length)
                ret = ret.PadLeft(len, pad);

            if (len < ret.Length)
                ret = ret.Substring(ret.Length - len);

            return ret;
        }

        /// <summary>
        /// 实现字符串的RIGHT补齐
        /// </summary>
        /// <param name="s"></param>
        /// <param name="pad"></param>
        /// <param name="len"></param>
        /// <returns></returns>
        public static string PadRight(string s, char pad, int len)
        {
            // Pads on the right or keeps the first len chars, so ("ab", ' ', 4) gives "ab  " and
            // ("abcdef", ' ', 4) gives "abcd".
            string ret = s;

            if (len > ret.Length)
                ret = ret.PadRight(len, pad);

            if (len < ret.Length)
                ret = ret.Remove(len);

            return ret;
        }
    }
}
