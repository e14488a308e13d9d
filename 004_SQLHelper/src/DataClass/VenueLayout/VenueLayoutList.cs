namespace SQLHelper.DataClass.VenueLayout
{
    /// <summary>
    /// Plain data holder with no change notification. Zhujihao and HostNumber are separate int
    /// properties, and nothing here keeps them in step. X, Y, Width and Height are floats with no
    /// range checks.
    /// </summary>
    public class VenueLayoutList
    {
        /// <summary>
        /// 主机号
        /// </summary>
        public int Zhujihao { get; set; }
        /// <summary>
        /// 编号
        /// </summary>
        public string Bianhao { get; set; }
        /// <summary>
        /// X轴
        /// </summary>
        public float X { get; set; }
        /// <summary>
        /// Y轴
        /// </summary>
        public float Y { get; set; }
        /// <summary>
        /// 宽
        /// </summary>
        public float Width { get; set; }
        /// <summary>
        /// 高
        /// </summary>
        public float Height { get; set; }
        /// <summary>
        /// ID
        /// </summary>
        public string ID { get; set; }
        /// <summary>
        /// 类型
        /// </summary>
        public string Typestring { get; set; }
        /// <summary>
        /// 名称
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 会场布局ID
        /// </summary>
        public string VenueLayoutID { get; set; }
        public int HostNumber { get; set; }
    }
}
