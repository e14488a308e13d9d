/*
 * Manual vote-count entry window: one bar per candidate, with the plus/minus axis below it
 * changing that candidate's count, and text boxes for the valid, abstention and invalid totals.
 * The bar chart and the control axis share one Personnel collection through ItemsSource. Every
 * count change is written into the shared ArtificialData and the projection screen is redrawn from
 * it. Save copies the bar counts back into the data by candidate name and stores it in the
 * database. Closing the window only hides it, so the same instance can be shown again.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using SQLHelper.DataClass;
using SQLHelper.DataClass.PollingData;
using 数字表决系统.Model.MeetingProcess;
using 数字表决系统.View.Windows.ScreenYuLan;

namespace 数字表决系统.View.Windows.VoteView
{
    /// <summary>
    /// Rengong.xaml 的交互逻辑：人工计票的录入窗口（ArtificialControl 创建）。每个候选项一根柱子，下方的
    /// 加减按钮（ControlAxis）改票数；每次改动刷新投影屏幕 ArtificialScreen。
    /// Closing only hides it, because ArtificialControl shows the same window again.
    /// </summary>
    public partial class Rengong : Window
    {
        private ArtificialScreen artificialscreen;
        private ArtificialData artificialdata;
        private ArtificialControl artificialcontrol;

        public Rengong(ArtificialScreen screen, ArtificialData data, ArtificialControl control)
        {
            InitializeComponent();
            artificialscreen = screen;
            artificialdata = data;
            artificialcontrol = control;
            // The axis is given the chart so its buttons can act on the same bars.
            controlaxis.barchart = barchart;
            controlaxis.ItemssourceUpdaed += Controlaxis_ItemssourceUpdaed;
            // The total line is a localized label from the resources followed by the number; the
            // other three boxes hold bare numbers so TextChanged can parse them.
            zongpiaoshu.Text = this.FindResource("ScreenYulanzongpiaoshu").ToString() + data.Zongpiaoshu.ToString();
            youxiaopiao.Text = data.Youxiaopiao.ToString();
            qiquanpiao.Text = data.Qiquanpiao.ToString();
            wuxiaopiao.Text = data.Wuxiaopiao.ToString();
        }

        /// <summary>
        /// 候选项及票数，柱状图和加减按钮共用
        /// </summary>
        public ObservableCollection<Personnel> ItemsSource
        {
            get { return barchart.ItemsSource as ObservableCollection<Personnel>; }
            set
            {
                barchart.ItemsSource = value;
                controlaxis.ItemsSource = value;
            }
        }

        /// <summary>
        /// Each change made by the axis redraws the projection screen from the shared data.
        /// </summary>
        private void Controlaxis_ItemssourceUpdaed(int a)
        {
            artificialscreen.Updata(artificialdata, "");
        }

        private void Piaoshu_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Text that is not a whole number leaves the count as it was.
            int n;
            System.Windows.Controls.TextBox tb = sender as System.Windows.Controls.TextBox;
            if (!int.TryParse(tb.Text, out n)) return;
            if (tb == youxiaopiao) artificialdata.Youxiaopiao = n;
            else if (tb == qiquanpiao) artificialdata.Qiquanpiao = n;
            else if (tb == wuxiaopiao) artificialdata.Wuxiaopiao = n;
            // Setting the boxes' Text in the constructor already raises this handler. IsLoaded is
            // false then, so the data is updated but the screen is not redrawn until the window is
            // shown and candidates exist.
            if (IsLoaded && artificialdata.Houxuanlist != null && artificialdata.Houxuanlist.Count > 0)
                artificialscreen.Updata(artificialdata, "");
        }

        /// <summary>
        /// 保存计票结果：每个候选项的票数写回 Houxuanxiangmu（按 Houxuanmingcheng 中的位置），再存入数据库
        /// </summary>
        public void Save()
        {
            if (artificialdata.Houxuanmingcheng != null && artificialdata.Houxuanxiangmu != null && ItemsSource != null)
            {
                foreach (Personnel p in ItemsSource)
                {
                    // Each bar is matched to its candidate by name. With Houxuanmingcheng
                    // {"A","B"} and a bar named "B" with 7 votes, index is 1 and Houxuanxiangmu[1]
                    // becomes 7. A name that is not found gives -1 and is skipped. Duplicate names
                    // all map to the first match, so the last such bar wins.
                    int index = System.Array.IndexOf(artificialdata.Houxuanmingcheng, p.Name);
                    if (index >= 0 && artificialdata.Houxuanxiangmu.ContainsKey(index))
                        artificialdata.Houxuanxiangmu[index] = p.Number;
                }
            }
            // The data is stored even when no count was mapped.
            App.SQL.AddArtificialData(artificialdata);
        }

        private void BtnJieshu_Click(object sender, RoutedEventArgs e)
        {
            // Operation_4 ends the count and calls Save.
            artificialcontrol.Operation_4();
            this.Hide();
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            // Cancelling keeps the window object alive for the next time it is shown.
            e.Cancel = true;
            this.Hide();
            base.OnClosing(e);
        }
    }
}
