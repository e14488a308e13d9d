using SQLHelper.DataClass.VoteViewModel;

namespace 数字表决系统.Model
{
    /// <summary>
    /// 投票弹出内容
    /// </summary>
    public class ExportContent
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public ExportContent()
        {
           

        }
      
       
       
    }

    

}
