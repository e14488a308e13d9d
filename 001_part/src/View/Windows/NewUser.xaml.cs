/*
 * Dialog that checks a new user's name and password and, when every check passes, stores the user
 * through App.SQL. The checks run in this order: name not empty, name not already present,
 * password without CJK characters, password exactly six characters. On the first failure it shows
 * a warning whose text comes from resource keys, and the window stays open for correction.
 */
using SQLHelper.DataClass.UserClass;
using System;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;

namespace 数字表决系统.View.Windows
{
    /// <summary>
    /// NewUser.xaml 的交互逻辑
    /// </summary>
    public partial class NewUser : Window
    {
        public NewUser()
        {
            InitializeComponent();
        }
        /// <summary>
        /// 取消按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnQuxiao(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// 确定按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnEnter(object sender, RoutedEventArgs e)
        {
            string name = this.name.Text;
            if (name == "")
            {
                MessageBox.Show((string)this.FindResource("NewUseryonghumingbuweikong"), (string)this.FindResource("SystemSettingjinggao"));
                return;
            }
            // A non-null result from GetUserInfo means the name is already taken.
            if (App.SQL.GetUserInfo(name) != null)
            {
                MessageBox.Show((string)this.FindResource("NewUseryicunzai"), (string)this.FindResource("SystemSettingjinggao"));
                return;
            }
            //去除空格
            string _password = this.password.Password;
            // This removes every whitespace character, so "12 34 56" becomes "123456" and passes
            // the later length check.
            _password = Regex.Replace(_password, @"\s", "");
            //判断是否是中文
            Regex r = new Regex("[\u4e00-\u9fa5]");
            if (r.IsMatch(_password))
            {
                MessageBox.Show((string)this.FindResource("SystemSettingmimabunengweizhongwen"), (string)this.FindResource("SystemSettingjinggao"));
                return;
            }
            // The length is counted after whitespace removal, so "1234567" fails and "12345 6"
            // passes.
            if (_password.Length != 6)
            {
                MessageBox.Show((string)this.FindResource("SystemSettingmimabixuwei"), (string)this.FindResource("SystemSettingjinggao"));
                return;
            }
            // Every user created here gets permission level 1.
            UserModel um = new UserModel
            {
                Permissions = (byte)1,
                Name = name,
                Department = department.Text,
                Password = this.password.Password
            };
            App.SQL.AddUser(um);
            this.Close();

        }
    }
}
