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
        /// The settings tables list every property of their items; the ones edited elsewhere (the
        /// id, owner, change flag, sign-in binding, background images) are left out.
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
