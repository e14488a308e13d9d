/*
 * Progress window whose bar can be advanced from any thread, because every bar update goes through
 * Dispatcher.Invoke. The second constructor subscribes to a ConferenceProcedurePrepare AddOne
 * event so that each raise steps the bar by one. Max and Min pass their values straight to the
 * bar's limits.
 */
using System;
using System.Threading;
using System.Windows;
using System.Windows.Controls;

namespace 数字表决系统.View.Windows
{
    /// <summary>
    /// Waiting.xaml 的交互逻辑
    /// </summary>
    public partial class Waiting : Window
    {
        /// <summary>
        /// 最大值
        /// </summary>
        private int max;
        /// <summary>
        /// 最小值
        /// </summary>
        private int min = 0;
        public Waiting()
        {
            InitializeComponent();
            progressbar.Value = 0;
        }

        public Waiting(ViewPage.ConferenceProcedurePrepare cf)
        {
            InitializeComponent();
            progressbar.Value = 0;
            // Each raise advances the bar by exactly one, whatever integer the event carries.
            cf.AddOne += Cf_AddOne;
           
        }

        private void Cf_AddOne(int a)
        {
           AddOne();
        }

        /// <summary>
        /// 最大值
        /// </summary>
        public int Max
        {
            get
            {
                return max;
            }
            set
            {
                max = value;
                progressbar.Maximum = max;
            }
        }
        /// <summary>
        ///最小值
        /// </summary>
        public int Min
        {
            get
            {
                return min;
            }
            set
            {
                min = value;
                progressbar.Minimum = min;
            }
        }
        public void AddValue(int value)
        {
            // Invoke blocks the calling thread until the UI thread has applied the value.
            this.Dispatcher.Invoke(new Action(() => { progressbar.Value = value; }));
        }
        public void AddOne()
        {
            // Starting from 0 with Max set to 10, ten calls fill the bar.
            this.Dispatcher.Invoke(new Action(() => { progressbar.Value += 1; }));
        }

        public void ShowWnd()
        {
            // ShowWnd returns at once. The new thread waits inside Invoke until the modal dialog
            // closes.
            System.Threading.Thread th = new System.Threading.Thread(new System.Threading.ThreadStart(ShowPro));
            th.Start();
        }

        private void ShowPro()
        {
            // ShowDialog runs on the window's own thread, since a WPF window must be shown on the
            // thread that created it.
            this.Dispatcher.Invoke(new Action(() => { ShowDialog(); }));
        }
    }
}
