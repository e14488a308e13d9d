/*
 * Lets the user design the layout of a secondary screen: a canvas of text and image items on a
 * solid colour or picture background, sized to a chosen resolution and scaled into a 900 by 700
 * view area. Layouts are listed in a grid and can be loaded back, saved as new records,
 * overwritten in place or deleted, all through App.SQL, with the layout row, its text items and
 * its image items kept in three tables linked by the layout ID. The fields vsm, IsUsed and
 * loadvicescreen carry the background state and the last loaded or saved record between the save
 * paths. The run flag keeps programmatic changes of the resolution selection from opening the
 * preview window, which is created on first use and shown or hidden according to the text in
 * Yulan.Tag.
 */
using Designer;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using Designer.Controls;
using SQLHelper.DataClass.ViceScreen;
using 数字表决系统.Model;
using 数字表决系统.View.Windows;

namespace 数字表决系统.View.ViewPage.PreparationForTheMeeting
{
    /// <summary>
    /// ViceScreen.xaml 的交互逻辑
    /// </summary>
    public partial class ViceScreen : Page
    {
        /// <summary>
        /// Preview window. It is created on demand by Button_Click or a resolution change; Close
        /// disposes it and clears the field, while CloseYulan only hides it so the instance is
        /// reused.
        /// </summary>
        public Windows.Preview screenzoombox;
        /// <summary>
        /// Working background settings: Background holds a colour name, and ImagePath holds the
        /// path of a picture file chosen since the last load or reset, with "" meaning none was
        /// chosen.
        /// </summary>
        ViceScreenModel vsm = new ViceScreenModel();
        /// <summary>
        /// True while the canvas background is a picture; the save paths then store picture bytes
        /// and pass the flag to AddViceScreen.
        /// </summary>
        private bool IsUsed = false;
        /// <summary>
        /// False during construction and while the selection is set from code, so
        /// Resolutionsetting_SeletionChangedEvent then resizes the canvas without opening the
        /// preview window.
        /// </summary>
        private bool run = false;

        /// <summary>
        /// Record last loaded through BtnJZ or created by Save; BtnBCXG overwrites this record, and
        /// its picture bytes are reused when no new picture file has been chosen.
        /// </summary>
        SQLHelper.DataClass.ViceScreen.ViceScreen loadvicescreen = null;

        public ViceScreen()
        {
            InitializeComponent();
            // Handlers are attached before SetSelection below, so any selection event raised there
            // reaches Resolutionsetting_SeletionChangedEvent while run is still false.
            propertyGrid.CheckedEvent += PropertyGrid_CheckedEvent;
            resolutionsetting.SeletionChangedEvent += Resolutionsetting_SeletionChangedEvent;
            resolutionsetting.ControlresponseEvent += Resolutionsetting_ControlresponseEvent;
            DesignerCanvas.CheckedEvent += DesignerCanvas_CheckedEvent;
            DesignerCanvas.SizeChanged += DesignerCanvas_SizeChanged;
            vsm.Height = (int)DesignerCanvas.ActualHeight;
            vsm.Width = (int)DesignerCanvas.ActualWidth;
            // Starts with no picture file and an AntiqueWhite colour background, the same defaults
            // that BtnQC and BtnQK restore.
            vsm.ImagePath = "";
            vsm.Background = "AntiqueWhite";
            resolutionsetting.SetBrush(DesignerCanvas.Background);
            resolutionsetting.SetSelection();
            imagesetting.ControlresponseEvent += Imagesetting_ControlresponseEvent;
            this.Init();
            // From here on, a resolution change made by the user also opens the preview window.
            run = true;
        }

        /// <summary>
        /// 关闭
        /// </summary>
        public void Close()
        {
            // Clearing the field makes the next preview request build a fresh window.
            if (screenzoombox != null)
            {
                screenzoombox.Close();
                screenzoombox = null;
            }

        }

        /// <summary>
        /// Fills App.listViceScreen and binds it to the grid; the admin account gets every layout,
        /// and any other user gets only the layouts stored under their user name.
        /// </summary>
        public void Init()
        {
            if (App.UserName.Name != "admin")
            {
                App.listViceScreen = App.SQL.GetViceScreen(App.UserName.Name);
            }
            else
            {
                App.listViceScreen = App.SQL.GetViceScreen();
            }
            dataGrid.ItemsSource = App.listViceScreen;
        }

