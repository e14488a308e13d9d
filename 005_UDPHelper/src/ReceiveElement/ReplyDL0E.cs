/*
 * Carries a received 0x0E reply: ID, host number and a data array one shorter than
 * DataLength.ReplyDL0E, because that length also counts the host-number byte.
 */
namespace UDPHelper.ReceiveElement
{
    public class ReplyDL0E:Information
    {
        private byte hostNumber = 0;
        private byte[] dataBytes = new byte[FClass.DataLength.ReplyDL0E - 1];

        public byte ID
        {
            get;
            set;
        }

        public byte HostNumber
        {
            get { return hostNumber; }
            set { hostNumber = value; }
        }

        public byte[] DataBytes
        {
            get { return dataBytes; }
            set { dataBytes = value; }
        }
    }
}
