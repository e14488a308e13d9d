/*
 * Holds one row of a conference procedure list for data binding. The setters of Xuhao, Leixing,
 * XiangmuMC and ConferenceProcedureArchive_Xuhao store the value and then raise PropertyChanged
 * with the property's own name. UseDateTime, Leixing_ID and RelevancyID are plain auto-properties
 * that raise nothing.
 */
using System;
using System.ComponentModel;

namespace SQLHelper.DataClass.ConferenceProcedure
{
    /// <summary>
    /// 会议流程列表
    /// </summary>
    [Serializable]
    public class ConferenceProcedureList : INotifyPropertyChanged
    {
        private int xuhao;
        private string conferenceProcedureArchive_Xuhao;
        public event PropertyChangedEventHandler PropertyChanged;
        public void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            // Does nothing when no handler is attached. The notifying setters call this on every
            // assignment, so assigning a value equal to the current one still raises the event.
            if (PropertyChanged != null) PropertyChanged(this, e);
        }
        /// <summary>
        /// 序号
        /// </summary>
        public int Xuhao
        {
            get { return xuhao; }
            set
            {
                xuhao = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Xuhao"));
            }
        }
        /// <summary>
        /// 类型
        /// </summary>
        public string Leixing
        {
            get { return leixing; }
            set
            {
                leixing = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Leixing"));
            }
        }
        /// <summary>
        /// 名称
        /// </summary>
        public string XiangmuMC
        {
            get { return xiangmuMC; }
            set
            {
                xiangmuMC = value;
                OnPropertyChanged(new PropertyChangedEventArgs("XiangmuMC"));
            }
        }
        /// <summary>
        /// 会议流程档案的序号
        /// </summary>
        public string ConferenceProcedureArchive_Xuhao
        {
            get { return conferenceProcedureArchive_Xuhao; }
            set
            {
                conferenceProcedureArchive_Xuhao = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ConferenceProcedureArchive_Xuhao"));
            }
        }
        /// <summary>
        /// 使用时间
        /// </summary>
        public DateTime UseDateTime { get; set; }
        /// <summary>
        /// 类型ID
        /// </summary>
        public string Leixing_ID { get; set; }
        /// <summary>
        /// 关联id
        /// </summary>
        public int RelevancyID { get; set; }

        /// <summary>
        /// Leixing and XiangmuMC start as empty strings, while the ConferenceProcedureArchive_Xuhao
        /// string starts null and Xuhao starts at 0.
        /// </summary>
        private string leixing = string.Empty;
        private string xiangmuMC = string.Empty;

    }
}
