/*
 * Holds a reply's host number and a raw DataBytes block.
 */
namespace UDPHelper.ReceiveElement
{
    public class ReplyDL63:Information
    {
        public byte ID { get; set; }

        private byte hostNumber = 0;
        public byte HostNumber
        {
            set { hostNumber = value; }
            get { return hostNumber; }
        }
        /// <summary>
        /// Sized from DataLength.ReplyDL63 minus one, 17 bytes, read anew each time an instance is
        /// built.
        /// </summary>
        private byte[] dataBytes = new byte[FClass.DataLength.ReplyDL63-1];
        public byte[] DataBytes
        {
            set { dataBytes = value; }
            get { return dataBytes; }
        }
    }
}
