/*
 * Wraps Newtonsoft.Json to turn objects into JSON strings or UTF-8 bytes and back, plus Base64
 * conversion for raw byte arrays. All calls use JsonConvert's default settings, so output is
 * compact and unknown keys are ignored when reading.
 */
using System;
using System.Text;
namespace 会议表决系统.DefaultSetting
{
    class JsonHelper
    {
        /// <summary>
        /// 获取json字符串
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static string GetJson(object obj)
        {
            string json = Newtonsoft.Json.JsonConvert.SerializeObject(obj);
            return json;
        }

        /// <summary>
        /// 获取json字节
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static byte[] GetJsonData(object obj)
        {
            string json = JsonHelper.GetJson(obj);
            // Encoding.UTF8.GetBytes emits no byte-order mark; the byte[] overload of
            // GetDeserializeObject reverses this with UTF8.GetString.
            byte[] bytes = System.Text.Encoding.UTF8.GetBytes(json);
            return bytes;
        }

        /// <summary>
        /// 反序列化字符串
        /// </summary>
        /// <param name="json"></param>
        /// <returns></returns>
        public static T GetDeserializeObject<T>(string json)
        {
            // Invalid JSON throws, which is what DefaultSign.ReadFile relies on to rebuild a
            // damaged file. An empty string returns null instead of throwing.
            T instanceModel = Newtonsoft.Json.JsonConvert.DeserializeObject<T>(json);
            return instanceModel;
        }

        /// <summary>
        /// 反序列化字节数组
        /// </summary>
        /// <param name="bytes"></param>
        /// <returns></returns>
        public static T GetDeserializeObject<T>(byte[] bytes)
        {
            string json = System.Text.Encoding.UTF8.GetString(bytes);
            T instanceModel = Newtonsoft.Json.JsonConvert.DeserializeObject<T>(json);
            return instanceModel;
        }

        /// <summary>
        /// 字节数组转换成字符串
        /// </summary>
        /// <param name="bytes"></param>
        /// <returns></returns>
        public static string GetString(byte[] bytes)
        {
            // Base64, not UTF-8: GetString and GetBytes reverse each other but not GetJsonData.
            // For example, three bytes become four characters.
            string str = System.Convert.ToBase64String(bytes);
            return str;
        }


        public static byte[] GetBytes(string str)
        {
            // Throws FormatException when the string is not valid Base64.
            return System.Convert.FromBase64String(str);
        }
    }
}
