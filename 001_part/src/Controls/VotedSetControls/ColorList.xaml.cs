/*
 * Builds a legend in the XAML-defined grid: one row per item, and each row holds an 80x50 colored
 * rectangle followed by a text label. Two sources feed the same grid. Personnellist rows use each
 * person's PillarBrush and name, and Data rows use each segment's color plus its name and value.
 * Both setters subscribe to collection and item change events, so a change rebuilds the whole grid
 * on the UI thread, and whichever source rebuilt last is what is shown. Label foreground comes
 * from BrushColor and is black until that is set.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;
using 数字表决系统.Model;
using SQLHelper.DataClass;
namespace 数字表决系统.Controls.VotedSetControls
{
    /// <summary>
    /// ColorList.xaml 的交互逻辑
    /// </summary>
    public partial class ColorList : UserControl
    {
        /// <summary>
        /// Label font size for both legend modes, default 18.
        /// </summary>
        private int fontSize = 18;
        public int NewFontSize
        {
            get { return fontSize; }
            // Setting the size rebuilds through Reset, which redraws from Data, not from
            // Personnellist.
            set { fontSize = value;
                this.Reset();
            }
        }
        //柱状图的创建
        SolidColorBrush solidcolorbrush;
        private string brushcolor;
        public string BrushColor
        {
            get
            {
                return brushcolor;
            }
            set
            {
                brushcolor = value;
                // The string must be something ColorConverter can parse, such as a color name or a
                // #RRGGBB value; the resulting brush is used by every label built afterwards.
                solidcolorbrush = new SolidColorBrush((Color)ColorConverter.ConvertFromString(brushcolor));
                // Only the Personnellist legend is rebuilt here, so a Data legend keeps its
                // current label color until its next rebuild.
                this.Reset_bar();
            }
        }
        private ObservableCollection<Personnel> personnellist;
        public ObservableCollection<Personnel> Personnellist
        {
            get { return personnellist; }
            set
            {
                personnellist = value;
                // Subscribing to the collection and to each current item lets additions, removals
                // and item property changes all trigger a full rebuild.
                personnellist.CollectionChanged += values_CollectionChanged_bar;
                foreach (Personnel personnel in personnellist)
                {
                    
                    personnel.PropertyChanged += pieSegment_PropertyChanged_bar;
                }
                this.Reset_bar();
            }
        }
        private void pieSegment_PropertyChanged_bar(object sender, PropertyChangedEventArgs e)
        {
            this.Reset_bar();
        }

        private void values_CollectionChanged_bar(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            this.Reset_bar();
        }
        private void Reset_bar()
        {
            // Dispatcher.Invoke runs Init_bar synchronously on the control's UI thread, so change
            // notifications raised on other threads can still rebuild the visual tree.
            this.Dispatcher.Invoke(new Action(this.Init_bar));
        }
        private void Init_bar()
        {
            // Children and rows are cleared first, so each call replaces the previous legend
            // entirely instead of appending to it.
            this.grid.Children.Clear();
            this.grid.RowDefinitions.Clear();
            if (this.Personnellist!=null)
            {
                int count = Personnellist.Count;
                // Each row gets an equal star share of the height; with 4 people each row takes a
                // quarter of the grid.
                for (int i = 0; i < count; i++)
                {
                    this.grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });
                }

                int index = 0;
                foreach (Personnel personnel in Personnellist)
                {
                    StackPanel stackPanel = new StackPanel();
                    stackPanel.HorizontalAlignment = HorizontalAlignment.Left;
                    stackPanel.Orientation = Orientation.Horizontal;//水平排列
                    // The running index puts the n-th item in row n, matching the rows created
                    // above.
                    Grid.SetRow(stackPanel, index);
                    Grid.SetColumn(stackPanel, 0);

                    Rectangle r = new Rectangle() { Fill = personnel.PillarBrush, HorizontalAlignment = HorizontalAlignment.Left, Height = 50, Width = 80, VerticalAlignment = VerticalAlignment.Center };
                    stackPanel.Children.Add(r);
                    TextBlock t = new TextBlock() { Text = personnel.Name, Margin = new Thickness(10, 10, 10, 10), FontSize = this.NewFontSize, Foreground = solidcolorbrush, HorizontalAlignment = HorizontalAlignment.Left, VerticalAlignment = VerticalAlignment.Center };
                    stackPanel.Children.Add(t);

                    this.grid.Children.Add(stackPanel);
                    index++;

                }

            }
        }
        //饼状图的创建
        private ObservableCollection<数字表决系统.Model.PieSegment> values;
        public ObservableCollection<数字表决系统.Model.PieSegment> Data
        {
            get { return values; }
            set
            {
                values = value;
                // As with Personnellist, a collection change or a segment property change calls
                // Reset, which rebuilds the grid from Data.
                values.CollectionChanged += values_CollectionChanged;
                foreach (数字表决系统.Model.PieSegment pieSegment in values)
                {
                    pieSegment.PropertyChanged += pieSegment_PropertyChanged;
                }
                this.Reset();
            }
        }

        private void pieSegment_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            this.Reset();
        }

        private void values_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            this.Reset();
        }
        private void Reset()
        {
            this.Dispatcher.Invoke(new Action(this.Init));
        }
        public void Init()
        {
            this.grid.Children.Clear();
            this.grid.RowDefinitions.Clear();
            if (this.Data != null)
            {
                int count = Data.Count;
                for (int i = 0; i < count; i++)
                {
                    this.grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });
                }

                int index = 0;
                foreach (数字表决系统.Model.PieSegment pieSegment in Data)
                {
                    StackPanel stackPanel = new StackPanel();
                    stackPanel.HorizontalAlignment = HorizontalAlignment.Left;
                    stackPanel.Orientation = Orientation.Horizontal;//水平排列
                    Grid.SetRow(stackPanel, index);
                    Grid.SetColumn(stackPanel, 0);

                    // A new brush is made from the segment's Color on every rebuild.
                    Rectangle r = new Rectangle() { Fill = new SolidColorBrush(pieSegment.Color), HorizontalAlignment = HorizontalAlignment.Left, Height = 50, Width = 80, VerticalAlignment = VerticalAlignment.Center };
                    stackPanel.Children.Add(r);
                    // The label joins name and value with a space; a segment named A with value 5
                    // shows "A 5".
                    TextBlock t = new TextBlock() { Text = pieSegment.Name+" "+pieSegment.Value, Margin = new Thickness(10, 10, 10, 10), HorizontalAlignment = HorizontalAlignment.Left, Foreground = solidcolorbrush, FontSize = NewFontSize, VerticalAlignment=VerticalAlignment.Center };
                    stackPanel.Children.Add(t);
                    this.grid.Children.Add(stackPanel);
                    index++;
                    
                }

            }
        }

        public ColorList()
        {
            InitializeComponent();
            // Default label color until BrushColor is assigned.
            solidcolorbrush = new SolidColorBrush(Colors.Black);
        }
    }
}
