/*
 * Builds a palette of TextBlocks, one per property of System.Windows.Media.Brushes, exposed
 * through YanseList. Each TextBlock is named after its property and painted in that color. Setting
 * _Brush paints the rectangle.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace 数字表决系统.View.Windows
{
    /// <summary>
    /// 图形颜色.xaml 的交互逻辑
    /// </summary>
    public partial class 图形颜色 : Window
    {
        private System.Collections.ObjectModel.ObservableCollection<System.Windows.Controls.TextBlock> yanseList;

      public System.Collections.ObjectModel.ObservableCollection<System.Windows.Controls.TextBlock> YanseList
        {
            get { return yanseList; }
            set { yanseList = value; }
        }
        private string _brush;

        public 图形颜色()
        {
           // The list is filled before InitializeComponent, so it is complete before the window's
           // XAML elements exist.
           YanseList=new System.Collections.ObjectModel.ObservableCollection<TextBlock>();
           
           Type colorType = typeof(System.Windows.Media.Brushes);
           System.Reflection.PropertyInfo[] props = colorType.GetProperties();
           foreach (var propertyInfo in props)
		   {
		     TextBlock t=new TextBlock();
            t.Name=propertyInfo.Name;
            t.Width=160;
            // Each property name, for example Red, is parsed by ColorConverter into a Color.
            Brush brush = new SolidColorBrush((Color)ColorConverter.ConvertFromString(propertyInfo.Name));
            t.Background = brush;
		    YanseList.Add(t);
		   }
   

           InitializeComponent();
          
        }
        public string _Brush
        {
            get { return _brush; }
            set { _brush = value;
            // A name ColorConverter cannot parse makes this throw after _brush is already stored.
            this.rectangle.Fill = new SolidColorBrush((Color)ColorConverter.ConvertFromString(_Brush));
            }
        }

        private void ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Repaints from the stored _Brush value; the new selection in e is not read here.
            this.rectangle.Fill= new SolidColorBrush((Color)ColorConverter.ConvertFromString(_Brush));
        }
    }
}
