/*
 * Converts names between text and fixed-length byte buffers in which letters, digits and other
 * single characters take one byte and CJK characters in the U+4E00–U+9FA5 range take two GB2312
 * bytes. CheackName trims a string to a width budget using the same weights. GetBytes packs a
 * string into a zero-padded buffer, and GetString reads such a buffer back. The three methods
 * share no state and can be called in any order.
 */
using System;
using System.Text;

namespace SQLHelper
{
    class NameCheckHelper
    {
        /// <summary>
        /// Walks the string, adding 1 for each ASCII letter or digit and 2 for each CJK character,
        /// while any other character adds nothing. It returns the prefix up to the character that
        /// brings the count to max. For example, "ab中c" with max 4 gives a=1, b=2, 中=4 and returns
        /// "ab中".
        /// </summary>
        public static string CheackName(string name, int max)
        {
            string str = name;
            string result = "";
            System.Text.RegularExpressions.Regex reg1 = new System.Text.RegularExpressions.Regex(@"[a-z]");
            System.Text.RegularExpressions.Regex reg2 = new System.Text.RegularExpressions.Regex(@"[A-Z]");
            System.Text.RegularExpressions.Regex reg3 = new System.Text.RegularExpressions.Regex(@"[0-9]");
            System.Text.RegularExpressions.Regex reg4 = new System.Text.RegularExpressions.Regex(@"[\u4e00-\u9fa5]");
            int count = 0;
            for (int i = 0; i < str.Length; i++)
            {
                if (reg1.IsMatch(str.Substring(i, 1)) || reg2.IsMatch(str.Substring(i, 1)) || reg3.IsMatch(str.Substring(i, 1)))
                {
                    count++;
                    if (count == max)
                    {
                        result = str.Substring(0, i + 1);
                        return result;
                    }
                }
                if (reg4.IsMatch(str.Substring(i, 1)))
                {
                    if (count + 2 > max)
                    {
                        result = str.Substring(0, i + 1);
                        return result;
                    }
                    count += 2;
                    if (count == max)
                    {
                        result = str.Substring(0, i + 1);
                        return result;
                    }
                }
            }
            // Reached only when the loop finishes without an early return, so the whole name is
            // kept.
            if (count <= max)
                result = name;
            return result;
        }
        public static byte[] GetBytes(string str, int length)
        {
            System.Text.RegularExpressions.Regex reg1 = new System.Text.RegularExpressions.Regex(@"[a-z]");
            System.Text.RegularExpressions.Regex reg2 = new System.Text.RegularExpressions.Regex(@"[A-Z]");
            System.Text.RegularExpressions.Regex reg3 = new System.Text.RegularExpressions.Regex(@"[0-9]");
            System.Text.RegularExpressions.Regex reg4 = new System.Text.RegularExpressions.Regex(@"[\u4e00-\u9fa5]");
            // The buffer length is fixed by the caller, so longer input is cut and shorter input
            // leaves trailing zero bytes.
            byte[] data = new byte[length];
            for (int i = 0; i < length; i++)
            {
                data[i] = (byte)0;
            }
            int dataIndex = 0;
            for (int i = 0; i < str.Length; i++)
            {
                if (!(dataIndex < length))
                {
                    break;
                }
                if (reg4.IsMatch(str.Substring(i, 1)))
                {
                    byte[] cbResults = new byte[2];
                    int cb = System.Text.Encoding.GetEncoding("gb2312").GetBytes(str.Substring(i, 1), 0, 1, cbResults, 0);
                    if (cb == 0)
                        continue;
                    // A CJK character needs two free slots; if only one is left, packing stops and
                    // that slot stays zero.
                    if (length - dataIndex < 2)
                    {
                        break;
                    }
                    data[dataIndex++] = cbResults[0];
                    data[dataIndex++] = cbResults[1];
                }
                else
                {
                    // Encoding.ASCII writes '?' for any character outside ASCII, so every non-CJK
                    // character takes exactly one byte.
                    byte[] cbResults = System.Text.Encoding.ASCII.GetBytes(str.Substring(i, 1));
                    data[dataIndex++] = cbResults[0];
                }
            }
            return data;
        }
        public static string GetString(byte[] bytes)
        {
            string result = "";
            int count = bytes.Length;
            byte[] tmp1 = new byte[1];
            byte[] tmp = new byte[2];
            for (int i = 0; i < count; i++)
            {
                // Bytes 1–160 are read as single characters and bytes 161–254 as the first of a
                // two-byte GB2312 pair. Zero bytes, such as the padding from GetBytes, and 255 are
                // skipped.
                if (bytes[i] > 0 && bytes[i] < 161)
                {
                    tmp1[0] = bytes[i];
                    result += (System.Text.Encoding.ASCII.GetString(tmp1));
                }
                else if (bytes[i] > 0 && bytes[i] < 255)
                {
                    Array.Copy(bytes, i, tmp, 0, 2);
                    result += (System.Text.Encoding.GetEncoding("gb2312").GetString(tmp));
                    // Skips the second byte of the pair just decoded.
                    i++;
                }
            }
            return result;
        }
        public static byte[] GetSerialNumber(string str)
        {
            return null;
        }
    }
}
