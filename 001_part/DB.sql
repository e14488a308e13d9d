-- Schema of DB.sdf, the program's database (001_part ships DB.sdf built from this script; see README).
-- SQL Server Compact is replaced by SQLite (stubs/System.Data.SqlServerCe), so DB.sdf is a SQLite file.
-- Every reader does "select *" and takes columns by position: the column order below follows the
-- readers in 004_SQLHelper, not the INSERT lists. Flags are int (read through GetInt32), dates are
-- datetime columns holding text, text compares case-insensitively (COLLATE NOCASE) as in SQL Server Compact.
-- SettingKey and the New*Limit tables are created by the program itself (SQLHelper.ExistsTable / GetSettingKey).
-- Rebuild: rm -f DB.sdf && sqlite3 DB.sdf < DB.sql

PRAGMA page_size = 1024;

CREATE TABLE [UserInfo] (
  [Name] nvarchar(100) COLLATE NOCASE NOT NULL,
  [Password] nvarchar(100) NOT NULL,
  [Department] nvarchar(100) COLLATE NOCASE NULL,
  [Permissions] tinyint NULL
);

-- Column order follows the readers (select *): UsedDatetime (25) is read-only here, no INSERT names it.
CREATE TABLE [SignSetViewModel] (
  [SerialNumber] nvarchar(100) COLLATE NOCASE NULL,
  [Appellation] nvarchar(100) COLLATE NOCASE NULL,
  [Remark] ntext COLLATE NOCASE NULL,
  [NumberShouldBe] int NULL,
  [SignMinutes_In] int NULL,
  [SignSecond_In] int NULL,
  [Alignment_In] int NULL,
  [IsDisplayTitle_In] int NULL,
  [TitleString_In] ntext COLLATE NOCASE NULL,
  [IsDisplayNumberShouldBe_In] int NULL,
  [NumberShouldBStringe_In] ntext COLLATE NOCASE NULL,
  [IsDisplayArrivedNumber_In] int NULL,
  [ArrivedNumberString_In] ntext COLLATE NOCASE NULL,
  [IsDisplayNoArrivedNumber_In] int NULL,
  [NoArrivedNumber_In] ntext COLLATE NOCASE NULL,
  [IsDisplayTitle_End] int NULL,
  [TitleString_End] ntext COLLATE NOCASE NULL,
  [IsDisplayNumberShouldBe_End] int NULL,
  [NumberShouldBeString_End] ntext COLLATE NOCASE NULL,
  [IsDisplayArrivedNumber_End] int NULL,
  [ArrivedNumberString_End] ntext COLLATE NOCASE NULL,
  [IsDisplayNoArrivedNumber_End] int NULL,
  [NoArrivedNumberString_End] ntext COLLATE NOCASE NULL,
  [Username] nvarchar(100) COLLATE NOCASE NULL,
  [ID] nvarchar(100) COLLATE NOCASE NULL,
  [UsedDatetime] datetime NULL,
  [IsDisplaythecountdown_In] int NULL,
  [ListString] ntext COLLATE NOCASE NULL,
  [IsDisplaylistString] int NULL,
  [UseImage] int NULL,
  [BJImages] image NULL,
  [BJYanse] nvarchar(100) COLLATE NOCASE NULL,
  [UseImage_End] int NULL,
  [BJImages_End] image NULL,
  [BJYanse_End] nvarchar(100) COLLATE NOCASE NULL,
  [Tongguolvsz] int NULL,
  [Xianshitongguolv] int NULL,
  [Tongguolvdtwb] ntext COLLATE NOCASE NULL,
  [Tongguolv] int NULL,
  [Tongguowenben] ntext COLLATE NOCASE NULL,
  [Butongguo] ntext COLLATE NOCASE NULL,
  [IsDisplayText_In] int NULL,
  [TextInstead_In] ntext COLLATE NOCASE NULL,
  [IsDisplayText_End] int NULL,
  [TextInstead_End] ntext COLLATE NOCASE NULL,
  [VenuelayoutModel] int NULL,
  [HuichangTuxingbili] float NULL
);

-- Style, size and height are text: some readers take them with GetString, others parse GetValue().
CREATE TABLE [SignSetfont] (
  [FontID] nvarchar(100) COLLATE NOCASE NULL,
  [_FontFamily] nvarchar(100) COLLATE NOCASE NULL,
  [_FontStyle] nvarchar(100) COLLATE NOCASE NULL,
  [_FontSize] nvarchar(100) COLLATE NOCASE NULL,
  [FontColor] nvarchar(100) COLLATE NOCASE NULL,
  [FontHeight] nvarchar(100) COLLATE NOCASE NULL,
  [Username] nvarchar(100) COLLATE NOCASE NULL
);

