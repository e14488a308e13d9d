/*
 * Window that holds a caller-supplied collection of OnlineDanYuan items. The List property only
 * stores the reference and sets no DataContext.
 */
using SQLHelper.DataClass.VenueLayout;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace 数字表决系统.View.Windows
{
    /// <summary>
    /// VoteRestrictions.xaml 的交互逻辑
    /// </summary>
    public partial class VoteRestrictions : Window
    {
        /// <summary>
        /// This stays null until the caller assigns List.
        /// </summary>
        ObservableCollection<OnlineDanYuan> list;

        public VoteRestrictions()
        {
            InitializeComponent();
        }

        public ObservableCollection<OnlineDanYuan> List
        {
            get
            {
                return list;
            }
            set
            {
                list = value;
            }
        }
    }
}
