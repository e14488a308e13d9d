using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Designer.Model
{
    /// <summary>
    /// The screens the second-screen windows open on: every non-primary screen, or the primary
    /// screen alone when there is no other, so the list is never empty.
    /// </summary>
    public class MyScreen
    {
        public List<Screen> AllScreens { get; private set; }

        public MyScreen()
        {
            AllScreens = Screen.AllScreens.Where(s => !s.Primary).ToList();
            if (AllScreens.Count == 0)
                AllScreens.Add(Screen.PrimaryScreen);
        }
    }
}
