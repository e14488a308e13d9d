/*
 * Keeps one process-wide DefaultSignModel for sign-in defaults, backed by
 * XML\DefaultSignModel.json under the current working directory. The private constructor runs
 * once, under the lock in Instance. It makes sure the XML folder exists, seeds the model from the
 * embedded DefaultSignJson resource, then lets ReadFile replace it with the file's contents.
 * ReadFile writes the resource defaults to disk when the file is missing. When the file cannot be
 * parsed, it rewrites the file, and the model keeps whatever value it held before the call.
 */
using System;
using System.IO;
using SQLHelper.DataClass;
namespace 会议表决系统.DefaultSetting
{
    /// <summary>
    /// 默认签到设置 单例模式
    /// </summary>
    public class DefaultSign
    {
        private static DefaultSign instance = null;
        private static readonly object asynlock = new object();
        private DefaultSignModel defaultSignModel = null;
        private DefaultSign()
        {
            // The folder must exist before ReadFile runs, because File.CreateText in SaveFile does
            // not create directories.
            this.Detection();
            // Seeding the model here means a parse failure in ReadFile still leaves it holding the
            // resource defaults rather than null.
            this.DefaultSignModel = JsonHelper.GetDeserializeObject<DefaultSignModel>(Properties.Resources.DefaultSignJson);
            this.ReadFile();
        }

        /// <summary>
        /// 读取默认设置
        /// </summary>
        public static DefaultSign Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (asynlock)
                    {
                        if (instance == null)
                        {
                            // The second null check inside the lock means two threads racing on
                            // first access construct only one instance.
                            instance = new DefaultSign();
                        }
                    }
                }
                return instance;
            }
        }


        /// <summary>
        /// 默认设置模型
        /// </summary>
        public DefaultSignModel DefaultSignModel { get => defaultSignModel; set => defaultSignModel = value; }

        #region *********** Method ***********
        /// <summary>
        /// 检测文件夹和文件
        /// </summary>
        private void Detection()
        {
            var dirpath = Path.Combine(Environment.CurrentDirectory, "XML");
            if (!Directory.Exists(dirpath))
            {
                Directory.CreateDirectory(dirpath);
            }
        }

        /// <summary>
        /// 读取JSON
        /// </summary>
        public void ReadFile()
        {
            var filepath = Path.Combine(Environment.CurrentDirectory, "XML", "DefaultSignModel.json");
            if (!File.Exists(filepath))
            {
                this.SaveDefault();
            }
            // An empty file does not throw here: Newtonsoft returns null for empty input, so the
            // model would become null instead of taking the catch path.
            var jsonString = File.ReadAllText(filepath);
            try
            {
                this.defaultSignModel = JsonHelper.GetDeserializeObject<DefaultSignModel>(jsonString);
            }
            catch (Exception)
            {
                // After deletion the file is rewritten from the resource, but the model is not
                // reloaded, so it keeps its previous value until ReadFile is called again.
                File.Delete(filepath);
                this.SaveDefault();
            }
            
        }

        /// <summary>
        /// 存储默认设置文件
        /// </summary>
        private void SaveDefault()
        {
            var filepath = Path.Combine(Environment.CurrentDirectory, "XML", "DefaultSignModel.json");
            // The resource JSON goes through DefaultSignModel and back to text. The file therefore
            // gets every property of the class, with C# defaults (false, 0, null) for any the
            // resource omits.
            var FormModel = JsonHelper.GetDeserializeObject<DefaultSignModel>(Properties.Resources.DefaultSignJson);
            string json = JsonHelper.GetJson(FormModel);
            this.SaveFile(filepath, json);
        }

        /// <summary>
        /// 存储文件
        /// </summary>
        /// <param name="filepath">文件路径</param>
        /// <param name="json">json字符串</param>
        private void SaveFile(string filepath, string json)
        {
            // CreateText truncates an existing file and writes UTF-8, so a partial write leaves a
            // file that the next ReadFile will reject and rebuild.
            using (StreamWriter sw = File.CreateText(filepath))
            {
                sw.Write(json);
            }
        }
        #endregion
    }
}
