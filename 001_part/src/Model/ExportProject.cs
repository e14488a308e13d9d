using SQLHelper.DataClass.ConferenceProcedure;
using SQLHelper.DataClass.ViceScreen;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace 数字表决系统.Model
{
    /// <summary>
    /// 项目数据
    /// </summary>
    [Serializable]
   public class ExportProject
    {
        /// <summary>
        /// 会议项目名称
        /// </summary>
        public string XiangmuMC { get; set; }

        /// <summary>
        /// 用户名
        /// </summary>
        public string Username { get; set; }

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
        /// 会议内容、会议流程
        /// </summary>
        public ObservableCollection<ConferenceProcedureList> list { get; set; }

        /// <summary>
        /// Second-screen entries. With [Serializable] in use, every type held in these lists must
        /// be serializable too, or serializing the project fails.
        /// </summary>
        public List<ViceScreen> list_vicescreen { get; set; }


        /// <summary>
        /// 投票界面背景图
        /// </summary>
        public List<ViceScreen_Image> list_vicescreen_image { get; set; }


        /// <summary>
        /// 文本框数据
        /// </summary>
        public List<ViceScreen_Text> list_vicescreen_text { get; set; }

        /// <summary>
        /// 签到数据
        /// </summary>
        public List<ExportSign> list_exportsign { get; set; }

        /// <summary>
        /// 投票数据
        /// </summary>
        public List<ExportVote> list_exportvote { get; set; }
        /// <summary>
        /// 评分数据
        /// </summary>
        public List<ExportScore> list_exportscore { get; set; }

        /// <summary>
        /// 人工记票
        /// </summary>
        public List<ExportArtificial> list_exportartificial { get; set; }

        /// <summary>
        /// 选举票
        /// </summary>
        public List<ExportElection> list_exportelection { get; set; }

    }
}
