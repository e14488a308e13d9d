/*
 * Shows per-candidate vote counts and overall totals on a chosen monitor. The constructor picks
 * the first screen from MyScreen, and _Screen can replace it. ShowWindow stretches the window over
 * that screen's working area and then shows it. Updata fills the view model with the totals and
 * then calls ShowResult with the same data, so the live area and the final area are refreshed
 * together. Each area shows either a bar chart or aligned text lines, chosen by Xianshifangshi,
 * and SortPersonnel can order the final area by descending count.
 */
using Designer.Controls;
using Designer.Model;
using SQLHelper.DataClass;
using SQLHelper.DataClass.PollingData;
using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Media;
using 数字表决系统.ViewModel.WindowsViewModel.ScreenYulanViewModel;
using 数字表决系统.Controls.VotedSetControls;

namespace 数字表决系统.View.Windows.ScreenYuLan
{
    public partial class ArtificialScreen : Window
    {
        /// <summary>
        /// Defaults to the first screen reported by MyScreen; with no screens the field stays null
        /// and ShowWindow returns without showing anything.
        /// </summary>
        public ArtificialScreen()
        {
            InitializeComponent();
            MyScreen m = new MyScreen();
            if (m.AllScreens.Count() != 0) screen = m.AllScreens[0];

        }
        Screen screen;
        /// <summary>
        /// Set this before ShowWindow to target another monitor, since ShowWindow reads the field
        /// only when it runs.
        /// </summary>
        public Screen _Screen
        {
            get
            { return screen; }
            set { screen = value; }
        }
        //让窗体在指定屏幕上显示的方法
        public void ShowWindow()
        {
            if (screen == null) return;
            // WorkingArea is in device pixels, while WPF sizes are in device-independent units, so
            // every edge is converted before use.
            System.Drawing.Rectangle rec = screen.WorkingArea;
            double left = User32.User32.ConvertPixelsToDIPixels(rec.Left);
            double top = User32.User32.ConvertPixelsToDIPixels(rec.Top);
            double wight = User32.User32.ConvertPixelsToDIPixels(rec.Width);
            double heigth = User32.User32.ConvertPixelsToDIPixels(rec.Height);
            this.Left = left;
            this.Top = top;
            this.Width = wight;
            this.Height = heigth;
            // The grid and both charts are sized from the converted area; a converted area of 1920
            // by 1040 gives each chart 960 by 208.
            grid.Width = wight;
            grid.Height = heigth;
            barchart.Width = this.Width / 2;
            barchart.Height = this.Height / 5;
            barchart_end.Width = this.Width / 2;
            barchart_end.Height = this.Height / 5;
            // Writes the computed geometry into the TextBlock so the placement can be read on
            // screen.
            TextBlock.Text = string.Format("left = {0},top = {1}, width = {2},height = {3}", left, top, wight, heigth);
            this.Show();
        }
        public void SetBJ(System.Windows.Media.Brush b)
        {
            grid.Background = b;
        }
        /// <summary>
        /// Runs on the window's dispatcher so it can be called from another thread. It relies on
        /// DataContext being an ArtificialScreenViewModel and on Houxuanlist holding at least one
        /// candidate, because Max throws InvalidOperationException on an empty sequence.
        /// </summary>
        public void Updata(ArtificialData data, string str)
        {
            this.Dispatcher.Invoke(() =>
            {
                ArtificialScreenViewModel vm = this.DataContext as ArtificialScreenViewModel;
                // The longest candidate name sets the padding width, so the counts line up.
                int maxlenth = data.Houxuanlist.Select(s => s.Name.Length).Max();
                // Mode 0 shows the bar chart and mode 1 shows the text list; any other value
                // leaves both visibilities as they were.
                if (data.Xianshifangshi == 0)
                {
                    candidateprojects_in.Visibility = Visibility.Hidden;
                    barchart.Visibility = Visibility.Visible;
                }
                else if (data.Xianshifangshi == 1)
                {
                    candidateprojects_in.Visibility = Visibility.Visible;
                    barchart.Visibility = Visibility.Hidden;
                    vm.CandidateProjects_In = "";
                    foreach (var item in data.Houxuanlist)
                    {
                        vm.CandidateProjects_In += item.Name + "：";
                        // Each missing character adds two spaces. With a longest name of 4
                        // characters, a 2-character name gets four spaces after the colon and
                        // before the tab and count.
                        if (item.Name.Length < maxlenth)
                        {
                            int length = maxlenth - item.Name.Length;
                            for (int i = 0; i < length; i++)
                            {
                                vm.CandidateProjects_In += "  ";
                            }
                        }
                        vm.CandidateProjects_In += "\t";
                        vm.CandidateProjects_In += item.Number.ToString() + " 票\r\n";
                    }
                }
                // The live and final totals use the same resource labels and the same numbers, so
                // both areas match; FindResource throws if a key is missing.
                vm.zongpiaoshu = this.FindResource("ScreenYulanzongpiaoshu").ToString() + data.Zongpiaoshu.ToString();
                vm.youxiaopiao = this.FindResource("ScreenYulanyouxiaopiao").ToString() + data.Youxiaopiao.ToString();
                vm.qiquanpiao = this.FindResource("ScreenYulanqiquanpiao").ToString() + data.Qiquanpiao.ToString();
                vm.wuxiaopiao = this.FindResource("ScreenYulanwuxiaopiao").ToString() + data.Wuxiaopiao.ToString();
                 vm.zongpiaoshu_end= this.FindResource("ScreenYulanzongpiaoshu").ToString() + data.Zongpiaoshu.ToString();
                vm.youxiaopiao_end = this.FindResource("ScreenYulanyouxiaopiao").ToString() + data.Youxiaopiao.ToString();
                vm.qiquanpiao_end = this.FindResource("ScreenYulanqiquanpiao").ToString() + data.Qiquanpiao.ToString();
                vm.wuxiaopiao_end = this.FindResource("ScreenYulanwuxiaopiao").ToString() + data.Wuxiaopiao.ToString();
                // ShowResult dispatches again, but this code already runs on the UI thread, so the
                // inner Invoke executes at once and the final area is filled before Updata
                // returns.
                ShowResult(data, "");
            });
        }
        /// <summary>
        /// Sorts the array in place into descending Number order. It swaps only on a strictly
        /// larger value, so equal counts keep their order; for example 3, 5, 5, 1 becomes 5, 5, 3,
        /// 1.
        /// </summary>
        void SortPersonnel(Personnel[] ps)
        {
            int count=ps.Length;
            for (var i = 0; i < count; i++)
            {
                for (var j = count - 1; j > i; j--)
                {
                    if (ps[j].Number > ps[j - 1].Number)
                    {
                        Personnel tempvalue = ps[j - 1];
                        ps[j - 1] = ps[j];
                        ps[j] = tempvalue;
                    }
                }
            }
        }
        /// <summary>
        /// In both display modes IsShowAll only chooses the order: true keeps Houxuanlist's order,
        /// and false shows every candidate sorted by descending count. Any nonzero Xianshifangshi
        /// selects the text list.
        /// </summary>
        public void ShowResult(ArtificialData data, string str)
        {
            this.Dispatcher.Invoke(() =>
            {
                if (data.Xianshifangshi==0)
                {
                    barchart_end.Visibility = Visibility.Visible;
                    candidateprojects_end.Visibility = Visibility.Hidden;
                    if (data.IsShowAll)
                    {
                        // Binds the list as given, in its original order.
                        barchart_end.ItemsSource = data.Houxuanlist;
                    }
                    else
                    {
                        ObservableCollection<Personnel> list = new ObservableCollection<Personnel>(data.Houxuanlist);
                        // The sort works on an array copy, so Houxuanlist itself is not reordered.
                        Personnel[] people = list.ToArray();
                        SortPersonnel(people);
                        ObservableCollection<Personnel> liao = new ObservableCollection<Personnel>();
                        for (int i = 0; i < people.Length;i++)
                        {
                            liao.Add(people[i]);
                        }
                        barchart_end.ItemsSource = liao;
                    }
                }
                else
                {
                    barchart_end.Visibility = Visibility.Hidden;
                    candidateprojects_end.Visibility = Visibility.Visible;
                    ArtificialScreenViewModel vm = this.DataContext as ArtificialScreenViewModel;
                    // Cleared first because the loops below append to it.
                    vm.CandidateProjects_end = "";
                    if (data.IsShowAll)
                    {
                        ObservableCollection<Personnel> list = new ObservableCollection<Personnel>(data.Houxuanlist);
                        Personnel[] people = list.ToArray();
                        int maxlenth = data.Houxuanlist.Select(s => s.Name.Length).Max();
                        for (int i = 0; i < people.Length; i++)
                        {
                            vm.CandidateProjects_end += people[i].Name + "：";
                            if(people[i].Name.Length<maxlenth)
                            {
                                int length = maxlenth - people[i].Name.Length;
                                for(int j=0;j<length;j++)
                                {
                                    vm.CandidateProjects_end += "  ";
                                }
                            }
                            vm.CandidateProjects_end += "\t";
                            vm.CandidateProjects_end += people[i].Number.ToString() + " 票\r\n";
                        }
                    }
                    else
                    {
                        ObservableCollection<Personnel> list = new ObservableCollection<Personnel>(data.Houxuanlist);
                        Personnel[] people = list.ToArray();
                        SortPersonnel(people);
                        int maxlenth = data.Houxuanlist.Select(s => s.Name.Length).Max();
                        for (int i = 0; i < people.Length; i++)
                        {
                            vm.CandidateProjects_end += people[i].Name + "：";
                            if (people[i].Name.Length < maxlenth)
                            {
                                int length = maxlenth - people[i].Name.Length;
                                for (int j = 0; j < length; j++)
                                {
                                    vm.CandidateProjects_end += "  ";
                                }
                            }
                            vm.CandidateProjects_end += "\t";
                            vm.CandidateProjects_end += people[i].Number.ToString() + " 票\r\n";
                        }
                    }
                }
            });
            
        }
    }
    /// <summary>
    /// Orders two Personnel by Number, ascending; both arguments must be Personnel or the casts
    /// throw.
    /// </summary>
    public class RevertseComparer : IComparer
    {
        //自定义排序运算
        public int Compare(object x, object y)
        {
            Personnel s1 = (Personnel)x;
            Personnel s2 = (Personnel)y;
            return s1.Number < s2.Number ? -1 : s1.Number == s2.Number ? 0 : 1;
        }
    }
}
