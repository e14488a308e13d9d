using System;
using System.Windows.Media;

namespace SQLHelper.DataClass.PollingData
{
    /// <summary>
    /// 表决统计类
    /// </summary>
    public class VoteData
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
        /// 赞成的代替文字
        /// </summary>
        public string ZanchengDTWB { get; set; }
        /// <summary>
        /// 反对的代替文字
        /// </summary>
        public string FanduiDTWB { get; set; }
        /// <summary>
        /// 弃权的代替文字
        /// </summary>
        public string QiquanDTWB { get; set; }

        /// <summary>
        /// 主键
        /// </summary>
        public string voteID { get; set; }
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
        /// 赞成
        /// </summary>
        public int Zancheng { get; set; }
        /// <summary>
        /// 反对
        /// </summary>
        public int Fandui { get; set; }
        /// <summary>
        /// 弃权
        /// </summary>
        public int Qiquan { get; set; }
        /// <summary>
        /// 已投票
        /// </summary>
        public int Yitoupiao { get; set; }
        /// <summary>
        /// 未投票
        /// </summary>
        public int Weitoupiao { get; set; }
        /// <summary>
        /// 通过率
        /// </summary>
        public float Tongguolv { get; set; }
        /// <summary>
        /// 是否通过
        /// </summary>
        public string Shifoutongguo { get; set; }
        /// <summary>
        /// 显示方式
        /// </summary>
        public int Xianshifangshi { get; set; }
        /// <summary>
        /// 数值方式
        /// </summary>
        public int Shuzhifangshi { get; set; }
        /// <summary>
        /// 赞成画刷
        /// </summary>
        public Brush ZanchengBrush { get; set; }
        /// <summary>
        /// 反对画刷
        /// </summary>
        public Brush FanduiBrush { get; set; }
        /// <summary>
        /// 弃权画刷
        /// </summary>
        public Brush QiquanBrush { get; set; }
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
