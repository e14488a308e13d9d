/*
 * The constructor only calls InitializeComponent, which builds this venue layout unit from its
 * XAML.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace 数字表决系统.Controls.VenueLayoutControls
{
    /// <summary>
    /// VenueLayoutUnit.xaml 的交互逻辑
    /// </summary>
    public partial class VenueLayoutUnit : UserControl
    {
        public VenueLayoutUnit()
        {
            InitializeComponent();
        }


        private void TextBlock_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            
        }
    }
}
