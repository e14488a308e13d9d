using System;
using System.Collections.Generic;

namespace SQLHelper.DataClass.PollingData
{
    /// <summary>
    /// 评分统计类
    /// </summary>
    public class ScoreData
    {
        /// <summary>
        /// 屏幕显示比例数
        /// </summary>
        public string ScreenStr { get; set; }
        /// <summary>
        /// 是否记录投票者姓名
        /// </summary>
        public bool IsRealNameVotes { get; set; }

        /// <summary>
        /// 构造函数
        /// </summary>
        public ScoreData()
        {
            // Starts empty, so lookups by byte key throw until entries are added. Use TryGetValue
            // or ContainsKey when a key may be absent.
            this.Fenshusezhi = new Dictionary<byte, int>();
            // Always five slots, all 0, until the array is replaced. Indexes outside 0 to 4 throw.
            // The other counters, Zongfen and Pingjunfen, start at 0.
            this.Fenshuxuanxiang = new int[5];
        }

        /// <summary>
        /// 主键
        /// </summary>
        public string scoreID { get; set; }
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
        /// 分数的纲目数字
        /// </summary>
        public Dictionary<byte, int> Fenshusezhi { get; set; }
        /// <summary>
        /// 分数选项
        /// </summary>
        public int[] Fenshuxuanxiang { get; set; }
        /// <summary>
        /// 已投票
        /// </summary>
        public int Yitoupiao { get; set; }
        /// <summary>
        /// 未投票
        /// </summary>
        public int Weitoupiao { get; set; }
        /// <summary>
        /// 总分
        /// </summary>
        public int Zongfen { get; set; }
        /// <summary>
        /// 平均分
        /// </summary>
        public float Pingjunfen { get; set; }
        /// <summary>
        /// 总人数
        /// </summary>
        public int Zongrenshu { get; set; }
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
