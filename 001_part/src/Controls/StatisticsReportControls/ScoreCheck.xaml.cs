/*
 * Adds no behaviour of its own; the constructor just calls InitializeComponent to build the
 * content declared in XAML.
 */
using System.Windows.Controls;

namespace 数字表决系统.Controls.StatisticsReportControls
{
    /// <summary>
    /// ScoreCheck.xaml 的交互逻辑：统计报表中一个已完成项目的导出选项，DataContext 为
    /// 数字表决系统.Model.StatisticsReportControls.ScoreCheck
    /// </summary>
    public partial class ScoreCheck : UserControl
    {
        public ScoreCheck()
        {
            InitializeComponent();
        }
    }
}
