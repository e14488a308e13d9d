/*
 * A dialog owned by the main window that keeps what the embedded bjsetting control reports. A true
 * flag arrives with image bytes, stored in Images, and a false flag arrives with a string, stored
 * in _Backgroud. IsUsed stays null until the first event.
 */
using System.Windows;

namespace 数字表决系统.View.Windows.Setting
{
    public partial class BackgroundSettings : Window
    {
        public BackgroundSettings()
        {
            InitializeComponent();
            Owner = Application.Current.MainWindow;
            bjsetting.ControlresponseEvent += Bjsetting_ControlresponseEvent;
        }

        public bool? IsUsed { get; set; }
        public string _Backgroud { get; set; }
        public byte[] Images { get; set; }
        /// <summary>
        /// Only the property that matches the flag is overwritten; the other keeps its earlier
        /// value.
        /// </summary>
        private void Bjsetting_ControlresponseEvent(bool b,object sender)
        {
            if (b)
            {
                IsUsed = b;
                Images = (byte[])sender;
            }
            else
            {
                IsUsed = b;
                _Backgroud = (string)sender;
                
            }
        }
        public void SetColor(string color)
        {
            this.bjsetting.SetBrush(color);
        }
    }
}
