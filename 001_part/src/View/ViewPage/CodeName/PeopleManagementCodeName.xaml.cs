/*
 * Code-behind for a WPF page that edits a ListNumber record and hands it to a listener once it is
 * complete. The constructor installs a fresh ListNumber as the DataContext. On a click the
 * record's Numbering and Name are checked, and only when both are non-empty does SignButtonClick
 * fire with CodeNameType.PeopleManage and the record itself.
 */
using SQLHelper.DataClass;
using System;
using System.Windows;
using System.Windows.Controls;

namespace 数字表决系统.View.ViewPage.CodeName
{
    /// <summary>
    /// PeopleManagementCodeName.xaml 的交互逻辑
    /// </summary>
    public partial class PeopleManagementCodeName : Page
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
        public PeopleManagementCodeName()
        {
            InitializeComponent();
            this.DataContext = new ListNumber();

        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            if (this.DataContext == null) return;
            // Throws InvalidCastException if the DataContext was replaced with anything other than
            // a ListNumber.
            ListNumber ln = (ListNumber)this.DataContext;
            // Example: Numbering "A01" with Name "" fails this check, shows the warning and raises
            // no event.
            if (ln.Numbering == null ||ln.Numbering=="" ||ln.Name==null || ln.Name == "")
            {
                MessageBox.Show("编号和名称不能为空！");
                return;
            }
            OnSignButtonClick(CodeNameType.PeopleManage, ResponseType.MouseClick, this.DataContext);
        }
    }
}
