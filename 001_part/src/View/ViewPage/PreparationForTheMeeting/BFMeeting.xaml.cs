/*
 * Code-behind for a page whose constructor only loads the content defined in its XAML.
 */
using System.Windows.Controls;

namespace 数字表决系统.View.ViewPage.PreparationForTheMeeting
{
    /// <summary>
    /// BFMeeting.xaml 的交互逻辑
    /// </summary>
    public partial class BFMeeting : Page
    {
        public BFMeeting()
        {
            InitializeComponent();
        }
    }
}
