/*
 * Holds default vote settings in three regions: basic vote options, the entry page (_In) and the
 * result page (_End). As in DefaultSignModel, each displayed item pairs a show flag and a text
 * with a FontFamily/FontStyle/FontSize/FontColor/FontHeight group. Every member is a public
 * get/set auto-property with no validation or change notification. Several names match
 * DefaultSignModel but not always the type: Tongguolv is a bool here and an int there.
 */
namespace 会议表决系统.DefaultSetting
{
    /// <summary>
    /// 默认设置模型
    /// </summary>
    public class DefaultVoteViewModel
    {
        /// <summary>
        /// 默认设置模型
        /// </summary>
        public DefaultVoteViewModel()
        {
        }
        #region 表决设置 基本设置
        /// <summary>
        /// 是否直接表决
        /// </summary>
        public bool IsDirectVote { get; set; }
        /// <summary>
        /// 是否自动弹出表决窗口
        /// </summary>
        public bool IsAutomaticDisplay { get; set; }
        /// <summary>
        /// 是否为本次
        /// </summary>
        public bool IsLasttime { get; set; }
        /// <summary>
        /// 是否匿名
        /// </summary>
        public bool IsAnonymousVotes { get; set; }
        /// <summary>
        /// 是否表决前检查
        /// </summary>
        public bool IsCheckBeforeVote { get; set; }
        /// <summary>
        /// 是否手动弹出
        /// </summary>
        public bool IsManualDisplay { get; set; }
        /// <summary>
        /// IsFirstTime and IsLasttime are independent bools, as are the anonymous/real-name and
        /// automatic/manual display pairs. Nothing in this class stops both members of a pair from
        /// being true, or both false.
        /// </summary>
        public bool IsFirstTime { get; set; }
        /// <summary>
        /// 是否实名
        /// </summary>
        public bool IsRealNameVotes { get; set; }
        /// <summary>
        /// 计算方式
        /// </summary>
        public int Calculation { get; set; }
        /// <summary>
        /// 赞成赞成总比
        /// </summary>
        public int Zancheng { get; set; }
        /// <summary>
        /// 通过率
        /// </summary>
        public float PassRate { get; set; }
        /// <summary>
        /// 限时几分
        /// </summary>
        public int LimitMinutes { get; set; }
        /// <summary>
        /// 限时几秒
        /// </summary>
        public int LimitSeconds { get; set; }
        /// <summary>
        /// 显示模式
        /// </summary>
        public int DisplayMode { get; set; }
        /// <summary>
        /// 图像比例
        /// </summary>
        public float Tuxingbili { get; set; }
        /// <summary>
        /// 数字列表布局模式
        /// </summary>
        public int NumericalMode { get; set; }
        #endregion

