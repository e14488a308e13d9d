/*
 * Holds the sign-in screen settings that DefaultSign loads from and saves to JSON with Newtonsoft,
 * in two regions: the entry page (_In) and the result page (_End). Most displayed items follow one
 * pattern: a bool show flag, a text, and five formatting values (FontFamily string, FontStyle int,
 * FontSize int, FontColor string, FontHeight int). Property names are the JSON keys. Renaming one
 * makes existing files load the C# default for it with no error, because unmatched JSON keys are
 * ignored by default.
 */
namespace 会议表决系统.DefaultSetting
{
    /// <summary>
    /// 签到默认设置模型
    /// </summary>
    public class DefaultSignModel
    {
        /// <summary>
        /// 签到设置
        /// </summary>
        public DefaultSignModel()
        {
        }
        /// <summary>
        /// 要达到人数
        /// </summary>
        public int NumberShouldBe { get; set; }
        /// <summary>
        /// Minutes and seconds are separate ints; nothing in this class limits SignSecond_In to
        /// 0–59 or rejects negative values.
        /// </summary>
        public int SignMinutes_In { get; set; }
        public int SignSecond_In { get; set; }
        /// <summary>
        /// Stored as a plain int with no range defined in this class; the code reading it decides
        /// which values are valid.
        /// </summary>
        public int Alignment_In { get; set; }

        #region 入口页面设置
        /// <summary>
        /// 是否显示标题
        /// </summary>
        public bool IsDisplayTitle_In { get; set; }
        /// <summary>
        /// 标题内容
        /// </summary>
        public string TitleString_In { get; set; }
        /// <summary>
        /// Formatting group for the entry-page title. The height property here is named
        /// TitleFontHeight with no _In suffix, and the JSON key is that name.
        /// </summary>
        public string TitleFontFamily_In { get; set; }
        public int TitleFontStyle_In { get; set; }
        public int TitleFontSize_In { get; set; }
        /// <summary>
        /// Colours are kept as strings, so they serialize as plain text. Whatever parses them
        /// defines the format they must follow.
        /// </summary>
        public string TitleFontColor_In { get; set; }
        public int TitleFontHeight { get; set; }

        /// <summary>
        /// 是否显示表决文字
        /// </summary>
        public bool IsDisplayText_In { get; set; }
        /// <summary>
        /// 表决文字内容
        /// </summary>
        public string TextInstead_In { get; set; }
        /// <summary>
        /// 表决文字字体
        /// </summary>
        public string TextFontFamily_In { get; set; }
        /// <summary>
        /// Formatting for the entry-page text uses the Text prefix; the result page uses
        /// TextInstead for the same role.
        /// </summary>
        public int TextFontStyle_In { get; set; }
        public int TextFontSize_In { get; set; }
        public string TextFontColor_In { get; set; }
        public int TextFontHeight { get; set; }
        /// <summary>
        /// 是否达到人数
        /// </summary>
        public bool IsDisplayNumberShouldBe_In { get; set; }

        /// <summary>
        /// 达到人数
        /// </summary>
        public string NumberShouldBeStringe_In { get; set; }
        /// <summary>
        /// Formatting for the NumberShouldBeStringe_In text; the JSON key uses the text property's
        /// spelling exactly as declared.
        /// </summary>
        public string NumberShouldBeFontFamily_In { get; set; }
        public int NumberShouldBeFontStyle_In { get; set; }
        public int NumberShouldBeFontSize_In { get; set; }
        public string NumberShouldBeFontColor_In { get; set; }
        public int NumberShouldBeFontHeight { get; set; }

