/*
 * Code-behind for a WPF page that collects a serial and a name typed by the user and signals
 * confirmation. Each text box's TextChanged handler stores its text via Serial or _Name, whose
 * setters also assign the box, keeping field and box in step. The button raises SignButtonClick
 * tagged CodeNameType.ViceScreen with a freshly created, data-free object, so the values
 * themselves are read from Serial and _Name.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace 数字表决系统.View.ViewPage.CodeName
{
    /// <summary>
    /// ViceScreenCodeName.xaml 的交互逻辑
    /// </summary>
    public partial class ViceScreenCodeName : Page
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
        public ViceScreenCodeName()
        {
            InitializeComponent();
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            // Requires at least one character of serial while the name may be blank; for example
            // serial "" with name "A" sends nothing.
            if (serTextbox.Text.Length < 1) return;
            OnSignButtonClick(CodeNameType.ViceScreen, ResponseType.MouseClick, new object());
        }

        private void serTextbox_TextChanged(object sender, TextChangedEventArgs e)
        {
            Serial = serTextbox.Text;
        }

        private void nameTextbox_TextChanged(object sender, TextChangedEventArgs e)
        {
            _Name = nameTextbox.Text;
        }
    }
}
