/*
 * Holds one bindable row made of Xuhao, Jinchengmingcheng, a collection of CheckBox controls in
 * Yianxiangmu, and the Datatime and Caozuoyuan strings. Every setter stores the new value and then
 * raises PropertyChanged with its property's name, so a bound WPF view reads the value again;
 * getters only return the field.
 */
using System.ComponentModel;
using System.Collections.ObjectModel;
using System.Windows.Controls;

namespace SQLHelper.DataClass
{
    public class CompletedProjects : INotifyPropertyChanged
    {

        private int xuhao;
        private string jinchengmingcheng = "";
        /// <summary>
        /// Starts null, unlike the string fields, so Yianxiangmu reads null until a collection is
        /// assigned; boxes added to or removed from it are reported by the collection itself, not
        /// by this class.
        /// </summary>
        private ObservableCollection<CheckBox> yianxiangmu;
        private string datatime = "";
        private string caozuoyuan = "";


        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Raises the event only when a handler is attached; with none, a setter just stores the
        /// value.
        /// </summary>
        public void OnPropertyChanged(string name)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(name));
        }

        public int Xuhao
        {
            get
            { return xuhao; }
            set
            {
                // There is no equality check, so assigning the same value still raises a
                // notification.
                xuhao = value;
                OnPropertyChanged("Xuhao");// 通知对应的属性已更改

            }
        }

        public string Jinchengmingcheng
        {
            get
            { return jinchengmingcheng; }
            set
            {
                jinchengmingcheng = value;
                OnPropertyChanged("Jinchengmingcheng");// 通知对应的属性已更改
            }
        }

        public ObservableCollection<CheckBox> Yianxiangmu
        {
            get
            { return yianxiangmu; }
            set
            {
                yianxiangmu = value;
                OnPropertyChanged("Yianxiangmu");// 通知对应的属性已更改

            }
        }

        public string Datatime  
        {
            get
            { return datatime; }
            set
            {
                datatime = value;
                OnPropertyChanged("Datatime");// 通知对应的属性已更改

            }
        }


        public string Caozuoyuan 
        {
            get
            { return caozuoyuan; }
            set
            {
                caozuoyuan = value;
                OnPropertyChanged("Caozuoyuan");// 通知对应的属性已更改

            }
        }

    }
}