-- Readers take columns 2-11 and 13-16: column 1 is never written or read, Username sits at 12.
CREATE TABLE [SignSetFonts] (
  [SignSetID] nvarchar(100) COLLATE NOCASE NULL,
  [Font_0] nvarchar(100) COLLATE NOCASE NULL,
  [Font_1] nvarchar(100) COLLATE NOCASE NULL,
  [Font_2] nvarchar(100) COLLATE NOCASE NULL,
  [Font_3] nvarchar(100) COLLATE NOCASE NULL,
  [Font_4] nvarchar(100) COLLATE NOCASE NULL,
  [Font_5] nvarchar(100) COLLATE NOCASE NULL,
  [Font_6] nvarchar(100) COLLATE NOCASE NULL,
  [Font_7] nvarchar(100) COLLATE NOCASE NULL,
  [Font_8] nvarchar(100) COLLATE NOCASE NULL,
  [Font_9] nvarchar(100) COLLATE NOCASE NULL,
  [Font_a] nvarchar(100) COLLATE NOCASE NULL,
  [Username] nvarchar(100) COLLATE NOCASE NULL,
  [Font_b] nvarchar(100) COLLATE NOCASE NULL,
  [Font_c] nvarchar(100) COLLATE NOCASE NULL,
  [Font_d] nvarchar(100) COLLATE NOCASE NULL,
  [Font_f] nvarchar(100) COLLATE NOCASE NULL
);

-- 77 columns in the readers' order: UsedDatetime (57) and Reserved (60) are never inserted; BJYanse_End (65) comes before BJImages_End (66).
CREATE TABLE [VoteViewPageViewModel] (
  [SerialNumber] nvarchar(100) COLLATE NOCASE NULL,
  [Appellation] nvarchar(100) COLLATE NOCASE NULL,
  [Remark] ntext COLLATE NOCASE NULL,
  [IsDirectVote] int NULL,
  [IsCheckBeforeVote] int NULL,
  [IsAutomaticDisplay] int NULL,
  [IsManualDisplay] int NULL,
  [IsLasttime] int NULL,
  [IsFirstTime] int NULL,
  [IsAnonymousVotes] int NULL,
  [IsRealNameVotes] int NULL,
  [Calculation] int NULL,
  [PassRate] float NULL,
  [LimitMinutes] int NULL,
  [LimitSeconds] int NULL,
  [DisplayMode] int NULL,
  [NumericalMode] int NULL,
  [SignBinding] nvarchar(100) COLLATE NOCASE NULL,
  [Alignment] int NULL,
  [IsDownloadTitle] int NULL,
  [IsDownloadScoreSet] int NULL,
  [IsDisplayTitle_In] int NULL,
  [TitleString_In] ntext COLLATE NOCASE NULL,
  [IsDisplayText_In] int NULL,
  [TextInstead_In] ntext COLLATE NOCASE NULL,
  [IsDisplayVoteBegin_In] int NULL,
  [VoteBeginString_In] ntext COLLATE NOCASE NULL,
  [IsDisplayAgree_In] int NULL,
  [AgreeString_In] ntext COLLATE NOCASE NULL,
  [IsDisplayOppose_In] int NULL,
  [OpposeString_In] ntext COLLATE NOCASE NULL,
  [IsDisplayabstention_In] int NULL,
  [Abstentionstring_In] ntext COLLATE NOCASE NULL,
  [IsDisplayvotednumber_In] int NULL,
  [Votednumberstring_In] ntext COLLATE NOCASE NULL,
  [IsDisplayunvotednumber_In] int NULL,
  [Unvotednumberstring_In] ntext COLLATE NOCASE NULL,
  [IsDisplaythecountdown_In] int NULL,
  [IsDisplayTitle_End] int NULL,
  [TitleString_End] ntext COLLATE NOCASE NULL,
  [IsDisplayText_End] int NULL,
  [TextInstead_End] ntext COLLATE NOCASE NULL,
  [IsDisplayVoteBegin_End] int NULL,
  [VoteBeginString_End] ntext COLLATE NOCASE NULL,
  [IsDisplayAgree_End] int NULL,
  [AgreeString_End] ntext COLLATE NOCASE NULL,
  [IsDisplayOppose_End] int NULL,
  [OpposeString_End] ntext COLLATE NOCASE NULL,
  [IsDisplayabstention_End] int NULL,
  [Abstentionstring_End] ntext COLLATE NOCASE NULL,
  [Tongguolv] int NULL,
  [Tongguolvstring] ntext COLLATE NOCASE NULL,
  [Toupiaozs] int NULL,
  [Toupiaozsstring] ntext COLLATE NOCASE NULL,
  [Shifoutg] int NULL,
  [Shifoutgstring] ntext COLLATE NOCASE NULL,
  [UserName] nvarchar(100) COLLATE NOCASE NULL,
  [UsedDatetime] datetime NULL,
  [ID] nvarchar(100) COLLATE NOCASE NULL,
  [SignID] nvarchar(100) COLLATE NOCASE NULL,
  [Reserved] nvarchar(100) COLLATE NOCASE NULL,
  [UseImage] int NULL,
  [BJImages] image NULL,
  [BJYanse] nvarchar(100) COLLATE NOCASE NULL,
  [UseImage_End] int NULL,
  [BJYanse_End] nvarchar(100) COLLATE NOCASE NULL,
  [BJImages_End] image NULL,
  [ZanchengBrush] nvarchar(100) COLLATE NOCASE NULL,
  [FanduiBrush] nvarchar(100) COLLATE NOCASE NULL,
  [QiquanBrush] nvarchar(100) COLLATE NOCASE NULL,
  [Zancheng] int NULL,
  [Tuxingbili] float NULL,
  [Butongguostring] ntext COLLATE NOCASE NULL,
  [VenuelayoutModel] int NULL,
  [IsDisplayVeto] int NULL,
  [VetoStr] ntext COLLATE NOCASE NULL,
  [HuichangTuxingbili] float NULL
);

