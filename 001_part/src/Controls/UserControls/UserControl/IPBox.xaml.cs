namespace 数字表决系统.Controls.UserControls.UserControl
{
    /// <summary>
    /// IPBox.xaml 的交互逻辑：四段的IP地址输入框，Text 为 "a.b.c.d"
    /// </summary>
    public partial class IPBox : System.Windows.Controls.UserControl
    {
        public IPBox()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The four parts joined with dots, or "" unless every part is a byte (0-255); setting it
        /// fills the parts from a dotted string.
        /// </summary>
        public string Text
        {
            get
            {
                byte b;
                if (!byte.TryParse(part1.Text, out b) || !byte.TryParse(part2.Text, out b)
                    || !byte.TryParse(part3.Text, out b) || !byte.TryParse(part4.Text, out b))
                    return "";
                return part1.Text + "." + part2.Text + "." + part3.Text + "." + part4.Text;
            }
            set
            {
                string[] parts = (value ?? "").Split('.');
                part1.Text = parts.Length > 0 ? parts[0] : "";
                part2.Text = parts.Length > 1 ? parts[1] : "";
                part3.Text = parts.Length > 2 ? parts[2] : "";
                part4.Text = parts.Length > 3 ? parts[3] : "";
            }
        }
    }
}
