using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Designer.Controls;
using SQLHelper.DataClass.VenueLayout;
using 数字表决系统.ViewModel.VenueLayoutControlsViewModel;

namespace 数字表决系统.View.ViewPage.PreparationForTheMeeting
{
    /// <summary>
    /// VenueLayout.xaml 的交互逻辑：会场布局页（App.beforelist "会场布局"）。listonlines 列出在线单元
    /// （App.listOnline，可签到 CanSign 由签到限制窗口读取）；选中的单元放到画布上拖到座位处，
    /// VenueLayoutCodeName 页经 MainWindow 调用 Save(code, name) 存为一个布局（App.listVenueLyout）。
    /// A layout's background is kept, as the screens read it, in the ViceScreen row with the
    /// layout's ID.
    /// </summary>
    public partial class VenueLayout : Page
    {
        /// <summary>
        /// Unit size on the canvas, the size the screens draw the seats at.
        /// </summary>
        private const int DanyuanWidth = 80;
        private const int DanyuanHeight = 60;
        private bool xiugai = false;

        public VenueLayout()
        {
            InitializeComponent();
            Init();
        }

        /// <summary>
        /// Loads App.listVenueLyout (the admin account sees every user's layouts) and shows the
        /// online units.
        /// </summary>
        public void Init()
        {
            if (App.UserName.Name != "admin")
                App.listVenueLyout = App.SQL.GetVenueLayout(App.UserName.Name);
            else
                App.listVenueLyout = App.SQL.GetVenueLayout();
            datagrid.ItemsSource = null;
            datagrid.ItemsSource = App.listVenueLyout;
            listonlines.ItemsSource = App.listOnline;
        }

        /// <summary>
        /// 画布是否有未保存的修改
        /// </summary>
        public bool IsXiugai()
        {
            return xiugai;
        }

        /// <summary>
        /// 把画布上的单元存为一个新布局
        /// </summary>
        public void Save(string code, string name)
        {
            SQLHelper.DataClass.VenueLayout.VenueLayout vl = new SQLHelper.DataClass.VenueLayout.VenueLayout();
            vl.ID = App.SQL.Getnewid();
            vl.Bianhao = code;
            vl.Mingcheng = name;
            vl.Beizhu = "";
            vl.Width = (int)designercanvas.Width;
            vl.Height = (int)designercanvas.Height;
            vl.Background = "";
            vl.Username = App.UserName.Name;
            App.SQL.AddVenueLayout(vl, false);
            SQLHelper.DataClass.ViceScreen.ViceScreen vs = new SQLHelper.DataClass.ViceScreen.ViceScreen();
            vs.ID = vl.ID;
            // The layout's background row: marked so that the second-screen lists (GetViceScreen) leave it out.
            vs.Bianhao = "";
            vs.Mingcheng = "VenueLayout";
            vs.Beizhu = "";
            vs.Width = vl.Width;
            vs.Height = vl.Height;
            vs.Background = "";
            vs.Username = vl.Username;
            App.SQL.AddViceScreen(vs, false);
            foreach (DesignerItem item in designercanvas.Children.OfType<DesignerItem>())
            {
                VenueLayoutUnitViewModel vm = (item.Content as FrameworkElement).DataContext as VenueLayoutUnitViewModel;
                VenueLayoutList row = new VenueLayoutList();
                row.Bianhao = code;
                row.X = (float)Canvas.GetLeft(item);
                row.Y = (float)Canvas.GetTop(item);
                row.Width = DanyuanWidth;
                row.Height = DanyuanHeight;
                row.ID = vm.ID;
                row.Typestring = vm.DanYuan;
                row.Name = vm.Name;
                row.VenueLayoutID = vl.ID;
                row.HostNumber = vm.HostNumber;
                row.Zhujihao = vm.HostNumber;
                App.SQL.AddVenueLayoutList(row);
            }
            xiugai = false;
            Init();
        }

        private void AddUnit(string id, string danyuan, string name, int hostnumber, double x, double y)
        {
            VenueLayoutUnitViewModel vm = new VenueLayoutUnitViewModel();
            vm.ID = id;
            vm.DanYuan = danyuan;
            vm.Name = name;
            vm.Text = "";
            vm.HostNumber = hostnumber;
            数字表决系统.Controls.VenueLayoutControls.VenueLayoutUnit unit = new 数字表决系统.Controls.VenueLayoutControls.VenueLayoutUnit();
            unit.Width = DanyuanWidth;
            unit.Height = DanyuanHeight;
            unit.DataContext = vm;
            DesignerItem designeritem = new DesignerItem();
            designeritem.Content = unit;
            designercanvas.AddItem(designeritem, x, y);
        }

        private void BtnFR_Click(object sender, RoutedEventArgs e)
        {
            // The selected units are put in a row at the top left; a unit already on the canvas
            // is not added twice.
            double x = 10;
            foreach (OnlineDanYuan od in listonlines.SelectedItems.OfType<OnlineDanYuan>())
            {
                bool onCanvas = designercanvas.Children.OfType<DesignerItem>().Any(s =>
                {
                    VenueLayoutUnitViewModel vm = (s.Content as FrameworkElement).DataContext as VenueLayoutUnitViewModel;
                    return vm.ID == od.ID.ToString() && vm.HostNumber == od.HostNumber;
                });
                if (onCanvas) continue;
                AddUnit(od.ID.ToString(), od.DanYuan, od.Name, od.HostNumber, x, 10);
                x += DanyuanWidth + 10;
                xiugai = true;
            }
        }

        private void BtnQK_Click(object sender, RoutedEventArgs e)
        {
            designercanvas.Clrean();
            xiugai = false;
        }

        private void BtnJZ_Click(object sender, RoutedEventArgs e)
        {
            // Puts a saved layout's units back on the canvas, to be saved again under a new code.
            SQLHelper.DataClass.VenueLayout.VenueLayout vl = datagrid.SelectedItem as SQLHelper.DataClass.VenueLayout.VenueLayout;
            if (vl == null) return;
            designercanvas.Clrean();
            designercanvas.Width = vl.Width;
            designercanvas.Height = vl.Height;
            foreach (VenueLayoutList row in App.SQL.GetVenueLayoutList(vl.Bianhao))
            {
                if (row.X < 0) continue;
                AddUnit(row.ID, row.Typestring, row.Name, row.HostNumber, row.X, row.Y);
            }
            xiugai = false;
        }

        private void BtnSC_Click(object sender, RoutedEventArgs e)
        {
            SQLHelper.DataClass.VenueLayout.VenueLayout vl = datagrid.SelectedItem as SQLHelper.DataClass.VenueLayout.VenueLayout;
            if (vl == null) return;
            App.SQL.DeleteVenueLayoutList(vl.ID);
            App.SQL.DeleteVenueLayout(vl.ID);
            App.SQL.DeleteViceScreen(vl.ID);
            Init();
        }
    }
}