CREATE TABLE [VoteViewPagefont] (
  [FontID] nvarchar(100) COLLATE NOCASE NULL,
  [_FontFamily] nvarchar(100) COLLATE NOCASE NULL,
  [_FontStyle] nvarchar(100) COLLATE NOCASE NULL,
  [_FontSize] nvarchar(100) COLLATE NOCASE NULL,
  [FontColor] nvarchar(100) COLLATE NOCASE NULL,
  [FontHeight] nvarchar(100) COLLATE NOCASE NULL,
  [Username] nvarchar(100) COLLATE NOCASE NULL,
  [VoteViewPageID] nvarchar(100) COLLATE NOCASE NULL
);

CREATE TABLE [VoteViewPageFonts] (
  [VoteViewPageID] nvarchar(100) COLLATE NOCASE NULL,
  [Font_01] nvarchar(100) COLLATE NOCASE NULL,
  [Font_02] nvarchar(100) COLLATE NOCASE NULL,
  [Font_03] nvarchar(100) COLLATE NOCASE NULL,
  [Font_04] nvarchar(100) COLLATE NOCASE NULL,
  [Font_05] nvarchar(100) COLLATE NOCASE NULL,
  [Font_06] nvarchar(100) COLLATE NOCASE NULL,
  [Font_07] nvarchar(100) COLLATE NOCASE NULL,
  [Font_08] nvarchar(100) COLLATE NOCASE NULL,
  [Font_09] nvarchar(100) COLLATE NOCASE NULL,
  [Font_10] nvarchar(100) COLLATE NOCASE NULL,
  [Font_11] nvarchar(100) COLLATE NOCASE NULL,
  [Font_12] nvarchar(100) COLLATE NOCASE NULL,
  [Font_13] nvarchar(100) COLLATE NOCASE NULL,
  [Font_14] nvarchar(100) COLLATE NOCASE NULL,
  [Font_15] nvarchar(100) COLLATE NOCASE NULL,
  [Font_16] nvarchar(100) COLLATE NOCASE NULL,
  [Font_17] nvarchar(100) COLLATE NOCASE NULL,
  [Font_18] nvarchar(100) COLLATE NOCASE NULL,
  [Username] nvarchar(100) COLLATE NOCASE NULL,
  [Font_19] nvarchar(100) COLLATE NOCASE NULL
);

-- UsedDatetime (41) is never inserted.
CREATE TABLE [ScoreViewPageViewModel] (
  [SerialNumber] nvarchar(100) COLLATE NOCASE NULL,
  [Appellation] nvarchar(100) COLLATE NOCASE NULL,
  [Remark] ntext COLLATE NOCASE NULL,
  [IsDirectVote] int NULL,
  [IsCheckBeforeVote] int NULL,
  [IsAutomaticDisplay] int NULL,
  [IsManualDisplay] int NULL,
  [IsLasttime] int NULL,
  [IsFirstTime] int NULL,
  [IsAnonymousVotes] int NULL,
  [IsRealNameVotes] int NULL,
  [Calculation] int NULL,
  [ScoreSet_1] int NULL,
  [ScoreSet_2] int NULL,
  [ScoreSet_3] int NULL,
  [ScoreSet_4] int NULL,
  [ScoreSet_5] int NULL,
  [LimitMinutes] int NULL,
  [LimitSeconds] int NULL,
  [SignBinding] nvarchar(100) COLLATE NOCASE NULL,
  [Alignment] int NULL,
  [IsDownloadTitle] int NULL,
  [IsDownloadScoreSet] int NULL,
  [IsDisplayTitle_In] int NULL,
  [TitleString_In] ntext COLLATE NOCASE NULL,
  [IsDisplayText_In] int NULL,
  [TextInstead_In] ntext COLLATE NOCASE NULL,
  [IsDisplayvotednumber_In] int NULL,
  [Votednumberstring_In] ntext COLLATE NOCASE NULL,
  [IsDisplayunvotednumber_In] int NULL,
  [Unvotednumberstring_In] ntext COLLATE NOCASE NULL,
  [IsDisplayTitle_End] int NULL,
  [TitleString_End] ntext COLLATE NOCASE NULL,
  [IsDisplayText_End] int NULL,
  [TextInstead_End] ntext COLLATE NOCASE NULL,
  [IsDisplayScores] int NULL,
  [ScoresString] ntext COLLATE NOCASE NULL,
  [IsDisplayGrossScore] int NULL,
  [IsDisplayAverageScore] int NULL,
  [IsDisplayHeadcount] int NULL,
  [Username] nvarchar(100) COLLATE NOCASE NULL,
  [UsedDatetime] datetime NULL,
  [Shijitprs] int NULL,
  [ID] nvarchar(100) COLLATE NOCASE NULL,
  [SignID] nvarchar(100) COLLATE NOCASE NULL,
  [UseImage] int NULL,
  [BJImages] image NULL,
  [BJYanse] nvarchar(100) COLLATE NOCASE NULL,
  [UseImage_End] int NULL,
  [BJImages_End] image NULL,
  [BJYanse_End] nvarchar(100) COLLATE NOCASE NULL,
  [IsDisplaythecountdown_In] int NULL,
  [IsDisplayscore] int NULL,
  [HuichangTuxingbili] float NULL,
  [VenuelayoutModel] int NULL
);

