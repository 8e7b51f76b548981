using System;
using ValreRa.Libs.Libs.CRC;

namespace ValreRa.Libs.Libs.ConvertTool
{
    public class ConvertTool
    {
        #region 数字顺序
        /// <summary>  
        /// 数字进制位数顺序  
        /// </summary>  
        public enum DigitOrder
        {
            /// <summary>  
            /// 低位到高位  
            /// </summary>  
            LowToHigh = 0,
            /// <summary>  
            /// 高位到低位  
            /// </summary>  
            HighToLow,
            /// <summary>  
            /// 高2为到低2位
            /// </summary>  
            High2ToLow2,
            /// <summary>
            /// 高字节在前：IntToBytes(0x1234, HighFront, 2) 为 { 0x12, 0x34 }
            /// </summary>
            HighFront,
            /// <summary>
            /// 低字节在前：BytesToInt({ 0x34, 0x12 }, LowFront) 为 0x1234
            /// </summary>
            LowFront
        }
        #endregion
        /// <summary>  
        /// 低位到高位 数组 { 3, 2, 1, 0 }  
        /// </summary>  
        private static readonly int[] L2HOrder = { 3, 2, 1, 0 };
        /// <summary>  
        /// 高位到低位 数组 { 0, 1, 2, 3 }  
        /// </summary>  
        private static readonly int[] H2LOrder = { 0, 1, 2, 3 };
        /// <summary>  
        /// // 高2为到低2位 数组 { 2, 3, 0, 1 } 
        /// </summary>  
        private static readonly int[] H22L2Order = { 2, 3, 0, 1 };
        /// <summary>  
        /// 高字节在前 数组 { 1, 0, 3, 2 } 
        /// </summary>  
        private static readonly int[] HFOrder = { 1, 0, 3, 2 };
        #region 字节字符串相互转换
        /// <summary>  
        /// byte数组转int  
        /// </summary>  
        /// <param name="src">byte数组</param>  
        /// <param name="digitOrder">排序方式:高位到低位、 低位到高位</param>  
        /// <returns></returns>  
        public static int BytesToInt(byte[] src, DigitOrder digitOrder)
        {
            int    value = 0;

            //目标长度为4
            byte[] des = new byte[4];
            try
            {
                // At most the first four bytes of src are copied right-aligned, so a short input
                // is zero-padded at the front: {0x12, 0x34} with LowToHigh gives 0x1234. Any
                // exception, such as from a null src, is caught and 0 returned.
                int copyLength = Math.Min(des.Length, src.Length);
                Buffer.BlockCopy(src, 0, des, des.Length - copyLength, copyLength);



                //获取位数顺序，确定数组下标  
                int[]  order;
                // des[order[i]] becomes byte i of the result, counted from the least significant.
                // For {0x12, 0x34, 0x56, 0x78}, LowToHigh gives 0x12345678, HighToLow gives
                // 0x78563412 and High2ToLow2 gives 0x34127856. Any other value acts as LowToHigh.
                switch (digitOrder)
                {
                    case DigitOrder.LowToHigh:
                        order = L2HOrder;
                        break;
                    case DigitOrder.HighToLow:
                        order = H2LOrder;
                        break;
                    case DigitOrder.High2ToLow2:
                    case DigitOrder.LowFront:
                        order = H22L2Order;
                        break;
                    case DigitOrder.HighFront:
                        order = HFOrder;
                        break;
                    default:
                        order = L2HOrder;
                        break;
                }
                for (int i = 0; i < des.Length; i++)
                {
                    int index = order[i];
                    value |= (des[index] & 0xFF) << (i * 8);
                }
            }
            catch
            {
            }
            return value;
        }
        /// <summary>  
        /// int转byte数组  
        /// </summary>  
        /// <param name="value">int</param>  
        ///<param name="digitOrder">排序方式:高位到低位、 低位到高位</param>
        /// <returns></returns>  
        public static byte[] IntToBytes(int value, DigitOrder digitOrder, int desByteCount = 4)
        {
            byte[] des = new byte[desByteCount];
            try
            {
                byte[] src = new byte[4];
                //获取位数顺序，确定数组下标  
                int[]  order;
                switch (digitOrder)
                {
                    case DigitOrder.LowToHigh:
                        order = L2HOrder;
                        break;
                    case DigitOrder.HighToLow:
                        order = H2LOrder;
                        break;
                    case DigitOrder.High2ToLow2:
                    case DigitOrder.LowFront:
                        order = H22L2Order;
                        break;
                    case DigitOrder.HighFront:
                        order = HFOrder;
                        break;
                    default:
                        order = L2HOrder;
                        break;
                }
                // Inverse of the BytesToInt mapping: with LowToHigh, 0x12345678 becomes {0x12,
                // 0x34, 0x56, 0x78}.
                for (int i = 0; i < src.Length; i++)
                {
                    int index = order[i];
                    src[index] = (byte)((value >> i * 8) & 0xFF);
                }
                // desByteCount bytes are kept, those holding the value's low-order bytes: the last
                // ones when the lowest byte lies in the back half (LowToHigh, High2ToLow2 and the
                // orders sharing their arrays), else the first. So 2 with LowToHigh turns 0x1234
                // into {0x12, 0x34}, which BytesToInt reads back as 0x1234. A count above 4 throws
                // inside the try, and an all-zero array is returned.
                Buffer.BlockCopy(src, order[0] >= 2 ? src.Length - desByteCount : 0, des, 0, desByteCount);
            }
            catch
            {
            }
            return des;
        }
        #endregion
    }

}
