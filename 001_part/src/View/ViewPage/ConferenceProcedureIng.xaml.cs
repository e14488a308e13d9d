/*
 * Runs a conference's procedure items on one page. A grid, datagrid_huiyiJC, lists IMeetingProcess
 * items, and each item's Status decides which buttons act on it; a second grid shows
 * App.onlinestatusList. VenueLayoutInit builds the venue-layout canvas for the conference whose ID
 * is App.ZhixingID and moves it into a NewVenuelayout window, which BtnControl_3 shows. The
 * control buttons first call Close on items whose Status is not 1, then call Operation_1,
 * Operation_2, Operation_4 or OpenWnd on the selected item. BtnGiveup wipes the current
 * conference's recorded data through QingkongID and returns to the page registered as "会议进程准备".
 */
using Designer.Controls;
using SQLHelper.DataClass.ConferenceProcedure;
using SQLHelper.DataClass.ViceScreen;
using SQLHelper.DataClass.VenueLayout;
using 数字表决系统.Controls.VenueLayoutControls;
using 数字表决系统.Model.MeetingProcess;
using 数字表决系统.View.Windows;
using 数字表决系统.View.Windows.Venuelayout;
using 数字表决系统.ViewModel.VenueLayoutControlsViewModel;
using 会议表决系统.View.Windows.Venuelayout;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Imaging;
using 会议表决系统.Controls.VenueLayoutControls;