        /// <summary>
        /// The event type is ignored; the sender is taken as a path string and handed to the
        /// canvas.
        /// </summary>
        private void Imagesetting_ControlresponseEvent(int type, object sender)
        {
            DesignerCanvas.ImagePath = (string)sender;
        }

        /// <summary>
        /// Keeps the preview window the same size as the canvas; only the width is compared, but
        /// both dimensions are copied when it differs.
        /// </summary>
        private void DesignerCanvas_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            if (screenzoombox != null)
            {
                if (screenzoombox.Width != DesignerCanvas.ActualWidth)
                {
                    screenzoombox.Width = DesignerCanvas.ActualWidth;
                    screenzoombox.Height = DesignerCanvas.ActualHeight;
                }
            }
        }

        /// <summary>
        /// Selecting a text item on the canvas shows its view model in the property grid, and
        /// PropertyGrid_CheckedEvent sends edits back the other way.
        /// </summary>
        private void DesignerCanvas_CheckedEvent(object sender)
        {
            propertyGrid.DataContext = DesignerCanvas.TextControlViewModel;
            propertyGrid.Update();
        }

        /// <summary>
        /// Type 0 passes a colour name and type 1 passes a picture file path; any other type is
        /// ignored.
        /// </summary>
        private void Resolutionsetting_ControlresponseEvent(int type, object sender)
        {

            switch (type)
            {
                case 0:
                    // ColorConverter accepts names such as "AntiqueWhite" or "#FF0000"; vsm keeps
                    // the string form because that is what Save stores. Switching to a colour
                    // clears IsUsed but leaves vsm.ImagePath as it was.
                    System.Windows.Media.Brush brush = new SolidColorBrush((Color)ColorConverter.ConvertFromString((string)sender));
                    DesignerCanvas.Background = brush;
                    vsm.Background = (string)sender;

                    IsUsed = false;
                    break;
                case 1:

                    // FileShare.ReadWrite lets the file be opened even when another process holds
                    // it open for writing.
                    FileStream fs = new FileStream((string)sender, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.ReadWrite);

                    BitmapImage bitmap = new BitmapImage();
                    bitmap.BeginInit();
                    bitmap.StreamSource = (System.IO.Stream)fs;
                    // OnLoad decodes the whole image during EndInit, so disposing the stream a few
                    // lines later leaves the brush intact.
                    bitmap.CacheOption = BitmapCacheOption.OnLoad;
                    bitmap.EndInit();

                    System.Windows.Media.ImageBrush imgbrush = new ImageBrush();
                    imgbrush.Stretch = Stretch.Fill;
                    imgbrush.ImageSource = (ImageSource)bitmap;
                    DesignerCanvas.Background = (Brush)imgbrush;
                    fs.Dispose();
                    IsUsed = true;
                    // Only the path is kept here; the save paths read the file bytes again at save
                    // time.
                    vsm.ImagePath = (string)sender;
                    break;
            }
        }

        /// <summary>
        /// The selection is either "default" or a "width*height" string in pixels, for example
        /// "1920*1080" giving w = 1920 and h = 1080.
        /// </summary>
        private void Resolutionsetting_SeletionChangedEvent(object sender)
        {
            string select = resolutionsetting.Selection;
            int w = 0; int h = 0;
            if (select == "default")
            {
                // With a single monitor there is no secondary screen to measure, so "default"
                // leaves the canvas unchanged.
                if (System.Windows.Forms.Screen.AllScreens.Length == 1)
                {
                    return;
                }
                // "default" takes the working area of the first non-primary monitor, which
                // excludes areas such as the taskbar.
                System.Windows.Forms.Screen ss = System.Windows.Forms.Screen.AllScreens.Where((s) => s.Primary == false).First();
                w = ss.WorkingArea.Width;
                h = ss.WorkingArea.Height;
            }
            else
            {
                string[] size = select.Split('*');
                w = int.Parse(size[0]);
                h = int.Parse(size[1]);
            }
            // Canvas size is set in device-independent units, converted from the pixel values by
            // the User32 helper.
            DesignerCanvas.Width = User32.User32.ConvertPixelsToDIPixels(w);
            DesignerCanvas.Height = User32.User32.ConvertPixelsToDIPixels(h);

            ScaleTransform t = new ScaleTransform();
            // The two scales are independent, so the canvas always fills 900 by 700 without
            // keeping its aspect ratio: a 1920 by 1080 canvas gives ScaleX 900/1920 = 0.46875 and
            // ScaleY 700/1080 ≈ 0.648.
            t.ScaleX = 900.0 / DesignerCanvas.Width;
            t.ScaleY = 700.0 / DesignerCanvas.Height;
            DesignerCanvas.LayoutTransform = t;

            // While run is false, only the canvas is resized and no preview window is opened.
            if (!run) return;
            if (screenzoombox == null) screenzoombox = new Preview();
            Designer.ViewModel.PreviewViewModel tt = new Designer.ViewModel.PreviewViewModel();
            tt.DesignerScrollViewer = DesignerScrollViewer;
            screenzoombox.DataContext = tt;
            screenzoombox.ShowWindow(DesignerCanvas.Width, DesignerCanvas.Height);
            // This tag value makes the next button click hide the preview.
            Yulan.Tag = "关闭预览";

        }

