using SQLHelper.DataClass.SignSetModel;
using SQLHelper.UserControlViewModel;
using System;

namespace 数字表决系统.Model
{
    /// <summary>
    /// 签到
    /// </summary>
    [Serializable]
   public class ExportSign
    {
        /// <summary>
        /// 签到数据
        /// </summary>
        public SignSetModel signsetmodel { get; set; }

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
