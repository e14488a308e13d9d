namespace 数字表决系统.Model
{
    /// <summary>
    /// 副屏对象
    /// </summary>
   public class ViceScreenModel
    {
        /// <summary>
        /// 编号
        /// </summary>
        public string Bianhao { get; set; }

        /// <summary>
        /// 名称
        /// </summary>
        public string Mingcheng { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        public string Beizhu { get; set; }

        /// <summary>
        /// 高
        /// </summary>
        public int Height { get; set; }

        /// <summary>
        /// 宽
        /// </summary>
        public int Width { get; set; }

        /// <summary>
        /// 副屏图片
        /// </summary>
        public string ImagePath { get; set; }

        /// <summary>
        /// 副屏背景
        /// </summary>
        public string Background { get; set; }

        /// <summary>
        /// 主键
        /// </summary>
        public string ID { get; set; }
    }
}
