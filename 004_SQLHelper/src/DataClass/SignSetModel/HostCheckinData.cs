using System.Security.Policy;

namespace SQLHelper.DataClass.SignSetModel
{
    /// <summary>
    /// 签到机签到信息
    /// </summary>
    public class HostCheckinData
    {
        /// <summary>
        /// 签到ID
        /// </summary>
        public string SignID { get; set; }
        
        /// <summary>
        /// IP
        /// </summary>
        public string IP { get; set; }
        /// <summary>
        /// 主机ID
        /// </summary>
        public int HostID { get; set; }
        /// <summary>
        /// 签到人员
        /// </summary>
        public byte[] SignLimit { get; set; }
        /// <summary>
        /// 用户名
        /// </summary>
        public string Username { get; set; }
    }
}