        #region 入口页面设置 
        /// <summary>
        /// 对齐方式
        /// </summary>
        public int Alignment { get; set; }
        /// <summary>
        /// 是否下达标题
        /// </summary>
        public bool IsDownloadTitle { get; set; }
        /// <summary>
        /// 是否显示标题
        /// </summary>
        public bool IsDisplayTitle_In { get; set; }
        /// <summary>
        /// 标题内容
        /// </summary>
        public string TitleString_In { get; set; }
        /// <summary>
        /// 标题字体族
        /// </summary>
        public string TitleFontFamily_In { get; set; }
        /// <summary>
        /// 标题字体粗细
        /// </summary>
        public int TitleFontStyle_In { get; set; }
        /// <summary>
        /// 标题字体大小
        /// </summary>
        public int TitleFontSize_In { get; set; }
        /// <summary>
        /// 标题字体颜色
        /// </summary>
        public string TitleFontColor_In { get; set; }
        /// <summary>
        /// 标题字体高度
        /// </summary>
        public int TitleFontHeight_In { get; set; }
        /// <summary>
        /// 是否显示表决文字
        /// </summary>
        public bool IsDisplayText_In { get; set; }
        /// <summary>
        /// 表决文字
        /// </summary>
        public string TextInstead_In { get; set; }
        /// <summary>
        /// 文字字体族
        /// </summary>
        public string TextInsteadFontFamily_In { get; set; }
        /// <summary>
        /// 文字字体样式
        /// </summary>
        public int TextInsteadFontStyle_In { get; set; }
        /// <summary>
        /// 文字字体大小
        /// </summary>
        public int TextInsteadFontSize_In { get; set; }
        /// <summary>
        /// 文字字体颜色
        /// </summary>
        public string TextInsteadFontColor_In { get; set; }
        /// <summary>
        /// 文字字体高度
        /// </summary>
        public int TextInsteadFontHeight_In { get; set; }
        /// <summary>
        /// 是否显示表决开始
        /// </summary>
        public bool IsDisplayVoteBegin_In { get; set; }
        /// <summary>
        /// 表决开始文字
        /// </summary>
        public string VoteBeginString_In { get; set; }
        /// <summary>
        /// Formatting for VoteBeginString_In. The same five-value group follows each entry-page
        /// item below, directly after the text it styles.
        /// </summary>
        public string VoteBeginFontFamily_In { get; set; }
        public int VoteBeginFontStyle_In { get; set; }
        /// <summary>
        /// FontSize and FontHeight are separate ints; this class does not derive either one from
        /// the other.
        /// </summary>
        public int VoteBeginFontSize_In { get; set; }
        /// <summary>
        /// Colours are plain strings; this class does not check their format.
        /// </summary>
        public string VoteBeginFontColor_In { get; set; }
        public int VoteBeginFontHeight_In { get; set; }
        /// <summary>
        /// 是否显示赞成
        /// </summary>
        public bool IsDisplayAgree_In { get; set; }
        /// <summary>
        /// 赞成文字内容
        /// </summary>
        public string AgreeString_In { get; set; }
        /// <summary>
        /// Formatting group for AgreeString_In.
        /// </summary>
        public string AgreeFontFamily_In { get; set; }
        public int AgreeFontStyle_In { get; set; }
        public int AgreeFontSize_In { get; set; }
        public string AgreeFontColor_In { get; set; }
        public int AgreeFontHeight_In { get; set; }
        /// <summary>
        /// 是否显示反对
        /// </summary>
        public bool IsDisplayOppose_In { get; set; }
        /// <summary>
        /// 反对文字内容
        /// </summary>
        public string OpposeString_In { get; set; }
        /// <summary>
        /// Formatting group for OpposeString_In.
        /// </summary>
        public string OpposeFontFamily_In { get; set; }
        public int OpposeFontStyle_In { get; set; }
        public int OpposeFontSize_In { get; set; }
        public string OpposeFontColor_In { get; set; }
        public int OpposeFontHeight_In { get; set; }
        /// <summary>
        /// 是否显示弃权
        /// </summary>
        public bool IsDisplayabstention_In { get; set; }
        /// <summary>
        /// 弃权文字
        /// </summary>
        public string Abstentionstring_In { get; set; }
        /// <summary>
        /// Formatting group for Abstentionstring_In, whose text property is spelled with a
        /// lowercase s; the JSON key follows that spelling.
        /// </summary>
        public string AbstentionFontFamily_In { get; set; }
        public int AbstentionFontStyle_In { get; set; }
        public int AbstentionFontSize_In { get; set; }
        public string AbstentionFontColor_In { get; set; }
        public int AbstentionFontHeight_In { get; set; }
        /// <summary>
        /// 会场布局模式
        /// </summary>
        public bool VenuelayoutModel { get; set; }
        /// <summary>
        /// 会场布局图像比例
        /// </summary>
        public float HuichangTuxingbili { get; set; }
        /// <summary>
        /// 是否显示已表决数
        /// </summary>
        public bool IsDisplayvotednumber_In { get; set; }
        /// <summary>
        /// 已表决数
        /// </summary>
        public string Votednumberstring_In { get; set; }
        /// <summary>
        /// Formatting group for Votednumberstring_In.
        /// </summary>
        public string VotednumberFontFamily_In { get; set; }
        public int VotednumberFontStyle_In { get; set; }
        public int VotednumberFontSize_In { get; set; }
        public string VotednumberFontColor_In { get; set; }
        public int VotednumberFontHeight_In { get; set; }
        /// <summary>
        /// 是否显示未表决数
        /// </summary>
        public bool IsDisplayunvotednumber_In { get; set; }
        /// <summary>
        /// 未表决数
        /// </summary>
        public string Unvotednumberstring_In { get; set; }
        /// <summary>
        /// Formatting group for Unvotednumberstring_In.
        /// </summary>
        public string UnvotednumberFontFamily_In { get; set; }
        public int UnvotednumberFontStyle_In { get; set; }
        public int UnvotednumberFontSize_In { get; set; }
        public string UnvotednumberFontColor_In { get; set; }
        public int UnvotednumberFontHeight_In { get; set; }
        /// <summary>
        /// 是否显示倒计时间
        /// </summary>
        public bool IsDisplaythecountdown_In { get; set; }
        /// <summary>
        /// The countdown has a flag and formatting but no text. Its prefix is Thecountdown here and
        /// Displaythecountdown in DefaultSignModel, so the two classes do not share keys for it.
        /// </summary>
        public string ThecountdownFontFamily_In { get; set; }
        public int ThecountdownFontStyle_In { get; set; }
        public int ThecountdownFontSize_In { get; set; }
        public string ThecountdownFontColor_In { get; set; }
        public int ThecountdownFontHeight_In { get; set; }
        #endregion

