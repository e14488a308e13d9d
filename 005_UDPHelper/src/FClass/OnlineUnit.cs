/*
 * Holds one online unit's host number, IP address, net mask, gateway, product identification and
 * date-time text, filled from a received byte frame by Init and shown through data binding. Only
 * HostNumber and IPStr raise PropertyChanged. Assigning IP through its setter rebuilds IPStr,
 * which is how a bound IP string gets refreshed. SendData builds an outgoing 21-byte array that
 * carries only the host number.
 */
using System;
using System.Text;
using System.ComponentModel;


namespace UDPHelper.FClass
{
    /// <summary>
    /// 在线机
    /// </summary>
    public class OnlineUnit : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
        public void OnPropertyChanged(string s)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(s));
            }
        }

        /// <summary>
        /// Frame layout read here: byte 2 is the host number, bytes 3-6 the IP, 7-10 the mask and
        /// 11-14 the gateway. Then comes a product identification of frame length minus 29 bytes,
        /// then 12 date-time bytes. For a 35-byte frame the identification is bytes 15-20 and the
        /// date-time 21-32, and bytes 0, 1 and the last two are not read. A frame under 29 bytes
        /// makes the length negative and throws.
        /// </summary>
        public void Init(byte[] bytes)
        {
            HostNumber = bytes[2];
            // IP, NetMask, Gateway and _DataTime are filled in place, so they must already be
            // arrays of at least 4 and 12 bytes; ProductIdentification is instead replaced by a
            // new array.
            Array.Copy(bytes, 3, IP, 0, 4);
            Array.Copy(bytes, 7, NetMask, 0, 4);
            Array.Copy(bytes, 11, Gateway, 0, 4);
            ProductIdentification = new byte[bytes.Length - 29];
            Array.Copy(bytes, 15, ProductIdentification, 0, ProductIdentification.Length);
            Array.Copy(bytes, 15 + ProductIdentification.Length, _DataTime, 0, 12);
        }

        private byte hostNumber = 0;
        public byte HostNumber
        {
            get { return hostNumber; }
            set
            {
                hostNumber = value;
                OnPropertyChanged("HostNumber");
            }
        }

        public string HostNumberToString()
        {
            return hostNumber.ToString()+"号主机";
        }

        private byte[] iP = new byte[4];
        public byte[] IP
        {
            get { return iP; }
            set
            {
                iP = value;
                IPStr = IPToString();
            }
        }
        public string IPToString()
        {
            if (iP == null)
                return "";
            return iP[0].ToString() + "." + iP[1].ToString() + "." + iP[2].ToString() + "." + iP[3].ToString();
        }


        private string _ip = "";
        public string IPStr
        {
            get { return _ip; }
            set
            {
                _ip = value;
                OnPropertyChanged("IPStr");
            }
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
        public string NetMaskToString()
        {
            if (netMask == null)
                return "";
            return netMask[0].ToString() + "." + netMask[1].ToString() + "." + netMask[2].ToString() + "." + netMask[3].ToString();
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
        public string GatewayToString()
        {
            if (gateway == null)
                return "";
            return gateway[0].ToString() + "." + gateway[1].ToString() + "." + gateway[2].ToString() + "." + gateway[3].ToString();
        }
        /// <summary>
        /// 产品标识符
        /// </summary>
        private byte[] productIdentification = new byte[6];
        public byte[] ProductIdentification
        {
            set { productIdentification = value; }
            get { return productIdentification; }
        }
        public string ProductIdentificationToString()
        {
            // ASCII decoding turns any byte above 0x7F into '?'.
            return System.Text.Encoding.ASCII.GetString(productIdentification);
        }
        public byte[] _DataTime
        {
            get { return _dateTime; }
            set { _dateTime = value; }
        }

        private byte[] _dateTime = new byte[12];
        public string DataTimeToString()
        {
            return System.Text.Encoding.ASCII.GetString(_dateTime);
        }

        /// <summary>
        /// 发送本类数据的21数组 
        /// </summary>
        /// <returns></returns>
        public byte[] SendData()
        {
            // Only the first three bytes are set and the other 18 stay zero; 0xA1 is the value of
            // FunctionCode.FA1.
            byte[] bytes = new byte[21];
            bytes[0] = 0xFC;
            bytes[1] = 0xA1;
            bytes[2] = hostNumber;

            return bytes;
        }



    }
}
