/*
 * Dialog that asks for a name and reports whether it was confirmed. JinchengMC follows the text
 * box on every edit, and IsCheck is true only when confirm is pressed with a non-empty name.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using SQLHelper;
using SQLHelper.DataClass;

namespace 数字表决系统.View.Windows
{
    /// <summary>
    /// SaveCourse.xaml 的交互逻辑
    /// </summary>
    public partial class SaveCourse : Window
    {
        /// <summary>
        /// 获得是否确认删除
        /// </summary>
        public bool IsCheck
        {
            get; set;
        }

        public string JinchengMC { get; set; }
        public SaveCourse()
        {
            InitializeComponent();
        }

        private void button_Click(object sender, RoutedEventArgs e)
        {
            IsCheck = false;
            this.Close();
        }

        private void button1_Click(object sender, RoutedEventArgs e)
        {
            // A confirm click with an empty name counts as a cancel.
            if (name.Text.Length > 0)
            {
                IsCheck = true;
            }
            else
            {
                IsCheck = false;
            }
            this.Close();
        }

        private void Window_Closed(object sender, EventArgs e)
        {
        }

        private void name_TextChanged(object sender, TextChangedEventArgs e)
        {
            // JinchengMC is updated even when the dialog is then cancelled, so callers should
            // check IsCheck before using it.
            JinchengMC = name.Text;
        }

    }
}
