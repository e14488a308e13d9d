using System.Collections.ObjectModel;
using PCSC;

namespace 会议表决系统.View.Windows.MiFareCardReader
{
    /// <summary>
    /// 射频卡读写: drives the PC/SC reader for MFReader. The card's data block (block 4, sector 1,
    /// key A FF FF FF FF FF FF) holds the host ID (bytes 0-1), the unit ID (bytes 2-3) and the
    /// general-card flag (byte 4).
    /// </summary>
    public class MiFareCardHelper
    {
        private const int DataBlock = 4;
        private static readonly byte[] KeyA = { 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF };
        private readonly MainWindowViewModel viewmodel;

        public MiFareCardHelper(MainWindowViewModel viewmodel)
        {
            this.viewmodel = viewmodel;
        }

        /// <summary>
        /// Lists the readers and connects the first one.
        /// </summary>
        public void Init()
        {
            viewmodel.ReaderList = new ObservableCollection<string>(CardReader.GetReaderNames());
            if (viewmodel.ReaderList.Count == 0)
            {
                viewmodel.SelectedIndex = -1;
                viewmodel.ConnectdReaderName = "未连接";
                return;
            }
            viewmodel.SelectedIndex = 0;
            viewmodel.ConnectdReaderName = viewmodel.ReaderList[0];
            viewmodel.ReaderState = new CardReader(viewmodel.ConnectdReaderName).CardPresent ? "有卡" : "无卡";
        }

        public void ReadData()
        {
            CardReader reader = Open();
            if (reader == null) return;
            byte[] data = reader.ReadBlock(DataBlock);
            viewmodel.HostID = (data[0] << 8) | data[1];
            viewmodel.UnitID = (data[2] << 8) | data[3];
            viewmodel.GeneralCard = data[4] == 1;
            viewmodel.OperatingResult = "读卡成功";
        }

        public void WriteData()
        {
            CardReader reader = Open();
            if (reader == null) return;
            byte[] data = new byte[CardReader.BlockSize];
            data[0] = (byte)(viewmodel.HostID >> 8);
            data[1] = (byte)viewmodel.HostID;
            data[2] = (byte)(viewmodel.UnitID >> 8);
            data[3] = (byte)viewmodel.UnitID;
            data[4] = (byte)(viewmodel.GeneralCard ? 1 : 0);
            reader.WriteBlock(DataBlock, data);
            viewmodel.OperatingResult = "写卡成功";
        }

        /// <summary>
        /// Clears the card's data block.
        /// </summary>
        public void InitCard()
        {
            CardReader reader = Open();
            if (reader == null) return;
            reader.WriteBlock(DataBlock, new byte[CardReader.BlockSize]);
            viewmodel.OperatingResult = "初始化成功";
        }

        /// <summary>
        /// The selected reader (the readers are listed first if that wasn't done yet), authenticated
        /// for the data block; null (state shown) when no reader is selected or no card lies on it.
        /// </summary>
        private CardReader Open()
        {
            if (viewmodel.ReaderList.Count == 0) Init();
            if (viewmodel.SelectedIndex < 0 || viewmodel.SelectedIndex >= viewmodel.ReaderList.Count)
            {
                viewmodel.OperatingResult = "未连接读卡器";
                return null;
            }
            CardReader reader = new CardReader(viewmodel.ReaderList[viewmodel.SelectedIndex]);
            viewmodel.ConnectdReaderName = reader.Name;
            if (!reader.CardPresent)
            {
                viewmodel.ReaderState = "无卡";
                viewmodel.OperatingResult = "无卡";
                return null;
            }
            viewmodel.ReaderState = "有卡";
            reader.LoadKey(KeyA);
            reader.Authenticate(DataBlock);
            return reader;
        }
    }
}
