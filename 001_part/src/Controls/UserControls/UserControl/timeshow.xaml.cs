/*
 * Shows the current date and weekday, refreshed by a DispatcherTimer once a second. The year,
 * month and day suffixes and the seven weekday names all come from resources looked up through
 * this control, so the display follows whichever strings are in scope; a missing key makes
 * FindResource throw.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;

namespace 数字表决系统.Controls.UserControls.UserControl
{
    /// <summary>
    /// TimeShow.xaml 的交互逻辑
    /// </summary>
    public partial class TimeShow : System.Windows.Controls.UserControl
    {
        public TimeShow()
        {
            InitializeComponent();
            // The timer is only a local variable, but once started it keeps ticking while enabled.
            // Its first tick comes after one second, so until then the text is whatever the XAML
            // sets.
            System.Windows.Threading.DispatcherTimer timerShow = new System.Windows.Threading.DispatcherTimer();
            timerShow.Interval = TimeSpan.FromMilliseconds(1000);
            timerShow.Tick += new EventHandler(myEventHandler);
            timerShow.Start();
        }
        void myEventHandler(object sender, System.EventArgs e)
        {
            string Year = this.FindResource("Year") as string;
            string Month = this.FindResource("Month") as string;
            string Day = this.FindResource("Day") as string;
             DateTime dt = DateTime.Now;
            // Numbers are not zero-padded. The text is the year, the Year suffix, the month, the
            // Month suffix, the day, the Day suffix, three spaces, then the weekday name.
            time.Text = dt.Year.ToString() + Year + dt.Month.ToString() + Month + dt.Day.ToString() + Day + "   " + Getdayofweek(dt.DayOfWeek);
        }

        private string Getdayofweek(DayOfWeek dayOfWeek)
        {
            string Monday = this.FindResource("Monday") as string;
            string Tuesday = this.FindResource("Tuesday") as string;
            string Wednesday = this.FindResource("Wednesday") as string;
            string Thursday = this.FindResource("Thursday") as string;
            string Friday = this.FindResource("Friday") as string;
            string Saturday = this.FindResource("Saturday") as string;
            string Sunday = this.FindResource("Sunday") as string;
            switch (dayOfWeek)
            {
                case DayOfWeek.Monday:
                    return Monday;
                case DayOfWeek.Tuesday:
                    return Tuesday;
                case DayOfWeek.Wednesday:
                    return Wednesday;
                case DayOfWeek.Thursday:
                    return Thursday;
                case DayOfWeek.Friday:
                    return Friday;
                case DayOfWeek.Saturday:
                    return Saturday;
                case DayOfWeek.Sunday:
                    return Sunday;
                // This is reached only by a DayOfWeek value outside the seven named days.
                default: return "";
            }
        }
    }
}
