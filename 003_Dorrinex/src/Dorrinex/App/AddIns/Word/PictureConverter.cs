/*
 * Converts .NET images and icons to COM IPictureDisp pictures and back, and subclasses AxHost only
 * to reach its protected static conversion helpers.
 */
using stdole;
using System.Drawing;
using System.Windows.Forms;

namespace Dorrinex.App.AddIns.Word
{
    public class PictureConverter : AxHost
    {
        private PictureConverter() : base(string.Empty) { }

        public static IPictureDisp ImageToPictureDisp(Image image)
        {
            return (IPictureDisp)GetIPictureDispFromPicture(image);
        }

        public static IPictureDisp IconToPictureDisp(Icon icon)
        {
            // Icons are converted through a bitmap copy, because the image conversion accepts only
            // an Image.
            return ImageToPictureDisp(icon.ToBitmap());
        }

        public static Image PictureDispToImage(IPictureDisp picture)
        {
            return GetPictureFromIPicture(picture);
        }
    }
}
