/*
 * The constructor only calls InitializeComponent, which builds the list control from its XAML.
 */
using System.Windows;
using System.Windows.Controls;

namespace 数字表决系统.Controls.VenueLayoutControls
{
    /// <summary>
    /// VenueLayoutUnitList.xaml 的交互逻辑
    /// </summary>
    public partial class VenueLayoutUnitList : UserControl
    {
        public VenueLayoutUnitList()
        {
            InitializeComponent();
        }
    }
}
