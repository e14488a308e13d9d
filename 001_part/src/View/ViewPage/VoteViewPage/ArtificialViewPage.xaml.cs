/*
 * Settings page for manual items. Init fills three App statics: the items, a map from item ID to
 * its array of font ids, and a map from font id to the font itself. Save and BtnBaocun_Click write
 * to the database through App.SQL, and Save reloads through Init. IsXiugai tells whether any
 * loaded item still has Xiugai set.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using SQLHelper.DataClass.VoteViewModel;
using SQLHelper.UserControlViewModel;

namespace 数字表决系统.View.ViewPage.VoteViewPage
{
    /// <summary>
    /// ArtificialViewPage.xaml 的交互逻辑：人工设置页（App.beforelist "人工"）。表格里直接编辑 App.artificial 的各项，
    /// "保存修改"写回数据库；新项目由 ArtificialCodeName 页经 MainWindow 调用 Save(code, name) 加入。
    /// </summary>
    public partial class ArtificialViewPage : Page
    {
        public ArtificialViewPage()
        {
            InitializeComponent();
            Init();
        }

        /// <summary>
        /// Loads App.artificial and its font tables from the database (the admin account sees every
        /// user's items) and shows them.
        /// </summary>
        public void Init()
        {
            if (App.UserName.Name != "admin")
            {
                App.artificial = App.SQL.GetArtificialViewPageViewModel(App.UserName.Name);
                App.artificialviewpagefonts = App.SQL.GetArtificialViewPageFonts(App.UserName.Name, "");
                App.artificialviewpagefont = App.SQL.GetArtificialViewPagefont(App.UserName.Name, "");
            }
            else
            {
                App.artificial = App.SQL.GetArtificialViewPageViewModel();
                App.artificialviewpagefonts = App.SQL.GetArtificialViewPageFonts();
                App.artificialviewpagefont = App.SQL.GetArtificialViewPagefont();
            }
            // Flags are cleared after loading. WatchFonts's callback sets the flag again when this
            // item's fonts change. The foreach variable is fresh on each pass, so each callback
            // marks its own item.
            foreach (ArtificialViewPageViewModel vm in App.artificial)
            {
                vm.Xiugai = false;
                VoteViewPageHelper.WatchFonts(vm.ID, App.artificialviewpagefonts, App.artificialviewpagefont, () => vm.Xiugai = true);
            }
            datagrid.ItemsSource = App.artificial;
        }

        /// <summary>
        /// 是否有未保存的修改
        /// </summary>
        public bool IsXiugai()
        {
            // False when nothing has been loaded yet (null list) or when no item is marked.
            return App.artificial != null && App.artificial.Any(s => s.Xiugai);
        }

        /// <summary>
        /// 新建一项人工设置：默认设置（DefaultSetting）加上编号和名称，写入数据库后重新加载
        /// </summary>
        public void Save(string code, string name)
        {
            ArtificialViewPageViewModel vm = new ArtificialViewPageViewModel();
            // Getnewid(fonts.Length) returns one id per font, so strs lines up index by index with
            // fonts: fonts[0] is stored under strs[0], and so on.
            UserFontViewModel[] fonts = VoteViewPageHelper.NewFonts(8);
            string[] strs = App.SQL.Getnewid(fonts.Length);
            // Defaults are applied first, so the code, name, owner and ID set below replace
            // whatever the defaults held.
            会议表决系统.DefaultSetting.DefaultSetting.Instance.UseDefaultArtificialViewModel(vm, fonts);
            vm.SerialNumber = code;
            vm.Appellation = name;
            vm.UserName = App.UserName.Name;
            vm.ID = App.SQL.Getnewid();
            vm.UsedDatetime = DateTime.Now;
            // The item row goes in first, then the list linking its ID to the font ids, then the
            // font rows themselves.
            App.SQL.AddArtificialViewPageViewModel(vm);
            App.SQL.AddArtificialViewPageFonts(vm.ID, strs, vm.UserName);
            App.SQL.AddArtificialViewPagefont(fonts, strs, vm.UserName, vm.ID);
            // Reloading shows the new item with its flag cleared and its fonts watched.
            Init();
        }

        private void BtnBaocun_Click(object sender, RoutedEventArgs e)
        {
            // Commits a pending row edit so it reaches the model before the flags are read.
            datagrid.CommitEdit(DataGridEditingUnit.Row, true);
            // ToList takes a snapshot of the changed items before their flags are reset in the
            // loop.
            foreach (ArtificialViewPageViewModel vm in App.artificial.Where(s => s.Xiugai).ToList())
            {
                App.SQL.UpdateArtificialViewPageViewModel(vm);
                // The item's fonts, as the font editor left them, are rewritten under the same ids.
                if (App.artificialviewpagefonts.ContainsKey(vm.ID))
                {
                    // The font rows are deleted by item ID and re-added from the in-memory maps.
                    // An item with no entry in the fonts map keeps its stored font rows.
                    App.SQL.DeleteArtificialViewPagefont(vm.ID);
                    App.SQL.AddArtificialViewPagefont(App.artificialviewpagefonts[vm.ID].Select(s => App.artificialviewpagefont[s]).ToArray(), App.artificialviewpagefonts[vm.ID], vm.UserName, vm.ID);
                }
                vm.Xiugai = false;
            }
        }

        private void BtnMoren_Click(object sender, RoutedEventArgs e)
        {
            // The selected item's settings and fonts become the defaults of new items.
            ArtificialViewPageViewModel vm = datagrid.SelectedItem as ArtificialViewPageViewModel;
            // Nothing happens when no row is selected or the item has no font list.
            if (vm == null || !App.artificialviewpagefonts.ContainsKey(vm.ID)) return;
            UserFontViewModel[] fonts = App.artificialviewpagefonts[vm.ID].Select(s => App.artificialviewpagefont[s]).ToArray();
            会议表决系统.DefaultSetting.DefaultSetting.Instance.SaveDefaultArtificialViewModel(vm, fonts);
        }

        private void datagrid_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ArtificialViewPageViewModel vm = datagrid.SelectedItem as ArtificialViewPageViewModel;
            // A null ID is passed when nothing is selected.
            VoteViewPageHelper.ShowFonts(fontchooser, VoteViewPageHelper.ArtificialFontNames, vm == null ? null : vm.ID, App.artificialviewpagefonts, App.artificialviewpagefont);
        }

        private void datagrid_AutoGeneratingColumn(object sender, DataGridAutoGeneratingColumnEventArgs e)
        {
            VoteViewPageHelper.FilterColumn(e);
        }
    }
}
