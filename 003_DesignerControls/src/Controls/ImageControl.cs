using System.IO;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace Designer.Controls
{
    /// <summary>
    /// A picture on the designer canvas, filling its item. Keeps the image file's bytes for saving.
    /// </summary>
    public class ImageControl : UserControl
    {
        private readonly Image image = new Image();

        public ImageControl()
        {
            image.Stretch = Stretch.Fill;
            Content = image;
        }

        /// <summary>
        /// The bytes of the image shown (null or empty when there is none).
        /// </summary>
        public byte[] Imagebytes { get; set; }

        internal int PixelWidth { get; private set; }
        internal int PixelHeight { get; private set; }

        /// <summary>
        /// Shows the image the bytes hold (any format BitmapImage reads) and keeps the bytes.
        /// </summary>
        public void SetImage(byte[] bytes)
        {
            Imagebytes = bytes;
            if (bytes == null || bytes.Length == 0)
            {
                image.Source = null;
                PixelWidth = PixelHeight = 0;
                return;
            }
            BitmapImage bitmap = new BitmapImage();
            using (MemoryStream stream = new MemoryStream(bytes))
            {
                bitmap.BeginInit();
                bitmap.StreamSource = stream;
                // OnLoad reads the whole stream during EndInit, so the stream can go right after.
                bitmap.CacheOption = BitmapCacheOption.OnLoad;
                bitmap.EndInit();
            }
            bitmap.Freeze();
            image.Source = bitmap;
            PixelWidth = bitmap.PixelWidth;
            PixelHeight = bitmap.PixelHeight;
        }

        public byte[] GetIamgeBytes()
        {
            return Imagebytes;
        }
    }
}
