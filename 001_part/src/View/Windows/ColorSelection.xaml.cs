/*
 * Dialog that applies size and background choices from its resolutionsetting control to a
 * DesignerCanvas passed in by the caller, and records the background choice in the shared
 * ViceScreenModel. A size selection arrives either as "default" or as a "width*height" string, and
 * it is converted to device-independent units before being set on the canvas. A background
 * response carries either a color string (type 0) or an image file path (type 1). For an image,
 * the raw file bytes are also kept, and GetBytes returns them afterward. IsUsed tells whether the
 * current background is an image.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using 数字表决系统.User32;

using System.Windows.Controls.Primitives;
using System.Windows.Media.Imaging;
using System.IO;
using 数字表决系统.Model;
using Designer.Controls;

namespace 数字表决系统.View.Windows
{
    /// <summary>
    /// ColorSelection.xaml 的交互逻辑
    /// </summary>
    public partial class ColorSelection : Window
    {
        public DesignerCanvas DesignerCanvas;
        public ViceScreenModel vsm = new ViceScreenModel();
        public bool IsUsed = false;

        /// <summary>
        /// The canvas and the model are held by reference, so changes made here show up in the
        /// caller's objects.
        /// </summary>
        public ColorSelection(DesignerCanvas des,ViceScreenModel vs,bool isused)
        {
            InitializeComponent();
            DesignerCanvas = des;
            vsm = vs;
            IsUsed = isused;
            resolutionsetting.ControlresponseEvent += new ResolutionStting.ControlResponse(Resolutionsetting_ControlresponseEvent);
            resolutionsetting.SeletionChangedEvent += new ResolutionStting.SeletionChangeEventHandler(Resolutionsetting_SeletionChangedEvent);

        }

        void Resolutionsetting_SeletionChangedEvent(object sender)
        {
           string style=resolutionsetting.Selection;
           int x = 0, y = 0;
           // "default" uses the working area of the second monitor; with only one monitor the
           // method returns and the canvas size stays unchanged.
           if (style == "default")
           {
               if (System.Windows.Forms.Screen.AllScreens.Length == 1)
                   return;
               System.Windows.Forms.Screen s = System.Windows.Forms.Screen.AllScreens[1];
               x = s.WorkingArea.Width;
               y = s.WorkingArea.Height;
               
           
           }
           else
           {
               // For example, "1920*1080" gives x = 1920 and y = 1080.
               string[] w = style.Split('*');
               x = int.Parse(w[0]);
               y = int.Parse(w[1]);
           
           }
           DesignerCanvas.Width = 数字表决系统.User32.User32.ConvertPixelsToDIPixels(x);
           DesignerCanvas.Height = 数字表决系统.User32.User32.ConvertPixelsToDIPixels(y);
        }

        /// <summary>
        /// Stays null until an image loads, and goes back to null when loading fails.
        /// </summary>
        private byte[] imagebytes=null;
        public Byte[] GetBytes() 
        {
            return imagebytes;
        
        }
        void Resolutionsetting_ControlresponseEvent(int type,object sender)
        {
            switch (type)
            {
                case 0:
                    {
                        // sender holds a color string, such as a name or a hex value, which
                        // ColorConverter parses into a Color.
                        Brush newBrush = new SolidColorBrush((Color)System.Windows.Media.ColorConverter.ConvertFromString((string)sender));
                        DesignerCanvas.Background = newBrush;
                        vsm.Background = (string)sender;
                        // A plain color replaces any image, so IsUsed goes back to false.
                        IsUsed = false;
                    
                    }
                    break;
                case 1:
                    {
                        try
                        {
                            FileStream oimage = new FileStream((string)sender, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                            imagebytes = new byte[oimage.Length];
                            BinaryReader br = new BinaryReader(oimage);
                            imagebytes = br.ReadBytes(Convert.ToInt32(oimage.Length));
                           

                            BitmapImage bitmapimage = new BitmapImage();
                            bitmapimage.BeginInit();
                            // Reading the bytes moved the stream to its end; rewinding lets the
                            // bitmap decode from the start.
                            oimage.Seek(0, SeekOrigin.Begin);
                            bitmapimage.StreamSource = oimage;
                            // OnLoad makes the bitmap read all of its data during EndInit, so the
                            // stream can be disposed right after.
                            bitmapimage.CacheOption = BitmapCacheOption.OnLoad;
                            bitmapimage.EndInit();
                            ImageBrush imagebrush = new ImageBrush();
                            imagebrush.Stretch = Stretch.Fill;
                            imagebrush.ImageSource = bitmapimage;
                            DesignerCanvas.Background = imagebrush;
                            oimage.Dispose();
                            IsUsed = true;
                            vsm.ImagePath = (string)sender;
                        }
                        catch (Exception e)
                        {
                            // Errors from opening, reading or decoding the file are shown in a
                            // message box instead of propagating out of the event handler.
                            MessageBox.Show(e.Message);
                            imagebytes = null;
                        }
                    }
                    break;
            
            }
        }
    }
}
