/*
 * Code-behind for a WPF page holding serial and name text boxes whose button notifies a listener.
 * The Serial and _Name setters keep a backing string and push it into serTextbox or nameTextbox;
 * reading them returns the stored string, not the box's current text. Button_Click forwards the
 * DataContext through SignButtonClick with CodeNameType.Eletion.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace 数字表决系统.View.ViewPage.CodeName
{
    /// <summary>
    /// ElectionCodeName.xaml 的交互逻辑
    /// </summary>
    public partial class ElectionCodeName : Page
    {
        string serial = "";
        string name="";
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
        /// With no subscriber the call is a no-op; otherwise every attached handler runs
        /// synchronously on the calling thread.
        /// </summary>
        public void OnSignButtonClick(CodeNameType codeType, ResponseType RTpye, Object sm)
        {
            if (SignButtonClick != null)
            {
                SignButtonClick(codeType, RTpye, sm);
            }
        }
        public ElectionCodeName()
        {
            InitializeComponent();
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            if (this.DataContext == null) return;
            OnSignButtonClick(CodeNameType.Eletion, ResponseType.MouseClick, this.DataContext);
        }
    }
}
