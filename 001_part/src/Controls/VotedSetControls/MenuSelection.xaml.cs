/*
 * Four buttons switch the host view between the vote, score, artificial and election pages. Choice
 * and CC both highlight the button at their index in that fixed order. A click reads the button's
 * Tag path, maps it to a page name and passes that name to the VotedSet found a fixed distance
 * above the nearest Frame ancestor.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace 数字表决系统.Controls.VotedSetControls
{
    /// <summary>
    /// MenuSelection.xaml 的交互逻辑
    /// </summary>
    public partial class MenuSelection : UserControl
    {
        private int cc;
        public MenuSelection()
        {
            InitializeComponent();
        }
        public int Choice
        {
            get { return (int)GetValue(ChoiceProperty); }
            set { SetValue(ChoiceProperty, value); }
        }
        public static readonly DependencyProperty ChoiceProperty =
            DependencyProperty.Register("Choice", typeof(int), typeof(MenuSelection), new FrameworkPropertyMetadata(OnChoiceChanged));

        private static void OnChoiceChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var contorl = (MenuSelection)d;
            Button[] btnarray = new Button[]{ contorl.vote, contorl.score, contorl.artificial, contorl.election };
            // Choice indexes this array, so it must be 0 to 3; 0 highlights vote and 3 highlights
            // election.
            btnarray[contorl.Choice].Background = new SolidColorBrush(Colors.LightSlateGray);
        }
        /// <summary>
        /// Plain-field counterpart of Choice with the same highlighting, but without a dependency
        /// property it cannot be bound.
        /// </summary>
        public int CC
        {
            get { return cc; }
            set { 
                cc = value; 

                Button[] btnarray = new Button[] { this.vote, this.score, this.artificial, this.election  };
                btnarray[cc].Background=new SolidColorBrush(Colors.LightSlateGray);
            }
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            Button btn = (Button)sender;
            Frame frame = null;
            var parent = VisualTreeHelper.GetParent(this);
            // Walks up the visual tree until a Frame is found; because each step also advances
            // parent, parent ends one level above the Frame.
            for (; parent != null && frame == null; frame = parent as Frame, parent = VisualTreeHelper.GetParent(parent)) ;
            // Without a Frame ancestor the click does nothing.
            if (frame != null)
            {
                var grandParent = VisualTreeHelper.GetParent(parent);
                var g1 = VisualTreeHelper.GetParent(grandParent);
                // g2 is four levels above the Frame and is cast to VotedSet, so the view tree must
                // keep exactly that nesting or the cast throws.
                var g2 = VisualTreeHelper.GetParent(g1);//View模块
                string viewPage=(string)btn.Tag;
                string pageName="";
                // Tag paths not listed here leave pageName empty, and that empty name is still
                // passed to SetPage.
                switch (viewPage)
                {
                    case "/View/ViewPage/VoteViewPage/VoteViewPage.xaml":
                        pageName = "表决";
                        break;
                    case "/View/ViewPage/VoteViewPage/ScoreViewPage.xaml":
                        pageName = "评分";
                        break;
                    case "/View/ViewPage/VoteViewPage/ArtificialViewPage.xaml":
                        pageName = "人工";
                        break;
                    case "/View/ViewPage/VoteViewPage/ElectionViewPage.xaml":
                        pageName = "选举";
                        break;
                    default:
                        break;

                }
                ((View.ViewPage.PreparationForTheMeeting.VotedSet)g2).SetPage(pageName);
            }          
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
         
        }
    }
}
