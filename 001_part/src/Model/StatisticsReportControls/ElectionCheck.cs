/*
 * Holds a set of bool selection flags and three identifying strings, exposed as properties that
 * bindings can watch through INotifyPropertyChanged. Most setters store the value and then raise
 * PropertyChanged with the property's own name, and every flag starts true, so a fresh instance
 * has everything selected. A Qiandao object is created with each instance, and ShifouQiandao reads
 * and writes that object's IsCheck instead of a field of its own, so the two objects share that
 * one value.
 */
using System;
using System.ComponentModel;

namespace 数字表决系统.Model.StatisticsReportControls
{
    public class ElectionCheck : IsCheck, INotifyPropertyChanged
    {
        /// <summary>
        /// Defaults to true like the other flags; Type starts as a fixed label string that differs
        /// from the ones ScoreCheck and VoteCheck use.
        /// </summary>
        private bool isCheck = true;
        private string type = "选举";
        private string leixingID = "";
        private string jinchengID = "";
        private string xuhao = "";
        /// <summary>
        /// Each ElectionCheck gets its own Qiandao, so toggling ShifouQiandao on one instance never
        /// affects another; the field only becomes null if the Qiandao setter is given null.
        /// </summary>
        private Model.StatisticsReportControls.Qiandao qiandao = new Qiandao();
        private bool biaoti = true;
        private bool suoyouxiangmu = true;
        private bool zuigaopiaoshu = true;
        private bool detailedinformation = true;

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// The name passed in must match the property name exactly, because bindings match change
        /// notices by that string; with no subscribers nothing happens.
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
        /// This setter, like those of JinchengID and Xuhao, raises no PropertyChanged, so a view
        /// already bound to it keeps the old value until it reads the property again.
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
        /// Forwards to qiandao.IsCheck. A set here fires IsCheck on the nested Qiandao and
        /// ShifouQiandao on this object, but a change made directly on the Qiandao object is
        /// announced only under IsCheck.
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
        /// Replacing the object announces only "Qiandao", although ShifouQiandao now reads the new
        /// object's IsCheck; if null is assigned, the next get or set of ShifouQiandao throws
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
        public bool Suoyouxiangmu
        {
            get
            {
                return suoyouxiangmu;
            }
            set
            {
                suoyouxiangmu = value;
                OnPropertyChanged("Suoyouxiangmu");
            }
        }
        public bool Zuigaopiaoshu
        {
            get
            {
                return zuigaopiaoshu;
            }
            set
            {
                zuigaopiaoshu = value;
                OnPropertyChanged("Zuigaopiaoshu");
            }
        }
        /// <summary>
        /// No setter here compares old and new values, so assigning the same value still raises
        /// PropertyChanged.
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