        /// <summary>
        /// 是否显示实到人数
        /// </summary>
        public bool IsDisplayArrivedNumber_In { get; set; }
        /// <summary>
        /// 实到人数
        /// </summary>
        public string ArrivedNumberString_In { get; set; }
        /// <summary>
        /// Formatting group for ArrivedNumberString_In, following the same five-value pattern.
        /// </summary>
        public string ArrivedNumberFontFamily_In { get; set; }
        public int ArrivedNumberFontStyle_In { get; set; }
        public int ArrivedNumberFontSize_In { get; set; }
        public string ArrivedNumberFontColor_In { get; set; }
        public int ArrivedNumberFontHeight { get; set; }
        /// <summary>
        /// 是否显示未到人数
        /// </summary>
        public bool IsDisplayNoArrivedNumber_In { get; set; }
        /// <summary>
        /// 未到人数
        /// </summary>
        public string NoArrivedNumber_In { get; set; }
        /// <summary>
        /// Formatting group for NoArrivedNumber_In; the text property has no String in its name,
        /// unlike the items around it.
        /// </summary>
        public string NoArrivedNumberFontFamily_In { get; set; }
        public int NoArrivedNumberFontStyle_In { get; set; }
        public int NoArrivedNumberFontSize_In { get; set; }
        public string NoArrivedNumberFontColor_In { get; set; }
        public int NoArrivedNumberFontHeight { get; set; }
        /// <summary>
        /// VenuelayoutModel is a bool and HuichangTuxingbili a float; both sit in the entry-page
        /// region without an _In suffix. DefaultVoteViewModel declares both with the same names and
        /// types.
        /// </summary>
        public bool VenuelayoutModel { get; set; }
        public float HuichangTuxingbili { get; set; }
        /// <summary>
        /// 是否显示倒计时时间
        /// </summary>
        public bool IsDisplaythecountdown_In { get; set; }
        /// <summary>
        /// The countdown has a show flag and formatting but no text property of its own.
        /// </summary>
        public string DisplaythecountdownFontFamily_In { get; set; }
        public int DisplaythecountdownFontStyle_In { get; set; }
        public int DisplaythecountdownFontSize_In { get; set; }
        public string DisplaythecountdownFontColor_In { get; set; }
        public int DisplaythecountdownFontHeight { get; set; }

        /// <summary>
        /// 是否显示迟到签到名单
        /// </summary>
        public bool IsDisplaylistString { get; set; }
        /// <summary>
        /// 迟到签到名单标题
        /// </summary>
        public string ListString { get; set; }
        /// <summary>
        /// Formatting group for ListString, the title shown with the list when IsDisplaylistString
        /// is true.
        /// </summary>
        public string DisplaylistFontFamily_In { get; set; }
        public int DisplaylistFontStyle_In { get; set; }
        public int DisplaylistFontSize_In { get; set; }
        public string DisplaylistFontColor_In { get; set; }
        public int DisplaylistFontHeight { get; set; }
        #endregion

        #region 结果页设置
        /// <summary>
        /// 是否显示标题
        /// </summary>
        public bool IsDisplayTitle_End { get; set; }
        /// <summary>
        /// 标题内容
        /// </summary>
        public string TitleString_End { get; set; }
        /// <summary>
        /// Result-page title formatting; unlike the entry page, its height property carries the
        /// _End suffix.
        /// </summary>
        public string TitleFontFamily_End { get; set; }
        public int TitleFontStyle_End { get; set; }
        public int TitleFontSize_End { get; set; }
        public string TitleFontColor_End { get; set; }


        public int TitleFontHeight_End { get; set; }
        /// <summary>
        /// 是否显示表决文字
        /// </summary>
        public bool IsDisplayText_End { get; set; }

        /// <summary>
        /// 表决文字内容
        /// </summary>
        public string TextInstead_End { get; set; }
        /// <summary>
        /// Formatting for TextInstead_End, named with the TextInstead prefix rather than the Text
        /// prefix used on the entry page.
        /// </summary>
        public string TextInsteadFontFamily_End { get; set; }
        public int TextInsteadFontStyle_End { get; set; }
        public int TextInsteadFontSize_End { get; set; }
        public string TextInsteadFontColor_End { get; set; }
        public int TextInsteadFontHeight_End { get; set; }
        /// <summary>
        /// 是否显示达到人数
        /// </summary>
        public bool IsDisplayNumberShouldBe_End { get; set; }

