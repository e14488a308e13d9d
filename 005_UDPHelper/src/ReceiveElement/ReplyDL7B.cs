namespace UDPHelper.ReceiveElement
{
    public class ReplyDL7B:Information
    {
        public byte ID { get; set; }

        private byte hostNumber = 0;
        public byte HostNumber
        {
            set { hostNumber = value; }
            get { return hostNumber; }
        }
        /// <summary>
        /// 子网络掩码
        /// </summary>
        private byte[] netMask = new byte[4];
        public byte[] NetMask
        {
            set { netMask = value; }
            get { return netMask; }
        }

        /// <summary>
        /// Returns "" for a null mask, and an assigned array shorter than four bytes throws.
        /// </summary>
        public string NetMaskToString()
        {
            if (netMask == null)
                return "";
            return netMask[0].ToString() + "." + netMask[1].ToString() + "." + netMask[2].ToString() + "." + netMask[3].ToString();
        }
    }
}
