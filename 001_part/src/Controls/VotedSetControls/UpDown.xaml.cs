/*
 * Relays its two buttons as a single BtnClick event, passing itself as sender and a signed step,
 * so one handler can move a value either way.
 */
using System.Windows;
using System.Windows.Controls;

namespace 数字表决系统.Controls.VotedSetControls
{
    /// <summary>
    /// UpDown.xaml 的交互逻辑：加一 / 减一按钮，BtnClick 的第二个参数 1 为加一，-1 为减一
    /// </summary>
    public partial class UpDown : UserControl
    {
        public delegate void BtnClickHandler(object sender, int leixing);

        public event BtnClickHandler BtnClick;

        /// <summary>
        /// With no handler attached, nothing is raised.
        /// </summary>
        public void OnBtnClick(int leixing)
        {
            if (BtnClick != null)
            {
                BtnClick(this, leixing);
            }
        }

        public UpDown()
        {
            InitializeComponent();
        }

        private void BtnUp_Click(object sender, RoutedEventArgs e)
        {
            OnBtnClick(1);
        }

        private void BtnDown_Click(object sender, RoutedEventArgs e)
        {
            OnBtnClick(-1);
        }
    }
}
