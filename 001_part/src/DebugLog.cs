/*
 * Appends a message and its timestamp to a per-day text file in a Log folder under the application
 * base directory, creating the folder first if it is missing. Each call opens, writes and closes
 * the file itself, so no stream is kept between calls. If that append throws an IOException, one
 * more append is tried with the exception message, and a second IOException is swallowed.
 */
using System;
using System.IO;

namespace 会议表决系统
{
    /// <summary>
    /// log日志
    /// </summary>
    public class DebugLog
    {
        public static void WriteLog(string  msg)
        {
            string txtPath =System.AppDomain.CurrentDomain.BaseDirectory + "Log";
            if (!Directory.Exists(txtPath))
            {
                Directory.CreateDirectory(txtPath);
            }
            // The date in the name gives one file per calendar day. AppendText creates the file
            // when it is absent and appends otherwise, so all entries from one day share a file.
            string filepath = System.AppDomain.CurrentDomain.BaseDirectory + @"Log\" + DateTime.Now.ToString("yyyy-MM-dd") + ".txt";

            // Only IOException is caught here; any other exception type leaves the method.
            try
            {
                using (StreamWriter sw = File.AppendText(filepath))
                {
                    sw.WriteLine("消息：" + msg);
                    sw.WriteLine("时间：" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                    sw.WriteLine("**************************************************");
                    sw.WriteLine();
                    sw.Flush();
                    sw.Close();
                    sw.Dispose();
                }
            }
            catch (IOException ex)
            {
                // If the first append fails with an IOException, an attempt is made to append the
                // message of that failure to the same file.
                try
                {
                using (StreamWriter sw = File.AppendText(filepath))
                {
                    sw.WriteLine("异常：" + ex.Message);
                    sw.WriteLine("时间：" + DateTime.Now.ToString("yyy-MM-dd HH:mm:ss"));
                    sw.WriteLine("**************************************************");
                    sw.WriteLine();
                    sw.Flush();
                    sw.Close();
                    sw.Dispose();
                }
                }
                catch (IOException)
                {
                }
            }
        }
    }
}