CREATE TABLE [ScoreViewPagefont] (
  [FontID] nvarchar(100) COLLATE NOCASE NULL,
  [_FontFamily] nvarchar(100) COLLATE NOCASE NULL,
  [_FontStyle] nvarchar(100) COLLATE NOCASE NULL,
  [_FontSize] nvarchar(100) COLLATE NOCASE NULL,
  [FontColor] nvarchar(100) COLLATE NOCASE NULL,
  [FontHeight] nvarchar(100) COLLATE NOCASE NULL,
  [Username] nvarchar(100) COLLATE NOCASE NULL,
  [ScoreViewPageID] nvarchar(100) COLLATE NOCASE NULL
);

CREATE TABLE [ScoreViewPageFonts] (
  [ScoreViewPageID] nvarchar(100) COLLATE NOCASE NULL,
  [Font_01] nvarchar(100) COLLATE NOCASE NULL,
  [Font_02] nvarchar(100) COLLATE NOCASE NULL,
  [Font_03] nvarchar(100) COLLATE NOCASE NULL,
  [Font_04] nvarchar(100) COLLATE NOCASE NULL,
  [Font_05] nvarchar(100) COLLATE NOCASE NULL,
  [Font_06] nvarchar(100) COLLATE NOCASE NULL,
  [Font_07] nvarchar(100) COLLATE NOCASE NULL,
  [Font_08] nvarchar(100) COLLATE NOCASE NULL,
  [Font_09] nvarchar(100) COLLATE NOCASE NULL,
  [Font_10] nvarchar(100) COLLATE NOCASE NULL,
  [Username] nvarchar(100) COLLATE NOCASE NULL,
  [Font_11] nvarchar(100) COLLATE NOCASE NULL,
  [Font_12] nvarchar(100) COLLATE NOCASE NULL
);

-- UsedDatetime (29) is never inserted.
CREATE TABLE [ArtificialViewPageViewModel] (
  [SerialNumber] nvarchar(100) COLLATE NOCASE NULL,
  [Appellation] nvarchar(100) COLLATE NOCASE NULL,
  [Remark] ntext COLLATE NOCASE NULL,
  [TheTotal] int NULL,
  [ArtificialInstead] ntext COLLATE NOCASE NULL,
  [CandidateList_1] ntext COLLATE NOCASE NULL,
  [CandidateList_2] ntext COLLATE NOCASE NULL,
  [CandidateList_3] ntext COLLATE NOCASE NULL,
  [CandidateList_4] ntext COLLATE NOCASE NULL,
  [CandidateList_5] ntext COLLATE NOCASE NULL,
  [CandidateList_6] ntext COLLATE NOCASE NULL,
  [CandidateList_7] ntext COLLATE NOCASE NULL,
  [CandidateList_8] ntext COLLATE NOCASE NULL,
  [CandidateList_9] ntext COLLATE NOCASE NULL,
  [CandidateList_10] ntext COLLATE NOCASE NULL,
  [DisplayMode] int NULL,
  [IsDisplayTitle_In] int NULL,
  [TitleString_In] ntext COLLATE NOCASE NULL,
  [IsDisplayText_In] int NULL,
  [TextInstead_In] ntext COLLATE NOCASE NULL,
  [DisplayMode_In] int NULL,
  [IsDisplayTitle_End] int NULL,
  [TitleString_End] ntext COLLATE NOCASE NULL,
  [IsDisplayText_End] int NULL,
  [TextInstead_End] ntext COLLATE NOCASE NULL,
  [Theresult] int NULL,
  [Number] int NULL,
  [Alignment] int NULL,
  [Username] nvarchar(100) COLLATE NOCASE NULL,
  [UsedDatetime] datetime NULL,
  [ID] nvarchar(100) COLLATE NOCASE NULL,
  [UseImage] int NULL,
  [BJImages] image NULL,
  [BJYanse] nvarchar(100) COLLATE NOCASE NULL,
  [UseImage_End] int NULL,
  [BJImages_End] image NULL,
  [BJYanse_End] nvarchar(100) COLLATE NOCASE NULL,
  [Zhuxingyanse] nvarchar(100) COLLATE NOCASE NULL,
  [Tuxingbili] float NULL,
  [IsDisplayXuanpiao] int NULL,
  [IsDisplayXuanpiao_End] int NULL
);

