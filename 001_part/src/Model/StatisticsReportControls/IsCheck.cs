namespace 数字表决系统.Model.StatisticsReportControls
{
    /// <summary>
    /// 报表项: one completed item of the statistics report; IsCheck tells whether it goes into the
    /// exported document, Type names its kind (签到, 表决, 评分, 人工, 选举).
    /// </summary>
    public interface IsCheck
    {
        bool IsCheck { get; set; }
        string Type { get; set; }
    }
}
