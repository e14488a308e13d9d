/*
 * A dialog that changes a password. It checks the old entry, checks the new entry for length and
 * confirmation, stores it through SQL.Update, and reports each outcome in a message box.
 */
using System.Windows;
using SQLHelper;
using System.Windows.Controls;

namespace 会议表决系统.View.Windows.Setting
{
    /// <summary>
    /// SettingKeyword.xaml 的交互逻辑
    /// </summary>
    public partial class SettingKeyword : Window
    {
        string _oldkey = "";
        string adminstr = "<ADMIN_PASSWORD>";

        SQLHelper.SQLHelper SQL = null;

        public SettingKeyword(string key, SQLHelper.SQLHelper sql)
        {
            InitializeComponent();
            _oldkey = key;
            SQL = sql;
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {

            string old = oldkey.Password;
            string new1 = PasswordBox1.Password;
            string new2 =PasswordBox2.Password;
            // Because && binds tighter than ||, the old entry is accepted if it equals adminstr,
            // or if it equals the constructor key when that key is non-empty. With an empty key,
            // only adminstr is accepted.
            if(old == adminstr || _oldkey!="" && old == _oldkey)
            {
                // Length is checked before the two new entries are compared, so a short entry is
                // rejected even when both entries match.
                if(new1.Length <6)
                {
                    MessageBox.Show("密码最少6位字符");
                }
                else
                {
                    if(new1 == new2)
                    {
                        SQL.Update(new1);
                        MessageBox.Show("修改密码成功！");
                    }
                    else
                    {
                        MessageBox.Show("两次输入的密码不匹配！");
                    }
                }
            }
            else
            {
                MessageBox.Show("请输入管理员密码或原密码！");
            }
        }
    }
}