CREATE TABLE [ArtificialViewPagefont] (
  [FontID] nvarchar(100) COLLATE NOCASE NULL,
  [_FontFamily] nvarchar(100) COLLATE NOCASE NULL,
  [_FontStyle] nvarchar(100) COLLATE NOCASE NULL,
  [_FontSize] nvarchar(100) COLLATE NOCASE NULL,
  [FontColor] nvarchar(100) COLLATE NOCASE NULL,
  [FontHeight] nvarchar(100) COLLATE NOCASE NULL,
  [Username] nvarchar(100) COLLATE NOCASE NULL,
  [ArtificialViewPageID] nvarchar(100) COLLATE NOCASE NULL
);

CREATE TABLE [ArtificialViewPageFonts] (
  [ArtificialViewPageID] nvarchar(100) COLLATE NOCASE NULL,
  [Font_01] nvarchar(100) COLLATE NOCASE NULL,
  [Font_02] nvarchar(100) COLLATE NOCASE NULL,
  [Font_03] nvarchar(100) COLLATE NOCASE NULL,
  [Font_04] nvarchar(100) COLLATE NOCASE NULL,
  [Font_05] nvarchar(100) COLLATE NOCASE NULL,
  [Font_06] nvarchar(100) COLLATE NOCASE NULL,
  [Font_07] nvarchar(100) COLLATE NOCASE NULL,
  [Font_08] nvarchar(100) COLLATE NOCASE NULL,
  [Username] nvarchar(100) COLLATE NOCASE NULL
);

-- UsedDatetime (46) is never inserted.
CREATE TABLE [ElectionViewPageViewModel] (
  [SerialNumber] nvarchar(100) COLLATE NOCASE NULL,
  [Appellation] nvarchar(100) COLLATE NOCASE NULL,
  [Remark] ntext COLLATE NOCASE NULL,
  [IsDirectVote] int NULL,
  [IsCheckBeforeVote] int NULL,
  [IsAutomaticDisplay] int NULL,
  [IsManualDisplay] int NULL,
  [IsLasttime] int NULL,
  [IsFirstTime] int NULL,
  [IsAnonymousVotes] int NULL,
  [IsRealNameVotes] int NULL,
  [Calculation] int NULL,
  [ElectiveMethod_1] int NULL,
  [ElectiveMethod_2] int NULL,
  [CandidateProjects_1] ntext COLLATE NOCASE NULL,
  [CandidateProjects_2] ntext COLLATE NOCASE NULL,
  [CandidateProjects_3] ntext COLLATE NOCASE NULL,
  [CandidateProjects_4] ntext COLLATE NOCASE NULL,
  [CandidateProjects_5] ntext COLLATE NOCASE NULL,
  [LimitMinutes] int NULL,
  [LimitSeconds] int NULL,
  [DisplayMode] int NULL,
  [NumericalMode] int NULL,
  [SignBinding] nvarchar(100) COLLATE NOCASE NULL,
  [Alignment] int NULL,
  [IsDownloadTitle] int NULL,
  [IsDownloadScoreSet] int NULL,
  [IsDisplayTitle_In] int NULL,
  [TitleString_In] ntext COLLATE NOCASE NULL,
  [IsDisplayCandidateProjects_In] int NULL,
  [IsDisplayPoll] int NULL,
  [IsDisplayvotednumber_In] int NULL,
  [Votednumberstring_In] ntext COLLATE NOCASE NULL,
  [IsDisplayunvotednumber_In] int NULL,
  [Unvotednumberstring_In] ntext COLLATE NOCASE NULL,
  [IsDisplaythecountdown_In] int NULL,
  [IsDisplayTitle_End] int NULL,
  [TitleString_End] ntext COLLATE NOCASE NULL,
  [IsDisplayResult] int NULL,
  [ResultString] ntext COLLATE NOCASE NULL,
  [IsDisplayCandidateProjects_End] int NULL,
  [IsDisplayNumber_End] int NULL,
  [Number] int NULL,
  [IsDisplayThehighest] int NULL,
  [ThehighestString] ntext COLLATE NOCASE NULL,
  [Username] nvarchar(100) COLLATE NOCASE NULL,
  [UsedDatetime] datetime NULL,
  [ID] nvarchar(100) COLLATE NOCASE NULL,
  [SignID] nvarchar(100) COLLATE NOCASE NULL,
  [UseImage] int NULL,
  [BJImages] image NULL,
  [BJYanse] nvarchar(100) COLLATE NOCASE NULL,
  [UseImage_End] int NULL,
  [BJImages_End] image NULL,
  [BJYanse_End] nvarchar(100) COLLATE NOCASE NULL,
  [IsDisplayText_In] int NULL,
  [TextInstead_In] ntext COLLATE NOCASE NULL,
  [IsDisplayText_End] int NULL,
  [TextInstead_End] ntext COLLATE NOCASE NULL,
  [Shoudong] int NULL,
  [Tuxingbili] float NULL,
  [HuichangTuxingbili] float NULL,
  [VenuelayoutModel] int NULL
);

