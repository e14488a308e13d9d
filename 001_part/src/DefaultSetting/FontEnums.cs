namespace 会议表决系统.DefaultSetting
{
    /// <summary>
    /// 签到字体位置: index into the sign-in page's 14 UserFontViewModel slots (order of SignYulanViewModel).
    /// </summary>
    public enum EnumSign
    {
        Font_In_TitleString = 0,
        Font_In_NumberShouldBe = 1,
        Font_In_ArrivedNumber = 2,
        Font_In_NoArrivedNumber = 3,
        Font_In_Displaythecountdown = 4,
        Font_In_Displaylist = 5,
        Font_End_TitleString = 6,
        Font_End_NumberShouldBe = 7,
        Font_End_ArrivedNumber = 8,
        Font_End_NoArrivedNumber = 9,
        Font_End_Tongguolvdtwb = 10,
        Font_End_Tongguowenben = 11,
        Font_In_Text = 12,
        Font_End_Text = 13
    }

    /// <summary>
    /// 表决字体位置: index into the vote page's 19 slots (order of VoteScreenViewModel).
    /// </summary>
    public enum EnumVote
    {
        Font_In_TitleString = 0,
        Font_In_Text = 1,
        Font_In_VoteBegin = 2,
        Font_In_Agree = 3,
        Font_In_Oppose = 4,
        Font_In_Abstention = 5,
        Font_In_Votednumber = 6,
        Font_In_Unvotednumber = 7,
        Font_In_Thecountdown = 8,
        Font_End_TitleString = 9,
        Font_End_Text = 10,
        Font_End_Vote = 11,
        Font_End_Agree = 12,
        Font_End_Oppose = 13,
        Font_End_Abstention = 14,
        Font_End_TongguolvString = 15,
        Font_End_ToupiaozsString = 16,
        Font_End_ShowResultString = 17,
        Font_End_VetoStr = 18
    }

    /// <summary>
    /// 评分字体位置: index into the score page's 12 slots (order of ScoreScreenViewModel).
    /// </summary>
    public enum EnumScore
    {
        Font_In_TitleString = 0,
        Font_In_ScoreText = 1,
        Font_In_Votednumber = 2,
        Font_In_Unvotednumber = 3,
        Font_End_TitleString = 4,
        Font_End_ScoreText = 5,
        Font_End_ScoresString = 6,
        Font_End_GrossScore = 7,
        Font_End_AverageScore = 8,
        Font_End_Headcount = 9,
        Font_In_Score = 10,
        Font_In_Thecountdown = 11
    }

    /// <summary>
    /// 人工计票字体位置: index into the manual-count page's 8 slots (order of ArtificialScreenViewModel).
    /// </summary>
    public enum EnumArtificial
    {
        Font_In_TitleString = 0,
        Font_In_Text = 1,
        Font_In_Xuanpiao = 2,
        Font_End_TitleString = 3,
        Font_End_Text = 4,
        Font_In_Txtwenzixianshi = 5,
        Font_End_Xuanpiao = 6
    }

    /// <summary>
    /// 选举字体位置: index into the election page's 11 slots (order of ElectionScreenViewModel).
    /// </summary>
    public enum EnumElection
    {
        Font_In_TitleString = 0,
        Font_In_CandidateProjects = 1,
        Font_In_Votednumber = 2,
        Font_In_Unvotednumber = 3,
        Font_In_Thecountdown = 4,
        Font_End_TitleString = 5,
        Font_End_Result = 6,
        Font_End_CandidateProjects = 7,
        Font_End_Thehighest = 8,
        Font_In_Text = 9,
        Font_End_Text = 10
    }
}
