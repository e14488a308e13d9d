/*
 * Holds the election defaults as a flat set of public auto-properties, with no logic, validation
 * or change notification. Callers create an instance through the empty constructor and set
 * properties one by one, so anything never set keeps its type default of 0, 0.0f, false or null.
 * Behaviour switches come first, then numbered candidate and method slots, then the time limit and
 * layout values. Display flags with their strings follow, split into _In and _End sets, then image
 * and background settings. Last come eleven font groups of five properties each.
 */
namespace 会议表决系统.DefaultSetting
{
    /// <summary>
    /// 选举默认设置模型: the default settings DefaultSetting.cs reads from and writes to its JSON file.
    /// </summary>
    public class DefaultElectionViewModel
    {
        public DefaultElectionViewModel()
        {
        }
        /// <summary>
        /// These eight flags are independent: nothing here keeps a pair such as IsAutomaticDisplay
        /// and IsManualDisplay exclusive, so both can be true or both false, and a new instance has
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
        public int Shoudong { get; set; }
        /// <summary>
        /// ElectiveMethod_1/_2 and CandidateProjects_1 to _5 are separate numbered properties, so
        /// their count is fixed by these declarations and code that reads them must name each one.
        /// </summary>
        public int ElectiveMethod_1 { get; set; }
        public int ElectiveMethod_2 { get; set; }
        public string CandidateProjects_1 { get; set; }
        public string CandidateProjects_2 { get; set; }
        public string CandidateProjects_3 { get; set; }
        public string CandidateProjects_4 { get; set; }
        public string CandidateProjects_5 { get; set; }
        /// <summary>
        /// Minutes and seconds are stored exactly as given, with no range checks, so a seconds
        /// value of 90 or a negative value is kept. A new instance holds 0 and 0.
        /// </summary>
        public int LimitMinutes { get; set; }
        public int LimitSeconds { get; set; }
        public int DisplayMode { get; set; }
        /// <summary>
        /// Tuxingbili and HuichangTuxingbili are floats that start at 0.0f and are not clamped
        /// here.
        /// </summary>
        public float Tuxingbili { get; set; }
        public int Alignment { get; set; }
        public bool IsDownloadScoreSet { get; set; }
        public bool IsDisplayTitle_In { get; set; }
        public string TitleString_In { get; set; }
        public bool IsDisplayText_In { get; set; }
        public string TextInstead_In { get; set; }
        public bool IsDisplayCandidateProjects_In { get; set; }
        /// <summary>
        /// Unlike the bool flags around it, IsDisplayPoll is an int, so it can hold more than two
        /// values and starts at 0.
        /// </summary>
        public int IsDisplayPoll { get; set; }
        public bool IsDisplayvotednumber_In { get; set; }
        public string Votednumberstring_In { get; set; }
        public bool IsDisplayunvotednumber_In { get; set; }
        public string Unvotednumberstring_In { get; set; }
        public bool IsDisplaythecountdown_In { get; set; }
        public bool VenuelayoutModel { get; set; }
        public float HuichangTuxingbili { get; set; }
        public bool IsDisplayTitle_End { get; set; }
        public string TitleString_End { get; set; }
        public bool IsDisplayText_End { get; set; }
        public string TextInstead_End { get; set; }
        public bool IsDisplayResult { get; set; }
        public string ResultString { get; set; }
        public bool IsDisplayCandidateProjects_End { get; set; }
        /// <summary>
        /// This is also an int rather than a bool, and defaults to 0.
        /// </summary>
        public int IsDisplayNumber_End { get; set; }
        public int Number { get; set; }
        public bool IsDisplayThehighest { get; set; }
        public string ThehighestString { get; set; }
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
        /// Eleven font groups follow, six for the _In set and five for _End. Colors stay as strings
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
        public string CandidateProjectsFontFamily_In { get; set; }
        public int CandidateProjectsFontStyle_In { get; set; }
        public int CandidateProjectsFontSize_In { get; set; }
        public string CandidateProjectsFontColor_In { get; set; }
        public int CandidateProjectsFontHeight_In { get; set; }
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
        public string ResultFontFamily_End { get; set; }
        public int ResultFontStyle_End { get; set; }
        public int ResultFontSize_End { get; set; }
        public string ResultFontColor_End { get; set; }
        public int ResultFontHeight_End { get; set; }
        public string CandidateProjectsFontFamily_End { get; set; }
        public int CandidateProjectsFontStyle_End { get; set; }
        public int CandidateProjectsFontSize_End { get; set; }
        public string CandidateProjectsFontColor_End { get; set; }
        public int CandidateProjectsFontHeight_End { get; set; }
        public string ThehighestFontFamily_End { get; set; }
        public int ThehighestFontStyle_End { get; set; }
        public int ThehighestFontSize_End { get; set; }
        public string ThehighestFontColor_End { get; set; }
        public int ThehighestFontHeight_End { get; set; }
    }
}
