/*
 * A window that opens centered on the working area of the first screen, or of the screen set
 * through _Screen, and stays above other windows.
 */
using System.Windows;
using System.Windows.Forms;

namespace 数字表决系统.View.Windows.VoteView
{
    public partial class RengongYulan : Window
    {
        private Screen screen;

        public RengongYulan()
        {
            InitializeComponent();
            Designer.Model.MyScreen m = new Designer.Model.MyScreen();
            screen = m.AllScreens[0];
        }
        public Screen _Screen
        {
            get
            { return screen; }
            set { screen = value; }
        }
        //让窗体在指定屏幕上显示的方法
        public void ShowWindow()
        {
            if (screen == null) return;
            System.Drawing.Rectangle rec = screen.WorkingArea;
            
            // Working-area pixels are used directly as window units. A 1920-wide area at X 0 with
            // an 800-wide window gives Left 560, and a window as wide as the area or wider is
            // placed at its left edge.
            if (this.Width < rec.Width)
                this.Left = (rec.Width - this.Width) / 2 + rec.X;
            else
                this.Left = rec.X;
            if (this.Height < rec.Height)
                this.Top = (rec.Height - this.Height) / 2 + rec.Y;
            else
                this.Top = rec.Y;
            Topmost = true;
            this.Show();
        }
    }
}
