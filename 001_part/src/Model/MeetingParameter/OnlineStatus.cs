/*
 * Holds one unit's presence state for display: its ID, DanYuan, Name, host number, an online flag
 * and a status text. Each setter raises PropertyChanged with its own property name. An instance
 * starts empty or is copied from a VenueLayoutList or OnlineDanYuan record. Neither copy
 * constructor sets Online or Status, so those start as false and an empty string.
 */
using SQLHelper.DataClass.VenueLayout;
using System.ComponentModel;

namespace 数字表决系统.Model.MeetingParameter
{
    public class OnlineStatus : INotifyPropertyChanged
    {
        private int id;

        public int ID
        {
            get { return id; }
            set { id = value; OnPropertyChanged("ID"); }
        }

        private string danyuan = string.Empty;

        public string DanYuan
        {
            get { return danyuan; }
            set { danyuan = value; OnPropertyChanged("DanYuan"); }
        }

        private string name = string.Empty;

        public string Name
        {
            get { return name; }
            set { name = value; OnPropertyChanged("Name"); }
        }

        private bool online = false;

        public bool Online
        {
            get { return online; }
            set { online = value; OnPropertyChanged("Online"); }
        }



        private string status = "";
        public string Status
        {
            get { return status; }
            set { status = value; OnPropertyChanged("Status"); }
        }

        private int hostnumber;

        public int HostNumber
        {
            get { return hostnumber; }
            set { hostnumber = value; OnPropertyChanged("HostNumber"); }
        }

        public OnlineStatus(VenueLayoutList vl)
        {
            // The layout record holds its ID as text, so int.Parse throws on a null or non-numeric
            // ID.
            ID = int.Parse(vl.ID);
            // DanYuan takes the layout record's Typestring.
            DanYuan = vl.Typestring;
            Name = vl.Name;
            HostNumber = vl.HostNumber;
        }

        public OnlineStatus()
        {
        }

        public OnlineStatus(OnlineDanYuan ol)
        {
            ID = ol.ID;
            DanYuan = ol.DanYuan;
            Name = ol.Name;
            HostNumber = ol.HostNumber;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The null check skips raising the event when nothing is subscribed. Setters call this
        /// even when the new value equals the old one, so every assignment notifies.
        /// </summary>
        public void OnPropertyChanged(string name)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(name));
        }
    }
}
