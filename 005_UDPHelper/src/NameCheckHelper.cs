/*
 * Converts names between strings and fixed-width byte fields. ASCII letters and digits count as
 * one byte, and characters in the range 一 to 龥 count as two. CheackName cuts a name to a byte
 * budget by those weights. GetBytes writes a string into a zero-filled array, using ASCII for most
 * characters and GB2312 for those in that range. GetString reads such an array back, treating high
 * bytes as two-byte GB2312 pairs.
 */
using System;
using System.Text;
using System.Text.RegularExpressions;

namespace UDPHelper
{
    /// <summary>
    /// 文件检查工具
    /// </summary>
    public class NameCheckHelper
    {
        /// <summary>
        /// 检查输入的名称是否字符是否超出max个长度
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public static string CheackName(string name, int max)
        {
            string newname = name;
            string subname = "";
            Regex r1 = new Regex("[a-z]");
            Regex r2 = new Regex("[A-Z]");
            Regex r3 = new Regex("[0-9]");
            Regex r4 = new Regex("[一-龥]");
            // count holds the weight used so far. Characters that match none of the four patterns,
            // such as spaces or punctuation, add nothing to it but stay in the result.
            int count = 0;
            for (int i = 0; i < newname.Length; i++)
            {
                if (r1.IsMatch(newname.Substring(i, 1)) || r2.IsMatch(newname.Substring(i, 1)) ||
                    r3.IsMatch(newname.Substring(i, 1)))
                {
                    count++;
                    // Example with max 5: "ab中c" counts 1, 2, then 4 for 中 and 5 at c, so "ab中c"
                    // is returned as soon as the limit is met exactly.
                    if (count == max)
                    {
                        subname = newname.Substring(0, i + 1);
                        return subname;
                    }
                }
                if (r4.IsMatch(newname.Substring(i, 1)))
                {
                    // A two-byte character that would pass the limit is dropped whole. With max 3
                    // and "ab中", 2 + 2 > 3, so "ab" is returned.
                    if (count + 2 > max)
                    {
                        subname = newname.Substring(0, i);
                        return subname;
                    }
                    else
                    {
                        count += 2;
                        if (count == max)
                        {
                            subname = newname.Substring(0, i + 1);
                            return subname;
                        }
                    }

                }
            }

            // The whole original name is returned when the loop ends under the limit. With max 0
            // or less, the count passes max without ever equalling it, so this test fails and an
            // empty string is returned.
            if (count <= max)
                subname = name;

            return subname;
        }

        /// <summary>
        /// 将字符串转换为指定长度字节数组
        /// </summary>
        /// <param name="str"></param>
        /// <param name="length"></param>
        /// <returns></returns>
        public static Byte[] GetBytes(string str ,int length)
        {
            Regex r1 = new Regex("[a-z]");
            Regex r2 = new Regex("[A-Z]");
            Regex r3 = new Regex("[0-9]");
            Regex r4 = new Regex("[一-龥]");
            byte[] dest = new byte[length];
            for (int i = 0; i < length; i++)
            {
                dest[i] = 0x00;
            }
            int destPos;
            destPos = 0;
            //循环解析
            for (int i = 0; i < str.Length; i++)
            {
                // Output stops once length bytes are written, and the remaining characters are
                // dropped.
                if (destPos >= length)
                {
                    break;
                }

                if (r4.IsMatch(str.Substring(i,1)))
                {
                    Byte[] srcbyte = new byte[2];
                    // The encoded bytes go into a two-byte buffer. If the encoder writes nothing,
                    // the character is skipped.
                    int byteCount = Encoding.GetEncoding("gb2312").GetBytes(str.Substring(i, 1), 0, 1, srcbyte, 0);
                    if (byteCount == 0)
                        continue;
                    dest[destPos++] = srcbyte[0];
                    // A two-byte character that reaches the last free slot keeps only its first
                    // byte.
                    if (destPos >= length)
                    {
                        break;
                    }
                    dest[destPos++] = srcbyte[1];
                }
                else
                {
                    // Any character outside the 一–龥 range is ASCII-encoded to one byte. The ASCII
                    // encoder writes '?' for non-ASCII input.
                    byte[] srcbyte = Encoding.ASCII.GetBytes(str.Substring(i,1));
                    dest[destPos++] = srcbyte[0];
                }
            }
            return dest;
        }

        /// <summary>
        /// 解析字符数组转换成字符串
        /// </summary>
        /// <param name="bytes"></param>
        /// <returns>返回字符串</returns>
        public static string GetString(byte[] bytes)
        {
            string str = "";
            int byteLength = bytes.Length;
            byte[] b1 = new byte[1];
            byte[] b2 = new byte[2];
            for (int i = 0; i < byteLength; i++)
            {
                // Bytes 1–160 decode as single characters. 161–254 start a two-byte GB2312 pair,
                // and the next byte is consumed with it; a lead byte with no byte after it is
                // skipped. 0 and 255 are skipped, which removes padding.
                if (bytes[i] > 0 && bytes[i] < 161)
                {
                    b1[0] = bytes[i];
                    // Encoding.ASCII gives '?' for bytes above 127, so bytes 128–160 come out as
                    // '?'.
                    str = str + Encoding.ASCII.GetString(b1);
                }
                else if (bytes[i] > 0 && bytes[i] < 255 && i + 1 < byteLength)
                {
                    // The lead byte and the byte after it are decoded together. The i++ below
                    // skips the trail byte so it is not read again as a character of its own.
                    Array.Copy(bytes, i, b2, 0, 2);
                    str = str + (Encoding.GetEncoding("gb2312").GetString(b2));
                    i++;
                }

            }
            return str;
        }

        public static Byte[] GetSerialNumber(string str)
        {
            return null;
        }
    }
}
