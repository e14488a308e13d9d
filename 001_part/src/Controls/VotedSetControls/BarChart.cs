/*
 * Draws a simple bar chart inside a Grid. Each Personnel in ItemsSource gets one column, with its
 * count or percentage at the top, a 40-wide bar scaled against the largest count in the middle,
 * and its name at the bottom. The control listens to the source collection and to each item's
 * PropertyChanged. Any change to the source, an item, BrushColor, Shuzi, Sum or Height calls
 * Shuaxin, which runs Init on the control's dispatcher. Init discards every row, column and child
 * and rebuilds them from a fresh snapshot of the source. Add edits a person's Number in place by
 * position, using the same order as the columns.
 */
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;
using SQLHelper.DataClass;

namespace 数字表决系统.Controls.VotedSetControls
{
    /// <summary>
    /// 柱状图：ItemsSource 中每个人一根柱子，高度按票数，柱上写票数（Shuzi）或占 Sum 的百分比
    /// </summary>
    public class BarChart : Grid
    {
        /// <summary>
        /// Registered with a change callback, so replacing the source, and not only editing it,
        /// moves the event subscriptions and triggers a redraw.
        /// </summary>
        public static readonly DependencyProperty ItemsSourceProperty =
        DependencyProperty.Register("ItemsSource", typeof(IEnumerable<Personnel>), typeof(BarChart), new PropertyMetadata(null, OnItemsSourcePropertyChanged));
        public IEnumerable<Personnel> ItemsSource
        {
            get { return (IEnumerable<Personnel>)GetValue(ItemsSourceProperty); }
            set { SetValue(ItemsSourceProperty, value); }
        }
        /// <summary>
        /// Unhooks the old collection and each of its items before hooking the new ones, so a
        /// replaced list stops triggering redraws here. A source that is not
        /// INotifyCollectionChanged still gets per-item hooks, but items added to it later go
        /// unseen.
        /// </summary>
        private static void OnItemsSourcePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var chart = (BarChart)d;
            INotifyCollectionChanged oldlist = e.OldValue as INotifyCollectionChanged;
            if (oldlist != null) oldlist.CollectionChanged -= chart.Items_CollectionChanged;
            if (e.OldValue != null)
                foreach (Personnel p in (IEnumerable<Personnel>)e.OldValue) p.PropertyChanged -= chart.Item_PropertyChanged;
            INotifyCollectionChanged newlist = e.NewValue as INotifyCollectionChanged;
            if (newlist != null) newlist.CollectionChanged += chart.Items_CollectionChanged;
            if (e.NewValue != null)
                foreach (Personnel p in (IEnumerable<Personnel>)e.NewValue) p.PropertyChanged += chart.Item_PropertyChanged;
            chart.Shuaxin();
        }
        /// <summary>
        /// Keeps the per-item hooks in step with adds and removes. On a Reset such as Clear, both
        /// item lists are null, so only the redraw runs.
        /// </summary>
        private void Items_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.NewItems != null)
                foreach (Personnel p in e.NewItems) p.PropertyChanged += Item_PropertyChanged;
            if (e.OldItems != null)
                foreach (Personnel p in e.OldItems) p.PropertyChanged -= Item_PropertyChanged;
            Shuaxin();
        }
        private void Item_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            Shuaxin();
        }

        /// <summary>
        /// Stays black until BrushColor is set; Init uses it for the value row and the name row.
        /// </summary>
        private Brush textbrush = Brushes.Black;
        private string brushcolor;
        /// <summary>
        /// 文字颜色，ColorConverter 能识别的颜色字符串
        /// </summary>
        public string BrushColor
        {
            get { return brushcolor; }
            set
            {
                // brushcolor is stored before parsing. A string ColorConverter cannot read
                // therefore leaves BrushColor holding that string, while textbrush keeps the
                // previous brush and the exception propagates.
                brushcolor = value;
                textbrush = new SolidColorBrush((Color)ColorConverter.ConvertFromString(brushcolor));
                Shuaxin();
            }
        }
        private bool shuzi = true;
        /// <summary>
        /// true 显示票数，false 显示占 Sum 的百分比
        /// </summary>
        public bool Shuzi
        {
            get { return shuzi; }
            set { shuzi = value; Shuaxin(); }
        }
        /// <summary>
        /// With zero, every percentage shows as 0.00 % instead of dividing by zero.
        /// </summary>
        private int sum = 0;
        /// <summary>
        /// 百分比的基数
        /// </summary>
        public int Sum
        {
            get { return sum; }
            set { sum = value; Shuaxin(); }
        }

        /// <summary>
        /// Bars are scaled to the Height the callers set, so a new Height redraws them.
        /// </summary>
        protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
        {
            base.OnPropertyChanged(e);
            if (e.Property == HeightProperty) Shuaxin();
        }

        /// <summary>
        /// 第 index 个人的票数加 delta；结果小于 0 或 index 越界时不变并返回 false
        /// </summary>
        public bool Add(int index, int delta)
        {
            if (ItemsSource == null) return false;
            // ElementAtOrDefault yields null for any index outside the source, negative ones
            // included, so both cases return false. Example: Number 3 with delta -5 would give -2,
            // so the call returns false and Number stays 3.
            Personnel p = ItemsSource.ElementAtOrDefault(index);
            if (p == null) return false;
            if (p.Number + delta < 0) return false;
            p.Number += delta;
            return true;
        }

        public void Shuaxin()
        {
            // Dispatcher.Invoke runs Init synchronously on the thread that owns the control, so
            // notifications raised on another thread can still rebuild the children; when called
            // from the owning thread, Init runs at once.
            this.Dispatcher.Invoke(new System.Action(Init));
        }

        private void Init()
        {
            this.Children.Clear();
            this.ColumnDefinitions.Clear();
            this.RowDefinitions.Clear();
            if (ItemsSource == null) return;
            // Taking a snapshot makes the Max below and the loop see the same items. Columns
            // follow this order, which is the same order Add indexes into.
            List<Personnel> list = ItemsSource.ToList();
            if (list.Count == 0) return;
            // The rows are auto, star, auto: text on top, bars in the stretching middle row, names
            // at the bottom.
            this.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Auto) });
            this.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });
            this.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Auto) });
            // The tallest bar fills the height; in percent mode the base is Sum when it is larger.
            int max = list.Max(s => s.Number);
            // Example: in percent mode, counts 3 and 5 with Sum 10 give max 10, so the bar for 5
            // is half the bar height and shows 50.00 %. In count mode max is 5, so that bar is
            // full height.
            if (!shuzi && sum > max) max = sum;
            // An unset Height is NaN, so 200 is used, and the tallest bar then reaches 140, which
            // is 70 percent of it.
            double height = double.IsNaN(this.Height) ? 200 : this.Height;
            double barheight = height * 0.7;
            int column = 0;
            foreach (Personnel p in list)
            {
                this.ColumnDefinitions.Add(new ColumnDefinition());
                string text;
                if (shuzi)
                    text = p.Number.ToString();
                else
                    text = (sum == 0 ? "0.00" : string.Format("{0:F}", (float)p.Number / (float)sum * 100)) + " %";
                TextBlock value = new TextBlock() { Text = text, Foreground = textbrush, HorizontalAlignment = HorizontalAlignment.Center };
                Grid.SetRow(value, 0);
                Grid.SetColumn(value, column);
                this.Children.Add(value);
                // When every count is zero, max is 0 and every bar gets height 0 rather than
                // dividing by zero.
                Rectangle bar = new Rectangle()
                {
                    Fill = p.PillarBrush,
                    Width = 40,
                    Height = max == 0 ? 0 : barheight * p.Number / max,
                    VerticalAlignment = VerticalAlignment.Bottom,
                    HorizontalAlignment = HorizontalAlignment.Center
                };
                Grid.SetRow(bar, 1);
                Grid.SetColumn(bar, column);
                this.Children.Add(bar);
                TextBlock name = new TextBlock() { Text = p.Name, Foreground = textbrush, HorizontalAlignment = HorizontalAlignment.Center };
                Grid.SetRow(name, 2);
                Grid.SetColumn(name, column);
                this.Children.Add(name);
                column++;
            }
        }
    }
}
