/*
 * Holds a reply with a host number, pressed and unpressed key counts as single bytes, a 32-byte
 * KeyData block and a 250-byte VoteData block.
 */
namespace UDPHelper.ReceiveElement
{
    public class ReplyDL50:Information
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
        /// 按键数
       /// </summary>
        private byte numberKeystrokes = 0;
        /// <summary>
        /// The counts are bytes, so they range from 0 to 255.
        /// </summary>
        public byte NumberKeystrokes
        {
            set { numberKeystrokes = value; }
            get { return numberKeystrokes; }
        }
        /// <summary>
        /// 未按键数
        /// </summary>
        private byte numberUnpressedkeys = 0;
        public byte NumberUnpressedkeys
        {
            set { numberUnpressedkeys = value; }
            get { return numberUnpressedkeys; }
        }

        private byte[] keyData = new byte[32];
        public byte[] KeyData
        {
            set { keyData = value; }
            get { return keyData; }
        }

        /// <summary>
        /// 32-250:2000位投票数据
        /// </summary>
        private byte[] voteData = new byte[250];
        /// <summary>
        /// 250 bytes hold 2000 bits. Together with the 32-byte KeyData and the three single bytes,
        /// they add up to DataLength.ReplyDL50, which is 285.
        /// </summary>
        public byte[] VoteData
        {
            set { voteData = value; }
            get { return voteData; }
        }
    }
}
