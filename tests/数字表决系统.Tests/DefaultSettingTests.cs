/*
 * Exercises the DefaultSetting singleton against a private temporary folder. The embedded
 * Defalut*.json files must match their model classes property for property. Each of five page
 * types must get the built-in defaults on first use and read back what its save wrote. A damaged
 * file must be replaced. The static constructor sets the working directory before any test
 * instance exists, so the files DefaultSetting writes land under that folder. Page models are
 * created without running their constructors.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using SQLHelper.DataClass.SignSetModel;
using SQLHelper.DataClass.VoteViewModel;
using SQLHelper.UserControlViewModel;
using Xunit;
using 会议表决系统.DefaultSetting;

namespace 数字表决系统.Tests
{
    /// <summary>
    /// The default screen settings (XML/Defalut*.json): first use writes the built-in defaults,
    /// a page's save is read back by the next use, a damaged file is replaced.
    /// DefaultSetting keeps the working directory of its first use, so all run in one folder.
    /// </summary>
    public class DefaultSettingTests
    {
        /// <summary>
        /// Fixed for the whole run, so all tests in this class share its XML subfolder and each
        /// other's saved files.
        /// </summary>
        private static readonly string Folder;

        static DefaultSettingTests()
        {
            Folder = Path.Combine(Path.GetTempPath(), "logic001-defaults-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Folder);
            // Environment.CurrentDirectory is process-wide, so any other test code running in the
            // same process also sees this folder.
            Environment.CurrentDirectory = Folder;
        }

        // The page models take their captions from the WPF application in their constructors,
        // which doesn't run here: the settings code only sets and reads their properties.
        private static T Page<T>()
        {
            // GetUninitializedObject leaves every field zero or null and runs no constructor or
            // field initializer, so any value an assertion sees was set by DefaultSetting.
            return (T)FormatterServices.GetUninitializedObject(typeof(T));
        }

        private static UserFontViewModel[] Fonts(int n)
        {
            // Each slot gets its own instance; the tests index them with enum values cast to int,
            // so n must be larger than the largest index used.
            return Enumerable.Range(0, n).Select(i => new UserFontViewModel()).ToArray();
        }

        private static string FilePath(string name)
        {
            // The location the tests expect DefaultSetting to use: an XML folder under the working
            // directory set above.
            return Path.Combine(Folder, "XML", name);
        }

        /// <summary>
        /// Each row pairs an embedded default file with the model it is read into; the model is
        /// looked up by name with Assembly.GetType.
        /// </summary>
        [Theory]
        [InlineData("DefalutSign.json", "DefaultSignModel")]
        [InlineData("DefalutVote.json", "DefaultVoteViewModel")]
        [InlineData("DefalutScore.json", "DefaultScoreViewModel")]
        [InlineData("DefalutArtificial.json", "DefaultArtificialViewModel")]
        [InlineData("DefalutElection.json", "DefaultElectionViewModel")]
        public void BuiltInDefaults_NameEveryPropertyOfTheirModel(string file, string modelName)
        {
            // (Mono can't decode typeof() of this assembly's types in attribute arguments.)
            Type model = typeof(DefaultSetting).Assembly.GetType("会议表决系统.DefaultSetting." + modelName);
            string json;
            using (var stream = typeof(DefaultSetting).Assembly.GetManifestResourceStream("会议表决系统.Properties." + file))
            using (var reader = new StreamReader(stream))
                json = reader.ReadToEnd();
            // MissingMemberHandling.Error makes deserialization throw on any JSON key the model
            // lacks, which covers one direction of the match.
            var settings = new JsonSerializerSettings { MissingMemberHandling = MissingMemberHandling.Error };
            Assert.NotNull(JsonConvert.DeserializeObject(json, model, settings));
            var names = JObject.Parse(json).Properties().Select(p => p.Name).ToList();
            // Except keeps the model properties that have no key in the JSON. For example, a
            // property added to the model but not to the file would remain here and fail the test.
            Assert.Empty(model.GetProperties().Select(p => p.Name).Except(names));
        }

        [Fact]
        public void Sign_FirstUseWritesDefaults_SaveIsReadBack()
        {
            var page = Page<SignSetModel>();
            var fonts = Fonts(14);
            // Only this test touches the sign file, and the folder is new, so this first use
            // writes the built-in file; NumberShouldBe 10 comes from it.
            DefaultSetting.Instance.UseDefaultSign(page, fonts);
            Assert.True(File.Exists(FilePath("DefalutSign.json")));
            Assert.Equal(10, page.NumberShouldBe);

            page.TitleString_End = "签到结束了";
            fonts[(int)EnumSign.Font_End_Tongguowenben]._FontSize = 71;
            // Saving rewrites the file from the page and fonts, so the fresh objects below can get
            // these values only by reading the file back.
            DefaultSetting.Instance.SaveDefaultSign(page, fonts);

            // A new uninitialized page and new fonts make sure the values come from the file, not
            // from the objects edited above.
            var again = Page<SignSetModel>();
            var againFonts = Fonts(14);
            DefaultSetting.Instance.UseDefaultSign(again, againFonts);
            Assert.Equal("签到结束了", again.TitleString_End);
            Assert.Equal(71, againFonts[(int)EnumSign.Font_End_Tongguowenben]._FontSize);
        }

        [Fact]
        public void Vote_SaveIsReadBack_EachTitleInItsOwnSlot()
        {
            var page = Page<VoteViewPageViewModel>();
            var fonts = Fonts(19);
            DefaultSetting.Instance.UseDefaultVoteViewModel(page, fonts);
            // The page started with null and false, so 赞成 and true can only have come from the
            // built-in vote defaults.
            Assert.Equal("赞成", page.AgreeString_In);
            Assert.True(page.IsDisplayVoteBegin_End);

            page.TitleString_End = "表决结果";
            // The In and End title fonts get different sizes, 33 and 77. If the save or load
            // swapped their slots, both assertions below would fail.
            fonts[(int)EnumVote.Font_In_TitleString]._FontSize = 33;
            fonts[(int)EnumVote.Font_End_TitleString]._FontSize = 77;
            DefaultSetting.Instance.SaveDefaultVoteViewModel(page, fonts);

            var again = Page<VoteViewPageViewModel>();
            var againFonts = Fonts(19);
            DefaultSetting.Instance.UseDefaultVoteViewModel(again, againFonts);
            Assert.Equal("表决结果", again.TitleString_End);
            Assert.Equal(33, againFonts[(int)EnumVote.Font_In_TitleString]._FontSize);
            Assert.Equal(77, againFonts[(int)EnumVote.Font_End_TitleString]._FontSize);
        }

        [Fact]
        public void Score_SaveIsReadBack()
        {
            var page = Page<ScoreViewPageViewModel>();
            var fonts = Fonts(12);
            DefaultSetting.Instance.UseDefaultScoreViewModel(page, fonts);
            page.TitleString_In = "评分项目";
            fonts[(int)EnumScore.Font_In_Thecountdown]._FontSize = 61;
            DefaultSetting.Instance.SaveDefaultScoreViewModel(page, fonts);

            var again = Page<ScoreViewPageViewModel>();
            var againFonts = Fonts(12);
            DefaultSetting.Instance.UseDefaultScoreViewModel(again, againFonts);
            Assert.Equal("评分项目", again.TitleString_In);
            Assert.Equal(61, againFonts[(int)EnumScore.Font_In_Thecountdown]._FontSize);
            // IsDisplayScores is never set by this test, so true here comes from the built-in
            // default, carried through the save and load.
            Assert.True(again.IsDisplayScores);
        }

        [Fact]
        public void Artificial_SaveIsReadBack()
        {
            var page = Page<ArtificialViewPageViewModel>();
            var fonts = Fonts(8);
            DefaultSetting.Instance.UseDefaultArtificialViewModel(page, fonts);
            page.CandidateList_3 = "候选人三";
            fonts[(int)EnumArtificial.Font_End_Xuanpiao]._FontSize = 52;
            DefaultSetting.Instance.SaveDefaultArtificialViewModel(page, fonts);

            var again = Page<ArtificialViewPageViewModel>();
            var againFonts = Fonts(8);
            DefaultSetting.Instance.UseDefaultArtificialViewModel(again, againFonts);
            Assert.Equal("候选人三", again.CandidateList_3);
            Assert.Equal(52, againFonts[(int)EnumArtificial.Font_End_Xuanpiao]._FontSize);
        }

        [Fact]
        public void Election_SaveIsReadBack()
        {
            var page = Page<ElectionViewPageViewModel>();
            var fonts = Fonts(11);
            DefaultSetting.Instance.UseDefaultElectionViewModel(page, fonts);
            page.ThehighestString = "得票最多";
            fonts[(int)EnumElection.Font_End_Text]._FontSize = 43;
            DefaultSetting.Instance.SaveDefaultElectionViewModel(page, fonts);

            var again = Page<ElectionViewPageViewModel>();
            var againFonts = Fonts(11);
            DefaultSetting.Instance.UseDefaultElectionViewModel(again, againFonts);
            Assert.Equal("得票最多", again.ThehighestString);
            Assert.Equal(43, againFonts[(int)EnumElection.Font_End_Text]._FontSize);
        }

        [Fact]
        public void DamagedFile_IsReplacedByTheBuiltInDefaults()
        {
            // Makes sure the file and its XML folder exist whatever order the tests run in, so the
            // overwrite below damages a file DefaultSetting already wrote.
            DefaultSetting.Instance.UseDefaultScoreViewModel(Page<ScoreViewPageViewModel>(), Fonts(12));
            File.WriteAllText(FilePath("DefalutScore.json"), "{ not json");

            var page = Page<ScoreViewPageViewModel>();
            DefaultSetting.Instance.UseDefaultScoreViewModel(page, Fonts(12));
            // The page gets the built-in text 评分开始, so unreadable JSON falls back to the embedded
            // default rather than throwing.
            Assert.Equal("评分开始", page.TextInstead_In);
            // The file on disk must parse again, which shows the damaged content was overwritten
            // and not just skipped.
            Assert.NotNull(JsonConvert.DeserializeObject<DefaultScoreViewModel>(File.ReadAllText(FilePath("DefalutScore.json"))));
        }
    }
}
