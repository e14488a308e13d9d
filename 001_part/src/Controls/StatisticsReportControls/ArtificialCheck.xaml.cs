/*
 * Adds no behaviour of its own: the constructor only calls InitializeComponent, which builds the
 * XAML-declared content.
 */
using System.Windows.Controls;

namespace 数字表决系统.Controls.StatisticsReportControls
{
    /// <summary>
    /// ArtificialCheck.xaml 的交互逻辑：统计报表中一个已完成项目的导出选项，DataContext 为
    /// 数字表决系统.Model.StatisticsReportControls.ArtificialCheck
    /// </summary>
    public partial class ArtificialCheck : UserControl
    {
        public ArtificialCheck()
        {
            InitializeComponent();
        }
    }
}
