using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using SQLHelper.DataClass.SignSetModel;
using SQLHelper.UserControlViewModel;
using 数字表决系统.View.ViewPage.CodeName;
using 数字表决系统.View.ViewPage.VoteViewPage;

namespace 数字表决系统.View.ViewPage.PreparationForTheMeeting
{
    /// <summary>
    /// SignSet.xaml 的交互逻辑：签到设置页（App.beforelist "签到设置"）。表格里直接编辑 App.sign 的各项，
    /// DataContext 为选中的 SignSetModel；"保存修改"写回数据库；新项目由 SignCodeName 页经 MainWindow
    /// 调用 Save(code, name) 加入。
    /// </summary>
    public partial class SignSet : Page
    {
        public SignSet()
        {
            InitializeComponent();
            Init();
        }

        /// <summary>
        /// Loads App.sign and its font tables from the database (the admin account sees every
        /// user's items) and shows them.
        /// </summary>
        public void Init()
        {
            if (App.UserName.Name != "admin")
            {
                App.sign = App.SQL.GetSignSetModel(App.UserName.Name);
                App.signsetfontsDictionary = App.SQL.GetSignSetFonts(App.UserName.Name);
                App.signsetfontDictionary = App.SQL.GetSignSetfont(App.UserName.Name);
            }
            else
            {
                App.sign = App.SQL.GetSignSetModel();
                App.signsetfontsDictionary = App.SQL.GetSignSetFonts();
                App.signsetfontDictionary = App.SQL.GetSignSetfont();
            }
            foreach (SignSetModel sm in App.sign)
            {
                sm.Xiugai = false;
                VoteViewPageHelper.WatchFonts(sm.ID, App.signsetfontsDictionary, App.signsetfontDictionary, () => sm.Xiugai = true);
            }
            datagrid.ItemsSource = App.sign;
            this.DataContext = null;
        }

        /// <summary>
        /// 是否有未保存的修改
        /// </summary>
        public bool IsXiugai()
        {
            return App.sign != null && App.sign.Any(s => s.Xiugai);
        }

        /// <summary>
        /// 新建一项签到设置：默认设置（DefaultSetting）加上编号和名称，写入数据库后重新加载
        /// </summary>
        public void Save(string code, string name)
        {
            SignSetModel sm = new SignSetModel();
            UserFontViewModel[] fonts = VoteViewPageHelper.NewFonts(14);
            string[] strs = App.SQL.Getnewid(fonts.Length);
            会议表决系统.DefaultSetting.DefaultSetting.Instance.UseDefaultSign(sm, fonts);
            sm.SerialNumber = code;
            sm.Appellation = name;
            sm.UserName = App.UserName.Name;
            sm.ID = App.SQL.Getnewid();
            sm.UsedDatetime = DateTime.Now;
            App.SQL.AddSignSet(sm);
            App.SQL.AddSignSetFonts(sm.ID, strs, sm.UserName);
            App.SQL.AddSignSetfont(fonts, strs, sm.UserName);
            Init();
        }

        private void BtnBaocun_Click(object sender, RoutedEventArgs e)
        {
            datagrid.CommitEdit(DataGridEditingUnit.Row, true);
            foreach (SignSetModel sm in App.sign.Where(s => s.Xiugai).ToList())
            {
                // There is no update for sign-in settings: the row is replaced under the same ID.
                App.SQL.DeleteSignSetViewModel(sm);
                App.SQL.AddSignSet(sm);
                // The item's fonts, as the font editor left them, are rewritten under the same ids
                // (the font rows carry no item id: each is deleted by its own).
                if (App.signsetfontsDictionary.ContainsKey(sm.ID))
                {
                    string[] ids = App.signsetfontsDictionary[sm.ID];
                    foreach (string id in ids)
                        App.SQL.DeleteSignSetfont(id);
                    App.SQL.AddSignSetfont(ids.Select(s => App.signsetfontDictionary[s]).ToArray(), ids, sm.UserName);
                }
                sm.Xiugai = false;
            }
        }

        private void BtnMoren_Click(object sender, RoutedEventArgs e)
        {
            // The selected item's settings and fonts become the defaults of new items.
            SignSetModel sm = datagrid.SelectedItem as SignSetModel;
            if (sm == null || !App.signsetfontsDictionary.ContainsKey(sm.ID)) return;
            UserFontViewModel[] fonts = App.signsetfontsDictionary[sm.ID].Select(s => App.signsetfontDictionary[s]).ToArray();
            会议表决系统.DefaultSetting.DefaultSetting.Instance.SaveDefaultSign(sm, fonts);
        }

        private void BtnXianzhi_Click(object sender, RoutedEventArgs e)
        {
            SignSetModel sm = datagrid.SelectedItem as SignSetModel;
            if (sm == null) return;
            VoteViewPageHelper.ShowLimit(CodeNameType.Sign, sm.ID, sm.Appellation, App.SQL.GetNewSignLimit(sm.ID));
        }

        private void datagrid_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            SignSetModel sm = datagrid.SelectedItem as SignSetModel;
            this.DataContext = sm;
            VoteViewPageHelper.ShowFonts(fontchooser, VoteViewPageHelper.SignFontNames, sm == null ? null : sm.ID, App.signsetfontsDictionary, App.signsetfontDictionary);
        }

        private void datagrid_AutoGeneratingColumn(object sender, DataGridAutoGeneratingColumnEventArgs e)
        {
            VoteViewPageHelper.FilterColumn(e);
        }
    }
}
