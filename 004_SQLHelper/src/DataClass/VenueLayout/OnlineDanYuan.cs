/*
 * Holds one entry's live state for data binding: identity values (ID, DanYuan, Name, HostNumber),
 * the Online and Signed flags, the CanSign and CanVote permissions, the Toupiao value and a Status
 * text. Each setter stores its value and then calls OnPropertyChanged with its own property name,
 * which passes the event to any attached PropertyChanged handlers. No setter checks for equality,
 * so assigning the same value again still raises a notification.
 */
using System.ComponentModel;

namespace SQLHelper.DataClass.VenueLayout
{
    public class OnlineDanYuan:INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// 通知属性改变
        /// </summary>
        /// <param name="e"></param>
        public void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, e);
        }



        private int id;
        public int ID
        {
            get { return this.id; }
            set
            {
                this.id = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("ID"));
            }
        }
        private string danyuan = string.Empty;
        public string DanYuan
        {
            get { return this.danyuan; }
            set
            {
                this.danyuan = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("DanYuan"));
            }
        }
        private string name = string.Empty;
        public string Name
        {
            get { return this.name; }
            set
            {
                this.name = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("Name"));
            }
        }
        /// <summary>
        /// Online and Signed start false while CanSign and CanVote start true, so a new object
        /// starts offline and unsigned with the sign and vote permissions already on.
        /// </summary>
        private bool online = false;
        public bool Online
        {
            get { return this.online; }
            set
            {
                this.online = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("Online"));
            }
        }
        private bool signed = false;
        public bool Signed
        {
            get { return this.signed; }
            set
            {
                this.signed = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("Signed"));
            }
        }

        private bool canSign = true;
        public bool CanSign
        {
            get { return this.canSign; }
            set
            {
                this.canSign = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("CanSign"));
            }
        }
        private bool canVote = true;
        public bool CanVote
        {
            get { return this.canVote; }
            set
            {
                this.canVote = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("CanVote"));
            }
        }

        /// <summary>
        /// Starts at -1 rather than 0. ID and HostNumber have no initializer and start at 0.
        /// </summary>
        private int toupiao = -1;
        public int Toupiao
        {
            get { return this.toupiao; }
            set
            {
                this.toupiao = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("Toupiao"));
            }
        }
        /// <summary>
        /// Initialized to an empty string, as DanYuan and Name are, so a new object returns no null
        /// text until null is assigned.
        /// </summary>
        private string status = "";
        public string Status
        {
            get { return this.status; }
            set
            {
                this.status = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("Status"));
            }
        }

        private int hostnumber;
        public int HostNumber
        {
            get { return this.hostnumber; }
            set
            {
                this.hostnumber = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("HostNumber"));
            }
        }
    }
}
