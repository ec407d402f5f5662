/*
 * Converts a System.Drawing bitmap into a WPF BitmapImage by encoding it to memory in the given
 * format.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Media.Imaging;

namespace Obvilix.Core.ConsoleExtension.Shared.UI.Utilities
{
    public static class ImageHelper
    {
        public static BitmapImage ConvertBitmapToImage(Bitmap bitmap, ImageFormat format)
        {
            using (var stream = new System.IO.MemoryStream())
            {
                bitmap.Save(stream, format);
                // Rewinds so the decoder reads from the start of the encoded data.
                stream.Seek(0, System.IO.SeekOrigin.Begin);

                var result = new BitmapImage();

                result.BeginInit();
                result.StreamSource = stream;
                // OnLoad reads the whole stream during EndInit, so the stream can be disposed on
                // return; Freeze makes the image usable across threads.
                result.CacheOption = BitmapCacheOption.OnLoad;
                result.EndInit();
                result.Freeze();

                return result;
            }
        }
    }
}
