/*
 * Lists completed meetings that include voting, scoring, manual or election procedures, and lets
 * the user export one of them as a Word document, convert it to PDF, or preview it as XPS. Init
 * builds the grid rows from App.conference and the procedure lists read through App.SQL. The PDF
 * and preview handlers store the selected row and a temp file path in fields, then start a worker
 * thread and show a wait dialog. The worker runs its work on the UI thread through
 * Dispatcher.Invoke, writes the Word file through Daochuword, converts it, and closes the wait
 * dialog whether the steps succeed or fail. Temp files are kept under temp\word in the current
 * directory, and the constructor empties that folder in the background.
 */
using System;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using 数字表决系统.Model.StatisticsReportControls;
using 数字表决系统.Model.Windows.WaittingWnd;
using 数字表决系统.Model.StatisticsReportControls.OpenXMLHelper;
using System.Collections.ObjectModel;
using System.IO;
using 数字表决系统.Model.StatisticsReportControls.XPSHelper;
using SQLHelper.DataClass.ConferenceProcedure;
using System.Windows.Xps.Packaging;
using 数字表决系统.View.Windows.WordYulan;
using System.Windows.Xps;
using System.Printing;
using System.Windows.Xps.Serialization;

namespace 数字表决系统.View.ViewPage
{
    /// <summary>
    /// 统计报表.xaml 的交互逻辑
    /// </summary>
    public partial class StatisticsReport : Page
    {
        /// <summary>
        /// Selected row for the PDF export. BtnDCPDF sets it before starting the thread, and
        /// ExportPDF reads it.
        /// </summary>
        CompletedProjects completedprojectsPDF;
        /// <summary>
        /// Selected row for the preview. BtnYL sets it, and ExportXPS reads it.
        /// </summary>
        CompletedProjects completedprojectsXPS;
        /// <summary>
        /// Temp Word file that the PDF conversion reads from. savePDF holds the target path the
        /// user chose in the save dialog.
        /// </summary>
        string pathPDF = "";
        string savePDF = "";
        /// <summary>
        /// Temp Word file for the preview. The XPS output is written next to it, under the same
        /// name with ".xps" appended.
        /// </summary>
        string pathword = "";
        string saveXPS = "";
        public StatisticsReport()
        {
            InitializeComponent();
            // Cleared on a separate thread so that opening the page does not wait on file
            // deletion; an exception thrown by DelectDir on that thread is caught in ClearCache.
            Thread clear = new Thread(ClearCache);
            clear.Start();
        }
        /// <summary>
        /// Rebuilds the grid's ItemsSource. Each completed conference with at least one procedure
        /// of the four handled types becomes one row.
        /// </summary>
        public void Init()
        {
            //筛选出已完成的项目
            var data = App.conference.Where(s => s.Zhuangtai == "已完成" || s.Zhuangtai ==  Application.Current.FindResource("Conferenceyiwancheng").ToString());
            // With no completed conferences the method returns without touching ItemsSource, so
            // the grid keeps whatever rows it showed before.
            if (data.Count() == 0)
                return;
            //筛选出包含表决和评分的项目
            System.Collections.ObjectModel.ObservableCollection<CompletedProjects> Custdata222 = new ObservableCollection<CompletedProjects>();
            // The counter only advances for conferences that pass IsCunzai, so row numbers have no
            // gaps. For example, with three completed conferences where only the first and third
            // have matching procedures, the rows are numbered 1 and 2.
            int xuhao = 1;
            foreach (var item in data)
            {
                ObservableCollection<ConferenceProcedureList> conferenceprocedurelist = App.SQL.GetConferenceProcedureList(item.ID);
                if (IsCunzai(conferenceprocedurelist))
                {
                    CompletedProjects completedprojects = new CompletedProjects();
                    completedprojects.Xuhao =xuhao++;
                    completedprojects.Jinchengmingcheng = item.Mingcheng;
                    completedprojects.Yianxiangmu = new ObservableCollection<IsCheck>();
                    // ToShortDateString formats the date using the current culture.
                    completedprojects.Datatime = item.UseDateTime.ToShortDateString();//取日期
                    completedprojects.Caozuoyuan = item.Username;
                    completedprojects.Huiyibianhao = item.Huiyibianhao;
                    completedprojects.Zhuchiren = item.Zhuchiren;
                    completedprojects.Huiyishijian = item.Huiyishijian;
                    completedprojects.Huiyidizhi = item.Huiyidizhi;
                    foreach (var item2 in conferenceprocedurelist)
                    {
                        // Procedures of any other type are skipped. The entries are added in the
                        // same order as the list returned by GetConferenceProcedureList.
                        switch (item2.Leixing)
                        {
                            case "表决":
                                completedprojects.Yianxiangmu.Add(new VoteCheck() {LeixingID=item2.Leixing_ID,JinchengID=item2.ConferenceProcedureArchive_Xuhao, Xuhao = item2.Xuhao.ToString()});
                                break;
                            case "评分":
                                completedprojects.Yianxiangmu.Add(new ScoreCheck() { LeixingID = item2.Leixing_ID, JinchengID = item2.ConferenceProcedureArchive_Xuhao, Xuhao = item2.Xuhao.ToString()});
                                break;
                            case "人工":
                                completedprojects.Yianxiangmu.Add(new ArtificialCheck() { LeixingID = item2.Leixing_ID, JinchengID = item2.ConferenceProcedureArchive_Xuhao, Xuhao = item2.Xuhao.ToString()});
                                break;
                            case "选举":
                                completedprojects.Yianxiangmu.Add(new ElectionCheck() { LeixingID = item2.Leixing_ID, JinchengID = item2.ConferenceProcedureArchive_Xuhao, Xuhao = item2.Xuhao.ToString()});
                                break;
                        }
                    }
                    Custdata222.Add(completedprojects);
                }
            }
            datagrid.ItemsSource = Custdata222;
        } 
        /// <summary>
        /// Returns true when at least one procedure has one of the four types that Init's switch
        /// handles. An empty list returns false.
        /// </summary>
        bool IsCunzai(System.Collections.ObjectModel.ObservableCollection<ConferenceProcedureList> custdata)
        {
            bool re = false;
            int conferenceprocedurebiaojue = custdata.Where(s => s.Leixing == "表决").Count();
            int conferenceprocedurepingfen = custdata.Where(s => s.Leixing == "评分").Count();
            int conferenceprocedurerengong = custdata.Where(s => s.Leixing == "人工").Count();
            int conferenceprocedurexuanju = custdata.Where(s => s.Leixing == "选举").Count();
            if (conferenceprocedurebiaojue + conferenceprocedurepingfen + conferenceprocedurerengong + conferenceprocedurexuanju > 0)
                re = true;
            return re;
        }
        /// <summary>
        /// The query button reloads the grid from the current data.
        /// </summary>
        void BtnCXJG(object sender, RoutedEventArgs e)
        {
            Init();
        }
        /// <summary>
        /// Exports the selected row straight to a .docx file on the UI thread, with no wait dialog.
        /// </summary>
        void BtnDC(object sender, RoutedEventArgs e)
        {
            // If nothing is selected, or the selection is not a CompletedProjects row, the method
            // does nothing.
            if (datagrid.SelectedItem == null || !(datagrid.SelectedItem is CompletedProjects))
                return;
            CompletedProjects SelectItem = datagrid.SelectedItem as CompletedProjects;
            Microsoft.Win32.SaveFileDialog dialog = new Microsoft.Win32.SaveFileDialog();
            dialog.FileName = SelectItem.Jinchengmingcheng;
            dialog.DefaultExt = ".docx";
            dialog.Filter = (string)this.FindResource("StatisticsReportWordwendang") + " (.docx)|*.docx";
            bool? saveRes = dialog.ShowDialog();
            // ShowDialog returns false when the user cancels, so nothing is written in that case.
            if (saveRes != null && saveRes == true)
            {
                //用户选择了保存路径
                string filepath = dialog.FileName;
                try
                {
                    WordHelper.CreateWordprocessingDocument(filepath, SelectItem);
                    MessageBox.Show((string)this.FindResource("StatisticsReportdaochuchenggong"));
                }
                catch (Exception e1)
                {
                    MessageBox.Show((string)this.FindResource("StatisticsReportshujudiushi"));
                    // Deletes a partly written file so that a broken .docx is not left at the
                    // user's chosen path.
                    if (File.Exists(filepath))
                        File.Delete(filepath);
                }
            }
        }
        /// <summary>
        /// Works like BtnDC's write step, but instead of showing a message it throws a new
        /// exception carrying the localized message. Callers therefore show only that text.
        /// </summary>
        void Daochuword(string filepath,CompletedProjects completedprojects)
        {
            try
            {
                WordHelper.CreateWordprocessingDocument(filepath, completedprojects);
            }
            catch (Exception es)
            {
                if (File.Exists(filepath))
                    File.Delete(filepath);
                throw new Exception((string)this.FindResource("StatisticsReportshujudiushi"));
            }
        }
        /// <summary>
        /// Runs on a worker thread, but the whole body is passed to Dispatcher.Invoke. The Word
        /// writing and the conversion therefore run on the UI thread, and the worker only waits for
        /// them to finish.
        /// </summary>
        private void ExportPDF()
        {
            this.Dispatcher.Invoke(new Action(() =>
            {
                try
                {
                    Daochuword(pathPDF, completedprojectsPDF);
                }
                catch (Exception ew)
                {
                    MessageBox.Show(ew.Message);
                    WaittingDlgHelper.CloseWaitDialog(App.Current.MainWindow);
                    // Returning here skips the conversion, which would otherwise try to read a
                    // Word file that was never written.
                    return;
                }
                try
                {
                    // Reads the temp Word file at pathPDF and writes the PDF to the path the user
                    // chose.
                    WordToXps.ConvertToPDF(pathPDF, savePDF);
                }
                catch (Exception es)
                {
                    MessageBox.Show(es.Message);
                    WaittingDlgHelper.CloseWaitDialog(App.Current.MainWindow);
                    return ;
                }
                WaittingDlgHelper.CloseWaitDialog(App.Current.MainWindow);
            }));
        }
        /// <summary>
        /// Unlike BtnDC, this handler writes the Word file to a temp location first and converts it
        /// to the chosen PDF path on the worker thread.
        /// </summary>
        void BtnDCPDF(object sender, RoutedEventArgs e)
        {
            if (datagrid.SelectedItem == null || !(datagrid.SelectedItem is CompletedProjects))
                return;
            CompletedProjects SelectItem = datagrid.SelectedItem as CompletedProjects;
            Microsoft.Win32.SaveFileDialog dialog = new Microsoft.Win32.SaveFileDialog();
            dialog.FileName = SelectItem.Jinchengmingcheng + ".pdf";
            dialog.DefaultExt = ".pdf";
            bool? saveRes = dialog.ShowDialog();
            if (saveRes != null && saveRes == true)
            {
                // The temp file is named with the id returned by Getnewid and has no extension,
                // for example temp\word\<id>. ClearCache later removes it together with the rest
                // of the folder.
                string last1 = Directory.GetCurrentDirectory() + "\\temp\\word\\";
                if(!Directory.Exists(last1))
                Directory.CreateDirectory(last1);
                string last2 = App.SQL.Getnewid();
                last1 += last2;
                // These fields must be set before the thread starts, because ExportPDF reads them
                // rather than taking parameters.
                completedprojectsPDF = SelectItem;
                savePDF = dialog.FileName;
                pathPDF = last1;
                Thread t = new Thread(new ThreadStart(ExportPDF));
                // The priority only applies to the worker thread, which spends its time waiting
                // inside Dispatcher.Invoke.
                t.Priority = ThreadPriority.Highest;
                t.Start();
                WaittingDlgHelper.ShowWaitDialog(App.Current.MainWindow, "", "", "", 5, 0, 0);
            }
        }
        /// <summary>
        /// Writes the temp Word file, converts it to XPS next to it, and loads the result into a
        /// YuLan window. For example, temp\word\&lt;id&gt; becomes temp\word\&lt;id&gt;.xps.
        /// </summary>
        private void ExportXPS()
        {
            this.Dispatcher.Invoke(new Action(() =>
            {
                try
                {
                    Daochuword(pathword, completedprojectsXPS);
                }
                catch (Exception e1)
                {
                    MessageBox.Show(e1.Message);
                    WaittingDlgHelper.CloseWaitDialog(App.Current.MainWindow);
                    return;
                }
                YuLan yulan = new YuLan();
                try
                {
                    WordToXps.Convert(pathword, pathword + ".xps");
                    // The XpsDocument is opened read-only and is not closed here, because the
                    // viewer reads its pages from it.
                    XpsDocument doc = new XpsDocument(pathword + ".xps", FileAccess.Read);
                    yulan.DocumentViewer.Document = doc.GetFixedDocumentSequence();
                }
                catch (Exception e1)
                {
                    MessageBox.Show(e1.Message);
                    WaittingDlgHelper.CloseWaitDialog(App.Current.MainWindow);
                    return;
                }
                WaittingDlgHelper.CloseWaitDialog(App.Current.MainWindow);
                // The preview window is only shown after the wait dialog has closed and the
                // document loaded without error.
                yulan.Show();
            }));
        }
        /// <summary>
        /// Preview needs no save dialog. It uses the same temp path scheme as BtnDCPDF, and the
        /// result appears in a window instead of being saved.
        /// </summary>
        void BtnYL(object sender, RoutedEventArgs e)
        {
            if (datagrid.SelectedItem == null || !(datagrid.SelectedItem is CompletedProjects))
                return;
            CompletedProjects SelectItem = datagrid.SelectedItem as CompletedProjects;
            string last1 = Directory.GetCurrentDirectory() + "\\temp\\word\\";
            if (!Directory.Exists(last1))
                Directory.CreateDirectory(last1);
            string last2 = App.SQL.Getnewid();
            last1 += last2;
            pathword = last1;
            completedprojectsXPS = SelectItem;
            Thread t = new Thread(new ThreadStart(ExportXPS));
            t.Priority = ThreadPriority.Highest;
            t.Start();
            WaittingDlgHelper.ShowWaitDialog(App.Current.MainWindow, "", "", "", 5, 0, 0);
        }
        /// <summary>
        /// Empties srcPath but keeps the folder itself. Subfolders are deleted recursively together
        /// with their contents.
        /// </summary>
        public static void DelectDir(string srcPath)
        {
            try
            {
                DirectoryInfo dir = new DirectoryInfo(srcPath);
                FileSystemInfo[] fileinfo = dir.GetFileSystemInfos();  //返回目录中所有文件和子目录
                foreach (FileSystemInfo i in fileinfo)
                {
                    if (i is DirectoryInfo)            //判断是否文件夹
                    {
                        DirectoryInfo subdir = new DirectoryInfo(i.FullName);
                        subdir.Delete(true);          //删除子目录和文件
                    }
                    else
                    {
                        File.Delete(i.FullName);      //删除指定文件
                    }
                }
            }
            catch (Exception e)
            {
                // The exception is rethrown unchanged, so the first entry that cannot be deleted
                // stops the loop and any later entries are left in place.
                throw;
            }
        }
        void ClearCache()
        {
            // The path has no trailing separator, unlike the temp paths built by the export
            // handlers, but it points to the same folder.
            string sCacheDir = Directory.GetCurrentDirectory() + "\\temp\\word";
            if (Directory.Exists(sCacheDir))
            {
                try
                {
                    DelectDir(sCacheDir);
                }
                catch (Exception)
                {
                    // A file still in use is left for a later clearing.
                }
            }
        }

    }
}
