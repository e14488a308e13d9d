/*
 * A window for the venue layout canvas, whose units show a status text. Closing it only hides it,
 * so the same instance can be shown and refreshed again. Shuaxin copies matching online statuses
 * into each unit's view model on the UI thread.
 */
using Designer.Controls;
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace 数字表决系统.View.Windows.Venuelayout
{
    public partial class Venuelayout : Window
    {
        public Venuelayout()
        {
            InitializeComponent();
        }
        public void SetBackground(Brush b)
        {
            Dedesignercanvas.Background = b;
        }
        protected override void OnClosing(CancelEventArgs e)
        {
            base.OnClosing(e);
            // Hiding and then cancelling keeps the window object alive for later Show calls.
            this.Hide();//隐藏窗口，而不关闭
            e.Cancel = true; //取消窗体关闭操作
        }
        /// <summary>
        /// A unit matches when its ID equals the entry's ID as a string and HostNumber agrees. The
        /// first match wins, and units with no match keep their old text. Every canvas child must
        /// be a DesignerItem that holds a VenueLayoutUnit.
        /// </summary>
        public void Shuaxin(ObservableCollection<Model.MeetingParameter.OnlineStatus> onlinestatusList)
        {
            this.Dispatcher.Invoke(() =>
            {
                foreach (DesignerItem item in Dedesignercanvas.Children)
                {
                    var content = ((ContentControl)item).Content;
                    var vlaunit = content as Controls.VenueLayoutControls.VenueLayoutUnit;
                    var vlviewmodel = vlaunit.DataContext as ViewModel.VenueLayoutControlsViewModel.VenueLayoutUnitViewModel;
                    if (onlinestatusList.Where(s => s.ID.ToString() == vlviewmodel.ID && s.HostNumber == vlviewmodel.HostNumber).Count() != 0)
                    {
                        var u = onlinestatusList.Where(s => s.ID.ToString() == vlviewmodel.ID && s.HostNumber == vlviewmodel.HostNumber).First();
                        vlviewmodel.Text = u.Status;
                    }
                }
            });

        }
    }
}
