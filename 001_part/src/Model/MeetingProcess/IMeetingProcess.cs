namespace 数字表决系统.Model.MeetingProcess
{
    /// <summary>
    /// 会议议程: one step of a running meeting (sign-in, vote, score, manual count, election,
    /// second screen), shown as a row of ConferenceProcedureIng's grid. Status is 1 (not started),
    /// 2 (running) or 3 (done).
    /// </summary>
    public interface IMeetingProcess
    {
        int Status { get; set; }
        int Xuhao { get; set; }
        string ClassType { get; set; }
        string Leixing { get; set; }
        string XiangmuMC { get; set; }
        string Btn_1 { get; set; }
        string Btn_2 { get; set; }
        string Btn_3 { get; set; }
        string Btn_4 { get; set; }
        void Operation_1();
        void Operation_2();
        void Operation_3();
        void Operation_4();
        void Updata();
        void Close();
        void OpenWnd();
    }
}