namespace 数字表决系统.View.ViewPage
{
    /// <summary>
    /// ConferenceProcedureIng.xaml 的交互逻辑
    /// </summary>
    public partial class ConferenceProcedureIng : Page
    {
        private int index = 0;
        /// <summary>
        /// Host window whose canvas is rebuilt here and then moved into newvenuelayout.
        /// </summary>
        public Venuelayout venuelayout;
        /// <summary>
        /// Window that ends up displaying the canvas; BtnControl_3 shows it.
        /// </summary>
        public NewVenuelayout newvenuelayout;
        /// <summary>
        /// Localized text written to the archive's Zhuangtai when BtnGiveup abandons the
        /// conference.
        /// </summary>
        private readonly string weiwancheng;
        private readonly string yiwancheng;
        public ConferenceProcedureIng()
        {
            InitializeComponent();
            onlineData.ItemsSource = App.onlinestatusList;

            // Both texts are read once from resources during construction, so a resource change
            // made later does not reach these fields.
            weiwancheng = this.FindResource("Conferenceweiwancheng").ToString();
            yiwancheng = this.FindResource("Conferenceyiwancheng").ToString();
			onlineData.LoadingRow += OnlineData_LoadingRow;
        }
		private void OnlineData_LoadingRow(object sender, DataGridRowEventArgs e)
		{
			// GetIndex is zero-based, so the first row shows 1.
			e.Row.Header = e.Row.GetIndex() + 1;
		}
		public void VenueLayoutInit()
        {
            // First throws InvalidOperationException if no archive matches App.ZhixingID; the
            // layout lookup below behaves the same way when no layout matches.
            ConferenceProcedureArchive cfpd = App.conference.Where(s => s.ID == App.ZhixingID).First();
            // An empty layout ID means no venue layout is attached, and the windows and canvas are
            // left as they are.
            if (cfpd.HuichangBJ_ID == "") return;
            SQLHelper.DataClass.VenueLayout.VenueLayout vlt = App.listVenueLyout.Where(s => s.ID == cfpd.HuichangBJ_ID).First();
            // Both windows are created together on the first call and reused afterwards, so later
            // calls rebuild the same canvas in place.
            if (this.venuelayout == null)
            {
                venuelayout = new Venuelayout();
                venuelayout.Owner = Application.Current.MainWindow;

                newvenuelayout = new NewVenuelayout();
                newvenuelayout.Owner = Application.Current.MainWindow;
            }
            ViceScreen vcs = App.SQL.GetViceScreenFromID(vlt.ID);
            venuelayout.Dedesignercanvas.Width = vlt.Width;
            venuelayout.Dedesignercanvas.Height = vlt.Height;
            // Clearing first keeps the units from an earlier call from piling up.
            venuelayout.Dedesignercanvas.Children.Clear();
            // ImagePath holds the image bytes, not a file path; they are wrapped in a
            // MemoryStream.
            if (vcs.ImagePath != null)
            {
                try
                {
                    System.IO.MemoryStream stream = new System.IO.MemoryStream(vcs.ImagePath);
                    BitmapImage image = new BitmapImage();
                    image.BeginInit();
                    image.StreamSource = stream;
                    // OnLoad decodes the whole image during EndInit, which is why the stream can
                    // be disposed right after.
                    image.CacheOption = BitmapCacheOption.OnLoad;
                    image.EndInit();
                    stream.Dispose();
                    System.Windows.Media.ImageBrush brush = new System.Windows.Media.ImageBrush();
                    brush.ImageSource = image;
                    venuelayout.SetBackground(brush);
                }
                catch (Exception e)
                {
                    // Any decoding failure is rethrown as a plain Exception that carries the
                    // original's text, so it propagates out of VenueLayoutInit.
                    throw new Exception(e.ToString());
                }
            }
            else
            {
                // With no image and an empty Background string, the canvas keeps whatever
                // background it already had.
                if (vcs.Background == "")
                {

                }
                else
                {
                    // Background is a colour string parsed by ColorConverter, e.g. "#FF00FF00"; a
                    // value it cannot parse throws here.
                    venuelayout.SetBackground(new System.Windows.Media.SolidColorBrush(
                        (System.Windows.Media.Color)System.Windows.Media.ColorConverter.
                        ConvertFromString(vcs.Background)));
                }
            }
            List<VenueLayoutList> listvlt = App.SQL.GetVenueLayoutList(vlt.Bianhao);
            foreach (VenueLayoutList vltlist in listvlt)
            {
                OnlineDanYuan dy = new OnlineDanYuan();
                dy.ID = int.Parse(vltlist.ID);
                dy.DanYuan = vltlist.Typestring;
                dy.Name = vltlist.Name;
                // A unit with a negative X is not placed on the canvas.
                if (vltlist.X < 0)
                {
                }
                else
                {
                    DesignerItem di = new DesignerItem();
                    // Units are display-only: hit testing is off, so they cannot be dragged or
                    // selected.
                    di.IsHitTestVisible = false;
                    float x = vltlist.X;
                    float y = vltlist.Y;
                    VenueLayoutUnit vlu = new VenueLayoutUnit();
                    vlu.Width = vltlist.Width;
                    vlu.Height = vltlist.Height;
                    // One view model is shared by vlu and vlu2, but only vlu2 is put on the
                    // canvas.
                    VenueLayoutUnitViewModel vv = new VenueLayoutUnitViewModel()
                    {
                        ID = vltlist.ID,
                        Name = vltlist.Name,
                        DanYuan = vltlist.Typestring,
                        Text = "",
                        HostNumber = vltlist.HostNumber
                    };
                    vlu.DataContext = vv;
                    NewVenueLayoutUnit vlu2 = new NewVenueLayoutUnit();
                    vlu2.Width = vltlist.Width;
                    vlu2.Height = vltlist.Height;
                    vlu2.DataContext = vv;
                    di.Content = vlu2;
                    // The stored float coordinates are widened to double canvas positions.
                    venuelayout.Dedesignercanvas.AddItem(di, (double)x, (double)y);
                }
            }
            // After the first full call the canvas has already left the scroll viewer, so later
            // calls stop here and the rebuilt canvas stays in the viewbox.
            if (venuelayout.Descrollviewer.Content == null) return;
            // A WPF element can have only one parent. The canvas must be detached from the scroll
            // viewer before it becomes the viewbox child, or that assignment throws.
            venuelayout.Dispatcher.Invoke(() =>
            {
                venuelayout.Descrollviewer.Content = null;
            });
            newvenuelayout.viewbox.Child = venuelayout.Dedesignercanvas;
        }
        private void CommandBinding_Executed(object sender, ExecutedRoutedEventArgs e)
        {

        }
        private void CommandBinding_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
        }
        private void datagrid_huiyiJC_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Keeps the selection pinned on an item with Status 2. If the row just left has Status
            // 2 and is not a ViceScreenControl, it is selected again by its one-based Xuhao; e.g.
            // Xuhao 3 sets index 2.
            var listnew = e.RemovedItems;
            if (listnew.Count > 0)
            {
                IMeetingProcess imp = (IMeetingProcess)listnew[0];
                if (imp.Status == 2 && !(imp is ViceScreenControl))
                {
                    datagrid_huiyiJC.SelectedIndex = imp.Xuhao - 1;
                }
            }
        }
        /// <summary>
        /// 执行当前将其他控件关闭
        /// </summary>
        private void CloseScreen()
        {
            // Reads the item list from the page registered under "会议进程执行" in App.manlist rather
            // than from this instance. It calls Close on every item whose Status is not 1.
            PageType page = App.manlist.Where(s => s.PageName == "会议进程执行").First();
            ConferenceProcedureIng cfpi = page.PageContent as ConferenceProcedureIng;
            List<数字表决系统.Model.MeetingProcess.IMeetingProcess> listcplv = cfpi.datagrid_huiyiJC.ItemsSource as List<IMeetingProcess>;
            var list = listcplv.Where(s => s.Status != 1);
            foreach (var item in list)
            {
                item.Close();
            }
        }
        private void Btn_CloseScreen(object sender, RoutedEventArgs e)
        {
            CloseScreen();
        }

        private void BtnControl_1(object sender, RoutedEventArgs e)
        {
            // The index is saved first because closing and running items can move the selection
            // through datagrid_huiyiJC_SelectionChanged. It is restored at the end, but the early
            // returns skip the restore.
            int selectedindex = datagrid_huiyiJC.SelectedIndex;
            if (datagrid_huiyiJC.SelectedItem == null) return;
            CloseScreen();
            // When ConferenceStatus is 1, the archive's UseDateTime is set to the current time and
            // saved before the item runs.
            if (App.ConferenceStatus == 1)
            {
                App.SQL.GetConferenceProcedureArchive(App.ZhixingID);
                var cfpd = App.conference.Where(s => s.ID == App.ZhixingID).First();
                cfpd.UseDateTime = DateTime.Now;
                App.SQL.UpdateConferenceProcedureArchive(cfpd);
            }
            PageType page = App.manlist.Where(s => s.PageName == "会议进程执行").First();
            ConferenceProcedureIng cfpi = page.PageContent as ConferenceProcedureIng;
            List<数字表决系统.Model.MeetingProcess.IMeetingProcess> listcplv = cfpi.datagrid_huiyiJC.ItemsSource as List<IMeetingProcess>;
            // Items with an even Status decide the path. When there are none, the selected item
            // runs directly.
            var list = listcplv.Where(s => s.Status % 2 == 0);
            if (list.Count() == 0)
            {
                IMeetingProcess cp = datagrid_huiyiJC.SelectedItem as IMeetingProcess;
                cp.Operation_1();
                datagrid_huiyiJC.Focus();
            }
            else
            {
                IMeetingProcess cp = datagrid_huiyiJC.SelectedItem as IMeetingProcess;
                // When even items exist, the selected item must itself be odd, and every even item
                // must be a ViceScreenControl. Each of those gets Operation_4 before the selected
                // item gets Operation_1. The check runs in order, so ViceScreenControls met before
                // another kind of item have already had Operation_4 when the method returns.
                if (cp.Status % 2 == 0 ) return;
                foreach (var item in list)
                {
                    if (item is ViceScreenControl)
                    {
                        item.Operation_4();
                    }
                    else
                        return;
                }
                cp.Operation_1();
                // After a SignSetControl starts, the fuoingtongbu element is rebound to
                // App.signparameter.
                if(cp is SignSetControl)
                {
                    fuoingtongbu.DataContext = App.signparameter;
                }
            }
            datagrid_huiyiJC.SelectedIndex = selectedindex;
        }
        private void BtnControl_2(object sender, RoutedEventArgs e)
        {
            // Same flow as BtnControl_1 but with Operation_2, and without the UseDateTime stamp or
            // the sign-parameter rebinding.
            int selectedindex = datagrid_huiyiJC.SelectedIndex;
            if (datagrid_huiyiJC.SelectedItem == null) return;
            CloseScreen();
            PageType page = App.manlist.Where(s => s.PageName == "会议进程执行").First();
            ConferenceProcedureIng cfpi = page.PageContent as ConferenceProcedureIng;
            List<数字表决系统.Model.MeetingProcess.IMeetingProcess> listcplv = cfpi.datagrid_huiyiJC.ItemsSource as List<IMeetingProcess>;
            var list = listcplv.Where(s => s.Status % 2 == 0);
            if (list.Count() == 0)
            {
                IMeetingProcess cp = datagrid_huiyiJC.SelectedItem as IMeetingProcess;
                cp.Operation_2();
                datagrid_huiyiJC.Focus();
            }
            else
            {
                IMeetingProcess cp = datagrid_huiyiJC.SelectedItem as IMeetingProcess;
                if (cp.Status % 2 == 0) return;
                foreach (var item in list)
                {
                    if (item is ViceScreenControl)
                    {
                        item.Operation_4();
                    }
                    else
                        return;
                }
                cp.Operation_2();
            }
            datagrid_huiyiJC.SelectedIndex = selectedindex;
        }
        private void BtnControl_3(object sender, RoutedEventArgs e)
        {
            int selectedindex = datagrid_huiyiJC.SelectedIndex;
            // The window exists only after VenueLayoutInit has passed its empty-layout check;
            // otherwise nothing is shown.
            if (this.newvenuelayout != null) newvenuelayout.Show();
            datagrid_huiyiJC.SelectedIndex = selectedindex;
        }
        private void BtnControl_4(object sender, RoutedEventArgs e)
        {
            int selectedindex = datagrid_huiyiJC.SelectedIndex;
            if (datagrid_huiyiJC.SelectedItem == null) return;
            IMeetingProcess cp = datagrid_huiyiJC.SelectedItem as IMeetingProcess;
            // Operation_4 applies only to items with an even Status; odd items are ignored.
            if (cp.Status % 2 == 1) return;
            cp.Operation_4();
            datagrid_huiyiJC.SelectedIndex = selectedindex;
        }
        private void BtnShow(object sender, RoutedEventArgs e)
        {
            if (datagrid_huiyiJC.SelectedItem == null) return;
            IMeetingProcess cp = datagrid_huiyiJC.SelectedItem as IMeetingProcess;
            // The selected item is among those closed, since its Status is not 1, and is then
            // reopened with OpenWnd.
            if (cp.Status == 1) return;
            PageType page = App.manlist.Where(s => s.PageName == "会议进程执行").First();
            ConferenceProcedureIng cfpi = page.PageContent as ConferenceProcedureIng;
            List<数字表决系统.Model.MeetingProcess.IMeetingProcess> listcplv = cfpi.datagrid_huiyiJC.ItemsSource as List<IMeetingProcess>;
            var list = listcplv.Where(s => s.Status != 1);
            foreach (var item in list)
            {
                item.Close();
            }
            cp.OpenWnd();
        }

        public void QingkongID()
        {
            // Deletes sign, vote, score and election records for the conference ID in
            // App.ZhixingID, in that order.
            App.SQL.DeleteSignData(App.ZhixingID);
            App.SQL.DeleteVoteData(App.ZhixingID);
            App.SQL.DeleteScoreData(App.ZhixingID);
            App.SQL.DeleteElectionData(App.ZhixingID);
        }
        private void BtnGiveup(object sender, RoutedEventArgs e)
        {
            // Status 2 only shows a warning. Statuses 1 and 4 ask for confirmation, and any other
            // status does nothing.
            if (App.ConferenceStatus == 2)
            {
                MessageBox.Show(this.FindResource("Conferencexiangmuzhengzaizhixing").ToString(), this.FindResource("Conferencejinggao").ToString());
            }
            else
            {
                ConferenceProcedureArchive list = App.conference.Where(s => s.ID == App.ZhixingID).First();
                // Add is the same object as list, so the changes below also update the cached
                // entry in App.conference.
                ConferenceProcedureArchive Add = list;
                if (App.ConferenceStatus == 4 || App.ConferenceStatus == 1)
                {
                    Warning wr = new Warning(this.FindResource("Conferencebencihuiyiweiwanquanzhixing").ToString());
                    wr.ShowDialog();
                    if (wr.IsSure)
                    {
                        // On confirmation the data is cleared, the status is reset to 1, and the
                        // archive is marked with the weiwancheng text and saved. The main window
                        // then switches to the prepare page.
                        QingkongID();
                        App.ConferenceStatus = 1;
                        Add.Zhuangtai = weiwancheng;
                        App.SQL.UpdateConferenceProcedureArchive(Add);
                        PageType page = App.manlist.Where(s => s.PageName == "会议进程准备").First();
                        // The selected index of HuiyiJC is saved before Init and restored after
                        // it, so the prepare page keeps its selection after reloading.
                        int selected = (page.PageContent as ConferenceProcedurePrepare).HuiyiJC.SelectedIndex;
                        (page.PageContent as ConferenceProcedurePrepare).Init();
                        (page.PageContent as ConferenceProcedurePrepare).HuiyiJC.SelectedIndex = selected;
                        
                        MainWindow mainwindow = Application.Current.MainWindow as MainWindow;
                        App.Status = 1;
                        mainwindow.SetPage("会议进程准备");
                    }
                }
            }
        }
        private void Btn_Weiqiandao(object sender, RoutedEventArgs e)
        {
            object cp = datagrid_huiyiJC.SelectedItem;
            // Only a selected SignSetControl has this toggle. After each switch, the label shows
            // the resource text for the opposite action.
            if (!(cp is SignSetControl)) return;
            if ((cp as SignSetControl).Weiqiandaoxiasnhi)
            {
                (cp as SignSetControl).Closeweiqiandao();
                weiqianxianshi.Content = this.FindResource("Conferenceweiqianxianshi") as string;
            }
            else
            {
                (cp as SignSetControl).Openweiqiandao();
                weiqianxianshi.Content = this.FindResource("Conferenceweiqianguanbi") as string;
            }
        }
        private void datagrid_huiyiJC_LostFocus(object sender, RoutedEventArgs e)
        {
        }
    }
}
