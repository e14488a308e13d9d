/*
 * Displays the message passed to the constructor and records in IsSure which of its two buttons
 * closed the window, so the caller can read the choice afterwards.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace 数字表决系统.View.Windows
{
    /// <summary>
    /// Warning.xaml 的交互逻辑
    /// </summary>
    public partial class Warning : Window
    {
        public Warning(string str)
        {
            InitializeComponent();
            this.textBlock.Text = str;
        }
        /// <summary>
        /// Stays false if the window closes without either button, since bool defaults to false.
        /// </summary>
        public Boolean IsSure
        {
            get;set;
        }
        private void button_Click(object sender, RoutedEventArgs e)
        {
            this.IsSure= true;
            this.Close();
        }
        private void button1_Click(object sender, RoutedEventArgs e)
        {
            IsSure = false;
            this.Close();
        }
    }
}
