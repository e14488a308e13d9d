using System.Windows;

namespace 数字表决系统.View.Windows.WordYulan
{
    /// <summary>
    /// YuLan.xaml 的交互逻辑：报表的 XPS 预览窗口
    /// </summary>
    public partial class YuLan : Window
    {
        public YuLan()
        {
            InitializeComponent();
        }
    }
}
