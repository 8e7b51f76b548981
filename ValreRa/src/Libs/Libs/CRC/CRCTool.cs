/*
 * Computes, checks and appends a 16-bit CRC that starts at 0xFFFF, uses the reflected polynomial
 * 0xA001 and is stored low byte first. AddCRC16 appends the two bytes that CheckCRC16 later strips
 * off and recomputes from the rest.
 */
using System;

namespace ValreRa.Libs.Libs.CRC
{
    public class CRCTool
    {
        public static Byte[] CRC16(Byte[] data)
        {
            if (data.Length.Equals(0))
                throw new Exception("调用CRC16校验算法,（低字节在前，高字节在后）时发生异常，异常信息：被校验的数组长度为0。");
            // Each byte is XORed into the low end and then shifted out bit by bit, XORing 0xA001
            // whenever a 1 falls off. For {0x01} this ends at 0x807E.
            int crc       = 0xFFFF;
            int i, j;
            for (i = 0; i < data.Length; i++)
            {
                crc = (crc ^ data[i]);
                for (j = 0; j < 8; j++)
                {
                    int temp = crc & 1;
                    crc = crc >> 1;
                    if (temp == 1)
                    {
                        crc = crc ^ 0xA001;
                    }
                }
            }
            // Low byte first, so 0x807E becomes {0x7E, 0x80}.
            return new byte[] { (Byte)(crc & 0xFF), (Byte)(crc >> 8) };
        }

        public static bool CheckCRC16(Byte[] fullData)
        {
            bool isPass = false;
            // Two bytes or fewer hold no payload, so they return false.
            if (fullData.Length > 2)
            {
                Byte[] OriData = new Byte[fullData.Length - 2];
                Buffer.BlockCopy(fullData, 0, OriData, 0, OriData.Length);
                Byte[] CRC = new byte[2];
                Buffer.BlockCopy(fullData, fullData.Length - 2, CRC, 0, 2);
                return CRC[0] == CRC16(OriData)[0] && CRC[1] == CRC16(OriData)[1];
            }
            return isPass;
        }

        public static Byte[] AddCRC16(Byte[] content)
        {
            Byte[] crc     = CRC16(content);
            Byte[] ftmData = new Byte[content.Length + crc.Length];
            content.CopyTo(ftmData, 0);
            crc.CopyTo(ftmData, content.Length);
            return ftmData;
        }
    }
}
