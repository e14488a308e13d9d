using SQLHelper.DataClass.VoteViewModel;
using SQLHelper.UserControlViewModel;
using System;

namespace 数字表决系统.Model
{
    /// <summary>
    /// 评分投票
    /// </summary>
    [Serializable]
    public class ExportScore
    {
        /// <summary>
        /// 项目数据
        /// </summary>
        public ScoreViewPageViewModel scoreviewpageviewmodel { get; set; }

        /// <summary>
        /// 投票轮次名称
        /// </summary>
        public string[] strs { get; set; }

        /// <summary>
        /// 列表内容行字体
        /// </summary>
        public UserFontViewModel[] fonts { get; set; }

        /// <summary>
        /// 投票人数-白色是可投票，红色是不可投票，黄色可以选择人
        /// </summary>
        public byte[] limit { get; set; }
    }
}
