/*
 * Confirmation dialog that shows a ListNumber through its DataContext and reports the user's
 * choice back to the caller. The caller assigns Listnumber before showing the window and reads
 * IsCheck after it closes. IsCheck ends up true only when the confirm button was pressed while the
 * numbering box held text.
 */
using SQLHelper;
using SQLHelper.DataClass;
using System;
using System.Windows;
using System.Windows.Controls;

namespace 数字表决系统.View.Windows
{
    /// <summary>
    /// ConferenceList.xaml 的交互逻辑
    /// </summary>
    public partial class ConferenceList : Window
    {
        /// <summary>
        /// 会议列表
        /// </summary>
        ListNumber listnumber = new ListNumber();
        /// <summary>
        /// 获得是否确认删除
        /// </summary>
        public bool IsCheck
        {
            get; set;
        }
        /// <summary>
        ///  会议列表
        /// </summary>
        public ListNumber Listnumber
        {
            get
            {
                return listnumber;
            }
            set
            {
                // The initial field instance is never bound, because DataContext is only set here,
                // so the bindings follow whichever list the caller assigns.
                listnumber = value;
                this.DataContext = listnumber;
            }
        }

        public ConferenceList()
        {
            InitializeComponent();
            IsCheck = false;
        }

        private void button_Click(object sender, RoutedEventArgs e)
        {
            IsCheck = false;
            this.Close();
        }

        private void button1_Click(object sender, RoutedEventArgs e)
        {
            // A confirm click with an empty numbering box counts as a cancel.
            if (numbering.Text.Length > 0)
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
    }
}
