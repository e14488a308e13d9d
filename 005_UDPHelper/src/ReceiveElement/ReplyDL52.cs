/*
 * Holds the same host number, byte counts, 32-byte KeyData and 250-byte VoteData as ReplyDL50. It
 * adds a Used_125 byte, a 1000-byte VoteData_1000 block and int versions of both key counts.
 */
namespace UDPHelper.ReceiveElement
{
    public class ReplyDL52:Information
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
        /// <summary>
        /// The KeyData and VoteData setters keep the caller's arrays, not copies.
        /// </summary>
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
        public byte[] VoteData
        {
            set { voteData = value; }
            get { return voteData; }
        }

        /// <summary>
        /// Used_125 is stored as given and read nowhere in this class.
        /// </summary>
        private byte used_125 = 0;
        public byte Used_125
        {
            set { used_125 = value; }
            get { return used_125; }
        }
        /// <summary>
        /// 1000 bytes hold 8000 bits, four times the 250-byte VoteData.
        /// </summary>
        private byte[] voteData_1000 = new byte[1000];
        public byte[] VoteData_1000
        {
            set { voteData_1000 = value; }
            get { return voteData_1000; }
        }
        /// <summary>
        /// The int counts are separate from the byte counts above, so setting one pair leaves the
        /// other unchanged. Only the int pair can hold values above 255, such as 300.
        /// </summary>
        private int lnumberKeystrokes = 0;
        /// <summary>
        /// 按键数
        /// </summary>
        public int LNumberKeystrokes
        {
            get { return lnumberKeystrokes; }
            set { lnumberKeystrokes = value; }
        }
        private int lnumberUnpressedkeys = 0;
        /// <summary>
        /// 未按键数
        /// </summary>
        public int LNumberUnpressedkeys
        {
            get { return lnumberUnpressedkeys; }
            set { lnumberUnpressedkeys = value; }
        }
    }
}
