/*
 * Builds a report view from an ObservableCollection of IsCheck items. Each item becomes a control
 * chosen by its Type text, and the controls are stacked vertically in a StackPanel inside a
 * ScrollViewer with automatic scroll bars. Each control gets its item as DataContext, so it binds
 * to that item's properties. Every conversion creates a new set of controls. The view cannot be
 * turned back into the collection, so ConvertBack returns it unchanged.
 */
using 数字表决系统.Controls.StatisticsReportControls;
using 数字表决系统.Model.StatisticsReportControls;
using System;
using System.Collections.ObjectModel;
using System.Windows.Controls;
using System.Windows.Data;

namespace 数字表决系统.MConverter
{
    public class ObservableCollectionToStackpanl:IValueConverter
    {
     

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value == null)
                return value;
            else
            {
                // The value must be an ObservableCollection of IsCheck; any other collection type
                // makes the cast throw.
                ObservableCollection<IsCheck> o = (ObservableCollection<IsCheck>)value;
                StackPanel p = new StackPanel() { Margin = new System.Windows.Thickness(0) };
                foreach (IsCheck i in o)
                {
                    // Type is matched against five fixed labels. An item with any other text, or
                    // with a null Type, adds no control and is skipped.
                    switch (i.Type)
                    {
                        case "签到":
                            Controls.StatisticsReportControls.Qiandao q = new Controls.StatisticsReportControls.Qiandao();
                            q.DataContext = i;
                            p.Children.Add(q);
                            break;
                        case "表决":
                            Controls.StatisticsReportControls.VoteCheck v = new Controls.StatisticsReportControls.VoteCheck();
                            v.DataContext = i;
                            p.Children.Add(v);
                            break;
                        case "评分":
                            Controls.StatisticsReportControls.ScoreCheck s = new Controls.StatisticsReportControls.ScoreCheck();
                            s.DataContext = i;
                            p.Children.Add(s);
                            break;
                        case "人工":
                            Controls.StatisticsReportControls.ArtificialCheck a = new Controls.StatisticsReportControls.ArtificialCheck();
                            a.DataContext = i;
                            p.Children.Add(a);
                            break;
                        case "选举":
                            Controls.StatisticsReportControls.ElectionCheck e = new Controls.StatisticsReportControls.ElectionCheck();
                            e.DataContext = i;
                            p.Children.Add(e);
                            break;
                    }
                }
                // The scroll viewer lets the stacked controls scroll in either direction when they
                // exceed the space available. An empty collection still yields a scroll viewer
                // around an empty panel.
                ScrollViewer sc = new ScrollViewer() { HorizontalScrollBarVisibility = ScrollBarVisibility.Auto,VerticalScrollBarVisibility = ScrollBarVisibility.Auto};
                sc.Content = p;
                return sc;
            }
        }


        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return value; /*不能转回原始数据*/;
        }
    }
}
