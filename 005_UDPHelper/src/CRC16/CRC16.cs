/*
 * Computes a Modbus-style CRC-16 over byte arrays, appends it to frames and checks received
 * frames; it also converts between byte arrays and space-separated hex text. The CRC starts at
 * 0xFFFF, uses the reflected polynomial 0xA001 and feeds bits in low bit first. CRC16_Height and
 * IsTrueCRC16 both go through CRCModbus, so a frame built by CRC16_Height passes IsTrueCRC16.
 * CRC16_Low runs the same register loop but appends the two CRC bytes in the opposite order.
 */
using System;
using System.Text;

namespace UDPHelper.CRC16
{
    public class CRC16
    {
        /// <summary>
        /// Returns a new array of data.Length + 2 bytes: the input, then the CRC high byte, then
        /// the low byte. For empty input the register never changes, so the result is FF FF.
        /// </summary>
        public static byte[] CRC16_Low(byte[] data)
        {
            byte[] ret = new byte[data.Length + 2];

            // The register is an int but never exceeds 16 bits, because it starts at 0xFFFF, XOR
            // with a byte or with 0xA001 sets no higher bit, and the shift only moves bits down.
            int wCRCin = 0xFFFF;
            int wCPoly = 0xA001;  //传入同余式的2进制数
            for (int i = 0; i < data.Length; i++)
            {
                wCRCin ^= (data[i]);
                for (int j = 0; j < 8; j++)
                {
                    int Lsb = wCRCin & 1;
                    wCRCin >>= 1;
                    if (Lsb == 1)
                        wCRCin ^= wCPoly;
                }
            }
            Array.Copy(data, 0, ret, 0, data.Length);
            // If the register ends as 0x1234, this frame ends 12 34, while CRC16_Height would end
            // 34 12 on a little-endian machine.
            ret[ret.Length - 1] = (byte)(wCRCin & 255);
            ret[ret.Length - 2] = (byte)(wCRCin >> 8);
            return ret;
        }

        /// <summary>
        /// 高位字节计算并附加检验码
        /// </summary>
        /// <param name="data">byte数组</param>
        /// <returns></returns>
        public static byte[] CRC16_Height(byte[] data)
        {
            // CRCModbus returns the CRC low byte first on a little-endian machine, so this appends
            // low then high, the reverse of CRC16_Low.
            byte[] cRC = CRCModbus(data);
            byte[] result = new byte[data.Length + 2];

            Array.Copy(data, 0, result, 0, data.Length);
            result[data.Length] = cRC[0];
            result[data.Length + 1] = cRC[1];

            return result;
        }

        /// <summary>
        /// 获取CRC16校验
        /// </summary>
        /// <param name="bytes"></param>
        /// <returns></returns>
        public static byte[] CRCModbus(byte[] bytes)
        {
            ushort data = 0xffff;
            ushort retu;
            ushort result;

            byte[] lowbit;
            byte[] result_byte = new byte[2];
            foreach (byte a in bytes)
            {
                ushort b = a;
                data = (ushort)(b ^ data);
                for (int i = 0; i < 8; i++)
                {
                    retu = (ushort)(data & 1);
                    data = (ushort)(data >> 1);
                    if (retu != 0)
                        data = (ushort)(data ^ 0xA001);//这个是0x8005的回环式
                }
            }

            //高低位转换
            result = (ushort)(((data & 0xFF) << 8) | ((data & 0xFF00) >> 8));
            // The byte swap above, BitConverter.GetBytes and the index swap below together put the
            // CRC low byte at element 0 on a little-endian machine: 0x1234 becomes 0x3412,
            // GetBytes gives 12 34, and the result is 34 12.
            lowbit = BitConverter.GetBytes(result);
            result_byte[0] = lowbit[1];
            result_byte[1] = lowbit[0];
            return result_byte;
        }

        /// <summary>
        /// 判断CRC16是否有效
        /// </summary>
        /// <param name="bytes">byte整条数据帧</param>
        /// <returns>true:有效，false:无效</returns>
        public static bool IsTrueCRC16(byte[] bytes)
        {
            bool flag = true;
            // The frame needs at least two bytes, since a shorter one makes the array size
            // negative and throws. The last two bytes are taken as the received CRC, the rest is
            // re-encoded with CRC16_Height, and the whole frame is compared.
            byte[] str = new byte[bytes.Length - 2];
            Array.Copy(bytes,0,str,0,bytes.Length-2);
            byte[] resultbytes = CRC16_Height(str);
            flag = Areequal(bytes, resultbytes);
            return flag;
        }



        /// <summary>
        /// 两个byte数组是否相等
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        /// <returns></returns>
        public static bool Areequal(byte[] a, byte[] b)
        {
            if (a == null || b == null)
                return false;
            if (a.Length != b.Length)
                return false;
            for (int i = 0; i < b.Length; i++)
            { 
                if(a[i] != b[i])
                    return false;
            }
            return true;
        }






        /// <summary>
        /// 解析字符串"XXX XXX ........."成字节数组
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static byte[] StandardStringToByte(string str)
        {
            string inputString = str;
            string[] byteString = inputString.Split(' ');//将字符串分割成数组
            if (byteString.Length < 1)
            {
                return new byte[0];
            }

            byte[] outputByte = new byte[byteString.Length];//定义输出字符数组



            int i = 0;
            foreach (string b in byteString)
            {
                // An empty piece is skipped, so "01 02 " gives two bytes, and a double space
                // between bytes is read as a single one.
                if (b == "")
                {
                    continue;
                }
                // Each piece is read as hex, so a non-hex piece throws. A value above 0xFF keeps
                // only its low byte, so "1FF" gives 0xFF.
                int iChar = Convert.ToInt32(b, 16);
                outputByte[i++] = (byte)iChar;

            }

            // The array was sized for every piece, empty ones included, so it is cut to the number
            // actually parsed.
            Array.Resize(ref outputByte, i);//调整数组大小
            return outputByte;
        }

        /// <summary>
        /// 将byte[]的数据转换为标准的string字符串
        /// </summary>
        /// <param name="bytes"></param>
        /// <returns></returns>
        public static string BytesTostring(byte[] bytes)
        {
            // Each byte becomes two upper-case hex digits and a space, leaving a trailing space:
            // {0x01, 0xAB} gives "01 AB ".
            string StringBytes = "";
            foreach (byte b in bytes)
            {
                StringBytes += string.Format("{0:X2}", b);
                StringBytes += " ";
            }
            return StringBytes;
        }



        /// <summary>
        /// 求出普通字符串的bytes数组,不是长度为100的
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static byte[] GeneralToBytes(string str)
        {
            // Encoding.Unicode is UTF-16 little-endian, two bytes per character, so "A" gives 41
            // 00.
            return Encoding.Unicode.GetBytes(str);
        }
    }
}