CREATE TABLE [ElectionViewPagefont] (
  [FontID] nvarchar(100) COLLATE NOCASE NULL,
  [_FontFamily] nvarchar(100) COLLATE NOCASE NULL,
  [_FontStyle] nvarchar(100) COLLATE NOCASE NULL,
  [_FontSize] nvarchar(100) COLLATE NOCASE NULL,
  [FontColor] nvarchar(100) COLLATE NOCASE NULL,
  [FontHeight] nvarchar(100) COLLATE NOCASE NULL,
  [Username] nvarchar(100) COLLATE NOCASE NULL,
  [ElectionViewPageID] nvarchar(100) COLLATE NOCASE NULL
);

-- The unfiltered reader takes fonts from columns 1-9 and 11-12: Username sits at 10.
CREATE TABLE [ElectionViewPageFonts] (
  [ElectionViewPageID] nvarchar(100) COLLATE NOCASE NULL,
  [Font_01] nvarchar(100) COLLATE NOCASE NULL,
  [Font_02] nvarchar(100) COLLATE NOCASE NULL,
  [Font_03] nvarchar(100) COLLATE NOCASE NULL,
  [Font_04] nvarchar(100) COLLATE NOCASE NULL,
  [Font_05] nvarchar(100) COLLATE NOCASE NULL,
  [Font_06] nvarchar(100) COLLATE NOCASE NULL,
  [Font_07] nvarchar(100) COLLATE NOCASE NULL,
  [Font_08] nvarchar(100) COLLATE NOCASE NULL,
  [Font_09] nvarchar(100) COLLATE NOCASE NULL,
  [Username] nvarchar(100) COLLATE NOCASE NULL,
  [Font_10] nvarchar(100) COLLATE NOCASE NULL,
  [Font_11] nvarchar(100) COLLATE NOCASE NULL
);

CREATE TABLE [ViceScreen] (
  [Bianhao] nvarchar(100) COLLATE NOCASE NULL,
  [Mingcheng] nvarchar(100) COLLATE NOCASE NULL,
  [Beizhu] ntext COLLATE NOCASE NULL,
  [Height] int NULL,
  [Width] int NULL,
  [Background] nvarchar(100) COLLATE NOCASE NULL,
  [Username] nvarchar(100) COLLATE NOCASE NULL,
  [Images] image NULL,
  [ID] nvarchar(100) COLLATE NOCASE NULL
);

CREATE TABLE [ViceScreen_Image] (
  [Bianhao] nvarchar(100) COLLATE NOCASE NULL,
  [X] float NULL,
  [Y] float NULL,
  [Width] float NULL,
  [Height] float NULL,
  [Images] image NULL,
  [ID] nvarchar(100) COLLATE NOCASE NULL
);

CREATE TABLE [ViceScreen_Text] (
  [Bianhao] nvarchar(100) COLLATE NOCASE NULL,
  [X] float NULL,
  [Y] float NULL,
  [Width] float NULL,
  [Height] float NULL,
  [Text] ntext COLLATE NOCASE NULL,
  [FontFamily] nvarchar(100) COLLATE NOCASE NULL,
  [FontSize] float NULL,
  [Foreground] nvarchar(100) COLLATE NOCASE NULL,
  [Alignment] nvarchar(100) COLLATE NOCASE NULL,
  [ID] nvarchar(100) COLLATE NOCASE NULL
);

CREATE TABLE [ListNumber] (
  [Numbering] nvarchar(100) COLLATE NOCASE NULL,
  [Name] nvarchar(100) COLLATE NOCASE NULL,
  [Number] int NULL,
  [Username] nvarchar(100) COLLATE NOCASE NULL,
  [ID] nvarchar(100) COLLATE NOCASE NULL
);

