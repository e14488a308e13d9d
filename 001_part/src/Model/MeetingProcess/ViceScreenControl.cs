/*
 * Builds a secondary-screen preview window for one step of a meeting process, then shows and hides
 * that window. The constructor copies the step's sequence number, type and item name. Jiazai then
 * finds the layout whose ID equals the step's Leixing_ID and paints a canvas with its background,
 * images and texts read through App.SQL. The canvas becomes the Preview window's content. The
 * operation methods show or hide the window and keep Status and the Btn_1 label in step, so bound
 * buttons update through PropertyChanged.
 */
using Designer.Controls;
using Designer.ViewModel;
using SQLHelper.DataClass.ConferenceProcedure;
using SQLHelper.DataClass.ViceScreen;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using 数字表决系统.View.Windows;

namespace 数字表决系统.Model.MeetingProcess
{
    public class ViceScreenControl : IMeetingProcess, INotifyPropertyChanged
    {
        /// <summary>  
        /// 会议类型标识
        /// </summary>
        private string classtype = "ViceScreenControl";
        public string ClassType { get => classtype; set { classtype = value; OnPropertyChanged(new PropertyChangedEventArgs("ClassType")); } }
        private string leixing = "";
        private string xiangmuMC = "";
        /// <summary>
        /// Status starts at 1, before the window is first shown. Operation_1 and Operation_2 set it
        /// to 2 when they show the window, and Operation_4 sets it to 3 when it hides the window.
        /// </summary>
        private int status = 1;
        /// <summary>
        /// The button labels are read from application resources at construction, and FindResource
        /// throws if a key is absent.
        /// </summary>
        private string btn_1 = App.Current.FindResource("huiyijinchenganniudkfp").ToString();
        private string btn_2 = App.Current.FindResource("huiyijinchenganniucxzx").ToString();
        private string btn_3 = App.Current.FindResource("huiyijinchenganniuhcbj").ToString();
        private string btn_4 = App.Current.FindResource("huiyijinchenganniujsfp").ToString();
        private Preview pw;
        public ViceScreenControl(ConferenceProcedureList cfpl)
        {
            xuhao = cfpl.Xuhao;
            leixing = cfpl.Leixing;
            xiangmuMC = cfpl.XiangmuMC;
            // pw is created before Jiazai runs, because Jiazai writes the layout into pw's
            // DataContext and Content, not only into the window passed in.
            pw = new Preview();
            Jiazai(cfpl.Leixing_ID, pw);
        }
        private int xuhao;
        public int Xuhao
        {
            get { return xuhao; }
            set { xuhao = value; }

        }
        public string Leixing
        {
            get { return leixing; }
            set { leixing = value; }
        }
        public string XiangmuMC
        {
            get { return xiangmuMC; }
            set { xiangmuMC = value; }

        }
        public void OpenWnd()
        {
            if (pw != null) pw.Show();
        }
        public void Operation_1()
        {
            if (pw == null) return;
            // An odd Status (1 before the first show, 3 after Operation_4) first stretches the
            // canvas to the window's current size. With Status 2 the block is skipped and the
            // window is only shown.
            if (Status % 2 == 1)
            {
                Status = 2;
                Designer.ViewModel.PreviewViewModel datacontext = pw.DataContext as Designer.ViewModel.PreviewViewModel;
                datacontext.DesignerCanvas.Width = pw.Width;
                datacontext.DesignerCanvas.Height = pw.Height;
                datacontext.DesignerCanvas.UpdateLayout();
                pw.ShowWindow();
                Btn_1 = App.Current.FindResource("huiyijinchenganniuzzzx").ToString();
            }
            pw.ShowWindow();
            Btn_1 = App.Current.FindResource("huiyijinchenganniuzzzx").ToString();
            // Besides this object's Status, the application-wide App.Status is also set to 2.
            App.Status = 2;

        }
        public void Operation_2()
        {
            // Only a hidden window (Status 3) is shown again; from 1 or 2 nothing happens. Unlike
            // Operation_1, the canvas is not resized here.
            if (Status == 3)
            {
                Status = 2;
                pw.ShowWindow();
                Btn_1 = App.Current.FindResource("huiyijinchenganniuzzzx").ToString();
                App.Status = 2;
            }
        }
        public void Operation_3()
        {
        }
        public void Operation_4()
        {
            // Btn_1 returns to its initial label, and Status 3 makes the next Operation_1 resize
            // the canvas again.
            pw.Hide();
            Status = 3;
            Btn_1 = App.Current.FindResource("huiyijinchenganniudkfp").ToString();
        }

        public void Close()
        {
            // Close hides the window and resets the label but leaves Status as it was. After Close
            // from Status 2, Operation_2 will not show the window again, and Operation_1 shows it
            // without resizing.
            pw.Hide();
            Btn_1 = App.Current.FindResource("huiyijinchenganniudkfp").ToString();
        }
        public int Status
        {
            get { return status; }
            set { status = value; OnPropertyChanged(new PropertyChangedEventArgs("Status")); }
        }
        public string Btn_1
        {
            get { return btn_1; }
            set { btn_1 = value; OnPropertyChanged(new PropertyChangedEventArgs("Btn_1")); }
        }
        public string Btn_2
        {
            get { return btn_2; }
            set { btn_2 = value; OnPropertyChanged(new PropertyChangedEventArgs("Btn_2")); }
        }
        public string Btn_3
        {
            get { return btn_3; }
            set { btn_3 = value; OnPropertyChanged(new PropertyChangedEventArgs("Btn_3")); }
        }

