using System;
using System.Collections.Generic;

namespace SQLHelper.DataClass.PollingData
{
    /// <summary>
    /// 选举统计类
    /// </summary>
    public class ElectionData
    {
        /// <summary>
        /// 图形大小比例
        /// </summary>
        public float Tuxingbili { get; set; }
        /// <summary>
        /// 屏幕显示比例数
        /// </summary>
        public string ScreenStr { get; set; }
        /// <summary>
        /// 是否记录投票者姓名
        /// </summary>
        public bool IsRealNameVotes { get; set; }

        /// <summary>
        /// 主键
        /// </summary>
        public string electionID { get; set; }
        /// <summary>
        /// 进程ID
        /// </summary>
        public string JinchengID { get; set; }
        /// <summary>
        /// 序号
        /// </summary>
        public string Xuhao { get; set; }
        /// <summary>
        /// 计算方式
        /// </summary>
        public int Jisuanfangshi { get; set; }
        /// <summary>
        /// 选举模式
        /// </summary>
        public int XuanjuModel { get; set; }
        /// <summary>
        /// 应到人数
        /// </summary>
        public int Yingdao { get; set; }
        /// <summary>
        /// 签到人数
        /// </summary>
        public int Qiandaorenshu { get; set; }
        /// <summary>
        /// 手动输入票数
        /// </summary>
        public int Shoudongshuru { get; set; }
        /// <summary>
        /// 候选项目和每个项目的票数
        /// </summary>
        public Dictionary<string, int> Houxuanxiangmu { get; set; }
        /// <summary>
        /// 候选人名称
        /// </summary>
        public string[] Houxuanmingcheng { get; set; }
        /// <summary>
        /// 显示方式
        /// </summary>
        public int Xianshifangshi { get; set; }
        /// <summary>
        /// 数值方式
        /// </summary>
        public int Shuzhifangshi { get; set; }
        /// <summary>
        /// 实际票数
        /// </summary>
        public bool Shijipiaoshu { get; set; }
        /// <summary>
        /// 已投票
        /// </summary>
        public int Yitoupiao { get; set; }
        /// <summary>
        /// 未投票
        /// </summary>
        public int Weitoupiao { get; set; }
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
        /// 详细信息，保存为字符串
        /// </summary>
        public String DetailedInformation { get; set; }

    }
}
