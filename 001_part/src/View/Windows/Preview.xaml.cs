/*
 * Preview window that shows scaled content on a chosen screen, centered in that screen's working
 * area. The constructor picks the first screen that MyScreen reports. Both ShowWindow overloads
 * convert that screen's working area from pixels to device-independent units, center the window
 * when it fits, and pin it to the area's left or top edge when it does not. The sized overload
 * applies the given width and height first. A size change in the zoom box resizes the window to
 * match.
 */
using System;
using System.Windows;
using Designer.Model;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;
using 数字表决系统.User32;

namespace 数字表决系统.View.Windows
{
    /// <summary>
    /// 预览窗口
    /// </summary>
    public partial class Preview : Window
    {
        /// <summary>
        /// This instance is applied to zoom only once SF is assigned.
        /// </summary>
        ScaleTransform sf = new ScaleTransform();
        System.Windows.Forms.Screen screen = null;

        public Preview()
        {
            InitializeComponent();
            MyScreen mc = new MyScreen();
            // With no screens, screen stays null and both ShowWindow overloads return without
            // showing anything.
            if (mc.AllScreens.Count == 0)
                return;
            screen = mc.AllScreens[0];
        }

        /// <summary>
        /// 设置缩放因子
        /// </summary>
        public ScaleTransform SF
        {
            get
            {
                return sf;
            }
            set
            {
                sf = value;
                zoom.LayoutTransform = value;
            }
        }
        /// <summary>
        /// 设置要显示的屏幕
        /// </summary>
        public System.Windows.Forms.Screen _Screen
        {
            get { return screen; }
            set { screen = value; }

        }
        /// <summary>
        /// 显示窗口
        /// </summary>
        public void ShowWindow()
        {
            if (screen == null)
                return;
            System.Drawing.Rectangle workingArea = this.screen.WorkingArea;
            // WorkingArea is measured in physical pixels while Left, Top and Width are
            // device-independent units, so each value is converted before comparing.
            double X = User32.User32.ConvertPixelsToDIPixels(workingArea.Left);
            double Y = User32.User32.ConvertPixelsToDIPixels(workingArea.Top);

            double w = User32.User32.ConvertPixelsToDIPixels(workingArea.Width);
            double h = User32.User32.ConvertPixelsToDIPixels(workingArea.Height);

            if (Width < w)
            {
                // With w = 1920, Width = 1280 and X = 0, Left becomes 320.
                this.Left = (w - Width) / 2 + X;
            }
            else
                this.Left = X;

            if (this.Height < h)
                this.Top = (h - Height) / 2 + Y;
            else
                this.Top = Y;
            // The canvas stops receiving mouse input. If DataContext is null or not a
            // PreviewViewModel, the cast throws and the exception is swallowed, so the window is
            // still shown.
            try
            {
                ((Designer.ViewModel.PreviewViewModel)this.DataContext).DesignerCanvas.IsHitTestVisible = false;
            }
            catch (Exception)
            {
            }
            this.Show();
        }
        /// <summary>
        /// 显示窗口
        /// </summary>
        public void ShowWindow(double x, double y)
        {
            if (screen == null)
                return;
            System.Drawing.Rectangle workingArea = this.screen.WorkingArea;

            // x and y are used directly as width and height in device-independent units. Unlike
            // the other overload, this one leaves canvas hit testing unchanged.
            double W = x;
            double H = y;
            this.Width = W;
            this.Height = H;

            double X = User32.User32.ConvertPixelsToDIPixels(workingArea.Left);
            double Y = User32.User32.ConvertPixelsToDIPixels(workingArea.Top);

            double w = User32.User32.ConvertPixelsToDIPixels(workingArea.Width);
            double h = User32.User32.ConvertPixelsToDIPixels(workingArea.Height);

            if (Width < w)
            {
                this.Left = (w - Width) / 2 + X;
            }
            else
                this.Left = X;

            if (this.Height < h)
                this.Top = (h - Height) / 2 + Y;
            else
                this.Top = Y;

            this.Show();

        }

        private void NewZoomBox_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            // These are zoom's explicitly set sizes, which stay NaN if the markup never sets them.
            double height = zoom.Height;
            double width = zoom.Width;
            this.Width = width;
            this.Height = height;
        }
    }
}
