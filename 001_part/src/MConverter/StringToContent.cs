/*
 * Turns a string into binding content. The literal "字体" passes through as text. Any other string
 * is treated as a file path, and the file's bytes are read into memory and decoded as a
 * BitmapImage.
 */
using System;
using System.Windows.Data;
using System.Windows.Media.Imaging;

namespace 数字表决系统.MConverter
{
    public class StringToContent : IValueConverter
    {
        public StringToContent()
        {
        }

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value == null)
                return value;
            else
            {
                string a = (string)value;
                if (a == "字体")
                {
                    return a;
                }
                else
                {
                    // The file is opened read-only with FileShare.ReadWrite, so it can be read
                    // while another handle has it open for writing. A missing file makes Open
                    // throw.
                    using (System.IO.BinaryReader b1 = new System.IO.BinaryReader(System.IO.File.Open(value.ToString(), System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.ReadWrite)))
                    {
                        System.IO.FileInfo fileInfo = new System.IO.FileInfo(value.ToString());

                        // The length comes from FileInfo and is cast to int, so the whole file is
                        // read in one ReadBytes call.
                        int length = (int)fileInfo.Length;
                        byte[] bt = new byte[length];
                        bt = b1.ReadBytes((int)fileInfo.Length);
                        b1.Dispose();
                        b1.Close();
                        BitmapImage image = new BitmapImage();
                        image.BeginInit();
                        // The image reads from an in-memory copy of the bytes, so it does not keep
                        // the file open once the using block ends.
                        image.StreamSource = new System.IO.MemoryStream(bt);
                        image.EndInit();
                        System.GC.Collect();
                        return image;
                    }
                }
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return value;
        }
    }
}
