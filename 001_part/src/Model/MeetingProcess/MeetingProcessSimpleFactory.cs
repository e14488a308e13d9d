/*
 * Turns one agenda item into the control that runs it, choosing the class from the item's type
 * text; every case but the vice-screen one also receives the id.
 */
using SQLHelper.DataClass.ConferenceProcedure;

namespace 数字表决系统.Model.MeetingProcess
{
    /// <summary>
    /// 会议议程简单工厂
    /// </summary>
    public class MeetingProcessSimpleFactory
    {
        public static IMeetingProcess CreateProcess(ConferenceProcedureList cfpl,string id)
        {
            IMeetingProcess iMeetingProcess = null;
            // Matching is exact, so an unlisted or null type hits no case.
            switch (cfpl.Leixing)
            {
                case "副屏":
                    iMeetingProcess = new ViceScreenControl(cfpl);
                    break;
                case "签到":
                    iMeetingProcess = new SignSetControl(cfpl,id);
                    break;
                case "表决":
                    iMeetingProcess = new VoteControl(cfpl,id);
                    break;
                case "评分":
                    iMeetingProcess = new ScoreControl(cfpl,id);
                    break;
                case "人工":
                    iMeetingProcess = new ArtificialControl(cfpl, id);
                    break;
                case "选举":
                    iMeetingProcess = new ElectionControl(cfpl, id);
                    break;
            }
            // Null comes back for unmatched types, so callers must check before use.
            return iMeetingProcess;
        }
    }
}
