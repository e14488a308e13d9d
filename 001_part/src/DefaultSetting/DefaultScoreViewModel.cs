/*
 * Holds the scoring defaults as a flat set of public auto-properties, with no logic, validation or
 * change notification. Callers create an instance through the empty constructor and set properties
 * one by one, so anything never set keeps its type default of 0, 0.0f, false or null. Behaviour
 * switches and five numbered score slots come first, then the time limit and layout values.
 * Display flags and their strings follow in _In and _End sets, then image and background settings.
 * Last come twelve font groups of five properties each.
 */
namespace 会议表决系统.DefaultSetting
{
    /// <summary>
    /// 评分默认设置模型: the default settings DefaultSetting.cs reads from and writes to its JSON file.
    /// </summary>
    public class DefaultScoreViewModel
    {
        public DefaultScoreViewModel()
        {
        }
        /// <summary>
        /// These eight flags are independent: nothing here keeps a pair such as IsAnonymousVotes
        /// and IsRealNameVotes exclusive, so both can be true or both false, and a new instance has
        /// all eight false.
        /// </summary>
        public bool IsDirectVote { get; set; }
        public bool IsAutomaticDisplay { get; set; }
        public bool IsLasttime { get; set; }
        public bool IsAnonymousVotes { get; set; }
        public bool IsCheckBeforeVote { get; set; }
        public bool IsManualDisplay { get; set; }
        public bool IsFirstTime { get; set; }
        public bool IsRealNameVotes { get; set; }
        public int Calculation { get; set; }
        public int Zancheng { get; set; }
        /// <summary>
        /// The five score slots are separate ints with no ordering or range enforced, so ScoreSet_1
        /// may be larger than ScoreSet_2, and all of them start at 0.
        /// </summary>
        public int ScoreSet_1 { get; set; }
        public int ScoreSet_2 { get; set; }
        public int ScoreSet_3 { get; set; }
        public int ScoreSet_4 { get; set; }
        public int ScoreSet_5 { get; set; }
        /// <summary>
        /// Minutes and seconds are stored exactly as given, with no range checks, so a seconds
        /// value of 75 or a negative value is kept as it is.
        /// </summary>
        public int LimitMinutes { get; set; }
        public int LimitSeconds { get; set; }
        public int Alignment { get; set; }
        public bool IsDownloadTitle { get; set; }
        public bool IsDisplayTitle_In { get; set; }
        public string TitleString_In { get; set; }
        public bool IsDisplayText_In { get; set; }
        public string TextInstead_In { get; set; }
        public bool IsDisplayscore { get; set; }
        public bool IsDisplayvotednumber_In { get; set; }
        public string Votednumberstring_In { get; set; }
        public bool IsDisplayunvotednumber_In { get; set; }
        public string Unvotednumberstring_In { get; set; }
        public bool IsDisplaythecountdown_In { get; set; }
        public bool VenuelayoutModel { get; set; }
        /// <summary>
        /// This float starts at 0.0f and is not clamped here.
        /// </summary>
        public float HuichangTuxingbili { get; set; }
        public bool IsDisplayTitle_End { get; set; }
        public string TitleString_End { get; set; }
        public bool IsDisplayText_End { get; set; }
        public string TextInstead_End { get; set; }
        /// <summary>
        /// Only IsDisplayScores has a paired string; the gross-score, average-score and headcount
        /// flags that follow are bare bools.
        /// </summary>
        public bool IsDisplayScores { get; set; }
        public string ScoresString { get; set; }
        public bool IsDisplayGrossScore { get; set; }
        public bool IsDisplayAverageScore { get; set; }
        public bool IsDisplayHeadcount { get; set; }
        public bool UseImage { get; set; }
        /// <summary>
        /// The getter returns the stored array itself, so changing its bytes changes this object's
        /// ImageData.
        /// </summary>
        public byte[] ImageData { get; set; }
        public string BackgroudColor { get; set; }
        public bool UseImage_End { get; set; }
        public byte[] ImageData_End { get; set; }
        public string BackgroudColor_End { get; set; }
        /// <summary>
        /// Twelve font groups follow, six for the _In set and six for _End. Colors stay as strings
        /// and style, size and height as ints, all unvalidated, so an unset group has null strings
        /// and zero sizes.
        /// </summary>
        public string TitleFontFamily_In { get; set; }
        public int TitleFontStyle_In { get; set; }
        public int TitleFontSize_In { get; set; }
        public string TitleFontColor_In { get; set; }
        public int TitleFontHeight_In { get; set; }
        public string TextInsteadFontFamily_In { get; set; }
        public int TextInsteadFontStyle_In { get; set; }
        public int TextInsteadFontSize_In { get; set; }
        public string TextInsteadFontColor_In { get; set; }
        public int TextInsteadFontHeight_In { get; set; }
        public string ScoreFontFamily_In { get; set; }
        public int ScoreFontStyle_In { get; set; }
        public int ScoreFontSize_In { get; set; }
        public string ScoreFontColor_In { get; set; }
        public int ScoreFontHeight_In { get; set; }
        public string VotednumberFontFamily_In { get; set; }
        public int VotednumberFontStyle_In { get; set; }
        public int VotednumberFontSize_In { get; set; }
        public string VotednumberFontColor_In { get; set; }
        public int VotednumberFontHeight_In { get; set; }
        public string UnvotednumberFontFamily_In { get; set; }
        public int UnvotednumberFontStyle_In { get; set; }
        public int UnvotednumberFontSize_In { get; set; }
        public string UnvotednumberFontColor_In { get; set; }
        public int UnvotednumberFontHeight_In { get; set; }
        public string ThecountdownFontFamily_In { get; set; }
        public int ThecountdownFontStyle_In { get; set; }
        public int ThecountdownFontSize_In { get; set; }
        public string ThecountdownFontColor_In { get; set; }
        public int ThecountdownFontHeight_In { get; set; }
        public string TitleFontFamily_End { get; set; }
        public int TitleFontStyle_End { get; set; }
        public int TitleFontSize_End { get; set; }
        public string TitleFontColor_End { get; set; }
        public int TitleFontHeight_End { get; set; }
        public string TextInsteadFontFamily_End { get; set; }
        public int TextInsteadFontStyle_End { get; set; }
        public int TextInsteadFontSize_End { get; set; }
        public string TextInsteadFontColor_End { get; set; }
        public int TextInsteadFontHeight_End { get; set; }
        public string ScoresFontFamily_End { get; set; }
        public int ScoresFontStyle_End { get; set; }
        public int ScoresFontSize_End { get; set; }
        public string ScoresFontColor_End { get; set; }
        public int ScoresFontHeight_End { get; set; }
        public string GrossScoreFontFamily_End { get; set; }
        public int GrossScoreFontStyle_End { get; set; }
        public int GrossScoreFontSize_End { get; set; }
        public string GrossScoreFontColor_End { get; set; }
        public int GrossScoreFontHeight_End { get; set; }
        public string AverageScoreFontFamily_End { get; set; }
        public int AverageScoreFontStyle_End { get; set; }
        public int AverageScoreFontSize_End { get; set; }
        public string AverageScoreFontColor_End { get; set; }
        public int AverageScoreFontHeight_End { get; set; }
        public string HeadcountFontFamily_End { get; set; }
        public int HeadcountFontStyle_End { get; set; }
        public int HeadcountFontSize_End { get; set; }
        public string HeadcountFontColor_End { get; set; }
        public int HeadcountFontHeight_End { get; set; }
    }
}
