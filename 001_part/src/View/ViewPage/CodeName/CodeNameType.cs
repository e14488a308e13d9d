namespace 数字表决系统.View.ViewPage.CodeName
{
    /// <summary>
    /// 会议类型: which page or meeting item a CodeName page's button click (or a running item) belongs to.
    /// </summary>
    public enum CodeNameType
    {
        Sign,
        Vote,
        Score,
        Eletion,
        Artificial,
        Conference,
        PeopleManage,
        ViceScreen,
        VenueLayout
    }

    /// <summary>
    /// 响应类型: how the CodeName page's button event was raised.
    /// </summary>
    public enum ResponseType
    {
        MouseClick
    }
}
