/*
 * Describes one unit of a venue layout through the strings ID, DanYuan, Name and Text, plus the
 * int HostNumber. The four string setters store the value and call OnPropertyChanged with the
 * property name so bindings refresh. HostNumber is an auto-property and raises nothing, so a bound
 * view does not see changes made to it after binding.
 */
using System.ComponentModel;

namespace 数字表决系统.ViewModel.VenueLayoutControlsViewModel
{
   internal  class VenueLayoutUnitViewModel : INotifyPropertyChanged
    {
        #region 事件定义
        //用于绑定数据更新
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Builds the event arguments from the given name, and does nothing when no handler is
        /// attached because invoking a null delegate would throw.
        /// </summary>
        public void OnPropertyChanged(string name)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }
        #endregion

        #region 基本数据

        /// <summary>
        /// 通道编号
        /// </summary>
        private string id;
        /// <summary>
        /// The backing field has no initializer, so ID reads null until it is set, whereas DanYuan,
        /// Name and Text start as empty strings.
        /// </summary>
        public string ID
        {
            get
            {
                return id;
            }
            set
            {
                id = value;
                OnPropertyChanged("ID");
            }
        }

        /// <summary>
        /// 单元号
        /// </summary>
        private string danyuan = string.Empty;

        public string DanYuan
        {
            get
            {
                return danyuan;
            }
            set
            {
                danyuan = value;
                OnPropertyChanged("DanYuan");
            }
        }

        /// <summary>
        /// 单元名--为代表设备类型的名称
        /// </summary>
        private string name = string.Empty;

        public string Name
        {
            get
            {
                return name;
            }
            set
            {
                name = value;
                OnPropertyChanged("Name");
            }
        }

        /// <summary>
        /// 文本--部分设备需要显示文本
        /// </summary>
        private string text = "";

        public string Text
        {
            get
            {
                return text;
            }
            set
            {
                text = value;
                OnPropertyChanged("Text");
            }
        }

        /// <summary>
        /// 属有的台数
        /// </summary>
        public int HostNumber { get; set; }

        #endregion
    }
}