        #region 结果页状态
        /// <summary>
        /// 是否显示标题
        /// </summary>
        public bool IsDisplayTitle_End { get; set; }
        /// <summary>
        /// 标题内容
        /// </summary>
        public string TitleString_End { get; set; }
        /// <summary>
        /// 标题字体族
        /// </summary>
        public string TitleFontFamily_End { get; set; }
        /// <summary>
        /// 标题字体粗细
        /// </summary>
        public int TitleFontStyle_End { get; set; }
        /// <summary>
        /// 标题字体大小
        /// </summary>
        public int TitleFontSize_End { get; set; }
        /// <summary>
        /// 标题字体颜色
        /// </summary>
        public string TitleFontColor_End { get; set; }

        /// <summary>
        /// 标题字体高度
        /// </summary>
        public int TitleFontHeight_End { get; set; }
        /// <summary>
        /// 是否显示表决文字
        /// </summary>
        public bool IsDisplayText_End { get; set; }
        /// <summary>
        /// 表决文字
        /// </summary>
        public string TextInstead_End { get; set; }
        /// <summary>
        /// 文字字体族
        /// </summary>
        public string TextInsteadFontFamily_End { get; set; }
        /// <summary>
        /// 文字字体样式
        /// </summary>
        public int TextInsteadFontStyle_End { get; set; }
        /// <summary>
        /// 文字字体大小
        /// </summary>
        public int TextInsteadFontSize_End { get; set; }
        /// <summary>
        /// 文字字体颜色
        /// </summary>
        public string TextInsteadFontColor_End { get; set; }
        /// <summary>
        /// 文字字体高度
        /// </summary>
        public int TextInsteadFontHeight_End { get; set; }
        /// <summary>
        /// 是否显示表决开始
        /// </summary>
        public bool IsDisplayVoteBegin_End { get; set; }
        /// <summary>
        /// 表决开始文字
        /// </summary>
        public string VoteBeginString_End { get; set; }
        /// <summary>
        /// This group follows VoteBeginString_End but uses the prefix Vote; the entry page uses
        /// VoteBegin for the same position.
        /// </summary>
        public string VoteFontFamily_End { get; set; }
        public int VoteFontStyle_End { get; set; }
        public int VoteFontSize_End { get; set; }
        public string VoteFontColor_End { get; set; }
        public int VoteFontHeight_End { get; set; }
        /// <summary>
        /// 是否显示赞成
        /// </summary>
        public bool IsDisplayAgree_End { get; set; }
        /// <summary>
        /// 赞成文字内容
        /// </summary>
        public string AgreeString_End { get; set; }
        /// <summary>
        /// Formatting group for AgreeString_End.
        /// </summary>
        public string AgreeFontFamily_End { get; set; }
        public int AgreeFontStyle_End { get; set; }
        public int AgreeFontSize_End { get; set; }
        public string AgreeFontColor_End { get; set; }
        public int AgreeFontHeight_End { get; set; }

