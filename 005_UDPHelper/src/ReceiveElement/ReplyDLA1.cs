/*
 * Holds a reply's host number and a raw DataBytes block, sized from DataLength.ReplyDLA1 minus
 * one, 12 bytes, each time an instance is built.
 */
namespace UDPHelper.ReceiveElement
{
    /// <summary>
    /// 主机在线时回应功能码命令
    /// </summary>
    public class ReplyDLA1:Information
    {
        public byte ID { get; set; }

        private byte hostNumber = 0;
        public byte HostNumber
        {
            set { hostNumber = value; }
            get { return hostNumber; }
        }

        private byte[] dataBytes = new byte[FClass.DataLength.ReplyDLA1-1];
        public byte[] DataBytes
        {
            set { dataBytes = value; }
            get { return dataBytes; }
        }
    }
}
