namespace SQLHelper.DataClass.UserClass
{
    /// <summary>
    /// 登陆实体类
    /// </summary>
    public class UserModel
    {
        /// <summary>
        /// 用户名
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 密码
        /// </summary>
        public string Password { get; set; }
        /// <summary>
        /// 部门
        /// </summary>
        public string Department { get; set; }

        /// <summary>
        /// 权限 0 管理员 1 服务器端 2 客户端
        /// </summary>
        public byte? Permissions { get; set; }
    }
}