CREATE TABLE [PersonnelManagement] (
  [Numbering] nvarchar(100) COLLATE NOCASE NULL,
  [Name] nvarchar(100) COLLATE NOCASE NULL,
  [Gender] nvarchar(100) COLLATE NOCASE NULL,
  [TheDelegation] nvarchar(100) COLLATE NOCASE NULL,
  [Peoples] nvarchar(100) COLLATE NOCASE NULL,
  [Language] nvarchar(100) COLLATE NOCASE NULL,
  [SeatNumber] nvarchar(100) COLLATE NOCASE NULL,
  [Zone] nvarchar(100) COLLATE NOCASE NULL,
  [Row] nvarchar(100) COLLATE NOCASE NULL,
  [Unit] nvarchar(100) COLLATE NOCASE NULL,
  [Department] nvarchar(100) COLLATE NOCASE NULL,
  [Position] nvarchar(100) COLLATE NOCASE NULL,
  [Telephone] nvarchar(100) COLLATE NOCASE NULL,
  [Email] nvarchar(100) COLLATE NOCASE NULL,
  [Address] nvarchar(100) COLLATE NOCASE NULL,
  [Postcode] nvarchar(100) COLLATE NOCASE NULL,
  [Numbering_1] nvarchar(100) COLLATE NOCASE NULL,
  [Images] image NULL,
  [Columns] nvarchar(100) COLLATE NOCASE NULL,
  [ListNumber] nvarchar(100) COLLATE NOCASE NULL,
  [Username] nvarchar(100) COLLATE NOCASE NULL,
  [ListNumber_ID] nvarchar(100) COLLATE NOCASE NULL
);

-- UseDateTime (6) is set by UPDATE only.
CREATE TABLE [ConferenceProcedureArchive] (
  [Xuhao] int NULL,
  [Mingcheng] nvarchar(100) COLLATE NOCASE NULL,
  [Zhuangtai] nvarchar(100) COLLATE NOCASE NULL,
  [RenyuanMD] nvarchar(100) COLLATE NOCASE NULL,
  [HuichangBJ] nvarchar(100) COLLATE NOCASE NULL,
  [Username] nvarchar(100) COLLATE NOCASE NULL,
  [UseDateTime] datetime NULL,
  [ID] nvarchar(100) COLLATE NOCASE NULL,
  [RenyuanMD_ID] nvarchar(100) COLLATE NOCASE NULL,
  [HuichangBJ_ID] nvarchar(100) COLLATE NOCASE NULL,
  [Huiyibianhao] nvarchar(100) COLLATE NOCASE NULL,
  [Zhuchiren] nvarchar(100) COLLATE NOCASE NULL,
  [Huiyishijian] nvarchar(100) COLLATE NOCASE NULL,
  [Huiyidizhi] ntext COLLATE NOCASE NULL
);

-- UseDateTime (4) is neither inserted nor read.
CREATE TABLE [ConferenceProcedureList] (
  [Xuhao] int NULL,
  [Leixing] nvarchar(100) COLLATE NOCASE NULL,
  [XiangmuMC] ntext COLLATE NOCASE NULL,
  [ConferenceProcedureArchive_Xuhao] nvarchar(100) COLLATE NOCASE NULL,
  [UseDateTime] datetime NULL,
  [Leixing_ID] nvarchar(100) COLLATE NOCASE NULL,
  [RelevancyID] int NULL
);

CREATE TABLE [VenueLayout] (
  [Bianhao] nvarchar(100) COLLATE NOCASE NULL,
  [Mingcheng] nvarchar(100) COLLATE NOCASE NULL,
  [Beizhu] ntext COLLATE NOCASE NULL,
  [Height] int NULL,
  [Width] int NULL,
  [Background] nvarchar(100) COLLATE NOCASE NULL,
  [Username] nvarchar(100) COLLATE NOCASE NULL,
  [ImagePath] image NULL,
  [ID] nvarchar(100) COLLATE NOCASE NULL
);

CREATE TABLE [VenueLayoutList] (
  [Bianhao] nvarchar(100) COLLATE NOCASE NULL,
  [X] float NULL,
  [Y] float NULL,
  [Width] float NULL,
  [Height] float NULL,
  [ID] nvarchar(100) COLLATE NOCASE NULL,
  [Typestring] nvarchar(100) COLLATE NOCASE NULL,
  [Name] nvarchar(100) COLLATE NOCASE NULL,
  [VenueLayoutID] nvarchar(100) COLLATE NOCASE NULL,
  [HostNumber] int NULL
);

CREATE TABLE [SignData] (
  [SignID] nvarchar(100) COLLATE NOCASE NULL,
  [Yingdao] int NULL,
  [Yidao] int NULL,
  [Weidao] int NULL,
  [UseTime] datetime NULL,
  [JinchengID] nvarchar(100) COLLATE NOCASE NULL,
  [Xuhao] nvarchar(100) COLLATE NOCASE NULL,
  [DetailedInformation] ntext COLLATE NOCASE NULL
);

