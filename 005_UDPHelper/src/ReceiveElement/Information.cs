namespace UDPHelper.ReceiveElement
{
    /// <summary>
    /// 可接收的所有类
    /// </summary>
    public interface Information
    {
        /// <summary>
        /// 功能编码
        /// </summary>
        byte ID { get; set; }

    }
}
