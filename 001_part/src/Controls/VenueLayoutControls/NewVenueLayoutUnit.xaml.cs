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
            // Shows the seat's unit, name and status Text from its VenueLayoutUnitViewModel; no logic of its own.
            InitializeComponent();
        }
    }
}