CREATE TABLE [VoteData] (
  [VoteID] nvarchar(100) COLLATE NOCASE NULL,
  [JinchengID] nvarchar(100) COLLATE NOCASE NULL,
  [Jisuanfangshi] int NULL,
  [Yingdao] int NULL,
  [Qiandaorenshu] int NULL,
  [Shoudongshuru] int NULL,
  [Zancheng] int NULL,
  [Fandui] int NULL,
  [Qiquan] int NULL,
  [Yitoupiao] int NULL,
  [Weitoupiao] int NULL,
  [Tongguolv] float NULL,
  [UsedDatetime] datetime NULL,
  [Xuhao] nvarchar(100) COLLATE NOCASE NULL,
  [DetailedInformation] ntext COLLATE NOCASE NULL
);

CREATE TABLE [ScoreData] (
  [scoreID] nvarchar(100) COLLATE NOCASE NULL,
  [JinchengID] nvarchar(100) COLLATE NOCASE NULL,
  [Xuhao] nvarchar(100) COLLATE NOCASE NULL,
  [Jisuanfangshi] int NULL,
  [Yingdao] int NULL,
  [Qiandaorenshu] int NULL,
  [Shoudongshuru] int NULL,
  [Fenshusezhi_Key_1] int NULL,
  [Fenshusezhi_Key_2] int NULL,
  [Fenshusezhi_Key_3] int NULL,
  [Fenshusezhi_Key_4] int NULL,
  [Fenshusezhi_Key_5] int NULL,
  [Fenshusezhi_Value_1] int NULL,
  [Fenshusezhi_Value_2] int NULL,
  [Fenshusezhi_Value_3] int NULL,
  [Fenshusezhi_Value_4] int NULL,
  [Fenshusezhi_Value_5] int NULL,
  [Fenshuxuanxiang_1] int NULL,
  [Fenshuxuanxiang_2] int NULL,
  [Fenshuxuanxiang_3] int NULL,
  [Fenshuxuanxiang_4] int NULL,
  [Fenshuxuanxiang_5] int NULL,
  [Yitoupiao] int NULL,
  [Weitoupiao] int NULL,
  [Zongfen] int NULL,
  [Pingjunfen] float NULL,
  [Zongrenshu] int NULL,
  [UsedDatetime] datetime NULL,
  [DetailedInformation] ntext COLLATE NOCASE NULL
);

CREATE TABLE [ElectionData] (
  [electionID] nvarchar(100) COLLATE NOCASE NULL,
  [JinchengID] nvarchar(100) COLLATE NOCASE NULL,
  [Xuhao] nvarchar(100) COLLATE NOCASE NULL,
  [Jisuanfangshi] int NULL,
  [XuanjuModel] int NULL,
  [Yingdao] int NULL,
  [Qiandaorenshu] int NULL,
  [Houxuanxiangmu_value_1] int NULL,
  [Houxuanxiangmu_value_2] int NULL,
  [Houxuanxiangmu_value_3] int NULL,
  [Houxuanxiangmu_value_4] int NULL,
  [Houxuanxiangmu_value_5] int NULL,
  [Houxuanmingcheng_1] ntext COLLATE NOCASE NULL,
  [Houxuanmingcheng_2] ntext COLLATE NOCASE NULL,
  [Houxuanmingcheng_3] ntext COLLATE NOCASE NULL,
  [Houxuanmingcheng_4] ntext COLLATE NOCASE NULL,
  [Houxuanmingcheng_5] ntext COLLATE NOCASE NULL,
  [Xianshifangshi] int NULL,
  [Shuzhifangshi] int NULL,
  [Shijipiaoshu] int NULL,
  [Yitoupiao] int NULL,
  [Weitoupiao] int NULL,
  [IsShowAll] int NULL,
  [Xianshidehouxuanxiang] int NULL,
  [UsedDatetime] datetime NULL,
  [DetailedInformation] ntext COLLATE NOCASE NULL
);

CREATE TABLE [ArtificialData] (
  [JinchengID] nvarchar(100) COLLATE NOCASE NULL,
  [Xuhao] nvarchar(100) COLLATE NOCASE NULL,
  [Xianshifangshi] int NULL,
  [IsShowAll] int NULL,
  [Xianshidehouxuanxiang] int NULL,
  [Zongpiaoshu] int NULL,
  [Youxiaopiao] int NULL,
  [Qiquanpiao] int NULL,
  [Wuxiaopiao] int NULL,
  [Houxuanlist] ntext COLLATE NOCASE NULL,
  [UsedDatetime] datetime NULL,
  [DetailedInformation] ntext COLLATE NOCASE NULL,
  [ArtificialID] nvarchar(100) COLLATE NOCASE NULL
);

CREATE TABLE [SignLimit] (
  [SignID] nvarchar(100) COLLATE NOCASE NULL,
  [num] image NULL
);

CREATE TABLE [VoteLimit] (
  [ID] nvarchar(100) COLLATE NOCASE NULL,
  [Type] nvarchar(100) COLLATE NOCASE NULL,
  [num] image NULL
);

-- The administrator account: the program refuses to delete 'admin'. Initial password: admin
INSERT INTO [UserInfo] ([Name], [Password], [Department], [Permissions]) VALUES ('admin', 'admin', '', 1);
