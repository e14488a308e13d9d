using System.IO;
using System.Text;

namespace 会议表决系统.Properties
{
    /// <summary>
    /// The built-in default settings: the JSON files beside this class, embedded in the program
    /// (001_part.csproj names them 会议表决系统.Properties.&lt;file&gt;). DefaultSetting and DefaultSign
    /// write them out when the XML folder has no saved defaults yet.
    /// </summary>
    internal class Resources
    {
        internal static string DefaultSignJson { get { return Read("DefalutSign.json"); } }

        internal static string DefalutVoteJson { get { return Read("DefalutVote.json"); } }

        internal static string DefalutScoreJson { get { return Read("DefalutScore.json"); } }

        internal static string DefalutArtificialJson { get { return Read("DefalutArtificial.json"); } }

        internal static string DefalutElectionJson { get { return Read("DefalutElection.json"); } }

        private static string Read(string name)
        {
            using (Stream stream = typeof(Resources).Assembly.GetManifestResourceStream("会议表决系统.Properties." + name))
            using (StreamReader reader = new StreamReader(stream, Encoding.UTF8))
            {
                return reader.ReadToEnd();
            }
        }
    }
}
