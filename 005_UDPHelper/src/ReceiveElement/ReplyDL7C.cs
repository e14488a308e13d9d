namespace UDPHelper.ReceiveElement
{
    /// <summary>
    /// 网关设定命令
    /// </summary>
    public class ReplyDL7C:Information
    {
        public byte ID { get; set; }

        private byte hostNumber = 0;
        public byte HostNumber
        {
            set { hostNumber = value; }
            get { return hostNumber; }
        }
        /// <summary>
        /// 网关
        /// </summary>
        private byte[] gateway = new byte[4];
        public byte[] Gateway
        {
            set { gateway = value; }
            get { return gateway; }
        }
        /// <summary>
        /// Null gives "", and an array under four bytes throws; each byte prints in decimal without
        /// padding.
        /// </summary>
        public string GatewayToString()
        {
            if (gateway == null)
                return "";
            return gateway[0].ToString() + "." + gateway[1].ToString() + "." + gateway[2].ToString() + "." + gateway[3].ToString();

        }
    }
}
