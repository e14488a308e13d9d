/*
 * Joins the display texts of the checked IsCheck items into one string, putting "、" after each
 * text. Each item's Type is translated through a dictionary of five resource texts.
 */
using 数字表决系统.Model.StatisticsReportControls;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Data;

namespace 数字表决系统.MConverter
{
    public class ObservableCollectionToString : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value == null)
                return value;
            else
            {
                // The dictionary is rebuilt from the resources on every call, so changed resource
                // texts show up on the next conversion.
                Dictionary<string, string> dict = new Dictionary<string, string>();
                dict.Add("签到", System.Windows.Application.Current.FindResource("checkTypeqiandao").ToString());
                dict.Add("表决", System.Windows.Application.Current.FindResource("checkTypebiaojue").ToString());
                dict.Add("评分", System.Windows.Application.Current.FindResource("checkTypepingfen").ToString());
                dict.Add("人工", System.Windows.Application.Current.FindResource("checkTyperengong").ToString());
                dict.Add("选举", System.Windows.Application.Current.FindResource("checkTypexuanju").ToString());
                ObservableCollection<IsCheck> o = (ObservableCollection<IsCheck>)value;
                string a = "";
                foreach (IsCheck i in o)
                {
                    // Unchecked items are left out. A checked item whose Type is not one of the
                    // five keys makes the indexer throw KeyNotFoundException.
                    if (i.IsCheck)
                        a += dict[i.Type] +"、";
                }
                // For checked items of types "签到" and "评分", the result is their two texts, each
                // followed by "、", including the trailing one. With no item checked, the result is
                // an empty string.
                return a;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return value; /*不能转回原始数据*/;
        }
    }
}