        /// <summary>
        /// 达到人数
        /// </summary>
        public string NumberShouldBeString_End { get; set; }
        /// <summary>
        /// Formatting group for NumberShouldBeString_End.
        /// </summary>
        public string NumberShouldBeFontFamily_End { get; set; }
        public int NumberShouldBeFontStyle_End { get; set; }
        public int NumberShouldBeFontSize_End { get; set; }
        public string NumberShouldBeFontColor_End { get; set; }
        public int NumberShouldBeFontHeight_End { get; set; }
        /// <summary>
        /// 是否显示实到人数
        /// </summary>
        public bool IsDisplayArrivedNumber_End { get; set; }
        /// <summary>
        /// 实到人数
        /// </summary>
        public string ArrivedNumberString_End { get; set; }
        /// <summary>
        /// Formatting group for ArrivedNumberString_End.
        /// </summary>
        public string ArrivedNumberFontFamily_End { get; set; }
        public int ArrivedNumberFontStyle_End { get; set; }
        public int ArrivedNumberFontSize_End { get; set; }
        public string ArrivedNumberFontColor_End { get; set; }
        public int ArrivedNumberFontHeight_End { get; set; }
        /// <summary>
        /// 是否显示未到人数
        /// </summary>
        public bool IsDisplayNoArrivedNumber_End { get; set; }
        /// <summary>
        /// 未到人数
        /// </summary>
        public string NoArrivedNumberString_End { get; set; }
        /// <summary>
        /// Formatting group for NoArrivedNumberString_End.
        /// </summary>
        public string NoArrivedNumberFontFamily_End { get; set; }
        public int NoArrivedNumberFontStyle_End { get; set; }
        public int NoArrivedNumberFontSize_End { get; set; }
        public string NoArrivedNumberFontColor_End { get; set; }
        public int NoArrivedNumberFontHeight_End { get; set; }
        /// <summary>
        /// 是否显示通过票数
        /// </summary>
        public bool Tongguolvsz { get; set; }
        /// <summary>
        /// 是否显示 通过率
        /// </summary>
        public bool Xianshitongguolv { get; set; }

        /// <summary>
        /// 通过率显示 未标识字符
        /// </summary>
        public string Tongguolvdtwb { get; set; }

        /// <summary>
        /// 通过百分比
        /// </summary>
        public int Tongguolv { get; set; }
        /// <summary>
        /// Formatting group placed after Tongguolvdtwb. Tongguolv just above is an int here, while
        /// DefaultVoteViewModel declares a bool with the same name, so values cannot be copied
        /// between the classes by name.
        /// </summary>
        public string TongguolvdtwbFontFamily_End { get; set; }
        public int TongguolvdtwbFontStyle_End { get; set; }
        public int TongguolvdtwbFontSize_End { get; set; }
        public string TongguolvdtwbFontColor_End { get; set; }
        public int TongguolvdtwbFontHeight_End { get; set; }
        /// <summary>
        /// 通过文本
        /// </summary>
        public string Tongguowenben { get; set; }

        /// <summary>
        /// 不通过文字
        /// </summary>
        public string SignTxtbutongguoStr { get; set; }
        /// <summary>
        /// One formatting group follows both Tongguowenben and SignTxtbutongguoStr, so the two
        /// texts share the same font, size and colour.
        /// </summary>
        public string TongguowenbenFontFamily_End { get; set; }
        public int TongguowenbenFontStyle_End { get; set; }
        public int TongguowenbenFontSize_End { get; set; }
        public string TongguowenbenFontColor_End { get; set; }
        public int TongguowenbenFontHeight_End { get; set; }
        /// <summary>
        /// Newtonsoft writes byte[] as a Base64 string, so an image stored in ImageData lands
        /// inside the JSON file at about four characters per three bytes. For example, a 300 KB
        /// image adds roughly 400 KB of text.
        /// </summary>
        public bool UseImage { get; set; }
        public byte[] ImageData { get; set; }
        public string BackgroudColor { get; set; }
        /// <summary>
        /// The result page has its own image flag, image bytes and background colour, independent
        /// of the entry-page values above.
        /// </summary>
        public bool UseImage_End { get; set; }
        public byte[] ImageData_End { get; set; }
        public string BackgroudColor_End { get; set; }
        #endregion

    }
}
