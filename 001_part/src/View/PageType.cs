/*
 * Holds a page's name, its WPF Page and an associated data object together.
 */
using System.Windows.Controls;


namespace 数字表决系统.View
{
    public class PageType
    {
        public string PageName { get; set; }
        public Page PageContent { get; set; }
        public object PageDataObject { get; set; }
    }
}
