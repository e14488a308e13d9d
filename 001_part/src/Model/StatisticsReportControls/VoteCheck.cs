/*
 * Keeps bool selection flags plus identifying strings for one kind of check item, with
 * PropertyChanged raised by most setters under the property's own name. Eight flags start true,
 * seven of them local fields and one stored in a Qiandao object built with each instance.
 * ShifouQiandao forwards to that object's IsCheck, so the value lives in the nested object rather
 * than here.
 */
using System;
using System.ComponentModel;

namespace 数字表决系统.Model.StatisticsReportControls
{
    public class VoteCheck : IsCheck, INotifyPropertyChanged
    {
        /// <summary>
        /// Every bool field starts true, so a newly built VoteCheck has all of its options
        /// selected.
        /// </summary>
        private bool isCheck = true;
        private string type = "表决";
        private string leixingID = "";
        private string jinchengID = "";
        private string xuhao = "";
        /// <summary>
        /// Created eagerly so ShifouQiandao can be read right away; each VoteCheck has its own
        /// instance unless the same object is assigned to several through the Qiandao setter.
        /// </summary>
        private Model.StatisticsReportControls.Qiandao qiandao = new Qiandao();
        private bool biaoti = true;
        private bool zhengwen = true;
        private bool biaojuejieguo = true;
        private bool tongguolv = true;
        private bool toupiaorenshu = true;
        private bool shifoutongguo = true;
        private bool detailedinformation = true;

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Change notices are raised only after the field is stored, so a handler that reads the
        /// property sees the new value.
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
        /// The fixed default label is set in the field initializer and can be overwritten; a write
        /// raises "Type".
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
        /// Writes to LeixingID, JinchengID and Xuhao raise nothing, so a bound view misses later
        /// edits to these three strings.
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
        /// Reading or writing it goes to qiandao.IsCheck; the nested object raises its own IsCheck,
        /// and this class raises ShifouQiandao after the write.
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
        /// Assigning a different Qiandao changes what ShifouQiandao returns, yet only "Qiandao" is
        /// announced; assigning null makes the next ShifouQiandao get or set throw
        /// NullReferenceException.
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
        public bool Biaojuejieguo
        {
            get
            {
                return biaojuejieguo;
            }
            set
            {
                biaojuejieguo = value;
                OnPropertyChanged("Biaojuejieguo");
            }
        }
        public bool Tongguolv
        {
            get
            {
                return tongguolv;
            }
            set
            {
                tongguolv = value;
                OnPropertyChanged("Tongguolv");
            }
        }
        /// <summary>
        /// Like the other flag setters, it raises its notice even when the value is unchanged,
        /// because no comparison is made.
        /// </summary>
        public bool Toupiaorenshu
        {
            get
            {
                return toupiaorenshu;
            }
            set
            {
                toupiaorenshu = value;
                OnPropertyChanged("Toupiaorenshu");
            }
        }
        public bool Shifoutongguo
        {
            get
            {
                return shifoutongguo;
            }
            set
            {
                shifoutongguo = value;
                OnPropertyChanged("Shifoutongguo");
            }
        }
        /// <summary>
        /// Last flag, default true; the string passed to OnPropertyChanged must stay identical to
        /// the property name so bindings keep matching it.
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
