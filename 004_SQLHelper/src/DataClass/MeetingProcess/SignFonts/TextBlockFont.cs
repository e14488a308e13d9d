using System.ComponentModel;
using System.Windows;
using System.Windows.Media;

namespace SQLHelper.DataClass.MeetingProcess.SignFonts
{
    /// <summary>
    /// 签到TextBlock类
    /// </summary>
    public class TextBlockFont : INotifyPropertyChanged
    {
        /// <summary>
        /// 事件
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// 事件变化
        /// </summary>
        /// <param name="name"></param>
        public void OnPropertyChanged(string name)
        {
            // All the properties below are auto-properties that never call this. After changing
            // one, the caller must raise its name here for bindings to update.
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(name));
        }
        /// <summary>
        /// 是否显示
        /// </summary>
        public bool IsDisplay { get; set; }
        /// <summary>
        /// 显示的说明文字
        /// </summary>
        public string _Text { get; set; }
        /// <summary>
        /// 文字大小
        /// </summary>
        public int _FontSize { get; set; }
        /// <summary>
        /// 前景颜色
        /// </summary>
        public Brush _Foregroung { get; set; }
        /// <summary>
        /// 线的粗细
        /// </summary>
        public FontWeight _FontWeight { get; set; }
        /// <summary>
        /// 字体样式
        /// </summary>
        public FontFamily _FontFamily { get; set; }
    }
}
