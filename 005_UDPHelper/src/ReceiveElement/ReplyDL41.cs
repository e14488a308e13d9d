/*
 * Holds a reply with a host number, a 32-byte Data block, a Used_125 byte and a 125-byte Data_125
 * block; GetList decodes only Data through DataDecoding.DataDecoding32.
 */
using System.Collections.Generic;

namespace UDPHelper.ReceiveElement
{
    /// <summary>
    /// 数据回应中针对41h的回应类
    /// </summary>
    public class ReplyDL41 : Information
    {
        public byte ID { get; set; }

        /// <summary>
        /// 主机号
        /// </summary>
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
        /// <summary>
        /// DataLength.ReplyDL41 is 33, one more than this 32-byte array. The setter stores the
        /// caller's array itself, so later changes to that array show here.
        /// </summary>
        public byte[] Data
        {
            set { data = value; }
            get { return data; }
        }

        /// <summary>
        /// 125:1000位数据
        /// </summary>
        private byte used_125 = 0;
        public byte Used_125
        {
            set { used_125 = value; }
            get { return used_125; }
        }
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
            // Used_125 and Data_125 are not consulted.
            return DataDecoding.DataDecoding32(data);
        }
    }
}
