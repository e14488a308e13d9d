/*
 * A small input window whose button closes it with DialogResult true, which a ShowDialog caller
 * receives.
 */
using System.Windows;

namespace 数字表决系统.View.Windows.VoteView
{
    public partial class TextBox : Window
    {
        public TextBox()
        {
            InitializeComponent();
            // Focus goes to the text box so typing can start at once.
            textBox.Focus();
        }
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
            this.Close();
        }

        protected override void OnClosed(System.EventArgs e)
        {
            base.OnClosed(e);
            Close();
        }
    }
}
