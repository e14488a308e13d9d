/*
 * Login window that checks a user name and password against App.SQL and reports the outcome
 * through Operation. If the verification call throws, the handler calls App.UseBackups_2 and
 * retries, then App.UseBackups_1 and retries once more, before showing a database error. A wrong
 * password does not throw and triggers no fallback. On success the user goes into App.UserName,
 * Operation becomes 1, the window closes and App.BackupFile runs.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using 会议表决系统;
using SQLHelper.DataClass.UserClass;

namespace 数字表决系统
{
    /// <summary>
    /// Login.xaml 的交互逻辑
    /// </summary>
    public partial class Login : Window
    {
        /// <summary>
        /// Starts at 0 and becomes 1 only after a successful login; cancelling sets it to 0
        /// explicitly.
        /// </summary>
        private int operation = 0;

        public int Operation
        {
            get
            {
                return operation;
            }
            set
            {
                operation = value;
            }
        }
        public Login()
        {
            InitializeComponent();
            login.Focus();
        }
        private void Button_Click(object sender, RoutedEventArgs e)
        {

            string username = this.name.Text;

            string upassword = this.password.Password;

            // Only an empty user name is rejected here. A name of spaces and an empty password
            // both reach VerifyUserPassword.
            if (!(username.Length > 0))
            {
                MessageBox.Show("用户名不能为空！", "警告");
                return;
            }
            try
            {
                UserModel userName = App.SQL.VerifyUserPassword(username, upassword);
                // Null means the credentials were rejected; the window stays open for another
                // attempt.
                if (userName== null)
                {
                    MessageBox.Show("用户或密码错误！", "警告");
                }
                else
                {
                    App.UserName = userName;
                    Operation = 1;
                    this.Close();
                    // BackupFile runs only after a successful verification and after Close.
                    App.BackupFile();
                }

            }
            catch (Exception)
            {
                // Reached only when VerifyUserPassword throws. The two retry blocks repeat the
                // success path line for line, so any change to it must be made in all three
                // places.
                App.UseBackups_2();
                try
                {
                    UserModel userName = App.SQL.VerifyUserPassword(username, upassword);
                    if (userName == null)
                    {
                        MessageBox.Show("用户或密码错误！", "警告");
                    }
                    else
                    {
                        App.UserName = userName;
                        Operation = 1;
                        this.Close();
                        App.BackupFile();
                    }
                }
                catch (Exception)
                {

                    // Second fallback, reached only when the retry after UseBackups_2 also throws.
                    App.UseBackups_1();
                    try
                    {
                        UserModel userName = App.SQL.VerifyUserPassword(username, upassword);
                        if (userName == null)
                        {
                            MessageBox.Show("用户或密码错误！", "警告");
                        }
                        else
                        {
                            App.UserName = userName;
                            Operation = 1;
                            this.Close();
                            App.BackupFile();
                        }
                    }
                    catch (Exception)
                    {
                        // All three attempts threw; Operation keeps its value and the window stays
                        // open.
                        MessageBox.Show("数据库文件出错，请与技术人员联系！", "提示");
                    }

                }

            }


        }

        private void Button_Click_1(object sender, RoutedEventArgs e)
        {
            // Cancel path: resets Operation to 0 even after earlier failed attempts, then closes.
            Operation = 0;
            this.Close();
        }

        private void password_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                // The Enter-key path uses the same login handler as the button, with its backup
                // fallback and BackupFile.
                Button_Click(sender, e);
            }
        }
    }
}
