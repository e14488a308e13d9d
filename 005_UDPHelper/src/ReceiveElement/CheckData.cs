/*
 * Holds an ID, a host number and a 32-byte data array that starts zeroed. All three are plain
 * settable properties with no checks on the values stored.
 */
namespace UDPHelper.ReceiveElement
{
    public class CheckData:Information
    {
        private byte hostNumber = 0;
        private byte[] checkData = new byte[32];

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

        public byte[] _CheckData
        {
            get { return checkData; }
            set { checkData = value; }
        }
    }
}
