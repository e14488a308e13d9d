/*
 * Turns a click on the checkbox into LimitvenChanged, passing the box's new state and the
 * control's DataContext, so a listener can tell which item was switched.
 */
using System.Windows;
using System.Windows.Controls;

namespace 数字表决系统.Controls.SignSetControls
{
    /// <summary>
    /// SignControl.xaml 的交互逻辑：一个单元的签到/表决权限，DataContext 为 SignLimit，勾选即 Qiandao
    /// </summary>
    public partial class SignControl : UserControl
    {
        public delegate void EvenChanged(bool b, object ob);

        public event EvenChanged LimitvenChanged;

        public void OnLimitvenChanged(bool b, object ob)
        {
            if (LimitvenChanged != null)
            {
                LimitvenChanged(b, ob);
            }
        }

        public SignControl()
        {
            InitializeComponent();
        }

        private void CheckBox_Click(object sender, RoutedEventArgs e)
        {
            // IsChecked is a nullable bool, so comparing it with true turns null into false.
            OnLimitvenChanged(checkbox.IsChecked == true, this.DataContext);
        }
    }
}
