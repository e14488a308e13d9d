/*
 * Keeps per-command byte counts as public static ints that any code can reassign; names prefixed
 * ReplyDL are reply lengths. Two of them size arrays when reply objects are built, so changing
 * them affects every instance created afterwards.
 */
namespace UDPHelper.FClass
{
    /// <summary>
    /// 各回应命令的上发数据长度
    /// </summary>
    public class DataLength
    {
        public DataLength()
        { }
        /// <summary>
        /// 0DH
        /// </summary>
        public static int DL0D = 1;
        public static int ReplyDL0D = 11;

        /// <summary>
        /// 0EH
        /// </summary>
        public static int ReplyDL0E = 17;

        /// <summary>
        /// 41H
        /// </summary>
        public static int ReplyDL41 = 33;
        public static int ReplyDL42 = 33;
        public static int DL44 = 3;
        public static int DL45 = 1;
        public static int DL46 = 1;
        public static int ReplyDL46 = 33;
        public static int DL47 = 1;
        public static int ReplyDL47 = 33;
        public static int DL50 = 5;
        /// <summary>
        /// 285 equals the 32-byte KeyData, the 250-byte VoteData and the three single-byte fields
        /// of ReplyDL50.
        /// </summary>
        public static int ReplyDL50 = 32 + 250 + 3;
        public static int DL51 = 1;
        public static int DL52 = 1;
        public static int ReplyDL52 = 32 + 250 + 3;
        /// <summary>
        /// ReplyDL63 allocates its DataBytes one byte shorter than this, 17 bytes, each time an
        /// instance is created.
        /// </summary>
        public static int ReplyDL63 = 18;
        public static int DL55 = 1;
        public static int DL79 = 2;
        public static int DL84 = 132;
        public static int DL1B = 2;
        public static int ReplyDL1B = 1;
        public static int DL6C = 2;
        public static int DL7A = 33;
        public static int DL7B00 = 2;
        public static int ReplyDL7B = 5;
        public static int DL7B01 = 6;

        public static int DL7C00 = 2;
        public static int ReplyDL7C = 5;
        public static int DL7C01 = 6;

        public static int DLA0 = 13;
        public static int ReplyDLA0 = 32;

        /// <summary>
        /// ReplyDLA1 sizes its DataBytes at this minus one, 12 bytes.
        /// </summary>
        public static int ReplyDLA1 = 13;

        public static int DLA1 = 68;
    }
}
