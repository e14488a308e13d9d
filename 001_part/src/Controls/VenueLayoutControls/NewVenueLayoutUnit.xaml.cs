using System.Windows;
using System.Windows.Controls;

namespace 会议表决系统.Controls.VenueLayoutControls
{
    /// <summary>
    /// NewVenueLayoutUnit.xaml 的交互逻辑
    /// </summary>
    public partial class NewVenueLayoutUnit : UserControl
    {
        public NewVenueLayoutUnit()
        {
            // The control has only a Border named border and no logic of its own.
            InitializeComponent();
        }
    }
}
