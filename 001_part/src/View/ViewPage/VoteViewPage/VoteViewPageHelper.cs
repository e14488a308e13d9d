using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using SQLHelper.DataClass.SignSetModel;
using SQLHelper.UserControlViewModel;
using SQLHelper.DataClass.VenueLayout;
using 数字表决系统.View.ViewPage.CodeName;
using SignLimitData = SQLHelper.DataClass.SignSetModel.SignLimit;

namespace 数字表决系统.View.ViewPage.VoteViewPage
{
    /// <summary>
    /// What the settings pages (sign-in, vote, score, manual count, election) share.
    /// </summary>
    public static class VoteViewPageHelper
    {
        /// <summary>
        /// The fonts of a new item, filled by DefaultSetting's defaults.
        /// </summary>
        public static UserFontViewModel[] NewFonts(int count)
        {
            UserFontViewModel[] fonts = new UserFontViewModel[count];
            for (int i = 0; i < count; i++)
                fonts[i] = new UserFontViewModel();
            return fonts;
        }

        /// <summary>
        /// The screen line each font slot styles, by slot: the order SignYulanViewModel,
        /// VoteScreenViewModel, ScoreScreenViewModel, ArtificialScreenViewModel and
        /// ElectionScreenViewModel read their fonts (DefaultSetting/FontEnums). The manual count's
        /// eighth slot styles nothing and is not listed.
        /// </summary>
        public static readonly string[] SignFontNames = { "标题", "应到人数", "已到人数", "未到人数", "倒计时", "签到名单",
            "结束标题", "结束应到人数", "结束已到人数", "结束未到人数", "通过率", "通过结果", "正文", "结束正文" };
        public static readonly string[] VoteFontNames = { "标题", "正文", "表决开始", "赞成", "反对", "弃权", "已投票人数",
            "未投票人数", "倒计时", "结束标题", "结束正文", "表决结束", "结束赞成", "结束反对", "结束弃权", "通过率",
            "表决总人数", "表决结果", "未投" };
        public static readonly string[] ScoreFontNames = { "标题", "正文", "已投票人数", "未投票人数", "结束标题", "结束正文",
            "评分结果", "总分", "平均分", "评分人数", "分数选项", "倒计时" };
        public static readonly string[] ArtificialFontNames = { "标题", "正文", "候选项", "结束标题", "结束正文", "计票结果",
            "结束候选项与结果" };
        public static readonly string[] ElectionFontNames = { "标题", "候选项", "已投票人数", "未投票人数", "倒计时", "结束标题",
            "选举结果", "结束候选项", "最高得票", "正文", "结束正文" };

        /// <summary>
        /// An edit of one of the item's fonts (in the page's UserFont) calls changed, which marks
        /// the item changed, so 保存修改 rewrites its font rows.
        /// </summary>
        public static void WatchFonts(string id, Dictionary<string, string[]> fontids, Dictionary<string, UserFontViewModel> fonts, Action changed)
        {
            if (!fontids.ContainsKey(id)) return;
            foreach (string fontid in fontids[id])
                fonts[fontid].PropertyChanged += (s, e) => changed();
        }

        /// <summary>
        /// Lists the selected item's font slots in the page's chooser, each by the screen line it
        /// styles (names); the page's UserFont edits the chosen slot (DataContext: SelectedItem.Value).
        /// </summary>
        public static void ShowFonts(ComboBox chooser, string[] names, string id, Dictionary<string, string[]> fontids, Dictionary<string, UserFontViewModel> fonts)
        {
            int index = Math.Max(chooser.SelectedIndex, 0);
            List<KeyValuePair<string, UserFontViewModel>> slots = new List<KeyValuePair<string, UserFontViewModel>>();
            if (id != null && fontids.ContainsKey(id))
                for (int i = 0; i < names.Length; i++)
                    slots.Add(new KeyValuePair<string, UserFontViewModel>(names[i], fonts[fontids[id][i]]));
            chooser.ItemsSource = slots;
            chooser.SelectedIndex = slots.Count > 0 ? index : -1;
        }

        /// <summary>
        /// The settings tables list every property of their items; the ones edited elsewhere (the
        /// id, owner, change flag, sign-in binding, background images) are left out, and the
        /// background choices and vote colours are shown read-only.
        /// </summary>
        public static void FilterColumn(DataGridAutoGeneratingColumnEventArgs e)
        {
            switch (e.PropertyName)
            {
                case "ID":
                case "UserName":
                case "Xiugai":
                case "signID":
                    e.Cancel = true;
                    return;
                // Plain properties that never mark the item changed: 保存修改 would skip an edit.
                // UsedDatetime is set by the run (the sign-in item's is not saved at all).
                case "UsedDatetime":
                case "UseImage":
                case "UseImage_End":
                case "BJYanse":
                case "BJYanse_End":
                case "ZanchengBrush":
                case "FanduiBrush":
                case "QiquanBrush":
                    e.Column.IsReadOnly = true;
                    break;
            }
            if (e.PropertyType == typeof(byte[]))
                e.Cancel = true;
            // The bool? flags are read with .Value when the item runs, so a box may not be left
            // in the third (null) state.
            DataGridCheckBoxColumn checkbox = e.Column as DataGridCheckBoxColumn;
            if (checkbox != null)
                checkbox.IsThreeState = false;
        }

        /// <summary>
        /// Opens the unit permission window (LimitWnd.SignLimit) for one item, over the online
        /// units (App.listOnline) and the item's saved per-host permissions.
        /// </summary>
        public static void ShowLimit(CodeNameType type, string id, string name, List<HostCheckinData> datas)
        {
            if (App.udpClient == null || App.listOnline == null) return;
            View.Windows.LimitWnd.SignLimit sl = new View.Windows.LimitWnd.SignLimit(type);
            sl.ID = id;
            sl.Detail = name;
            sl.NewCheckinDatas = datas;
            List<SignLimitData> list = new List<SignLimitData>();
            foreach (OnlineDanYuan od in App.listOnline)
                list.Add(new SignLimitData(od.ID, od.DanYuan, od.Name, od.CanSign) { HostID = od.HostNumber });
            sl.ListSignLimit = list;
            sl.CreateCanvas();
            sl.Shuaxin();
            sl.Owner = Application.Current.MainWindow;
            sl.ShowDialog();
        }
    }
}
