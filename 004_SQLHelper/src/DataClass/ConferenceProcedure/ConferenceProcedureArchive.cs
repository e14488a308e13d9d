using System;

namespace SQLHelper.DataClass.ConferenceProcedure
{
    /// <summary>
    /// 会议流程档案
    /// </summary>
    [Serializable]
    public class ConferenceProcedureArchive
    {
        /// <summary>
        /// 构造方法，进行默认赋值
        /// </summary>
        public ConferenceProcedureArchive()
        {
            // This uses local time. The text is month/day/year, with no leading zeros and with
            // invariant digits, so a single-digit month or day gives a single digit.
            DateTime datetimenow = DateTime.Now;
            string str = datetimenow.Month.ToString() + "/" + datetimenow.Day.ToString() + "/" + datetimenow.Year.ToString();
            this.Huiyishijian = str;
        }

        /// <summary>
        /// 序号
        /// </summary>
        public int Xuhao { get; set; }
        /// <summary>
        /// 名称
        /// </summary>
        public string Mingcheng { get; set; }
        /// <summary>
        /// 会议编号
        /// </summary>
        public string Huiyibianhao { get; set; }
        /// <summary>
        /// 主持人
        /// </summary>
        public string Zhuchiren { get; set; }
        /// <summary>
        /// 会议时间
        /// </summary>
        public string Huiyishijian { get; set; }
        /// <summary>
        /// 会议地址
        /// </summary>
        public string Huiyidizhi { get; set; }
        /// <summary>
        /// 状态
        /// </summary>
        public string Zhuangtai { get; set; }
        /// <summary>
        /// 人员MD
        /// </summary>
        public string RenyuanMD { get; set; }
        /// <summary>
        /// 人员ID
        /// </summary>
        public string RenyuanMD_ID { get; set; }
        /// <summary>
        /// 会场布局背景
        /// </summary>
        public string HuichangBJ { get; set; }
        /// <summary>
        /// 会场布局背景ID
        /// </summary>
        public string HuichangBJ_ID { get; set; }
        /// <summary>
        /// 使用的用户名
        /// </summary>
        public string Username { get; set; }
        /// <summary>
        /// 使用时间
        /// </summary>
        public DateTime UseDateTime { get; set; }
        /// <summary>
        /// 主键
        /// </summary>
        public string ID { get; set; }

    }
}
