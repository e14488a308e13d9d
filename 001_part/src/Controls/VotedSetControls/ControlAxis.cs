/*
 * Lays out a row of UpDown buttons, one per Personnel in ItemsSource, and turns their clicks into
 * changes on the attached BarChart. Assigning ItemsSource calls Shuaxin, which rebuilds the inner
 * grid with a column per item and tags each button with its zero-based position. A click adds or
 * subtracts one at that position in barchart and reports the outcome through ItemssourceUpdaed.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using 数字表决系统.Model;
using SQLHelper.DataClass;

namespace 数字表决系统.Controls.VotedSetControls
{ 
    public class ControlAxis : Grid
    {
        /// <summary>
        /// Must be assigned by the owner before clicks have any effect; while it is null,
        /// Up_BtnClick and Tb_Click return without doing anything.
        /// </summary>
        public BarChart barchart;
        public static readonly DependencyProperty ItemsSourceProperty =
        DependencyProperty.Register("ItemsSource", typeof(IEnumerable<Personnel>), typeof(ControlAxis), new PropertyMetadata(new List<Personnel>(), OnItemsSourcePropertyChanged));
        public IEnumerable<Personnel> ItemsSource
        {
            get { return (IEnumerable<Personnel>)GetValue(ItemsSourceProperty); }
            set { SetValue(ItemsSourceProperty, value); }
        }
        private static void OnItemsSourcePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var contorl = (ControlAxis)d;
            contorl.Shuaxin();
        }
        Grid _gridTextH = new Grid();
        public ControlAxis()
        {
            Init();
        }
        private void Init()
        {
            this.Children.Add(_gridTextH);
        }
        /// <summary>
        /// Runs only on an ItemsSource change, so the axis stays empty until a source is assigned.
        /// </summary>
        public void Shuaxin()
        {
            _gridTextH.ColumnDefinitions.Clear();
            _gridTextH.RowDefinitions.Clear();
            _gridTextH.Children.Clear();
            _gridTextH.Margin = new Thickness(50, 0, 0, 0);
            _gridTextH.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });
            int count = 0;
            foreach (Personnel d in ItemsSource)
            {
                // Tag holds the item's position, so the third person's button carries 2 and passes
                // that index to barchart.Add.
                UpDown tb = new UpDown() { Tag=count, HorizontalAlignment = HorizontalAlignment.Center, VerticalAlignment = VerticalAlignment.Center };
                count++;
               
                this._gridTextH.Children.Add(tb); 
                tb.BtnClick += Up_BtnClick;
                this._gridTextH.ColumnDefinitions.Add(new ColumnDefinition());
                Grid.SetRow(tb, 1);
                // The column just added is the last one, so its index equals the button's Tag.
                Grid.SetColumn(tb, this._gridTextH.ColumnDefinitions.Count - 1);
            }
        }
        /// <summary>
        /// A non-empty text blocks increments and is shown as a warning instead; a successful
        /// decrement clears it.
        /// </summary>
        private string maxstr ="";
        public string Maxstr
        {
            get { return maxstr; }
            set { maxstr = value; }
        }
        private void Up_BtnClick(object sender, int leixing)
        {
            if (barchart == null) return;
            var tb = sender as UpDown;
            if (barchart == null) return;
            if (leixing > 0)//加一
            {
                if (maxstr != "")
                {              
                    MessageBox.Show(maxstr, "警告");
                }
                else
                {
                    barchart.Add((int)tb.Tag, 1);
                    this.OnItemssourceUpdaed(1);
                }
            }
            else
            {
                // The result of Add decides the event value: true reports -1, false reports 0.
                if (barchart.Add((int)tb.Tag, -1))
                {
                    this.OnItemssourceUpdaed(-1);
                    Maxstr = "";
                }
                else
                {
                    this.OnItemssourceUpdaed(0);
                }
            }
            
        }

        //事件
        public delegate void ItemssourceUpda(int a);

        /// <summary>
        /// Raised with +1 after an increment, -1 after a decrement that Add accepted, and 0 after
        /// one it rejected.
        /// </summary>
        public event ItemssourceUpda ItemssourceUpdaed;
        public void OnItemssourceUpdaed(int a)
        {
            if (ItemssourceUpdaed != null)
            {
                ItemssourceUpdaed(a);
            }
        }

        private void Tb_Click(object sender, RoutedEventArgs e)
        {
            Button tb = sender as Button;
            if (barchart == null) return;
            barchart.Add((int)tb.Tag, 1);
        }

        private void Button_Click_1(object sender, RoutedEventArgs e)
        {
            
        }

       
    }
}
