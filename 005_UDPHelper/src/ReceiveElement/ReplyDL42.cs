/*
 * Holds the same fields as ReplyDL41, field for field: host number, 32-byte Data, Used_125 and
 * 125-byte Data_125. It decodes Data the same way.
 */
using System.Collections.Generic;

namespace UDPHelper.ReceiveElement
{
    public class ReplyDL42:Information
    {
        public byte ID { get; set; }

        private byte hostNumber = 0;
        public byte HostNumber
        {
            set { hostNumber = value; }
            get { return hostNumber; }
        }
       /// <summary>
       /// 32:128位数据
       /// </summary>
        private byte[] data = new byte[32];
        public byte[] Data
        {
            set { data = value; }
            get { return data; }
        }

        /// <summary>
        /// Used_125 is stored as given, and nothing in this class reads it.
        /// </summary>
        private byte used_125 = 0;
        public byte Used_125
        {
            set { used_125 = value; }
            get { return used_125; }
        }


        /// <summary>
        /// 125位数据
        /// </summary>
        private byte[] data_125 = new byte[125];
        public byte[] Data_125
        {
            set { data_125 = value; }
            get { return data_125; }

        }

        /// <summary>
        /// 获取数据列表
        /// </summary>
        /// <returns>数据类型True:匹配成功 False:解码错误或没有匹配</returns>
        public Dictionary<int, bool> GetList()
        {
            // As in ReplyDL41, only the 32-byte Data goes to DataDecoding32; DataLength.ReplyDL42
            // is likewise 33.
            return DataDecoding.DataDecoding32(data);
        }

    }
}
