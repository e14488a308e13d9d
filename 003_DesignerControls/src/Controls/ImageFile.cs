using Microsoft.Win32;

namespace Designer.Controls
{
    /// <summary>
    /// The open-file dialog the setting controls use to pick a picture.
    /// </summary>
    internal static class ImageFile
    {
        /// <summary>
        /// The chosen image file's path, or null when the user cancels.
        /// </summary>
        public static string Choose()
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Filter = "图片|*.jpg;*.jpeg;*.png;*.bmp;*.gif;*.tif;*.tiff|所有文件|*.*";
            dialog.CheckFileExists = true;
            return dialog.ShowDialog() == true ? dialog.FileName : null;
        }
    }
}
