/*
 * Code-behind for a WPF page that presents a serial and a name and notifies its owner when the
 * button is pressed. The Serial and _Name setters save the value and place it in serTextbox or
 * nameTextbox. Button_Click passes the DataContext, unchanged and uncast, through SignButtonClick
 * with CodeNameType.Vote, provided a DataContext has been set.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace 数字表决系统.View.ViewPage.CodeName
{
    /// <summary>
    /// VoteCodeName.xaml 的交互逻辑
    /// </summary>
    public partial class VoteCodeName : Page
    {
        string serial = "";
        string name = "";
        public string Serial
        {
            set
            {
                serial = value;
                serTextbox.Text = serial;

            }
            get
            {
                return serial;
            }

        }

        public String _Name
        {
            set
            {
                name = value;
                nameTextbox.Text = name;
            }
            get { return name; }
        }
        public delegate void ButtonClick(CodeNameType codeType, ResponseType RTpye, Object sm);
        public event ButtonClick SignButtonClick;
        /// <summary>
        /// Handlers receive the arguments exactly as given; nothing is raised if none are attached.
        /// </summary>
        public void OnSignButtonClick(CodeNameType codeType, ResponseType RTpye, Object sm)
        {
            if (SignButtonClick != null)
            {
                SignButtonClick(codeType, RTpye, sm);
            }
        }

        public VoteCodeName()
        {
            InitializeComponent();
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            if (this.DataContext == null) return;
            OnSignButtonClick(CodeNameType.Vote, ResponseType.MouseClick, this.DataContext);
        }
    }
}
