/*
 * Holds bool selection flags and identifying strings for one kind of check item, and raises
 * PropertyChanged for most properties so a bound view can follow edits. All seven local flags
 * start true, and a nested Qiandao object is created per instance. ShifouQiandao has no backing
 * field of its own: it stores its value in that nested object's IsCheck, so the flag lives in the
 * Qiandao object and follows it if the object is replaced.
 */
using System;
using System.ComponentModel;

namespace 数字表决系统.Model.StatisticsReportControls
{
    public class ScoreCheck : IsCheck, INotifyPropertyChanged
    {
        /// <summary>
        /// Initial state is fully selected: this and every other bool field below begin as true.
        /// </summary>
        private bool isCheck = true;
        private string type = "评分";
        private string leixingID = "";
        private string jinchengID = "";
        private string xuhao = "";
        /// <summary>
        /// Owned per instance; replacing it through the Qiandao property swaps which object
        /// ShifouQiandao reads and writes.
        /// </summary>
        private Model.StatisticsReportControls.Qiandao qiandao = new Qiandao();
        private bool biaoti = true;
        private bool zhengwen = true;
        private bool zongfenshu = true;
        private bool pingjunfen = true;
        private bool zongrenshu = true;
        private bool toupiaojuti = true;
        private bool detailedinformation = true;

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Raises PropertyChanged with this object as sender; if no handler is attached, the call
        /// has no effect.
        /// </summary>
        public void OnPropertyChanged(string name)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(name));
        }

        public bool IsCheck
        {
            get
            {
                return isCheck;
            }
            set
            {
                isCheck = value;
                OnPropertyChanged("IsCheck");
            }
        }
        /// <summary>
        /// The default label comes from the field initializer; assigning a new one raises "Type",
        /// so a bound label updates.
        /// </summary>
        public string Type
        {
            get
            {
                return type;
            }
            set
            {
                type = value;
                OnPropertyChanged("Type");
            }
        }
        /// <summary>
        /// LeixingID, JinchengID and Xuhao are plain stores with no notification, so setting them
        /// after binding leaves the view showing the earlier value.
        /// </summary>
        public string LeixingID
        {
            get
            {
                return leixingID;
            }
            set
            {
                leixingID = value;
            }
        }
        public string JinchengID
        {
            get
            {
                return jinchengID;
            }
            set
            {
                jinchengID = value;
            }
        }
        public string Xuhao
        {
            get
            {
                return xuhao;
            }
            set
            {
                xuhao = value;
            }
        }
        /// <summary>
        /// A set writes through to qiandao.IsCheck, which raises IsCheck on the Qiandao object, and
        /// then raises ShifouQiandao here, so listeners on both objects hear it.
        /// </summary>
        public bool ShifouQiandao
        {
            get
            {
                return qiandao.IsCheck;
            }
            set
            {
                qiandao.IsCheck = value;
                OnPropertyChanged("ShifouQiandao");
            }
        }
        /// <summary>
        /// Only "Qiandao" is announced when the object is replaced, so a view bound to
        /// ShifouQiandao shows the new object's value only after it reads the property again; a
        /// null value makes ShifouQiandao throw NullReferenceException.
        /// </summary>
        public Model.StatisticsReportControls.Qiandao Qiandao
        {
            get
            {
                return qiandao;
            }
            set
            {
                qiandao = value;
                OnPropertyChanged("Qiandao");
            }
        }
        public bool Biaoti
        {
            get
            {
                return biaoti;
            }
            set
            {
                biaoti = value;
                OnPropertyChanged("Biaoti");
            }
        }
        public bool Zhengwen
        {
            get
            {
                return zhengwen;
            }
            set
            {
                zhengwen = value;
                OnPropertyChanged("Zhengwen");
            }
        }
        public bool Zongfenshu
        {
            get
            {
                return zongfenshu;
            }
            set
            {
                zongfenshu = value;
                OnPropertyChanged("Zongfenshu");
            }
        }
        public bool Pingjunfen
        {
            get
            {
                return pingjunfen;
            }
            set
            {
                pingjunfen = value;
                OnPropertyChanged("Pingjunfen");
            }
        }
        public bool Zongrenshu
        {
            get
            {
                return zongrenshu;
            }
            set
            {
                zongrenshu = value;
                OnPropertyChanged("Zongrenshu");
            }
        }
        /// <summary>
        /// Like every flag setter in this class, it notifies even when the value has not changed.
        /// </summary>
        public bool Toupiaojuti
        {
            get
            {
                return toupiaojuti;
            }
            set
            {
                toupiaojuti = value;
                OnPropertyChanged("Toupiaojuti");
            }
        }
        /// <summary>
        /// The last of the flags that start true; the notification string matches the property name
        /// exactly, which bindings need to pair the two.
        /// </summary>
        public bool Detailedinformation
        {
            get
            {
                return detailedinformation;
            }
            set
            {
                detailedinformation = value;
                OnPropertyChanged("Detailedinformation");
            }
        }
    }
}
