/*
 * Holds one selectable row for a statistics report: a check flag, a Type label and the flags
 * Biaoti, Zhengwen and Changpiaojieguo, all starting true, plus three string identifiers. The
 * setters for IsCheck, Type and the three flags store the value and then raise PropertyChanged
 * with the property's name, so bound views refresh. LeixingID, JinchengID and Xuhao only store
 * their value.
 */
using System;

using System.ComponentModel;

namespace 数字表决系统.Model.StatisticsReportControls
{
    public class ArtificialCheck : IsCheck, INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Raises PropertyChanged only when a handler is attached; with no subscribers it does
        /// nothing. Callers pass literal names, so renaming a property means changing its string
        /// too, or bindings stop updating.
        /// </summary>
        public void OnPropertyChanged(string name)
        {
            if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(name));
        }

        private bool isCheck = true;
        /// <summary>
        /// Implements IsCheck.IsCheck: code holding this object as an IsCheck reads and writes this
        /// field.
        /// </summary>
        public new bool IsCheck
        {
            set
            {
                isCheck = value;
                OnPropertyChanged("IsCheck");
            }
            get
            {
                return isCheck;
            }
        }

        /// <summary>
        /// New rows start with this fixed label, and only the Type setter changes it.
        /// </summary>
        private string type = "人工";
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

        private string leixingID = "";
        /// <summary>
        /// This setter raises no notification, and neither do JinchengID and Xuhao, so a view
        /// already bound to one of them keeps showing the old value after a change.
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

        private string jinchengID = "";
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

        private string xuhao = "";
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


        private bool biaoti = true;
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

        private bool zhengwen = true;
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

        private bool changpiaojieguo = true;
        public bool Changpiaojieguo
        {
            get
            {
                return changpiaojieguo;
            }
            set
            {
                changpiaojieguo = value;
				OnPropertyChanged("Changpiaojieguo");
            }
        }
    }
}
