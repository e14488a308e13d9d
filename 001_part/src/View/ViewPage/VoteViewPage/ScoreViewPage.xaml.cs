/*
 * Settings page for score items, built like the election page. Items and their two font maps, item
 * ID to font ids and font id to font, are loaded into App statics. Each item also carries a signID
 * chosen from App.sign through signbinding. WatchFonts and the sign-in list set Xiugai. The save
 * button writes back only marked items, and Save creates an item from the defaults and reloads.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using SQLHelper.DataClass.VoteViewModel;
using SQLHelper.UserControlViewModel;
using 数字表决系统.View.ViewPage.CodeName;

namespace 数字表决系统.View.ViewPage.VoteViewPage
{
    /// <summary>
    /// ScoreViewPage.xaml 的交互逻辑：评分设置页（App.beforelist "评分"）。表格里直接编辑 App.score 的各项，
    /// "保存修改"写回数据库；新项目由 ScoreCodeName 页经 MainWindow 调用 Save(code, name) 加入。
    /// </summary>
    public partial class ScoreViewPage : Page
    {
        public ScoreViewPage()
        {
            InitializeComponent();
            Init();
            // The sign-in settings can change while this page is away, so the list is refilled
            // each time it is shown.
            this.Loaded += (s, e) => SignBDInit();
        }

        /// <summary>
        /// Loads App.score and its font tables from the database (the admin account sees every
        /// user's items) and shows them.
        /// </summary>
        public void Init()
        {
            if (App.UserName.Name != "admin")
            {
                App.score = App.SQL.GetScoreViewPageViewModel(App.UserName.Name);
                App.scoreviewpagefonts = App.SQL.GetScoreViewPageFonts(App.UserName.Name, "");
                App.scoreviewpagefont = App.SQL.GetScoreViewPagefont(App.UserName.Name, "");
            }
            else
            {
                App.score = App.SQL.GetScoreViewPageViewModel();
                App.scoreviewpagefonts = App.SQL.GetScoreViewPageFonts();
                App.scoreviewpagefont = App.SQL.GetScoreViewPagefont();
            }
            // After loading, no item is marked. The callback set for each item marks only that
            // item when its fonts change.
            foreach (ScoreViewPageViewModel vm in App.score)
            {
                vm.Xiugai = false;
                VoteViewPageHelper.WatchFonts(vm.ID, App.scoreviewpagefonts, App.scoreviewpagefont, () => vm.Xiugai = true);
            }
            datagrid.ItemsSource = App.score;
            SignBDInit();
        }

        /// <summary>
        /// 是否有未保存的修改
        /// </summary>
        public bool IsXiugai()
        {
            // False when the list was never loaded or no item is marked.
            return App.score != null && App.score.Any(s => s.Xiugai);
        }

        /// <summary>
        /// Refills the sign-in binding list from App.sign (the sign-in settings may have changed).
        /// </summary>
        public void SignBDInit()
        {
            // Nulling ItemsSource first forces a rebind even if App.sign is the same list object.
            // The SelectionChanged it raises carries a null value and is ignored.
            signbinding.ItemsSource = null;
            signbinding.ItemsSource = App.sign;
            ScoreViewPageViewModel vm = datagrid.SelectedItem as ScoreViewPageViewModel;
            // Puts the selected item's sign-in back in the list. The value is unchanged, so the
            // item is not marked.
            signbinding.SelectedValue = vm == null ? null : vm.signID;
        }

        /// <summary>
        /// 新建一项评分设置：默认设置（DefaultSetting）加上编号和名称，写入数据库后重新加载
        /// </summary>
        public void Save(string code, string name)
        {
            ScoreViewPageViewModel vm = new ScoreViewPageViewModel();
            // One id is fetched per font, so fonts[i] is stored under strs[i].
            UserFontViewModel[] fonts = VoteViewPageHelper.NewFonts(12);
            string[] strs = App.SQL.Getnewid(fonts.Length);
            // Defaults go in before the code, name, owner, ID and signID, so those fields end up
            // with the values set here.
            会议表决系统.DefaultSetting.DefaultSetting.Instance.UseDefaultScoreViewModel(vm, fonts);
            vm.SerialNumber = code;
            vm.Appellation = name;
            vm.UserName = App.UserName.Name;
            vm.ID = App.SQL.Getnewid();
            vm.UsedDatetime = DateTime.Now;
            // A new item has an empty signID until one is chosen in signbinding.
            vm.signID = "";
            // The item row is added first, then its font-id list, then the font rows.
            App.SQL.AddScoreViewPageViewModel(vm);
            App.SQL.AddScoreViewPageFonts(vm.ID, strs, vm.UserName);
            App.SQL.AddScoreViewPagefont(fonts, strs, vm.UserName, vm.ID);
            Init();
        }

        private void BtnBaocun_Click(object sender, RoutedEventArgs e)
        {
            // Pushes a pending row edit into the model before the flags are checked.
            datagrid.CommitEdit(DataGridEditingUnit.Row, true);
            // ToList snapshots the marked items before the loop resets their flags.
            foreach (ScoreViewPageViewModel vm in App.score.Where(s => s.Xiugai).ToList())
            {
                App.SQL.UpdateScoreViewPageViewModel(vm);
                // The item's fonts, as the font editor left them, are rewritten under the same ids.
                if (App.scoreviewpagefonts.ContainsKey(vm.ID))
                {
                    // Stored font rows are removed by item ID and rewritten from memory in id-list
                    // order. An item with no font list keeps its existing rows.
                    App.SQL.DeleteScoreViewPagefont(vm.ID);
                    App.SQL.AddScoreViewPagefont(App.scoreviewpagefonts[vm.ID].Select(s => App.scoreviewpagefont[s]).ToArray(), App.scoreviewpagefonts[vm.ID], vm.UserName, vm.ID);
                }
                vm.Xiugai = false;
            }
        }

        private void BtnMoren_Click(object sender, RoutedEventArgs e)
        {
            // The selected item's settings and fonts become the defaults of new items.
            ScoreViewPageViewModel vm = datagrid.SelectedItem as ScoreViewPageViewModel;
            // Returns when no row is selected or the item has no font list.
            if (vm == null || !App.scoreviewpagefonts.ContainsKey(vm.ID)) return;
            UserFontViewModel[] fonts = App.scoreviewpagefonts[vm.ID].Select(s => App.scoreviewpagefont[s]).ToArray();
            会议表决系统.DefaultSetting.DefaultSetting.Instance.SaveDefaultScoreViewModel(vm, fonts);
        }

        private void BtnXianzhi_Click(object sender, RoutedEventArgs e)
        {
            ScoreViewPageViewModel vm = datagrid.SelectedItem as ScoreViewPageViewModel;
            if (vm == null) return;
            // The limit window gets the score type, the item and its limit freshly read from the
            // database.
            VoteViewPageHelper.ShowLimit(CodeNameType.Score, vm.ID, vm.Appellation, App.SQL.GetNewScoreLimit(vm.ID));
        }

        private void datagrid_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ScoreViewPageViewModel vm = datagrid.SelectedItem as ScoreViewPageViewModel;
            // This raises signbinding_SelectionChanged with the item's own signID, so nothing is
            // marked.
            signbinding.SelectedValue = vm == null ? null : vm.signID;
            VoteViewPageHelper.ShowFonts(fontchooser, VoteViewPageHelper.ScoreFontNames, vm == null ? null : vm.ID, App.scoreviewpagefonts, App.scoreviewpagefont);
        }

        private void signbinding_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ScoreViewPageViewModel vm = datagrid.SelectedItem as ScoreViewPageViewModel;
            // A null value, as when the list is refilled, is ignored and the stored signID is
            // kept.
            if (vm == null || signbinding.SelectedValue == null) return;
            // The item is marked only when the chosen sign-in differs from the stored one.
            if (vm.signID != (string)signbinding.SelectedValue)
            {
                vm.signID = (string)signbinding.SelectedValue;
                vm.Xiugai = true;
            }
        }

        private void datagrid_AutoGeneratingColumn(object sender, DataGridAutoGeneratingColumnEventArgs e)
        {
            VoteViewPageHelper.FilterColumn(e);
        }
    }
}
