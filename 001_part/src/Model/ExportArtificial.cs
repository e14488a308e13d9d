using SQLHelper.DataClass.VoteViewModel;
using SQLHelper.UserControlViewModel;
using System;

namespace 数字表决系统.Model
{
    /// <summary>
    /// 人工记票
    /// </summary>
    [Serializable]
    public class ExportArtificial
    {
        /// <summary>
        /// 人工记票
        /// </summary>
        public ArtificialViewPageViewModel artificialviewpageviewmodel { get; set; }
        /// <summary>
        /// 投票轮次名称
        /// </summary>
        public string[] strs { get; set; }
        /// <summary>
        /// 列表内容行字体
        /// </summary>
        public UserFontViewModel[] fonts { get; set; }
    }
}
