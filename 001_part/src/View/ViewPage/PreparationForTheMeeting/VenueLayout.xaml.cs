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
        /// <summary>
        /// The layout last saved or loaded; 保存修改 rewrites it under its ID.
        /// </summary>
        private SQLHelper.DataClass.VenueLayout.VenueLayout loadvenuelayout = null;
        /// <summary>
        /// The background chosen with 背景: a colour, or a picture's bytes (images not null).
        /// </summary>
        private string background = "";
        private byte[] images = null;

        public VenueLayout()
        {
            InitializeComponent();
            // A layout holds units only: the canvas menu's first item, 添加文字, is not offered here.
            designercanvas.ContextMenu.Items.RemoveAt(0);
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
        /// 把画布上的单元存为一个新布局. The readers fetch a layout's units by its code, so a code
        /// that is already a layout's is refused; the loaded layout is saved with 保存修改.
        /// </summary>
        public void Save(string code, string name)
        {
            if (App.SQL.GetVenueLayout().Any(s => string.Equals(s.Bianhao, code, StringComparison.OrdinalIgnoreCase)))
            {
                MessageBox.Show("该编号的布局已存在！", FindResource("Conferencejinggao").ToString());
                return;
            }
            SQLHelper.DataClass.VenueLayout.VenueLayout vl = new SQLHelper.DataClass.VenueLayout.VenueLayout();
            vl.ID = App.SQL.Getnewid();
            vl.Bianhao = code;
            vl.Mingcheng = name;
            vl.Beizhu = "";
            vl.Username = App.UserName.Name;
            Write(vl);
            loadvenuelayout = vl;
            xiugai = false;
            Init();
        }

        /// <summary>
        /// Writes the layout's VenueLayout row, its background row in ViceScreen (same ID) and one
        /// VenueLayoutList row per unit on the canvas.
        /// </summary>
        private void Write(SQLHelper.DataClass.VenueLayout.VenueLayout vl)
        {
            string code = vl.Bianhao;
            vl.Width = (int)designercanvas.Width;
            vl.Height = (int)designercanvas.Height;
            vl.Background = background;
            App.SQL.AddVenueLayout(vl, false);
            SQLHelper.DataClass.ViceScreen.ViceScreen vs = new SQLHelper.DataClass.ViceScreen.ViceScreen();
            vs.ID = vl.ID;
            // The layout's background row: marked so that the second-screen lists (GetViceScreen) leave it out.
            vs.Bianhao = "";
            vs.Mingcheng = "VenueLayout";
            vs.Beizhu = "";
            vs.Width = vl.Width;
            vs.Height = vl.Height;
            // The screens show the picture when there is one, else the colour.
            vs.Background = background;
            vs.ImagePath = images;
            vs.Username = vl.Username;
            App.SQL.AddViceScreen(vs, images != null);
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
        }

        /// <summary>
        /// 保存修改: the loaded layout's rows are replaced under the same ID and code, so the
        /// meetings that use it keep it.
        /// </summary>
        private void BtnBCXG_Click(object sender, RoutedEventArgs e)
        {
            if (loadvenuelayout == null)
            {
                MessageBox.Show(FindResource("Signsetqingxianbaocungaixiangmu").ToString(), FindResource("Conferencejinggao").ToString());
                return;
            }
            App.SQL.DeleteVenueLayoutList(loadvenuelayout.ID);
            App.SQL.DeleteVenueLayout(loadvenuelayout.ID);
            App.SQL.DeleteViceScreen(loadvenuelayout.ID);
            Write(loadvenuelayout);
            xiugai = false;
            Init();
            MessageBox.Show(FindResource("PeopleManagementbaocunchenggong").ToString());
        }

        /// <summary>
        /// 背景: the layout's background colour or picture (BackgroundSettings), stored when the
        /// layout is saved.
        /// </summary>
        private void BtnBJ_Click(object sender, RoutedEventArgs e)
        {
            View.Windows.Setting.BackgroundSettings bs = new View.Windows.Setting.BackgroundSettings();
            bs.SetColor(background);
            bs.ShowDialog();
            if (bs.IsUsed == null) return;
            if (bs.IsUsed.Value)
                images = bs.Images;
            else
            {
                images = null;
                background = bs._Backgroud;
            }
            ShowBackground();
            xiugai = true;
        }

        private void ShowBackground()
        {
            if (images != null)
            {
                System.Windows.Media.Imaging.BitmapImage bitmap = new System.Windows.Media.Imaging.BitmapImage();
                bitmap.BeginInit();
                bitmap.StreamSource = new System.IO.MemoryStream(images);
                bitmap.CacheOption = System.Windows.Media.Imaging.BitmapCacheOption.OnLoad;
                bitmap.EndInit();
                designercanvas.Background = new System.Windows.Media.ImageBrush(bitmap);
            }
            else if (background != "")
                designercanvas.Background = new System.Windows.Media.SolidColorBrush((System.Windows.Media.Color)System.Windows.Media.ColorConverter.ConvertFromString(background));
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
            background = "";
            images = null;
            xiugai = false;
        }

        private void BtnJZ_Click(object sender, RoutedEventArgs e)
        {
            // Puts a saved layout's units and background back on the canvas, to be saved with
            // 保存修改 or again under a new code.
            SQLHelper.DataClass.VenueLayout.VenueLayout vl = datagrid.SelectedItem as SQLHelper.DataClass.VenueLayout.VenueLayout;
            if (vl == null) return;
            loadvenuelayout = vl;
            designercanvas.Clrean();
            designercanvas.Width = vl.Width;
            designercanvas.Height = vl.Height;
            SQLHelper.DataClass.ViceScreen.ViceScreen vs = App.SQL.GetViceScreenFromID(vl.ID);
            background = vs.Background;
            images = vs.ImagePath;
            ShowBackground();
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
            if (loadvenuelayout != null && loadvenuelayout.ID == vl.ID) loadvenuelayout = null;
            Init();
        }
    }
}
