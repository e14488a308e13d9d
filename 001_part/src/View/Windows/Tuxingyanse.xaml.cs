/*
 * Builds a palette holding one solid brush for each public property of Brushes, for the window's
 * XAML to show.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace 数字表决系统.View.Windows
{
    /// <summary>
    ///Tuxingyanse.xaml 的交互逻辑
    /// </summary>
    public partial class Tuxingyanse : System.Windows.Window
    {
        public Tuxingyanse()
        {
            YanseList = new System.Collections.ObjectModel.ObservableCollection<System.Windows.Media.Brush>();
            Type myType = typeof(Brushes);
            //System.Reflection.PropertyInfo[] 类型 获取 颜色
            System.Reflection.PropertyInfo[] pis = myType.GetProperties();
            foreach (System.Reflection.PropertyInfo pi in pis)
            {
                // The property name is parsed back into a color, so "Red" gives Colors.Red, and a
                // new brush is created for each entry.
                Brush brush = new SolidColorBrush((Color)ColorConverter.ConvertFromString(pi.Name));
                YanseList.Add(brush);
            }
            // The list is filled before InitializeComponent so bindings find it populated when the
            // markup loads.
            InitializeComponent();
        }
        private System.Collections.ObjectModel.ObservableCollection<Brush> yanseList;
        /// <summary>
        /// No change notification is raised, so replacing the collection after loading does not
        /// reach existing bindings.
        /// </summary>
        public System.Collections.ObjectModel.ObservableCollection<Brush> YanseList
        {
            get
            {
                return yanseList;
            }
            set
            {
                yanseList = value;
            }
        }
    }
}
