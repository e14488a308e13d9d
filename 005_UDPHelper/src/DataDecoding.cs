/*
 * Unpacks bytes into bit flags, least significant bit first: IsTrue reads one bit, and
 * DataDecoding32 maps every bit of an array to a numbered boolean.
 */
using System.Collections.Generic;

namespace UDPHelper
{
    public class DataDecoding
    {
        /// <summary>
        /// 将字节的指定位转换成真假值
        /// </summary>
        /// <param name="b"></param>true或者false
        /// <param name="i"></param>指定位
        /// <returns></returns>
        public static bool IsTrue(byte b, int i)
        {
            return ((b >> i) & 0x1) == 1;
        }

        /// <summary>
        /// 根据字节解释布尔值
        /// </summary>
        /// <param name="bytes"></param>
        /// <returns></returns>
        public static Dictionary<int,bool> DataDecoding32(byte[] bytes)
        {
            Dictionary<int, bool> keyValuePairs = new Dictionary<int, bool>();
            int bytesLength = bytes.Length;
            for (int i = 0; i < bytesLength; i++)
            {
                byte b = bytes[i];
                for (int j = 0; j < 8; j++)
                {
                    // Keys start at 1: bit j of byte i gets key 8*i + j + 1, so bit 0 of the
                    // second byte is key 9. An empty array gives an empty dictionary.
                    keyValuePairs.Add(j + 1 + 8 * i, ((b >> j) & 0x1) == 1);
                }
            }
            return keyValuePairs;
        }
    }
}
