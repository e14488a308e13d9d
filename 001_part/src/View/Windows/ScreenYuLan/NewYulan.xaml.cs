/*
 * Preview window that pins a supplied Grid to its canvas's top-left corner, with a slider scaling
 * the surrounding viewbox.
 */
using System.Windows;
using System.Windows.Controls;

namespace 数字表决系统.View.Windows.ScreenYuLan
{
    /// <summary>
    /// NewYulan.xaml 的交互逻辑
    /// </summary>
    public partial class NewYulan : Window
    {
        public Grid mygrid;
        public NewYulan()
        {
            InitializeComponent();
        }
        public NewYulan(Grid grid)
        {
            InitializeComponent();
            mygrid = grid;
            Canvas.SetLeft(mygrid, 0);
            Canvas.SetTop(mygrid, 0);
            canvas.Children.Add(mygrid);
        }

        private void slider_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // The slider value is read as a percent, so 50 gives 0.5 and a 720 by 450 viewbox,
            // keeping the 1440:900 ratio.
            double Scale = this.slider.Value / 100.0;
            // Skips resizing if the slider fires before the viewbox field is set.
            if (this.viewbox != null)
            {
                this.viewbox.Width = 1440 * Scale;
                this.viewbox.Height = 900 * Scale;
            }
        }
    }
}
