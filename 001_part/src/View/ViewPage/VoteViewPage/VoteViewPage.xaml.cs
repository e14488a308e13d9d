/*
 * Edits the vote settings items held in App.vote. Init loads the items and their font tables from
 * App.SQL, binds them to the grid and hooks each item's fonts so that a font edit flags the item
 * through Xiugai. Grid edits, the sign-in binding box and font edits all set Xiugai. The save
 * button writes only flagged items back and then clears their flags, and IsXiugai reports whether
 * any flagged items remain. Save(code, name) inserts a new item built from the defaults and then
 * calls Init, which replaces App.vote and the font dictionaries and rebinds everything.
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
    /// VoteViewPage.xaml 的交互逻辑：表决设置页（App.beforelist "表决"）。表格里直接编辑 App.vote 的各项，
    /// "保存修改"写回数据库；新项目由 VoteCodeName 页经 MainWindow 调用 Save(code, name) 加入。
    /// </summary>
    public partial class VoteViewPage : Page
    {
        public VoteViewPage()
        {
            // Init reads datagrid and signbinding, which exist only after InitializeComponent has
            // run.
            InitializeComponent();
            Init();
            // The sign-in settings can change while this page is away, so the list is refilled
            // each time it is shown.
            this.Loaded += (s, e) => SignBDInit();
        }

        /// <summary>
        /// Loads App.vote and its font tables from the database (the admin account sees every
        /// user's items) and shows them.
        /// </summary>
        public void Init()
        {
            if (App.UserName.Name != "admin")
            {
                App.vote = App.SQL.GetVoteViewPageViewModel(App.UserName.Name);
                App.voteviewpagefonts = App.SQL.GetVoteViewPageFonts(App.UserName.Name, "");
                App.voteviewpagefont = App.SQL.GetVoteViewPagefont(App.UserName.Name, "");
            }
            else
            {
                App.vote = App.SQL.GetVoteViewPageViewModel();
                App.voteviewpagefonts = App.SQL.GetVoteViewPageFonts();
                App.voteviewpagefont = App.SQL.GetVoteViewPagefont();
            }
            // Each freshly loaded item starts unflagged, and WatchFonts then subscribes to every
            // font the item owns, so a later edit in the font chooser flags the item.
            foreach (VoteViewPageViewModel vm in App.vote)
            {
                vm.Xiugai = false;
                VoteViewPageHelper.WatchFonts(vm.ID, App.voteviewpagefonts, App.voteviewpagefont, () => vm.Xiugai = true);
            }
            // Rebinding to the newly loaded collection drops the rows from any previous load.
            datagrid.ItemsSource = App.vote;
            // Runs last, so the sign-in box takes its value from whatever row the rebound grid has
            // selected.
            SignBDInit();
        }

        /// <summary>
        /// 是否有未保存的修改
        /// </summary>
        public bool IsXiugai()
        {
            // Returns false while nothing is loaded; otherwise returns true when at least one item
            // still carries its change flag.
            return App.vote != null && App.vote.Any(s => s.Xiugai);
        }

        /// <summary>
        /// Refills the sign-in binding list from App.sign (the sign-in settings may have changed).
        /// </summary>
        public void SignBDInit()
        {
            // Clearing the source first makes the combo box re-read App.sign even when App.sign is
            // the same collection instance as before.
            signbinding.ItemsSource = null;
            signbinding.ItemsSource = App.sign;
            VoteViewPageViewModel vm = datagrid.SelectedItem as VoteViewPageViewModel;
            // Shows the selected row's sign-in id, or clears the box when no row is selected;
            // signbinding_SelectionChanged ignores a cleared box.
            signbinding.SelectedValue = vm == null ? null : vm.signID;
        }

        /// <summary>
        /// 新建一项表决设置：默认设置（DefaultSetting）加上编号和名称，写入数据库后重新加载
        /// </summary>
        public void Save(string code, string name)
        {
            VoteViewPageViewModel vm = new VoteViewPageViewModel();
            // Creates nineteen slots, one per VoteFontNames entry; ShowFonts indexes the item's
            // font ids by those names, so the two counts must match.
            UserFontViewModel[] fonts = VoteViewPageHelper.NewFonts(19);
            // Draws one new id per font slot, and strs[i] becomes the id of fonts[i] in both font
            // tables.
            string[] strs = App.SQL.Getnewid(fonts.Length);
            会议表决系统.DefaultSetting.DefaultSetting.Instance.UseDefaultVoteViewModel(vm, fonts);
            vm.SerialNumber = code;
            vm.Appellation = name;
            vm.UserName = App.UserName.Name;
            // The item id is drawn separately from the font ids; it later keys the item's font-id
            // list in App.voteviewpagefonts.
            vm.ID = App.SQL.Getnewid();
            vm.UsedDatetime = DateTime.Now;
            vm.signID = "";
            App.SQL.AddVoteViewPageViewModel(vm);
            App.SQL.AddVoteViewPageFonts(vm.ID, strs, vm.UserName);
            App.SQL.AddVoteViewPagefont(fonts, strs, vm.UserName, vm.ID);
            // Reloading binds the new row and hooks its fonts, so the row shows as unchanged and a
            // later font edit flags it.
            Init();
        }

        private void BtnBaocun_Click(object sender, RoutedEventArgs e)
        {
            // Pushes a pending cell edit into its item first, so a value still being typed is
            // included and can set the flag before the filter below runs.
            datagrid.CommitEdit(DataGridEditingUnit.Row, true);
            foreach (VoteViewPageViewModel vm in App.vote.Where(s => s.Xiugai).ToList())
            {
                App.SQL.UpdateVoteViewPageViewModel(vm);
                // The item's fonts, as the font editor left them, are rewritten under the same ids.
                if (App.voteviewpagefonts.ContainsKey(vm.ID))
                {
                    // Deleting and re-adding the font rows under the ids already held in memory
                    // keeps App.voteviewpagefonts valid without a reload.
                    App.SQL.DeleteVoteViewPagefont(vm.ID);
                    App.SQL.AddVoteViewPagefont(App.voteviewpagefonts[vm.ID].Select(s => App.voteviewpagefont[s]).ToArray(), App.voteviewpagefonts[vm.ID], vm.UserName, vm.ID);
                }
                // The flag is cleared only after the writes succeed, so a database exception
                // leaves this item and every later one still flagged for the next save.
                vm.Xiugai = false;
            }
        }

        private void BtnMoren_Click(object sender, RoutedEventArgs e)
        {
            // The selected item's settings and fonts become the defaults of new items.
            VoteViewPageViewModel vm = datagrid.SelectedItem as VoteViewPageViewModel;
            // Does nothing unless a row is selected and that row has a font-id list.
            if (vm == null || !App.voteviewpagefonts.ContainsKey(vm.ID)) return;
            // Builds the fonts in slot order from the font-id list, the same order in which Save
            // passes fonts to UseDefaultVoteViewModel.
            UserFontViewModel[] fonts = App.voteviewpagefonts[vm.ID].Select(s => App.voteviewpagefont[s]).ToArray();
            会议表决系统.DefaultSetting.DefaultSetting.Instance.SaveDefaultVoteViewModel(vm, fonts);
        }

        private void BtnXianzhi_Click(object sender, RoutedEventArgs e)
        {
            VoteViewPageViewModel vm = datagrid.SelectedItem as VoteViewPageViewModel;
            if (vm == null) return;
            // The limit window receives the item's stored per-host permissions; ShowLimit returns
            // without opening anything while no UDP client or online list exists.
            VoteViewPageHelper.ShowLimit(CodeNameType.Vote, vm.ID, vm.Appellation, App.SQL.GetNewVoteLimit(vm.ID));
        }

        private void datagrid_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            VoteViewPageViewModel vm = datagrid.SelectedItem as VoteViewPageViewModel;
            // Setting SelectedValue here fires signbinding_SelectionChanged, which flags the item
            // only when the value differs, so this sync by itself marks nothing.
            signbinding.SelectedValue = vm == null ? null : vm.signID;
            VoteViewPageHelper.ShowFonts(fontchooser, VoteViewPageHelper.VoteFontNames, vm == null ? null : vm.ID, App.voteviewpagefonts, App.voteviewpagefont);
        }

        private void signbinding_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            VoteViewPageViewModel vm = datagrid.SelectedItem as VoteViewPageViewModel;
            // A cleared box, whether from no selected row or from an id missing from the list,
            // leaves the item untouched.
            if (vm == null || signbinding.SelectedValue == null) return;
            // Only a real change sets the flag, so re-selecting the same sign-in id keeps the item
            // unflagged.
            if (vm.signID != (string)signbinding.SelectedValue)
            {
                vm.signID = (string)signbinding.SelectedValue;
                vm.Xiugai = true;
            }
        }

        private void datagrid_AutoGeneratingColumn(object sender, DataGridAutoGeneratingColumnEventArgs e)
        {
            // Hides or locks the generated columns by the rules shared with the other settings
            // tables.
            VoteViewPageHelper.FilterColumn(e);
        }
    }
}
