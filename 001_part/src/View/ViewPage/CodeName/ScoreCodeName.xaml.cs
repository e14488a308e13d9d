/*
 * Code-behind for a WPF page that displays a serial and a name and relays its button press.
 * Assigning Serial or _Name updates both the backing field and the corresponding text box. A click
 * with a DataContext set raises SignButtonClick with CodeNameType.Score, ResponseType.MouseClick
 * and that DataContext; with no DataContext the click is ignored.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace 数字表决系统.View.ViewPage.CodeName
{
    /// <summary>
    /// ScoreCodeName.xaml 的交互逻辑
    /// </summary>
    public partial class ScoreCodeName : Page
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
        /// Raises the event only when at least one handler is attached, avoiding a
        /// NullReferenceException.
        /// </summary>
        public void OnSignButtonClick(CodeNameType codeType, ResponseType RTpye, Object sm)
        {
            if (SignButtonClick != null)
            {
                SignButtonClick(codeType, RTpye, sm);
            }
        }
        public ScoreCodeName()
        {
            InitializeComponent();
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            if (this.DataContext == null) return;
            OnSignButtonClick(CodeNameType.Score, ResponseType.MouseClick, this.DataContext);
        }
    }
}
