/*
 * Holds identifying strings and three bool flags, each flag starting true, and reports changes to
 * most of them through PropertyChanged. ElectionCheck, ScoreCheck and VoteCheck each create one
 * instance of this class and expose its IsCheck as their own ShifouQiandao, so this object stores
 * that shared value.
 */
using System;
using System.ComponentModel;

namespace 数字表决系统.Model.StatisticsReportControls
{
    public class Qiandao : IsCheck, INotifyPropertyChanged
    {
        /// <summary>
        /// Starts true, so every embedding check object reports ShifouQiandao as true until it is
        /// set otherwise.
        /// </summary>
        private bool isCheck = true;
        private string type = "签到";
        private string leixingID = "";
        private string jinchengID = "";
        private string xuhao = "";
        private bool biaoti = true;
        private bool qiandaojieguo = true;
        private bool yiqiandao = true;

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Does nothing when no handler is attached; otherwise it passes this object as the sender,
        /// not the embedding check object.
        /// </summary>
        public void OnPropertyChanged(string name)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(name));
        }

        /// <summary>
        /// The parents' ShifouQiandao setters write this property, so each such write also raises
        /// IsCheck here, for listeners attached directly to this object.
        /// </summary>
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
        /// No change notice is raised for this property, JinchengID or Xuhao, so they are meant to
        /// be filled in before any view binds to them.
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
        public bool Qiandaojieguo
        {
            get
            {
                return qiandaojieguo;
            }
            set
            {
                qiandaojieguo = value;
                OnPropertyChanged("Qiandaojieguo");
            }
        }
        /// <summary>
        /// Setting the same value again still raises Yiqiandao, because no equality check guards
        /// the notification.
        /// </summary>
        public bool Yiqiandao
        {
            get
            {
                return yiqiandao;
            }
            set
            {
                yiqiandao = value;
                OnPropertyChanged("Yiqiandao");
            }
        }
    }
}
