/*
 * Code-behind for a WPF page showing a serial and a name whose button passes its SignSetModel on
 * to a listener. Serial and _Name store their values and mirror them into serTextbox and
 * nameTextbox. On a click a non-null DataContext is cast to SignSetModel and sent through
 * SignButtonClick tagged CodeNameType.Sign.
 */
using SQLHelper.DataClass;
using SQLHelper.DataClass.SignSetModel;
using System;
using System.Windows;
using System.Windows.Controls;

namespace 数字表决系统.View.ViewPage.CodeName
{
    /// <summary>
    /// SignCodeName.xaml 的交互逻辑
    /// </summary>
    public partial class SignCodeName : Page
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
        public void OnSignButtonClick(CodeNameType codeType, ResponseType RTpye, Object sm)
        {
            if (SignButtonClick != null)
            {
                SignButtonClick(codeType, RTpye, sm);
            }
        }

        public SignCodeName()
        {
            InitializeComponent();
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            if (this.DataContext == null) return;
            // The explicit cast throws InvalidCastException when the DataContext is some other
            // type, so this page must be given a SignSetModel.
            OnSignButtonClick(CodeNameType.Sign, ResponseType.MouseClick, (SignSetModel)this.DataContext);
        }
    }
}
