/*
 * Holds a reply with a host number, a 32-byte check block exposed as _CheckData, a Used_125 byte
 * and a 125-byte Data_125 block, with no decoding method.
 */
namespace UDPHelper.ReceiveElement
{
    /// <summary>
    /// 数据回应中针对47h的回应类
    /// </summary>
    public class ReplyDL47:Information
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
        private byte[] checkData = new byte[32];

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
        /// Exposes the 32-byte checkData array declared above; DataLength.ReplyDL47 is 33, one byte
        /// more. The setter keeps the caller's array, not a copy.
        /// </summary>
        public byte[] _CheckData
        {
            get { return checkData; }
            set { checkData = value; }
        }

    }
}
