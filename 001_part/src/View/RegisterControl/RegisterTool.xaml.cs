/*
 * Code-behind for a WPF user control whose constructor loads the XAML-defined layout through
 * InitializeComponent.
 */
using System.Windows;
using System.Windows.Controls;

namespace 数字表决系统.View.RegisterControl
{
    /// <summary>
    /// RegisterTool.xaml 的交互逻辑
    /// </summary>
    public partial class RegisterTool : UserControl
    {
        public RegisterTool()
        {
            InitializeComponent();
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {

        }
    }
}
