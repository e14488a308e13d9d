/*
 * Holds two colour strings as static fields that the static constructor may replace from
 * defaultColor.xml in Environment.CurrentDirectory; the constructor runs once, before the first
 * access to the class. If the file exists, both fields are overwritten from the deserialized
 * TheColorConfig; otherwise TheColorConfig.Default is written there and the initial field values
 * stay.
 */
using System;
using System.IO;
using System.Xml.Serialization;

namespace SQLHelper.DataClass
{
    public class TheColorString
    {
        public static string Backgroud = "#3984C7";
        public static string FontColor = "#ECE8E0";
        static TheColorString()
        {

            XmlSerializer serializer = new XmlSerializer(typeof(TheColorConfig));
            var fileinfo = new FileInfo(Path.Combine(Environment.CurrentDirectory,"defaultColor.xml"));
            if (fileinfo.Exists)
            {
                using(var stream= fileinfo.OpenRead())
                {
                    // Parse errors are not caught; because they are thrown from a static
                    // constructor, every later use of TheColorString fails with
                    // TypeInitializationException.
                    TheColorConfig theColorConfig = serializer.Deserialize(stream) as TheColorConfig;
                    Backgroud = theColorConfig.Backgroud;
                    FontColor = theColorConfig.FontColor;
                }
            }
            else
            {
                try
                {
                    // An I/O or permission failure is swallowed, leaving the initial values; with
                    // the file still absent, the next start tries again.
                    using (var stream = fileinfo.OpenWrite())
                    {
                        serializer.Serialize(stream, TheColorConfig.Default);
                    }
                }
                catch (IOException)
                {
                }
                catch (UnauthorizedAccessException)
                {
                }
            }
        }
    }

    public class TheColorConfig
    {
        [XmlAttribute]
        public string Backgroud { get; set; } = "#3984C7";

        [XmlAttribute]
        public string FontColor { get; set; } = "#000000";

        public static TheColorConfig Default
        {
            get
            {
                return new TheColorConfig()
                {
                    Backgroud = "#3984C7",
                    FontColor = "#000000"
                };
            }
        }
    }
}
