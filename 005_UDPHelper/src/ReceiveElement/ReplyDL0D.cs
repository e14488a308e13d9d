/*
 * Carries a received 0x0D reply: ID, host number, nine identification bytes and one trailing byte
 * in _X. UDPClient.DataAnalyze fills these in that order and keeps the last instance for its timer
 * probe.
 */
namespace UDPHelper.ReceiveElement
{
    public class ReplyDL0D:Information
    {
        private byte hostNumber = 0;
        private byte[] identification = new byte[9];
        private byte X = 0;

        public byte HostNumber
        {
            get { return hostNumber; }
            set { hostNumber = value; }
        }

        public byte[] Identification
        {
            get { return identification; }
            set { identification = value; }
        }

        public byte _X
        {
            get { return X; }
            set { X = value; }
        }

        public byte ID
        {
            get;
            set;
        }
    }
}
