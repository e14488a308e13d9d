/*
 * Represents one person on the sign-in list: an ID, a unit, a name, a signed-in flag and the
 * number of the host the person belongs to. Each property setter stores its value and then raises
 * PropertyChanged with that property's name, so a bound list updates one row at a time. The
 * constructor takes the first four values, and HostID keeps its default unless it is assigned
 * afterwards.
 */
using System.ComponentModel;

namespace SQLHelper.DataClass.SignSetModel
{
    /// <summary>
    /// 签到人员类
    /// </summary>
    public class SignLimit : INotifyPropertyChanged
    {
        /// <summary>
        /// 签到人员ID
        /// </summary>
        private int id;

        /// <summary>
        /// 事件
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// 事件传递
        /// </summary>
        /// <param name="name">事件</param>
        public void OnPropertyChanged(string name)
        {
            // Raises the event only when a handler is attached. Setters call this unconditionally,
            // so reassigning the same value still notifies.
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(name));
        }

        private string danyuan = string.Empty;
        private string name = string.Empty;
        private bool qiandao = false;
        /// <summary>
        /// Host number used when nothing else is assigned, because the constructor takes no host
        /// argument; a new instance reports HostID 1.
        /// </summary>
        private int hostID = 1;


        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="_id">签到人员ID</param>
        /// <param name="_danyuan">单元</param>
        /// <param name="_name">名称</param>
        /// <param name="_qiandao">是否已签到</param>
        public SignLimit(int _id, string _danyuan, string _name, bool _qiandao)
        {
            // Writes the backing fields directly rather than the properties, so constructing an
            // instance raises no PropertyChanged.
            id = _id;
            danyuan = _danyuan;
            name = _name;
            qiandao = _qiandao;
        }

        /// <summary>
        /// 签到人员ID
        /// </summary>
        public int ID
        {
            get { return id; }
            set
            {
                id = value;
                OnPropertyChanged("ID");
            }
        }
        /// <summary>
        /// 单元
        /// </summary>
        public string DanYuan
        {
            get { return danyuan; }
            set
            {
                danyuan = value;
                OnPropertyChanged("DanYuan");
            }
        }
        /// <summary>
        /// 姓名
        /// </summary>
        public string Name
        {
            get { return name; }
            set
            {
                name = value;
                OnPropertyChanged("Name");
            }
        }
        /// <summary>
        /// 是否已经签到
        /// </summary>
        public bool Qiandao
        {
            get { return qiandao; }
            set
            {
                qiandao = value;
                OnPropertyChanged("Qiandao");
            }
        }

        /// <summary>
        /// 签到主机ID
        /// </summary>
        public int HostID
        {
            get { return hostID; }
            set
            {
                hostID = value;
                OnPropertyChanged("HostID");
            }
        }

    }
}