        public string Btn_4
        {
            get { return btn_4; }
            set { btn_4 = value; OnPropertyChanged(new PropertyChangedEventArgs("Btn_4")); }
        }



        private void Jiazai(string id, Preview newp)
        {
            // First throws InvalidOperationException when no layout in App.listViceScreen has this
            // ID.
            var matches = App.listViceScreen.Where(s => s.ID == id);
            var viceScreen = matches.First();
            var designerCanvas = new DesignerCanvas()
            {
                Background = new SolidColorBrush((Color)(System.Windows.Media.ColorConverter.ConvertFromString(viceScreen.Background))),
                Width = viceScreen.Width,
                Height = viceScreen.Height,
                MinHeight = viceScreen.Height,
                MinWidth = viceScreen.Width
            };
            designerCanvas.UpdateLayout(); //更新布局
            // ImagePath holds the image bytes; when present, the decoded image replaces the color
            // background set above.
            if (viceScreen.ImagePath != null)
            {
                try
                {
                    MemoryStream ms = new MemoryStream(viceScreen.ImagePath);
                    var bitmapSource = new BitmapImage();
                    bitmapSource.BeginInit();
                    bitmapSource.StreamSource = ms;
                    // OnLoad decodes the whole image during EndInit, which is why the stream can
                    // be disposed right afterwards.
                    bitmapSource.CacheOption = BitmapCacheOption.OnLoad;
                    bitmapSource.EndInit();
                    ms.Dispose();
                    var imageBrush = new ImageBrush();
                    imageBrush.ImageSource = bitmapSource;
                    designerCanvas.Background = imageBrush;
                }
                catch (Exception ex)
                {
                    // Any decode failure is rethrown as a plain Exception whose message is the
                    // full text of the original exception, so the original exception type is lost.
                    throw new Exception(ex.ToString());
                }
            }
            else
            {
                designerCanvas.Background = new SolidColorBrush((Color)(System.Windows.Media.ColorConverter.ConvertFromString(viceScreen.Background)));
            }

            // The window takes the layout's own size; for example, a 1920 by 1080 layout gives a
            // 1920 by 1080 window.
            newp.Width = viceScreen.Width;
            newp.Height = viceScreen.Height;
            designerCanvas.HorizontalAlignment = HorizontalAlignment.Left;
            designerCanvas.VerticalAlignment = VerticalAlignment.Top;

            List<ViceScreen_Image> image = App.SQL.GetViceScreen_Image(viceScreen.ID);
            List<ViceScreen_Text> text = App.SQL.GetViceScreen_Text(viceScreen.ID);
            // Each stored image becomes a DesignerItem with the stored width and height, placed at
            // its X,Y. A null Image leaves the control without a picture.
            foreach (var i in image)
            {
                var imageItem = new DesignerItem();
                var imageControl = new ImageControl();
                if (i.Image != null) imageControl.SetImage(i.Image);
                imageItem.Height = i.Height;
                imageItem.Width = i.Width;
                // Hit testing is off, so the displayed control receives no mouse input.
                imageControl.IsHitTestVisible = false;
                imageItem.Content = imageControl;
                designerCanvas.AddItem(imageItem, i.X, i.Y);
            }
            foreach (var i in text)
            {
                var textItem = new DesignerItem();
                var textControl = new TextControl();
                textItem.Height = i.Height;
                textItem.Width = i.Width;
                textControl.IsHitTestVisible = false;
                TextControlViewModel t = new TextControlViewModel();
                t._Text = i.Text;
                t._FontFamily = new FontFamily(i.FontFamily);
                t._FontSize = i.Fontsize;
                t._Foreground = new SolidColorBrush((Color)(System.Windows.Media.ColorConverter.ConvertFromString(i.Foreground)));
                TextAlignment alignment = TextAlignment.Left;
                // Matching is case-sensitive: "Center" gives Center, while "center" or any unknown
                // value keeps the Left default.
                switch (i.Alignment)
                {
                    case "Center": alignment = TextAlignment.Center; break;
                    case "Justify": alignment = TextAlignment.Justify; break;
                    case "Left": alignment = TextAlignment.Left; break;
                    case "Right": alignment = TextAlignment.Right; break;
                    default: break;
                }
                t._Alignment = alignment;
                textControl.DataContext = t;
                textItem.Content = textControl;
                designerCanvas.AddItem(textItem, i.X, i.Y); // 添加元素到指定位置
            }
            // The canvas is measured against the layout size. When called from the constructor,
            // newp and pw are the same window, so sizing newp and filling pw affect one window.
            designerCanvas.Measure(new Size(viceScreen.Width, viceScreen.Height));
            var pvm = new PreviewViewModel();
            pvm.DesignerCanvas = designerCanvas;
            pw.DataContext = pvm;
            pw.UpdateLayout();
            pw.Content = designerCanvas;
        }

        // 实现INotifyPropertyChanged接口中的PropertyChanged事件
        /// <summary>
        /// 绑定更新时间
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        public void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            // The event is raised only when a handler is attached. The Xuhao, Leixing and
            // XiangmuMC setters do not call this method, so bindings to them are not refreshed.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, e);
            }
        }
        public void Updata()
        {

        }

    }
}
