/*
 * Holds the manual-count defaults as a flat set of public auto-properties, with no logic,
 * validation or change notification. Callers create an instance through the empty constructor and
 * set properties one by one, so anything never set keeps its type default of 0, false or null.
 * Properties ending in _In and _End form parallel sets. Each text element's font is spread over
 * five properties: family, style, size, color and height.
 */
namespace 会议表决系统.DefaultSetting
{
    /// <summary>
    /// 人工计票默认设置模型: the default settings DefaultSetting.cs reads from and writes to its JSON file.
    /// </summary>
    public class DefaultArtificialViewModel
    {
        /// <summary>
        /// The empty public constructor lets an instance be built without arguments; a new instance
        /// has null strings and null image arrays, so readers must handle null.
        /// </summary>
        public DefaultArtificialViewModel()
        {
        }
        public int TheTotal { get; set; }
        public string ArtificialInstead { get; set; }
        public int DisplayMode { get; set; }
        /// <summary>
        /// The ten numbered candidate lists are separate properties rather than a collection, so
        /// code that walks them must name each one, and an eleventh slot needs a new property.
        /// </summary>
        public string CandidateList_1 { get; set; }
        public string CandidateList_2 { get; set; }
        public string CandidateList_3 { get; set; }
        public string CandidateList_4 { get; set; }
        public string CandidateList_5 { get; set; }
        public string CandidateList_6 { get; set; }
        public string CandidateList_7 { get; set; }
        public string CandidateList_8 { get; set; }
        public string CandidateList_9 { get; set; }
        public string CandidateList_10 { get; set; }
        /// <summary>
        /// Each IsDisplay flag sits just before the string it pairs with, but both are stored
        /// independently, so a flag can be true while its string is null.
        /// </summary>
        public bool IsDisplayTitle_In { get; set; }
        public string TitleString_In { get; set; }
        public bool IsDisplayText_In { get; set; }
        public string TextInstead_In { get; set; }
        public string Zhuxingyanse { get; set; }
        public bool IsDisplayXuanpiao { get; set; }
        public bool IsDisplayTitle_End { get; set; }
        public string TitleString_End { get; set; }
        public bool IsDisplayText_End { get; set; }
        public string TextInstead_End { get; set; }
        public int Theresult { get; set; }
        public bool IsDisplayXuanpiao_End { get; set; }
        public int Alignment { get; set; }
        public bool UseImage { get; set; }
        /// <summary>
        /// An auto-property getter returns the stored array itself, so changing its bytes changes
        /// this object's ImageData.
        /// </summary>
        public byte[] ImageData { get; set; }
        public string BackgroudColor { get; set; }
        public bool UseImage_End { get; set; }
        public byte[] ImageData_End { get; set; }
        public string BackgroudColor_End { get; set; }
        /// <summary>
        /// Seven font groups follow, four for the _In set and three for _End. Colors stay as
        /// strings and style, size and height stay as ints; none of them is parsed or checked here.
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
        public string TxtwenzixianshiFontFamily_In { get; set; }
        public int TxtwenzixianshiFontStyle_In { get; set; }
        public int TxtwenzixianshiFontSize_In { get; set; }
        public string TxtwenzixianshiFontColor_In { get; set; }
        public int TxtwenzixianshiFontHeight_In { get; set; }
        public string XuanpiaoFontFamily_In { get; set; }
        public int XuanpiaoFontStyle_In { get; set; }
        public int XuanpiaoFontSize_In { get; set; }
        public string XuanpiaoFontColor_In { get; set; }
        public int XuanpiaoFontHeight_In { get; set; }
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
        public string XuanpiaoFontFamily_End { get; set; }
        public int XuanpiaoFontStyle_End { get; set; }
        public int XuanpiaoFontSize_End { get; set; }
        public string XuanpiaoFontColor_End { get; set; }
        public int XuanpiaoFontHeight_End { get; set; }
    }
}
