/*
 * Describes one finished entry for a statistics report: a sequence number, four plain string
 * fields, a Jinchengmingcheng name, a collection of IsCheck items, a time string and a Caozuoyuan
 * value. Xuhao, Jinchengmingcheng, Yianxiangmu, Datatime and Caozuoyuan raise PropertyChanged when
 * set. The four auto-properties raise nothing, so changes to them after binding do not reach the
 * view.
 */
using System.Collections.ObjectModel;

using System.ComponentModel;

namespace 数字表决系统.Model.StatisticsReportControls
{
    public class CompletedProjects : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
        public void OnPropertyChanged(string name)
        {
            if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(name));
        }

        /// <summary>
        /// Starts at 0 until a value is assigned.
        /// </summary>
        private int xuhao;
        public int Xuhao
        {
            get
            {
                return xuhao;
            }
            set
            {
                xuhao = value;
                OnPropertyChanged("Xuhao");
            }
        }

        /// <summary>
        /// Auto-properties with no notification; they start null rather than empty like the backed
        /// strings.
        /// </summary>
        public string Huiyibianhao { get; set; }
        public string Zhuchiren { get; set; }
        public string Huiyishijian { get; set; }
        public string Huiyidizhi { get; set; }

        private string jinchengmingcheng = "";
        public string Jinchengmingcheng
        {
            get
            {
                return jinchengmingcheng;
            }
            set
            {
                jinchengmingcheng = value;
                OnPropertyChanged("Jinchengmingcheng");
            }
        }

        /// <summary>
        /// 公示、类型
        /// </summary>
        private ObservableCollection<IsCheck> yianxiangmu;
        /// <summary>
        /// Replacing the whole collection raises Yianxiangmu. Adding or removing items is reported
        /// only by the collection's own CollectionChanged event. The field stays null until a
        /// collection is assigned.
        /// </summary>
        public ObservableCollection<IsCheck> Yianxiangmu
        {
            get
            {
                return yianxiangmu;
            }
            set
            {
                yianxiangmu = value;
                OnPropertyChanged("Yianxiangmu");
            }
        } 

        private string datatime = "";
        public string Datatime
        {
            get
            {
                return datatime;
            }
            set
            {
                datatime = value;
                OnPropertyChanged("Datatime");
            }
        }

        private string caozuoyuan = "";
        public string Caozuoyuan
        {
            get
            {
                return caozuoyuan;
            }
            set
            {
                caozuoyuan = value;
                OnPropertyChanged("Caozuoyuan");
            }
        }
    }
}
