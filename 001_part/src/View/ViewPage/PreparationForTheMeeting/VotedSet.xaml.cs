/*
 * Code-behind for a WPF page that shows one of four pre-built pages in its PageFrame, chosen by
 * name. SetPage looks the name up in App.beforelist, navigates the frame to that entry's
 * PageContent with its PageDataObject, records the choice as an index in Chice and raises
 * Menuchang with the same name. The 表决 page is re-initialised through SignBDInit before it is
 * shown.
 */
using SQLHelper;
using SQLHelper.DataClass;
using SQLHelper.DataClass.SignSetModel;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using 数字表决系统.View.ViewPage.CodeName;
using 数字表决系统.View.ViewPage.VoteViewPage;
using System.Windows.Threading;

namespace 数字表决系统.View.ViewPage.PreparationForTheMeeting
{
    /// <summary>
    /// VotedSet.xaml 的交互逻辑
    /// </summary>
    public partial class VotedSet : Page
    {
        List<PageType> list = new List<PageType>();
        /// <summary>
        /// Index of the last page shown by SetPage: 0 for 表决, 1 for 评分, 2 for 人工, 3 for 选举; it
        /// stays unchanged when SetPage receives an unknown name.
        /// </summary>
        public int Chice
        {
            set; get;
        }

        public delegate void MenuChanged(String str);

        public event MenuChanged Menuchang;

        public void OnMenuchang(String str)
        {
            if (Menuchang != null)
            {
                Menuchang(str);
            }
        }

        public VotedSet()
        {
            InitializeComponent();
        }

        public void SetPage(string name)
        {
            // An empty App.beforelist makes every call a no-op, leaving the frame and Chice
            // untouched.
            if (App.beforelist.Count < 1) return;
            switch (name)
            {
                case "表决":
                    // First throws InvalidOperationException when no entry has this PageName, and
                    // this entry's PageContent must be a VoteViewPage for SignBDInit to be
                    // reached.
                    PageType pageType = App.beforelist.Where(s => s.PageName == "表决").First();
                    (pageType.PageContent as VoteViewPage.VoteViewPage).SignBDInit();
                    PageFrame.Navigate(pageType.PageContent, pageType.PageDataObject);
                    Chice = 0;
                    OnMenuchang("表决");
                    break;
                case "评分":
                    PageType pageType1 = App.beforelist.Where(s => s.PageName == "评分").First();
                    PageFrame.Navigate(pageType1.PageContent, pageType1.PageDataObject);
                    Chice = 1;
                    OnMenuchang("评分");
                    break;
                case "人工":
                    PageType pageType2 = App.beforelist.Where(s => s.PageName == "人工").First();
                    PageFrame.Navigate(pageType2.PageContent, pageType2.PageDataObject);
                    Chice = 2;
                    OnMenuchang("人工");
                    break;
                case "选举":
                    PageType pageType3 = App.beforelist.Where(s => s.PageName == "选举").First();
                    PageFrame.Navigate(pageType3.PageContent, pageType3.PageDataObject);
                    Chice = 3;
                    OnMenuchang("选举");
                    break;
                default:
                    break;
            }
        }
    }
}
