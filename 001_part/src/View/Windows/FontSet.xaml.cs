/*
 * Window whose code-behind only loads its XAML layout when it is constructed.
 */
using System.Windows;
using System.Windows.Controls;
using SQLHelper;
namespace 数字表决系统.View.Windows
{
    /// <summary>
    /// FontSet.xaml 的交互逻辑
    /// </summary>
    public partial class FontSet : Window
    {
        public FontSet(int x, int y)
        {
            InitializeComponent();
        }

    }
}
