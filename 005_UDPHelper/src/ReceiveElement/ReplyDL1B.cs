/*
 * Carries a received 0x1B reply, which holds only an ID and a host number.
 */
namespace UDPHelper.ReceiveElement
{
    public class ReplyDL1B:Information
    {
        private byte hostNumber = 0;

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
    }
}
