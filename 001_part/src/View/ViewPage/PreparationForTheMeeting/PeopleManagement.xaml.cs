/*
 * Shows the meeting's name lists and the people in each, and lets the user create, import, edit,
 * export, save and delete them. Init loads the lists from App.SQL into namelist. Admin gets every
 * list and other users get only lists under their name. Init also starts a thread that makes one
 * photo folder per list. Loading a list fills dataGrid, sets CurrentlySelected and raises
 * SelectionChanged. The editing buttons change the grid only by swapping in a new List, and Save
 * writes the grid back under the list's ID. Photos live in image\<list ID>\<Numbering><Name>.jpg
 * under the current directory, and PersonnelManagementComparer treats two people as the same when
 * their Numbering matches.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;
using DataManagement;
using SQLHelper.DataClass;
using CodeNameType = 数字表决系统.View.ViewPage.CodeName.CodeNameType;
using OpenFileDialog = System.Windows.Forms.OpenFileDialog;
namespace 数字表决系统.View.ViewPage.PreparationForTheMeeting
{
    /// <summary>
    /// PeopleManagement.xaml 的交互逻辑
    /// </summary>
    public partial class PeopleManagement : Page
    {

        /// <summary>
        /// Handlers get a CodeNameType and the selected object; OnSelectionChang passes
        /// PeopleManage with the loaded ListNumber.
        /// </summary>
        public delegate void DataSelectionChanged(CodeNameType type, object sm);

        private ObservableCollection<string> slist = new ObservableCollection<string>();
        public ObservableCollection<string> Slist
        {
            get { return slist; }
            set { slist = value; }
        }
        public PeopleManagement()
        {
            // Must run first so that genderBox, minzu and the other named controls exist before
            // items are added to them.
            InitializeComponent();
            //性别
            genderBox.Items.Add((string)FindResource("PeopleManagementnan"));
            genderBox.Items.Add((string)FindResource("PeopleManagementnv"));
            //民族的ComboBox
            string minzu_str = "汉族.壮族.回族.满族.维吾尔族.苗族.彝族.土家族.藏族.蒙古族.侗族.布依族.瑶族.白族.朝鲜族.哈尼族.黎族.哈萨克族.傣族.畲族.傈僳族.东乡族.仡佬族.拉祜族.佤族.水族.纳西族.羌族.土族.仫佬族.锡伯族.柯尔克孜族.景颇族.达斡尔族.撒拉族.布朗族.毛南族.塔吉克族.普米族.阿昌族.怒族.鄂温克族.京族.基诺族.德昂族.保安族.俄罗斯族.裕固族.乌孜别克族.门巴族.鄂伦春族.独龙族.赫哲族.高山族.珞巴族.塔塔尔族";
            // Each dot-separated name becomes one item; keeping them in a List<string> matters
            // because minzu_DropDownOpened casts ItemsSource back to List<string>.
            string[] strings = minzu_str.Split('.');
            List<string> minzus = new List<string>();
            foreach (string str in strings)
            {
                minzus.Add(str);
            }
            minzu.ItemsSource = minzus;
            //初始化
            Init();

            // These combo boxes start with empty List<string> sources so their drop-down handlers
            // can cast ItemsSource to List<string> and prepend typed text.
            daibiaotuan.ItemsSource = new List<string>();
            yuyan.ItemsSource = new List<string>();
            quhao.ItemsSource = new List<string>();


        }

        /// <summary>
        /// 初始化名单图片信息
        /// </summary>
        private void InitImageFiles()
        {
            // Called on a worker thread from Init, but the whole body runs through
            // Dispatcher.Invoke, so App.list is read and folders are made on the UI thread while
            // the worker waits.
            this.Dispatcher.Invoke(() =>
            {
                // With no lists loaded, not even the image root is created here.
                if (App.list == null || App.list.Count == 0) return;
                string path = Directory.GetCurrentDirectory() + @"\image";
                if (!Directory.Exists(path))
                {
                    Directory.CreateDirectory(path);
                }
                string[] strs = (from s in App.list select s.ID).ToArray();
                foreach (string s in strs)
                {
                    // Null or empty IDs are skipped so no folder is built from the bare image root
                    // path.
                    if (s != null && s != "")
                    {
                        string npath = path + @"\" + s;
                        if (!Directory.Exists(npath))
                        {
                            Directory.CreateDirectory(npath);
                        }
                    }
                }
            });
        }


        /// <summary>
        /// Holds the rows last fetched for a list; its concrete type is whatever App.SQL returns.
        /// </summary>
        ICollection<PersonnelManagement> pms;

        /// <summary>
        /// 初始化名单
        /// </summary>
        private void Init()
        {
            // The fetched lists replace the app-wide App.list and are rebound to namelist, so
            // every call refreshes the left-hand list.
            if (App.UserName.Name == "admin")
            {
                App.list = App.SQL.GetListNumber();
            }
            else
            {
                App.list = App.SQL.GetListNumber(App.UserName.Name);
            }
            namelist.ItemsSource = App.list;
            // A new thread is started on every Init call: from the constructor, after delete,
            // after Save and after creating a list.
            Thread th = new Thread(InitImageFiles);
            th.Start();
        }
        /// <summary>
        /// 获取对应ID的数据
        /// </summary>
        /// <param name="id"></param>
        private void GetPersonnelManagement(string id)
        {
            // BtnDC, BtnSC and Save cast ItemsSource to List<PersonnelManagement>, so they rely on
            // the returned collection being that type.
            pms = App.SQL.GetPersonnelManagement(id);
            dataGrid.ItemsSource = pms;
        }
        /// <summary>
        /// The list the grid belongs to, set by Jiazai, Save or NewListNumber; while it is null,
        /// Save creates a new list instead of rewriting one.
        /// </summary>
        ListNumber CurrentlySelected;
        PersonnelManagement used;
        private void dataGrid_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // SelectedIndex is -1 when nothing is selected, for example right after ItemsSource is
            // replaced.
            if (dataGrid.SelectedIndex == -1) return;
            // A photo is only looked up once a list is loaded, because the path needs the list ID.
            if (CurrentlySelected != null)
            {
                PersonnelManagement pm = new PersonnelManagement();
                // The photo is chosen from the person in renyuanxinxi.DataContext rather than from
                // dataGrid.SelectedItem.
                if (renyuanxinxi.DataContext == null)
                    pm = new PersonnelManagement();
                else
                    pm = renyuanxinxi.DataContext as PersonnelManagement;
                // Example: list ID 5, Numbering 001, Name A gives image\5\001A.jpg; with no
                // separator, Numbering 1 with Name 2A maps to the same file as 12 with A.
                string path2 = Directory.GetCurrentDirectory() + @"\image\" + CurrentlySelected.ID.ToString() + @"\" + pm.Numbering + pm.Name + @".jpg";
                if (File.Exists(path2))
                {
                    BitmapImage bm = new BitmapImage();
                    bm.BeginInit();
                    bm.UriSource = new Uri(path2, UriKind.RelativeOrAbsolute);
                    // Read whole at EndInit, so the file is not held open and a new photo can
                    // replace it; read anew, so a replaced photo does not come from WPF's cache.
                    bm.CacheOption = BitmapCacheOption.OnLoad;
                    bm.CreateOptions = BitmapCreateOptions.IgnoreImageCache;
                    bm.EndInit();
                    image.Stretch = System.Windows.Media.Stretch.Fill;
                    image.Source = bm;
                }
                else
                {
                    // Clears the previous person's photo when the current one has none.
                    image.Source = null;
                }
            }
        }

        private void dataGrid_InitializingNewItem(object sender, InitializingNewItemEventArgs e)
        {

        }

        /// <summary>
        /// Replaces the grid with rows read from an .xlsx file but leaves CurrentlySelected as it
        /// is, so a later Save writes them over the loaded list, or asks for a new list if none is
        /// loaded.
        /// </summary>
        private void BtnDR(object sender, RoutedEventArgs e)
        {
            OpenFileDialog saveFileDialog = new OpenFileDialog();
            saveFileDialog.Filter = "Excel文件|*.xlsx";
            saveFileDialog.FilterIndex = 2;
            saveFileDialog.RestoreDirectory = true;

            if (saveFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // ReadExcelFileDOM returns a List, so the List casts in the other handlers hold
                // after an import.
                List<PersonnelManagement> strList = Model.StatisticsReportControls.OpenXMLHelper.ExcelHelper.ReadExcelFileDOM(saveFileDialog.FileName);
                dataGrid.ItemsSource = strList;
                System.Windows.MessageBox.Show((string)this.FindResource("PeopleManagementjiazaiwancheng"));
            }


        }

        /// <summary>
        /// Writes the grid rows to an .xlsx file the user picks; an empty or null grid only shows a
        /// warning.
        /// </summary>
        private void BtnDC(object sender, RoutedEventArgs e)
        {
            List<PersonnelManagement> PersonnelManagements = (List<PersonnelManagement>)dataGrid.ItemsSource;
            if (PersonnelManagements == null || PersonnelManagements.Count == 0)
            {
                System.Windows.MessageBox.Show((string)this.FindResource("PeopleManagementdaochuliebiaoweikong"));
                return;
            }
            System.Windows.Forms.SaveFileDialog saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            saveFileDialog.Filter = "Excel文件|*.xlsx";
            saveFileDialog.FileName = "Excel.xlsx";
            System.Windows.Forms.DialogResult result = saveFileDialog.ShowDialog();
            if (result == System.Windows.Forms.DialogResult.Cancel)
            {
                return;
            }
            string fileName = saveFileDialog.FileName;
            // The extra row goes into a copy, so the grid's own list is unchanged; sheet row 0
            // comes from a PersonnelManagement built with an empty string and the people follow
            // from row 1.
            PersonnelManagement newone = new PersonnelManagement("");
            PersonnelManagements = new List<PersonnelManagement>(PersonnelManagements);
            PersonnelManagements.Insert(0, newone);
            // For N people this gives an (N+1) by 18 array.
            string[,] strs = GetStrings(PersonnelManagements);
            // The 18 letters A to R match the 18 columns GetStrings fills; adding a field means
            // extending both.
            string[] columnNames = { "A", "B", "C", "D", "E", "F", "G", "H", "I", "J", "K", "L", "M", "N", "O", "P", "Q", "R" };
            try
            {
                // The workbook must be created before InsertText opens the same file to write the
                // cells.
                Model.StatisticsReportControls.OpenXMLHelper.ExcelHelper.CreateSpreadsheetWorkbook(fileName);
                Model.StatisticsReportControls.OpenXMLHelper.ExcelHelper.InsertText(fileName, strs, columnNames);
                System.Windows.MessageBox.Show((string)this.FindResource("PeopleManagementbaocunchenggong"));
            }
            catch (Exception es)
            {
                // Failures surface as a new Exception whose message is the full text of the
                // original, including its stack trace.
                throw new Exception(es.ToString());

            }

        }
        /// <summary>
        /// Maps each person to one row in a fixed column order, Numbering at 0 through Postcode at
        /// 17; null fields stay null in the array.
        /// </summary>
        private string[,] GetStrings(List<PersonnelManagement> list)
        {
            int row = list.Count;
            int col = 18;
            string[,] result = new string[row, col];
            for (int i = 0; i < row; i++)
            {
                result[i, 0] = list[i].Numbering;
                result[i, 1] = list[i].Name;
                result[i, 2] = list[i].Gender;
                result[i, 3] = list[i].TheDelegation;
                result[i, 4] = list[i].Peoples;
                result[i, 5] = list[i].Language;
                result[i, 6] = list[i].SeatNumber;
                result[i, 7] = list[i].Zone;
                result[i, 8] = list[i].Row;
                result[i, 9] = list[i].Column;
                result[i, 10] = list[i].Unit;
                result[i, 11] = list[i].Department;
                result[i, 12] = list[i].Position;
                result[i, 13] = list[i].Telephone;
                result[i, 14] = list[i].Email;
                result[i, 15] = list[i].Numbering_1;
                result[i, 16] = list[i].Address;
                result[i, 17] = list[i].Postcode;
            }
            return result;
        }
        private void BtnQC(object sender, RoutedEventArgs e)
        {
            if (dataGrid == null) return;
            List<PersonnelManagement> PersonnelManagements = new List<PersonnelManagement>();
            // Only the grid is emptied; CurrentlySelected is kept and the database is untouched,
            // and Save then refuses with the empty-list warning.
            dataGrid.ItemsSource = PersonnelManagements;
            image.Source = null;

        }


        /// <summary>
        /// Removes the selected person from the in-memory list only; the database changes on the
        /// next Save.
        /// </summary>
        private void BtnSC(object sender, RoutedEventArgs e)
        {

            if (dataGrid.SelectedIndex == -1) return;
            int index = dataGrid.SelectedIndex;
            List<PersonnelManagement> bas = (List<PersonnelManagement>)dataGrid.ItemsSource;
            // The row is removed in place, then a copy is bound, because a plain List raises no
            // change notification and the grid refreshes only when ItemsSource changes.
            bas.RemoveAt(dataGrid.SelectedIndex);
            List<PersonnelManagement> b = new List<PersonnelManagement>(bas);
            dataGrid.ItemsSource = b;
            // Selection stays at the same index or moves to the new last row. Example: 3 rows,
            // delete index 2, 2 rows left, 2 is not below 2, so index 1 is selected; with no rows
            // left it becomes -1.
            if (!(index < dataGrid.Items.Count))
            {
                index = dataGrid.Items.Count - 1;
            }
            dataGrid.SelectedIndex = index;
        }

        /// <summary>
        /// 删除列表数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnSC_Click(object sender, RoutedEventArgs e)
        {
            // Deletes the list selected in namelist, not necessarily the loaded one, after the
            // user confirms.
            if (namelist.SelectedIndex == -1) return;
            // ShowDialog is modal, so IsSure is read only after the dialog closes.
            Windows.Warning warning = new Windows.Warning((string)this.FindResource("PeopleManagementshifouquerenshanchu"));
            warning.ShowDialog();
            if (warning.IsSure)
            {
                SQLHelper.DataClass.ListNumber list = namelist.SelectedItem as ListNumber;
                // The people are deleted before their list record, and Init then reloads namelist.
                App.SQL.DeletePersonnelManagement(list.ID);
                App.SQL.DeleteListNumber(list.ID);
                Init();
            }
        }

        public event DataSelectionChanged SelectionChanged;
        /// <summary>
        /// Raised only when there is at least one subscriber; called after a list is loaded or
        /// created.
        /// </summary>
        public void OnSelectionChang(CodeNameType type, object sm)
        {
            if (SelectionChanged != null)
            {
                SelectionChanged(type, sm);
            }
        }

        private void BtnZJ_Click(object sender, RoutedEventArgs e)
        {
            // The type check also covers an empty selection, where SelectedItem is null.
            if (namelist.SelectedItem is ListNumber)
            {
                Jiazai(namelist.SelectedItem as ListNumber);
            }
        }
        /// <summary>
        /// 加载数据
        /// </summary>
        private void Jiazai(ListNumber listnb)
        {
            // The rows are loaded first, then CurrentlySelected is set, then the title and the
            // event follow, so subscribers see the new list with its rows already bound.
            GetPersonnelManagement(listnb.ID);
            CurrentlySelected = listnb;
            huiyimingdan.Text = (string)this.FindResource("PeopleManagementhuiyimingdan") + CurrentlySelected.Name;
            OnSelectionChang(CodeNameType.PeopleManage, CurrentlySelected);
        }
        /// <summary>
        /// 下一个按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Next(object sender, RoutedEventArgs e)
        {
            // Stops at the last row; from no selection (-1) it moves to row 0 if there are rows.
            if (dataGrid.SelectedIndex < dataGrid.Items.Count - 1)
            {
                dataGrid.SelectedIndex += 1;
            }
        }
        /// <summary>
        /// 上一个按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Before(object sender, RoutedEventArgs e)
        {
            // Stops at the first row; a -1 selection stays as it is.
            if (dataGrid.SelectedIndex > 0)
            {
                dataGrid.SelectedIndex -= 1;
            }
        }
        /// <summary>
        /// 保存数据
        /// </summary>
        public void Save()
        {
            // With no list loaded, ConferenceList fills a new ListNumber and nothing is saved if
            // the user does not confirm. When a list is loaded, its stored rows are replaced. Init
            // runs afterwards either way.
            List<PersonnelManagement> PersonnelManagements = (List<PersonnelManagement>)dataGrid.ItemsSource;
            if (PersonnelManagements == null || PersonnelManagements.Count == 0)
            {
                MessageBox.Show((string)this.FindResource("PeopleManagementrenyuanliebiaoweikong"), (string)this.FindResource("PeopleManagementjinggao"));
                return;
            }
            if (CurrentlySelected == null)
            {
                ListNumber num = new ListNumber();
                Windows.ConferenceList conference = new Windows.ConferenceList();
                conference.Listnumber = num;
                conference.ShowDialog();

                if (conference.IsCheck)
                {
                    CurrentlySelected = conference.Listnumber;
                    // A fresh ID comes from the database, and every row is stamped with it before
                    // insertion.
                    CurrentlySelected.ID = App.SQL.Getnewid();
                    // Init shows a user (admin aside) only the lists under their name.
                    CurrentlySelected.Username = App.UserName.Name;
                    // Number records how many rows the grid holds at save time.
                    CurrentlySelected.Number = dataGrid.Items.Count;
                    App.SQL.AddListNumber(CurrentlySelected);
                    foreach (PersonnelManagement pm in PersonnelManagements)
                    {
                        pm.ID = CurrentlySelected.ID;
                        App.SQL.AddPersonnelManagement(pm);
                    }
                    MessageBox.Show((string)this.FindResource("PeopleManagementbaocunchenggong"));
                }

            }
            else
            {
                if (dataGrid.ItemsSource == null || dataGrid.Items.Count == 0)
                {
                    return;
                }
                string id = CurrentlySelected.ID;
                // The rewrite deletes rows and list, then re-adds both under the same ID, so the
                // photo folder image\<id> still matches.
                App.SQL.DeletePersonnelManagement(id);
                App.SQL.DeleteListNumber(id);
                CurrentlySelected.Number = dataGrid.Items.Count;
                App.SQL.AddListNumber(CurrentlySelected);
                foreach (PersonnelManagement pm in PersonnelManagements)
                {
                    pm.ID = id;
                    App.SQL.AddPersonnelManagement(pm);
                }
                MessageBox.Show((string)this.FindResource("PeopleManagementbaocunchenggong"));
            }
            Init();
        }
        /// <summary>
        /// Same as Save, but the caller supplies the ListNumber instead of the dialog; the argument
        /// is used only when no list is loaded and is ignored otherwise.
        /// </summary>
        public void Save(ListNumber listnumber)
        {
            List<PersonnelManagement> PersonnelManagements = (List<PersonnelManagement>)dataGrid.ItemsSource;
            if (PersonnelManagements == null || PersonnelManagements.Count == 0)
            {
                MessageBox.Show((string)this.FindResource("PeopleManagementrenyuanliebiaoweikong"), (string)this.FindResource("PeopleManagementjinggao"));
                return;
            }
            if (CurrentlySelected == null)
            {
                // The passed object itself becomes CurrentlySelected, and its ID, Username and
                // Number are overwritten, so the caller sees those values afterwards.
                CurrentlySelected = listnumber;
                CurrentlySelected.ID = App.SQL.Getnewid();
                CurrentlySelected.Username = App.UserName.Name;
                CurrentlySelected.Number = dataGrid.Items.Count;
                App.SQL.AddListNumber(CurrentlySelected);
                foreach (PersonnelManagement pm in PersonnelManagements)
                {
                    pm.ID = CurrentlySelected.ID;
                    App.SQL.AddPersonnelManagement(pm);
                }
                MessageBox.Show((string)this.FindResource("PeopleManagementbaocunchenggong"));
            }
            else
            {
                if (dataGrid.ItemsSource == null || dataGrid.Items.Count == 0)
                {
                    return;
                }
                string id = CurrentlySelected.ID;
                App.SQL.DeletePersonnelManagement(id);
                App.SQL.DeleteListNumber(id);
                CurrentlySelected.Number = dataGrid.Items.Count;
                App.SQL.AddListNumber(CurrentlySelected);
                foreach (PersonnelManagement pm in PersonnelManagements)
                {
                    pm.ID = id;
                    App.SQL.AddPersonnelManagement(pm);
                }
                MessageBox.Show((string)this.FindResource("PeopleManagementbaocunchenggong"));

            }
            Init();
        }
        private void BtnSave(object sender, RoutedEventArgs e)
        {
            Save();
        }
        /// <summary>
        /// Appends a blank person. The cast to ICollection accepts whatever collection the grid
        /// holds, as long as it allows Add. The copy then makes the grid's source a List, so the
        /// List casts elsewhere hold.
        /// </summary>
        private void BtnNew(object sender, RoutedEventArgs e)
        {
            if (dataGrid.ItemsSource == null)
            {
                dataGrid.ItemsSource = new List<PersonnelManagement>();
            }

            ICollection<PersonnelManagement> PersonnelManagements = (ICollection<PersonnelManagement>)dataGrid.ItemsSource;
            PersonnelManagements.Add(new PersonnelManagement());
            List<PersonnelManagement> a = new List<PersonnelManagement>(PersonnelManagements);
            dataGrid.ItemsSource = a;
            // Selecting the new last row raises dataGrid_SelectionChanged.
            dataGrid.SelectedIndex = dataGrid.Items.Count - 1;
        }

        /// <summary>
        /// 新建列表名单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnNEW_Click(object sender, RoutedEventArgs e)
        {
            NewListNumber();
        }
        /// <summary>
        /// 新建名单
        /// </summary>
        private void NewListNumber()
        {
            // Creates an empty list record through the ConferenceList dialog and loads it; nothing
            // happens unless the dialog is confirmed.
            ListNumber list = new ListNumber();
            Windows.ConferenceList conference = new Windows.ConferenceList();
            conference.Listnumber = list;

            conference.ShowDialog();

            if (conference.IsCheck)
            {
                conference.Listnumber.ID = App.SQL.Getnewid();
                conference.Listnumber.Username = App.UserName.Name;
                App.SQL.AddListNumber(conference.Listnumber);
                Init();
                // This relies on GetListNumber returning the newly added list last.
                namelist.SelectedIndex = App.list.Count - 1;
                CurrentlySelected = namelist.SelectedItem as ListNumber;
                OnSelectionChang(CodeNameType.PeopleManage, CurrentlySelected);
                // Loads the new list's rows, normally none, into the grid.
                GetPersonnelManagement(CurrentlySelected.ID);
            }
        }
        /// <summary>
        /// 选择图片
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnXZTP(object sender, RoutedEventArgs e)
        {
            // Needs a loaded list and a person with both Numbering and Name, because both go into
            // the photo's file name.
            if (CurrentlySelected == null)
            {
                MessageBox.Show((string)this.FindResource("PeopleManagementqingxianjiazai"), (string)this.FindResource("PeopleManagementjinggao"));
                return;
            }
            if (renyuanxinxi.DataContext == null)
                return;
            PersonnelManagement pm = renyuanxinxi.DataContext as PersonnelManagement;
            if (pm.Numbering == null || pm.Numbering == "" || pm.Name == null || pm.Name == "")
            {
                MessageBox.Show((string)this.FindResource("PeopleManagementbianhaohexingmingbunengweikong"), (string)this.FindResource("PeopleManagementjinggao"));
                return;
            }
            OpenFileDialog OpenFileDialog = new OpenFileDialog();
            OpenFileDialog.Filter = "image files jpg|*.jpg";
            OpenFileDialog.FilterIndex = 2;
            OpenFileDialog.RestoreDirectory = true;

            if (OpenFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                string path = Directory.GetCurrentDirectory() + @"\image";
                if (!Directory.Exists(path))
                {
                    Directory.CreateDirectory(path);
                }
                string path2 = path + @"\" + CurrentlySelected.ID.ToString();
                if (!Directory.Exists(path2))
                {
                    Directory.CreateDirectory(path2);
                }
                string path3 = path2 + @"\" + pm.Numbering.ToString() + pm.Name.ToString() + @".jpg";
                // The overwrite flag lets a new pick replace an earlier photo of the same person;
                // changing Numbering or Name later leaves the photo under the old name.
                File.Copy(OpenFileDialog.FileName, path3, true);
                BitmapImage bm = new BitmapImage();
                bm.BeginInit();
                bm.UriSource = new Uri(path3, UriKind.RelativeOrAbsolute);
                bm.CacheOption = BitmapCacheOption.OnLoad;
                bm.CreateOptions = BitmapCreateOptions.IgnoreImageCache;
                bm.EndInit();
                image.Stretch = System.Windows.Media.Stretch.Fill;
                image.Source = bm;


            }

        }

        /// <summary>
        /// When the drop-down opens, non-empty typed text that is not in the list yet is put first,
        /// so a custom value becomes a choice.
        /// </summary>
        private void minzu_DropDownOpened(object sender, EventArgs e)
        {

            ComboBox c = (ComboBox)sender;
            List<string> item = (List<string>)c.ItemsSource;
            //浅拷贝
            item = new List<string>(item);
            string str = c.Text;
            if (str == "")
                return;
            if (item.Any((string s) => s == str))
            {
                return;
            }
            item.Insert(0, str);
            c.ItemsSource = item;


        }


        private void daibiaotuan_DropDownOpened(object sender, EventArgs e)
        {
            ComboBox c = (ComboBox)sender;
            List<string> item = (List<string>)c.ItemsSource;
            //浅拷贝
            item = new List<string>(item);
            // Unlike minzu, empty text is not skipped, so an empty entry can be prepended once and
            // is found on later opens.
            string str = c.Text;
            if (item.Any((string s) => s == str))
            {
                return;
            }
            item.Insert(0, str);
            daibiaotuan.ItemsSource = item;
        }


        private void TextBox_LostFocus(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// Opens Explorer on the folder of the list selected in namelist, creating it if needed;
        /// photos placed there as &lt;Numbering&gt;&lt;Name&gt;.jpg are the ones
        /// dataGrid_SelectionChanged finds.
        /// </summary>
        private void BtnDRTP(object sender, RoutedEventArgs e)
        {
            if (namelist.SelectedItem != null)
            {
                ListNumber list = namelist.SelectedItem as ListNumber;
                string path = Directory.GetCurrentDirectory() + @"\image";
                if (!Directory.Exists(path))
                {
                    Directory.CreateDirectory(path);
                }
                string path2 = path + @"\" + list.ID.ToString();
                if (!Directory.Exists(path2))
                {
                    Directory.CreateDirectory(path2);
                }
                Process.Start("Explorer.exe", path2);
            }
        }
    }
    /// <summary>
    /// 用于对PersonnelManagement去重
    /// </summary>
    public class PersonnelManagementComparer : IEqualityComparer<PersonnelManagement>
    {
        /// <summary>
        /// 判断是否相等
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <returns></returns>
        public bool Equals(PersonnelManagement x, PersonnelManagement y)
        {
            // Two nulls or the same object are equal; otherwise only Numbering is compared.
            // Example: two people with Numbering 001 and different names count as one, so Distinct
            // keeps the first.
            if (ReferenceEquals(x, y)) return true;

            if (x == null || y == null) return false;

            return x.Numbering == y.Numbering;
        }

        /// <summary>
        /// 获取哈希码
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public int GetHashCode(PersonnelManagement obj)
        {
            // Null objects and null Numbering both hash to 0, consistent with Equals, which treats
            // two null Numbering values as equal.
            if (obj == null) return 0;
            int hashProductsName = obj.Numbering == null ? 0 : obj.Numbering.GetHashCode();
            return hashProductsName;
        }
    }
}
