/*
 * Carries only the ID byte required by Information, with no payload.
 */
namespace UDPHelper.ReceiveElement
{
    /// <summary>
    /// 主机回应命令
    /// </summary>
    public class ReplyDLA0 : Information
    {
        public byte ID { get; set; }
    }
}