        /// <summary>
        /// Writes the property grid's edited view model back to the canvas so the selected text
        /// item picks up the changes.
        /// </summary>
        private void PropertyGrid_CheckedEvent(object sender)
        {
            PropertyGrid p = (PropertyGrid)sender;
            DesignerCanvas.TextControlViewModel = (Designer.ViewModel.TextControlViewModel)p.DataContext;
        }

        /// <summary>
        /// 预览方法触发事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            // Toggles on the tag text: the exact string "预 览", including its space, shows the
            // preview, and any other value hides it.
            if (screenzoombox == null) screenzoombox = new Preview();
            if ((string)Yulan.Tag == "预 览")
            {
                // The preview view model is given the canvas's scroll viewer, and ShowWindow
                // receives the canvas size.
                Designer.ViewModel.PreviewViewModel tt = new Designer.ViewModel.PreviewViewModel();
                tt.DesignerScrollViewer = DesignerScrollViewer;
                screenzoombox.DataContext = tt;
                screenzoombox.ShowWindow(DesignerCanvas.Width, DesignerCanvas.Height);
                Yulan.Tag = "关闭预览";
            }
            else
            {
                screenzoombox.Hide();
                Yulan.Tag = "预 览";
            }

        }

        /// <summary>
        /// 关闭预览副屏窗口
        /// </summary>
        public void CloseYulan()
        {
            // Only hides the window, so a later preview reuses the same instance.
            if (screenzoombox == null) return;
            screenzoombox.Hide();
            Yulan.Tag = "预 览";
        }

        /// <summary>
        /// 保存画布内容
        /// </summary>
        public void Save(string code, string name)
        {
            SQLHelper.DataClass.ViceScreen.ViceScreen vs = new SQLHelper.DataClass.ViceScreen.ViceScreen();
            vs.Bianhao = code;
            vs.Mingcheng = name;
            vs.Beizhu = "";
            vs.Height = (int)DesignerCanvas.ActualHeight;
            vs.Width = (int)DesignerCanvas.ActualWidth;
            vs.Background = vsm.Background;
            vs.Username = App.UserName.Name;

            // The ID is fetched before the items are written so each item row can carry it as
            // ViceScreenID.
            vs.ID = App.SQL.Getnewid();
            // Picture bytes are stored only when the background is a picture; for a colour
            // background ImagePath is left unset and only the colour name is saved.
            if (IsUsed)
            {
                // No background file was chosen since loading: the loaded screen's picture is kept.
                if (vsm.ImagePath == "")
                    vs.ImagePath = loadvicescreen.ImagePath;
                else
                {
                    // Reads the whole file into memory; Convert.ToInt32 throws OverflowException
                    // for files longer than int.MaxValue bytes.
                    FileStream fs = new FileStream(vsm.ImagePath, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.ReadWrite);
                    byte[] data = new byte[fs.Length];
                    BinaryReader r = new BinaryReader(fs);
                    data = r.ReadBytes(Convert.ToInt32(fs.Length));
                    fs.Close();
                    vs.ImagePath = data;
                }
            }

            // Remembering the new record makes a later BtnBCXG overwrite this record instead of
            // inserting another one.
            loadvicescreen = vs;
            App.SQL.AddViceScreen(vs, IsUsed);
            // Each child is cast to DesignerItem and saved with its canvas position and rendered
            // size. The first child that is neither a text nor an image control ends the loop, so
            // children after it are not saved.
            foreach (var item in DesignerCanvas.Children)
            {
                if (((DesignerItem)item).Content is TextControl)
                {
                    TextControl t1 = ((DesignerItem)item).Content as TextControl;
                    SQLHelper.DataClass.ViceScreen.ViceScreen_Text s = new SQLHelper.DataClass.ViceScreen.ViceScreen_Text();
                    s.Bianhao = code;
                    s.X = (float)Canvas.GetLeft(item as DesignerItem);
                    s.Y = (float)Canvas.GetTop(item as DesignerItem);
                    s.Width = (float)(item as DesignerItem).ActualWidth;
                    s.Height = (float)(item as DesignerItem).ActualHeight;
                    // Font family and alignment are stored as strings; alignment uses the enum
                    // name, for example "Center", which Load maps back.
                    s.Text = ((Designer.ViewModel.TextControlViewModel)t1.DataContext)._Text;
                    s.FontFamily = ((Designer.ViewModel.TextControlViewModel)t1.DataContext)._FontFamily.ToString();
                    s.Fontsize = (float)((Designer.ViewModel.TextControlViewModel)t1.DataContext)._FontSize;
                    s.Foreground = ((Designer.ViewModel.TextControlViewModel)t1.DataContext).ForeGround;
                    s.Alignment = ((Designer.ViewModel.TextControlViewModel)t1.DataContext)._Alignment.ToString();
                    s.ViceScreenID = vs.ID;
                    App.SQL.AddViceScreen_Text(s);
                }
                else if (((DesignerItem)item).Content is ImageControl)
                {
                    ImageControl i = ((DesignerItem)item).Content as ImageControl;
                    SQLHelper.DataClass.ViceScreen.ViceScreen_Image im = new SQLHelper.DataClass.ViceScreen.ViceScreen_Image();
                    im.Bianhao = code;
                    im.X = (float)Canvas.GetLeft(item as DesignerItem);
                    im.Y = (float)Canvas.GetTop(item as DesignerItem);
                    im.Width = (float)(item as DesignerItem).ActualWidth;
                    im.Height = (float)(item as DesignerItem).ActualHeight;
                    im.ViceScreenID = vs.ID;
                    // An image item without bytes is saved with the flag set to true and no Image
                    // value; Load then leaves such an item empty.
                    if (i.Imagebytes == null || i.Imagebytes.Length == 0)
                    {
                        App.SQL.AddViceScreen_Iamge(im, true);
                    }
                    else
                    {
                        im.Image = i.GetIamgeBytes();
                        App.SQL.AddViceScreen_Iamge(im, false);
                    }
                }
                else
                {
                    break;
                }
            }
            // The list is emptied and refilled by Init, so the grid shows the new record.
            App.listViceScreen.Clear();
            Init();
            
            MessageBox.Show("保存成功！");

        }

        public void Load(SQLHelper.DataClass.ViceScreen.ViceScreen vs, List<SQLHelper.DataClass.ViceScreen.ViceScreen_Image> listImage, List<SQLHelper.DataClass.ViceScreen.ViceScreen_Text> listText)
        {
            DesignerCanvas.Clrean();

        }
        /// <summary>
        /// 加载配置
        /// </summary>
        public void Load(SQLHelper.DataClass.ViceScreen.ViceScreen vs)
        {
            DesignerCanvas.Clrean();
            DesignerCanvas.Width = vs.Width;
            DesignerCanvas.Height = vs.Height;
            ScaleTransform t = new ScaleTransform();
            t.ScaleX = 900.0 / vs.Width;
            t.ScaleY = 700.0 / vs.Height;
            DesignerCanvas.LayoutTransform = t;
            
            // A non-null ImagePath marks a picture background, and the stored colour is then not
            // applied.
            if (vs.ImagePath != null)
            {
                try
                {
                    System.IO.MemoryStream stream = new MemoryStream(vs.ImagePath);
                    BitmapImage bitmap = new BitmapImage();
                    bitmap.BeginInit();
                    bitmap.StreamSource = (System.IO.Stream)stream;
                    // As with the file-based picture, OnLoad lets the memory stream be disposed
                    // straight after decoding.
                    bitmap.CacheOption = BitmapCacheOption.OnLoad;
                    bitmap.EndInit();
                    stream.Dispose();
                    System.Windows.Media.ImageBrush brush = new ImageBrush();
                    brush.ImageSource = (ImageSource)bitmap;
                    DesignerCanvas.Background = (Brush)brush;
                    IsUsed = true;
                    loadvicescreen.ImagePath = vs.ImagePath;
                }
                catch (Exception ex)
                {
                    throw new Exception(ex.ToString());
                }
                
            }
            else
            {
                // For a colour background, the resolution control is also given the brush so its
                // colour display matches the loaded layout.
                DesignerCanvas.Background = new SolidColorBrush((Color)ColorConverter.ConvertFromString(vs.Background));
                resolutionsetting.SetBrush(DesignerCanvas.Background);
                IsUsed = false;
            }

            // Images are added before texts, so after a load all image items come first in the
            // canvas children order, whatever order they were saved in.
            List<SQLHelper.DataClass.ViceScreen.ViceScreen_Image> listImage = App.SQL.GetViceScreen_Image(vs.ID);
            List<SQLHelper.DataClass.ViceScreen.ViceScreen_Text> listText = App.SQL.GetViceScreen_Text(vs.ID);

            foreach (ViceScreen_Image item in listImage)
            {
                Designer.Controls.DesignerItem designerItem = new Designer.Controls.DesignerItem();
                ImageControl it = new ImageControl();
                // An image item stored without bytes is added as an empty image control.
                if (item.Image != null)
                    it.SetImage(item.Image);
                designerItem.Height = item.Height;
                designerItem.Width = item.Width;
                // Hit testing is turned off on the inner control, so mouse input is handled by the
                // surrounding DesignerItem.
                it.IsHitTestVisible = false;
                designerItem.Content = it;
                DesignerCanvas.AddItem(designerItem, item.X, item.Y);
            }

            foreach (ViceScreen_Text item in listText)
            {
                Designer.Controls.DesignerItem designerItem = new Designer.Controls.DesignerItem();
                TextControl it = new TextControl();
                designerItem.Height = item.Height;
                designerItem.Width = item.Width;
                it.IsHitTestVisible = false;
                Designer.ViewModel.TextControlViewModel tcvm = new Designer.ViewModel.TextControlViewModel();
                tcvm._Text = item.Text;
                tcvm._FontFamily = new FontFamily(item.FontFamily);
                tcvm._FontSize = item.Fontsize;
                // The foreground is parsed from the colour string saved by the save paths; a
                // string ColorConverter cannot parse throws.
                tcvm._Foreground = new SolidColorBrush((Color)ColorConverter.ConvertFromString(item.Foreground));
                // Maps the stored enum names back to alignments; an unknown or empty value falls
                // back to Left.
                TextAlignment textalignment = TextAlignment.Left;
                switch (item.Alignment)
                {
                    case "Center":
                        textalignment = TextAlignment.Center;
                        break;
                    case "Justify":
                        textalignment = TextAlignment.Justify;

                        break;
                    case "Left":
                        textalignment = TextAlignment.Left;

                        break;
                    case "Right":
                        textalignment = TextAlignment.Right;

                        break;
                    default:
                        break;
                }
                tcvm._Alignment = textalignment;
                it.DataContext = tcvm;
                designerItem.Content = it;

                DesignerCanvas.AddItem(designerItem, item.X, item.Y);
            }


        }

        private void BtnZJ_Click(object sender, RoutedEventArgs e)
        {

        }

        /// <summary>
        /// After confirmation, deletes the selected layout's record, images and texts by its ID and
        /// reloads the grid; the canvas keeps whatever it shows.
        /// </summary>
        private void BtnSC_Click(object sender, RoutedEventArgs e)
        {
            if (dataGrid.SelectedItem is SQLHelper.DataClass.ViceScreen.ViceScreen)
            {
                SQLHelper.DataClass.ViceScreen.ViceScreen vs = (SQLHelper.DataClass.ViceScreen.ViceScreen)dataGrid.SelectedItem;
                Warning warn = new Warning(FindResource("Signsetshifoushanchu").ToString());
                warn.ShowDialog();
                if (!warn.IsSure)
                {
                    return;
                }
                App.SQL.DeleteViceScreen(vs.ID);
                App.SQL.DeleteViceScreen_Iamge(vs.ID);
                App.SQL.DeleteViceScreen_Text(vs.ID);

                this.Init();
            }
        }

        /// <summary>
        /// After confirmation, deletes every layout in the current list, clears the canvas and
        /// restores the default background and scaling.
        /// </summary>
        private void BtnQC_Click(object sender, RoutedEventArgs e)
        {

            Warning warn = new Warning("是否全部清除？");
            warn.ShowDialog();
            if (!warn.IsSure)
                return;

            // App.listViceScreen holds only what Init loaded for this user, so a non-admin user
            // deletes only their own layouts.
            foreach (SQLHelper.DataClass.ViceScreen.ViceScreen item in App.listViceScreen)
            {
                App.SQL.DeleteViceScreen(item.ID);
                App.SQL.DeleteViceScreen_Iamge(item.ID);
                App.SQL.DeleteViceScreen_Text(item.ID);
            }
            App.listViceScreen.Clear();
            DesignerCanvas.Clrean();
            vsm.Height = (int)DesignerCanvas.ActualHeight;
            vsm.Width = (int)DesignerCanvas.ActualWidth;

            ScaleTransform t = new ScaleTransform();
            // The scale is computed from the canvas's current rendered size, the same way as in
            // BtnQK.
            t.ScaleX = 900.0 / vsm.Width;
            t.ScaleY = 700.0 / vsm.Height;
            DesignerCanvas.LayoutTransform = t;

            vsm.ImagePath = "";
            vsm.Background = "AntiqueWhite";

            IsUsed = false;

            this.Init();

        }

        private void dataGrid_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {

        }

        private void dataGrid_InitializingNewItem(object sender, InitializingNewItemEventArgs e)
        {

        }

        /// <summary>
        /// Loads the selected layout into the canvas and remembers it in loadvicescreen so BtnBCXG
        /// can overwrite it.
        /// </summary>
        private void BtnJZ_Click(object sender, RoutedEventArgs e)
        {
            if (dataGrid.SelectedItem is SQLHelper.DataClass.ViceScreen.ViceScreen)
            {
                // Clearing the selected text view model stops the property grid from editing an
                // item of the previous layout.
                this.DesignerCanvas.TextControlViewModel = null;
                loadvicescreen = (SQLHelper.DataClass.ViceScreen.ViceScreen)dataGrid.SelectedItem;
                vsm.Bianhao = loadvicescreen.Bianhao;
                vsm.Mingcheng = loadvicescreen.Mingcheng;
                vsm.Beizhu = loadvicescreen.Beizhu;
                vsm.Height = loadvicescreen.Height;
                vsm.Width = loadvicescreen.Width;
                // No picture file is chosen after a load, so a save reuses the record's stored
                // picture bytes unless a new file is picked.
                vsm.ImagePath = "";
                vsm.Background = loadvicescreen.Background;
                vsm.ID = loadvicescreen.ID;
                if(loadvicescreen.ImagePath != null)
                    IsUsed = true;
                this.Load((SQLHelper.DataClass.ViceScreen.ViceScreen)dataGrid.SelectedItem);
                // The stored size is turned back into pixels so the resolution selector can show
                // the matching entry.
                int w = User32.User32.ConvertDPIToPixels(vsm.Width);
                int h = User32.User32.ConvertDPIToPixels(vsm.Height);
                // run is false during UpdateSelection so the selection event resizes the canvas
                // without opening the preview window.
                run = false;
                resolutionsetting.UpdateSelection(w, h);
                run = true;
            }
        }

        /// <summary>
        /// Overwrites the remembered layout in place: all of its rows are deleted and added again
        /// under the same ID and code from the current canvas. When nothing has been loaded or
        /// saved yet, only a warning is shown.
        /// </summary>
        private void BtnBCXG_Click(object sender, RoutedEventArgs e)
        {
            if (loadvicescreen == null)
            {
                MessageBox.Show(FindResource("Signsetqingxianbaocungaixiangmu").ToString(), FindResource("Conferencejinggao").ToString());
            }

            if (loadvicescreen != null)
            {
                SQLHelper.DataClass.ViceScreen.ViceScreen vs = loadvicescreen;

                // A non-null result means a conference procedure refers to this layout ID, and the
                // overwrite then goes ahead only after the user confirms.
                SQLHelper.DataClass.ConferenceProcedure.ConferenceProcedureList cpl = App.SQL.GetConferenceProcedureList(vs.ID, "");

                if (cpl != null)
                {
                    Warning warn = new Warning(FindResource("Signsetshanchugaixiangmu").ToString());
                    warn.ShowDialog();
                    if (warn.IsSure)
                    {
                        App.SQL.DeleteViceScreen(vs.ID);
                        App.SQL.DeleteViceScreen_Iamge(vs.ID);
                        App.SQL.DeleteViceScreen_Text(vs.ID);

                        // vs is the loadvicescreen object itself, so these assignments also change
                        // the cached record that the grid may be showing.
                        vs.Height = (int)DesignerCanvas.ActualHeight;
                        vs.Width = (int)DesignerCanvas.ActualWidth;
                        vs.Background = vsm.Background;
                        vs.Username = App.UserName.Name;
                        if (IsUsed)
                        {
                            if (vsm.ImagePath == "")
                                vs.ImagePath = loadvicescreen.ImagePath;
                            else
                            {
                                FileStream fs = new FileStream(vsm.ImagePath, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.ReadWrite);
                                byte[] data = new byte[fs.Length];
                                BinaryReader r = new BinaryReader(fs);
                                data = r.ReadBytes(Convert.ToInt32(fs.Length));
                                fs.Close();
                                vs.ImagePath = data;
                            }
                        }

                        App.SQL.AddViceScreen(vs, IsUsed);
                        foreach (var item in DesignerCanvas.Children)
                        {
                            if (((DesignerItem)item).Content is TextControl)
                            {
                                TextControl t1 = ((DesignerItem)item).Content as TextControl;
                                SQLHelper.DataClass.ViceScreen.ViceScreen_Text s = new SQLHelper.DataClass.ViceScreen.ViceScreen_Text();
                                s.Bianhao = vs.Bianhao;
                                s.X = (float)Canvas.GetLeft(item as DesignerItem);
                                s.Y = (float)Canvas.GetTop(item as DesignerItem);
                                s.Width = (float)(item as DesignerItem).ActualWidth;
                                s.Height = (float)(item as DesignerItem).ActualHeight;
                                s.Text = ((Designer.ViewModel.TextControlViewModel)t1.DataContext)._Text;
                                s.FontFamily = ((Designer.ViewModel.TextControlViewModel)t1.DataContext)._FontFamily.ToString();
                                s.Fontsize = (float)((Designer.ViewModel.TextControlViewModel)t1.DataContext)._FontSize;
                                s.Foreground = ((Designer.ViewModel.TextControlViewModel)t1.DataContext).ForeGround;
                                s.Alignment = ((Designer.ViewModel.TextControlViewModel)t1.DataContext)._Alignment.ToString();
                                s.ViceScreenID = vs.ID;
                                App.SQL.AddViceScreen_Text(s);
                            }
                            else if (((DesignerItem)item).Content is ImageControl)
                            {
                                ImageControl i = ((DesignerItem)item).Content as ImageControl;
                                SQLHelper.DataClass.ViceScreen.ViceScreen_Image im = new SQLHelper.DataClass.ViceScreen.ViceScreen_Image();
                                im.Bianhao = vs.Bianhao;
                                im.X = (float)Canvas.GetLeft(item as DesignerItem);
                                im.Y = (float)Canvas.GetTop(item as DesignerItem);
                                im.Width = (float)(item as DesignerItem).ActualWidth;
                                im.Height = (float)(item as DesignerItem).ActualHeight;
                                im.ViceScreenID = vs.ID;
                                if (i.Imagebytes == null || i.Imagebytes.Length == 0)
                                {
                                    App.SQL.AddViceScreen_Iamge(im, true);
                                }
                                else
                                {
                                    im.Image = i.GetIamgeBytes();
                                    App.SQL.AddViceScreen_Iamge(im, false);
                                }
                            }
                            else
                            {
                                break;
                            }
                        }
                        // Init rebinds the grid, so the selected index is saved first and restored
                        // afterwards.
                        int index = dataGrid.SelectedIndex;
                        this.Init();
                        dataGrid.SelectedIndex = index;
                        MessageBox.Show(FindResource("PeopleManagementbaocunchenggong").ToString());
                    }
                }
                else
                {
                    // With no referring procedure, the overwrite runs the same delete and re-add
                    // steps without asking.
                    App.SQL.DeleteViceScreen(vs.ID);
                    App.SQL.DeleteViceScreen_Iamge(vs.ID);
                    App.SQL.DeleteViceScreen_Text(vs.ID);

                    vs.Height = (int)DesignerCanvas.ActualHeight;
                    vs.Width = (int)DesignerCanvas.ActualWidth;
                    vs.Background = vsm.Background;
                    vs.Username = App.UserName.Name;
                    if (IsUsed)
                    {
                        if (vsm.ImagePath == "")
                            vs.ImagePath = loadvicescreen.ImagePath;
                        else
                        {
                            FileStream fs = new FileStream(vsm.ImagePath, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.ReadWrite);
                            byte[] data = new byte[fs.Length];
                            BinaryReader r = new BinaryReader(fs);
                            data = r.ReadBytes(Convert.ToInt32(fs.Length));
                            fs.Close();
                            vs.ImagePath = data;
                        }
                    }

                    App.SQL.AddViceScreen(vs, IsUsed);
                    foreach (var item in DesignerCanvas.Children)
                    {
                        if (((DesignerItem)item).Content is TextControl)
                        {
                            TextControl t1 = ((DesignerItem)item).Content as TextControl;
                            SQLHelper.DataClass.ViceScreen.ViceScreen_Text s = new SQLHelper.DataClass.ViceScreen.ViceScreen_Text();
                            s.Bianhao = vs.Bianhao;
                            s.X = (float)Canvas.GetLeft(item as DesignerItem);
                            s.Y = (float)Canvas.GetTop(item as DesignerItem);
                            s.Width = (float)(item as DesignerItem).ActualWidth;
                            s.Height = (float)(item as DesignerItem).ActualHeight;
                            s.Text = ((Designer.ViewModel.TextControlViewModel)t1.DataContext)._Text;
                            s.FontFamily = ((Designer.ViewModel.TextControlViewModel)t1.DataContext)._FontFamily.ToString();
                            s.Fontsize = (float)((Designer.ViewModel.TextControlViewModel)t1.DataContext)._FontSize;
                            s.Foreground = ((Designer.ViewModel.TextControlViewModel)t1.DataContext).ForeGround;
                            s.Alignment = ((Designer.ViewModel.TextControlViewModel)t1.DataContext)._Alignment.ToString();
                            s.ViceScreenID = vs.ID;
                            App.SQL.AddViceScreen_Text(s);
                        }
                        else if (((DesignerItem)item).Content is ImageControl)
                        {
                            ImageControl i = ((DesignerItem)item).Content as ImageControl;
                            SQLHelper.DataClass.ViceScreen.ViceScreen_Image im = new SQLHelper.DataClass.ViceScreen.ViceScreen_Image();
                            im.Bianhao = vs.Bianhao;
                            im.X = (float)Canvas.GetLeft(item as DesignerItem);
                            im.Y = (float)Canvas.GetTop(item as DesignerItem);
                            im.Width = (float)(item as DesignerItem).ActualWidth;
                            im.Height = (float)(item as DesignerItem).ActualHeight;
                            im.ViceScreenID = vs.ID;
                            if (i.Imagebytes == null || i.Imagebytes.Length == 0)
                            {
                                App.SQL.AddViceScreen_Iamge(im, true);
                            }
                            else
                            {
                                im.Image = i.GetIamgeBytes();
                                App.SQL.AddViceScreen_Iamge(im, false);
                            }
                        }
                        else
                        {
                            break;
                        }
                    }
                    int index = dataGrid.SelectedIndex;
                    this.Init();
                    dataGrid.SelectedIndex = index;
                    MessageBox.Show(FindResource("PeopleManagementbaocunchenggong").ToString());
                }
            }
        }

        /// <summary>
        /// Resets the canvas to an empty AntiqueWhite layout without touching the database.
        /// loadvicescreen is kept, so a later BtnBCXG writes the cleared canvas over the last
        /// loaded record.
        /// </summary>
        private void BtnQK(object sender, RoutedEventArgs e)
        {
            DesignerCanvas.Clrean();
            vsm.Height = (int)DesignerCanvas.ActualHeight;
            vsm.Width = (int)DesignerCanvas.ActualWidth;

            ScaleTransform t = new ScaleTransform();
            t.ScaleX = 900.0 / vsm.Width;
            t.ScaleY = 700.0 / vsm.Height;
            DesignerCanvas.LayoutTransform = t;

            vsm.ImagePath = "";
            vsm.Background = "AntiqueWhite";
            IsUsed = false;
            // run is off while the selection is reset, so a resulting selection event does not
            // open the preview window.
            run = false;
            resolutionsetting.SetSelection();
            run = true;
        }
    }
}
