/*
 * Code-behind for a WPF page that only loads its XAML-defined content.
 */
using System.Windows;
using System.Windows.Controls;

namespace 数字表决系统.View.ViewPage
{
    /// <summary>
    /// 交互逻辑
    /// </summary>
    public partial class MeetingProcess : Page
    {
        public MeetingProcess()
        {
            InitializeComponent();
        }
    }
}