        /// <summary>
        /// ZanchengBrush is a separate colour string beside AgreeFontColor_End. FanduiBrush and
        /// QiquanBrush sit in the same place after the Oppose and Abstention groups.
        /// </summary>
        public string ZanchengBrush { get; set; }
        /// <summary>
        /// 是否显示反对
        /// </summary>
        public bool IsDisplayOppose_End { get; set; }
        /// <summary>
        /// 反对文字内容
        /// </summary>
        public string OpposeString_End { get; set; }
        /// <summary>
        /// Formatting group for OpposeString_End.
        /// </summary>
        public string OpposeFontFamily_End { get; set; }
        public int OpposeFontStyle_End { get; set; }
        public int OpposeFontSize_End { get; set; }
        public string OpposeFontColor_End { get; set; }
        public int OpposeFontHeight_End { get; set; }
        /// <summary>
        /// Kept apart from OpposeFontColor_End, so the two colour strings can differ.
        /// </summary>
        public string FanduiBrush { get; set; }
        /// <summary>
        /// 是否显示弃权
        /// </summary>
        public bool IsDisplayabstention_End { get; set; }
        /// <summary>
        /// 弃权文字
        /// </summary>
        public string Abstentionstring_End { get; set; }
        /// <summary>
        /// Formatting group for Abstentionstring_End.
        /// </summary>
        public string AbstentionFontFamily_End { get; set; }
        public int AbstentionFontStyle_End { get; set; }
        public int AbstentionFontSize_End { get; set; }
        public string AbstentionFontColor_End { get; set; }
        public int AbstentionFontHeight_End { get; set; }
        /// <summary>
        /// Kept apart from AbstentionFontColor_End, so the two colour strings can differ.
        /// </summary>
        public string QiquanBrush { get; set; }
        
        /// <summary>
        /// 是否显示否决权
        /// </summary>
        public bool IsDisplayVeto { get; set; }
        /// <summary>
        /// 否决权
        /// </summary>
        public string VetoStr { get; set; }
        /// <summary>
        /// IsDisplayVeto and VetoStr carry no _End suffix, but their formatting group does.
        /// </summary>
        public string VetoStrFontFamily_End { get; set; }
        public int VetoStrFontStyle_End { get; set; }
        public int VetoStrFontSize_End { get; set; }
        public string VetoStrFontColor_End { get; set; }
        public int VetoStrFontHeight_End { get; set; }
        /// <summary>
        /// 是否显示通过率
        /// </summary>
        public bool Tongguolv { get; set; }
        /// <summary>
        /// 通过率
        /// </summary>
        public string Tongguolvstring { get; set; }
        /// <summary>
        /// Formatting group for Tongguolvstring, which is shown according to the bool Tongguolv.
        /// </summary>
        public string TongguolvFontFamily_End { get; set; }
        public int TongguolvFontStyle_End { get; set; }
        public int TongguolvFontSize_End { get; set; }
        public string TongguolvFontColor_End { get; set; }
        public int TongguolvFontHeight_End { get; set; }
        /// <summary>
        /// 是否显示投票数
        /// </summary>
        public bool Toupiaozs { get; set; }
        /// <summary>
        /// 投票数
        /// </summary>
        public string Toupiaozsstring { get; set; }
        /// <summary>
        /// Formatting group for Toupiaozsstring, paired with the bool Toupiaozs.
        /// </summary>
        public string ToupiaozsFontFamily_End { get; set; }
        public int ToupiaozsFontStyle_End { get; set; }
        public int ToupiaozsFontSize_End { get; set; }
        public string ToupiaozsFontColor_End { get; set; }
        public int ToupiaozsFontHeight_End { get; set; }
        /// <summary>
        /// 是否显示通过不通过
        /// </summary>
        public bool Shifoutg { get; set; }
        /// <summary>
        /// 是否通过
        /// </summary>
        public string Shifoutgstring { get; set; }
        /// <summary>
        /// 不通过
        /// </summary>
        public string Butongguostring { get; set; }
        /// <summary>
        /// One formatting group follows both Shifoutgstring and Butongguostring, so whichever of
        /// the two texts is shown uses the same font, size and colour.
        /// </summary>
        public string ShowResultFontFamily_End { get; set; }
        public int ShowResultFontStyle_End { get; set; }
        public int ShowResultFontSize_End { get; set; }
        public string ShowResultFontColor_End { get; set; }
        public int ShowResultFontHeight_End { get; set; }
        /// <summary>
        /// Newtonsoft writes byte[] as a Base64 string, so an image stored here grows by about a
        /// third when serialized.
        /// </summary>
        public bool UseImage { get; set; }
        public byte[] ImageData { get; set; }
        public string BackgroudColor { get; set; }
        /// <summary>
        /// The result page keeps its own image flag, bytes and background colour, independent of
        /// the entry-page values above.
        /// </summary>
        public bool UseImage_End { get; set; }
        public byte[] ImageData_End { get; set; }
        public string BackgroudColor_End { get; set; }
        #endregion

    }
}
