using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace 数字表决系统.Model
{
    /// <summary>
    /// 序列化帮助: binary form of the exported project file (ExportProject and its [Serializable] parts).
    /// </summary>
    public class SerializeHelper
    {
        public static byte[] SerializeToBinary(object obj)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                new BinaryFormatter().Serialize(ms, obj);
                return ms.ToArray();
            }
        }

        public static object DeserializeWithBinary(byte[] data)
        {
            using (MemoryStream ms = new MemoryStream(data))
            {
                return new BinaryFormatter().Deserialize(ms);
            }
        }
    }
}
