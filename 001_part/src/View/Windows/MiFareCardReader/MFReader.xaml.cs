/*
 * Backs a card reader window. MFReader creates a MainWindowViewModel, makes it the window's
 * DataContext and sends its read, write, initialize and general-card button clicks to it. The view
 * model builds one MiFareCardHelper and hands it a reference to itself, and it exposes bindable
 * state: reader name and list, host and unit IDs, selection, card state and result text. Each card
 * operation goes through a try/catch that shows the exception message in a MessageBox, prefixed
 * with the operation's name, so a helper failure does not propagate out of the click handler.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace 会议表决系统.View.Windows.MiFareCardReader
{
    public class MainWindowViewModel : ViewModelBase
    {
        /// <summary>
        /// The single helper instance; ReadCard, WriteCard, IntiCard and Init all delegate to it.
        /// </summary>
        private MiFareCardHelper MiFareCardHelper = null;

        public MainWindowViewModel()
        {
            // Field initializers run before this body, so every backing field below already holds
            // its default when the helper receives this.
            this.MiFareCardHelper = new MiFareCardHelper(this);
        }

        /// <summary>
        /// Display text shown until something assigns a reader name.
        /// </summary>
        private string connectdReaderName = "未连接";
        public string ConnectdReaderName
        {
            get { return connectdReaderName; }
            set { connectdReaderName = value; this.OnPropertyChanged("ConnectdReaderName"); }
        }

        /// <summary>
        /// Adding to or removing from this collection notifies bindings through
        /// ObservableCollection; the setter is only needed to swap in a whole new list.
        /// </summary>
        private System.Collections.ObjectModel.ObservableCollection<string> readerList = new System.Collections.ObjectModel.ObservableCollection<string>();
        public System.Collections.ObjectModel.ObservableCollection<string> ReaderList
        {
            get { return readerList; }
            set { readerList = value; this.OnPropertyChanged("ReaderList"); }
        }

        /// <summary>
        /// Host and unit numbers both start at 1, not 0.
        /// </summary>
        private int hostID = 1;
        public int HostID
        {
            get { return hostID; }
            set { hostID = value; this.OnPropertyChanged("HostID"); }
        }

        private int unitID = 1;
        public int UnitID
        {
            get { return unitID; }
            set { unitID = value; this.OnPropertyChanged("UnitID"); }
        }

        /// <summary>
        /// In the shown code only GeneralCardClick assigns this, and only ever to true; nothing
        /// here sets it back to false.
        /// </summary>
        private bool generalCard = false;
        public bool GeneralCard
        {
            get { return generalCard; }
            set { generalCard = value; this.OnPropertyChanged("GeneralCard"); }
        }

        private string chooseName = "";
        public string ChooseName
        {
            get { return chooseName; }
            set { chooseName = value; this.OnPropertyChanged("ChooseName"); }
        }

        /// <summary>
        /// -1 is the WPF selector convention for no selected item.
        /// </summary>
        private int selectedIndex = -1;
        public int SelectedIndex
        {
            get { return selectedIndex; }
            set { selectedIndex = value; this.OnPropertyChanged("SelectedIndex"); }
        }

        private string readerState = "无卡";
        public string ReaderState
        {
            get { return readerState; }
            set { readerState = value; this.OnPropertyChanged("ReaderState"); }
        }

        private string operatingResult = "";
        public string OperatingResult
        {
            get { return operatingResult; }
            set { operatingResult = value; this.OnPropertyChanged("OperatingResult"); }
        }

        /// <summary>
        /// Errors from the helper are caught here, so the calling click handler never sees an
        /// exception.
        /// </summary>
        public void ReadCard()
        {
            try
            {
                this.MiFareCardHelper.ReadData();
            }
            catch (Exception ex)
            {
                System.Windows.MessageBox.Show("ReadCard:" + ex.Message);
            }
        }

        public void WriteCard()
        {
            try
            {
                this.MiFareCardHelper.WriteData();
            }
            catch (Exception ex)
            {
                System.Windows.MessageBox.Show("WriteCard:" + ex.Message);
            }
        }

        /// <summary>
        /// Delegates to the helper's InitCard; the MessageBox prefix uses this method's own name.
        /// </summary>
        public void IntiCard()
        {
            try
            {
                this.MiFareCardHelper.InitCard();
            }
            catch (Exception ex)
            {
                System.Windows.MessageBox.Show("IntiCard:" + ex.Message);
            }
        }

        /// <summary>
        /// Wraps the helper's Init with the same catch-and-show pattern as the card operations.
        /// </summary>
        public void Init()
        {
            try
            {
                this.MiFareCardHelper.Init();
            }
            catch (Exception ex)
            {
                System.Windows.MessageBox.Show("Init:" + ex.Message);
            }
        }
    }

    /// <summary>
    /// MFReader.xaml 的交互逻辑
    /// </summary>
    public partial class MFReader : Window
    {
        /// <summary>
        /// Assigned in the constructor after InitializeComponent; each handler returns early while
        /// it is still null.
        /// </summary>
        private MainWindowViewModel viewmodel = null;
        public MFReader()
        {
            InitializeComponent();
            viewmodel = new MainWindowViewModel();
            // Bindings in the XAML resolve against this view model from here on.
            this.DataContext = viewmodel;
        }

        /// <summary>
        /// Closes the window without touching the view model or the helper.
        /// </summary>
        private void ButtonBase_OnClick(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void ReadCard(object sender, RoutedEventArgs e)
        {
            if(viewmodel == null)
                return;
            viewmodel.ReadCard();
        }

        private void WriteCard(object sender, RoutedEventArgs e)
        {
            if (viewmodel == null)
                return;
            viewmodel.WriteCard();
        }

        private void InitCard(object sender, RoutedEventArgs e)
        {
            if (viewmodel == null)
                return;
            viewmodel.IntiCard();
        }

        /// <summary>
        /// Only flags the mode on the view model; no card operation runs here.
        /// </summary>
        private void GeneralCardClick(object sender, RoutedEventArgs e)
        {
            if (viewmodel == null)
                return;
            viewmodel.GeneralCard = true;
        }
    }
}
