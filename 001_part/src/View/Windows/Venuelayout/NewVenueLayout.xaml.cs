/*
 * A venue layout window that hides itself instead of closing. It updates the text of each seat
 * unit on its canvas from a list of online statuses.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Designer.Controls;
using 会议表决系统.Controls.VenueLayoutControls;
using 数字表决系统.Model.MeetingParameter;
using 数字表决系统.ViewModel.VenueLayoutControlsViewModel;

namespace 会议表决系统.View.Windows.Venuelayout
{
    /// <summary>
    /// NewVenuelayout.xaml 的交互逻辑
    /// </summary>
    public partial class NewVenuelayout : Window
    {
        public NewVenuelayout()
        {
            InitializeComponent();
        }

        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            // base.OnClosing runs first so Closing handlers still fire. Cancelling the close then
            // keeps this same instance alive for later Show calls.
            base.OnClosing(e);
            this.Hide();
            e.Cancel = true;
        }

        public void Shuaxin(System.Collections.ObjectModel.ObservableCollection<OnlineStatus> onlinestatusList)
        {
            this.Dispatcher.Invoke(() =>
            {
                // Nothing happens until the viewbox holds a DesignerCanvas. Each DesignerItem's
                // content is then treated as a NewVenueLayoutUnit with a VenueLayoutUnitViewModel.
                if (this.viewbox.Child == null || !(this.viewbox.Child is DesignerCanvas)) return;
                DesignerCanvas designerCanvas = this.viewbox.Child as DesignerCanvas;
                foreach (DesignerItem item in designerCanvas.Children)
                {
                    var element = item.Content;
                    NewVenueLayoutUnit niewV = element as NewVenueLayoutUnit;
                    VenueLayoutUnitViewModel vlviewmodel = niewV.DataContext as VenueLayoutUnitViewModel;
                    // A unit matches a status when the status ID, converted to a string, equals
                    // the view-model ID and the HostNumber values are equal. If several statuses
                    // match, the first one wins, and units with no match keep their current text.
                    if (onlinestatusList.Where(s => s.ID.ToString() == vlviewmodel.ID && s.HostNumber == vlviewmodel.HostNumber).Count() != 0)
                    {
                        var tempmodel = onlinestatusList.Where(s => s.ID.ToString() == vlviewmodel.ID && s.HostNumber == vlviewmodel.HostNumber).First();
                        vlviewmodel.Text = tempmodel.Status;
                    }
                }
            });
        }
    }
}
