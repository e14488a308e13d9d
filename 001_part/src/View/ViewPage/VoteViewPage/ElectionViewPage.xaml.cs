/*
 * Settings page for election items. It works like the other item pages and adds a sign-in binding:
 * each item's signID is picked from App.sign in the signbinding list. Init loads the items and two
 * font maps: item ID to font ids, and font id to font. Font edits set Xiugai through WatchFonts,
 * and so does choosing a different sign-in. BtnBaocun_Click writes back only the marked items and
 * clears their flags.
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
    /// ElectionViewPage.xaml 的交互逻辑：选举设置页（App.beforelist "选举"）。表格里直接编辑 App.eletion 的各项，
    /// "保存修改"写回数据库；新项目由 ElectionCodeName 页经 MainWindow 调用 Save(code, name) 加入。
    /// </summary>
    public partial class ElectionViewPage : Page
    {
        public ElectionViewPage()
        {
            InitializeComponent();
            Init();
            // The sign-in settings can change while this page is away, so the list is refilled
            // each time it is shown.
            this.Loaded += (s, e) => SignBDInit();
        }

        /// <summary>
        /// Loads App.eletion and its font tables from the database (the admin account sees every
        /// user's items) and shows them.
        /// </summary>
        public void Init()
        {
            if (App.UserName.Name != "admin")
            {
                App.eletion = App.SQL.GetElectionViewPageViewModel(App.UserName.Name);
                App.electionviewpagefonts = App.SQL.GetElectionViewPageFonts(App.UserName.Name, "");
                App.electionviewpagefont = App.SQL.GetElectionViewPagefont(App.UserName.Name, "");
            }
            else
            {
                App.eletion = App.SQL.GetElectionViewPageViewModel();
                App.electionviewpagefonts = App.SQL.GetElectionViewPageFonts();
                App.electionviewpagefont = App.SQL.GetElectionViewPagefont();
            }
            // Flags are cleared after loading. Each item's own callback sets its flag again when
            // its fonts change.
            foreach (ElectionViewPageViewModel vm in App.eletion)
            {
                vm.Xiugai = false;
                VoteViewPageHelper.WatchFonts(vm.ID, App.electionviewpagefonts, App.electionviewpagefont, () => vm.Xiugai = true);
            }
            datagrid.ItemsSource = App.eletion;
            SignBDInit();
        }

        /// <summary>
        /// 是否有未保存的修改
        /// </summary>
        public bool IsXiugai()
        {
            // False when nothing has been loaded (null list) or when no item is marked.
            return App.eletion != null && App.eletion.Any(s => s.Xiugai);
        }

        /// <summary>
        /// Refills the sign-in binding list from App.sign (the sign-in settings may have changed).
        /// </summary>
        public void SignBDInit()
        {
            // Clearing ItemsSource first makes the list rebind even when App.sign is the same
            // object as before. This also raises signbinding_SelectionChanged with a null value,
            // which that handler ignores.
            signbinding.ItemsSource = null;
            signbinding.ItemsSource = App.sign;
            ElectionViewPageViewModel vm = datagrid.SelectedItem as ElectionViewPageViewModel;
            // Restores the selected item's binding. Because the value equals vm.signID, the change
            // handler does not mark the item.
            signbinding.SelectedValue = vm == null ? null : vm.signID;
        }

        /// <summary>
        /// 新建一项选举设置：默认设置（DefaultSetting）加上编号和名称，写入数据库后重新加载
        /// </summary>
        public void Save(string code, string name)
        {
            ElectionViewPageViewModel vm = new ElectionViewPageViewModel();
            // One new id is fetched per font, so strs[i] becomes the id of fonts[i].
            UserFontViewModel[] fonts = VoteViewPageHelper.NewFonts(11);
            string[] strs = App.SQL.Getnewid(fonts.Length);
            // Defaults are filled first, so the code, name, owner, ID and signID set below
            // override them.
            会议表决系统.DefaultSetting.DefaultSetting.Instance.UseDefaultElectionViewModel(vm, fonts);
            vm.SerialNumber = code;
            vm.Appellation = name;
            vm.UserName = App.UserName.Name;
            vm.ID = App.SQL.Getnewid();
            vm.UsedDatetime = DateTime.Now;
            // New items start with an empty signID; a sign-in is picked later in signbinding.
            vm.signID = "";
            // The item row goes in first, then its font-id list, then the font rows.
            App.SQL.AddElectionViewPageViewModel(vm);
            App.SQL.AddElectionViewPageFonts(vm.ID, strs, vm.UserName);
            App.SQL.AddElectionViewPagefont(fonts, strs, vm.UserName, vm.ID);
            Init();
        }

        private void BtnBaocun_Click(object sender, RoutedEventArgs e)
        {
            // Commits a pending row edit so it reaches the model before the flags are read.
            datagrid.CommitEdit(DataGridEditingUnit.Row, true);
            // Takes a snapshot of the marked items before their flags are reset in the loop.
            foreach (ElectionViewPageViewModel vm in App.eletion.Where(s => s.Xiugai).ToList())
            {
                App.SQL.UpdateElectionViewPageViewModel(vm);
                // The item's fonts, as the font editor left them, are rewritten under the same ids.
                if (App.electionviewpagefonts.ContainsKey(vm.ID))
                {
                    // The font rows are deleted by item ID, then re-added from the in-memory maps
                    // in the same order as the id list. An item with no font list keeps its stored
                    // font rows.
                    App.SQL.DeleteElectionViewPagefont(vm.ID);
                    App.SQL.AddElectionViewPagefont(App.electionviewpagefonts[vm.ID].Select(s => App.electionviewpagefont[s]).ToArray(), App.electionviewpagefonts[vm.ID], vm.UserName, vm.ID);
                }
                vm.Xiugai = false;
            }
        }

        private void BtnMoren_Click(object sender, RoutedEventArgs e)
        {
            // The selected item's settings and fonts become the defaults of new items.
            ElectionViewPageViewModel vm = datagrid.SelectedItem as ElectionViewPageViewModel;
            // Needs both a selected row and that item's font list.
            if (vm == null || !App.electionviewpagefonts.ContainsKey(vm.ID)) return;
            UserFontViewModel[] fonts = App.electionviewpagefonts[vm.ID].Select(s => App.electionviewpagefont[s]).ToArray();
            会议表决系统.DefaultSetting.DefaultSetting.Instance.SaveDefaultElectionViewModel(vm, fonts);
        }

        private void BtnXianzhi_Click(object sender, RoutedEventArgs e)
        {
            ElectionViewPageViewModel vm = datagrid.SelectedItem as ElectionViewPageViewModel;
            if (vm == null) return;
            // The limit window opens with the limit just read from the database for this item.
            VoteViewPageHelper.ShowLimit(CodeNameType.Eletion, vm.ID, vm.Appellation, App.SQL.GetNewElectionLimit(vm.ID));
        }

        private void datagrid_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ElectionViewPageViewModel vm = datagrid.SelectedItem as ElectionViewPageViewModel;
            // Setting the value raises signbinding_SelectionChanged, but it equals the item's
            // signID, so Xiugai stays as it was.
            signbinding.SelectedValue = vm == null ? null : vm.signID;
            VoteViewPageHelper.ShowFonts(fontchooser, VoteViewPageHelper.ElectionFontNames, vm == null ? null : vm.ID, App.electionviewpagefonts, App.electionviewpagefont);
        }

        private void signbinding_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ElectionViewPageViewModel vm = datagrid.SelectedItem as ElectionViewPageViewModel;
            // A null value is ignored, so refilling or clearing the list never wipes a stored
            // signID.
            if (vm == null || signbinding.SelectedValue == null) return;
            // Only a different sign-in marks the item. For example, picking "A" for an item that
            // already holds "A" leaves Xiugai false.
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
