using System;
using System.Collections.Generic;
using System.ComponentModel;
namespace SQLHelper.DataClass.PollingData
{
    /// <summary>
    /// 签到统计类
    /// </summary>
    public class SignData : INotifyPropertyChanged
    {
        #region 事件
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
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(name));
        }
        #endregion
        /// <summary>
        /// Only ScreenStr raises PropertyChanged. The counts, lists and other values are
        /// auto-properties, so bound views do not refresh when they change.
        /// </summary>
        private string screenstr = "";
        /// <summary>
        /// 签到统计类构造方法
        /// </summary>
        public SignData()
        {
            // Both name lists start empty rather than null, so callers can add to them or
            // enumerate them without a null check.
            this.RenyuanMD = new List<string>();
            this.WeiqiandaoMD = new List<string>();
            this.DetailedInformation = "";
        }
        /// <summary>
        /// 显示进度条数据
        /// </summary>
        public string ScreenStr
        {
            get { return screenstr; }
            set
            {
                screenstr = value;
                OnPropertyChanged("ScreenStr");
            }
        }
        /// <summary>
        /// 主键
        /// </summary>
        public string SignID { get; set; }
        /// <summary>
        /// 使用时间
        /// </summary>
        public DateTime UsedDatetime { get; set; }
        /// <summary>
        /// 应到
        /// </summary>
        public int Yingdao { get; set; }
        /// <summary>
        /// 已到
        /// </summary>
        public int Yidao { get; set; }
        /// <summary>
        /// 未到
        /// </summary>
        public int Weidao { get; set; }
        /// <summary>
        /// 已签到代表MD
        /// </summary>
        public List<string> RenyuanMD { get; set; }
        /// <summary>
        /// 未签到代表MD
        /// </summary>
        public List<string> WeiqiandaoMD { get; set; }
        /// <summary>
        /// 通过率
        /// </summary>
        public int Tongguolv { get; set; }

        /// <summary>
        /// 进程ID
        /// </summary>
        public string JinchengID { get; set; }
        /// <summary>
        /// 序号
        /// </summary>
        public string Xuhao { get; set; }

        /// <summary>
        /// 详细信息，保存为字符串
        /// </summary>
        public String DetailedInformation { get; set; }

    }
}
