using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace SQLHelper.DataClass.PollingData
{
    /// <summary>
    /// 人工录入投票统计类
    /// </summary>
    public class ArtificialData
    {
        /// <summary>
        /// This is a public field, not a property, so WPF data binding cannot bind to it. Nothing
        /// here initializes it, so it is null until assigned.
        /// </summary>
        public ObservableCollection<Personnel> Houxuanlist;
        public ArtificialData()
        {
            // Only DetailedInformation gets a value. Houxuanxiangmu, Houxuanmingcheng and
            // Houxuanlist start out null, so callers must assign them before use.
            this.DetailedInformation = "";
        }

        /// <summary>
        /// 主键
        /// </summary>
        public string ArtificialID { get; set; }
        /// <summary>
        /// 进程ID
        /// </summary>
        public string JinchengID { get; set; }
        /// <summary>
        /// 序号
        /// </summary>
        public string Xuhao { get; set; }
        /// <summary>
        /// 候选项目和每个项目的票数
        /// </summary>
        public Dictionary<int, int> Houxuanxiangmu { get; set; }
        /// <summary>
        /// 候选人名称
        /// </summary>
        public string[] Houxuanmingcheng { get; set; }
        /// <summary>
        /// 显示方式
        /// </summary>
        public int Xianshifangshi { get; set; }
        /// <summary>
        /// 是否显示全部
        /// </summary>
        public bool IsShowAll { get; set; }
        /// <summary>
        /// 显示的候选项
        /// </summary>
        public int Xianshidehouxuanxiang { get; set; }
        /// <summary>
        /// 使用的时间
        /// </summary>
        public DateTime UsedDatetime { get; set; }
        /// <summary>
        /// 总票数
        /// </summary>
        public int Zongpiaoshu { get; set; }
        /// <summary>
        /// 有效票
        /// </summary>
        public int Youxiaopiao { get; set; }
        /// <summary>
        /// 弃权票
        /// </summary>
        public int Qiquanpiao { get; set; }
        /// <summary>
        /// 无效票
        /// </summary>
        public int Wuxiaopiao { get; set; }
        /// <summary>
        /// 详细信息，保存为字符串
        /// </summary>
        public String DetailedInformation { get; set; }
    }
}
