using System.Drawing;
using DevExpress.Utils;

namespace Dorrinex.Resources.ImageCollections
{
    /// <summary>
    /// The suite's image lists by key; "Images24" holds 24x24 images. The images themselves are
    /// not in this tree: blank placeholders stand at their indices.
    /// </summary>
    public class ResourceImageCollection : ImageCollection
    {
        private const int Images24Count = 316;
        private string _listKey;

        public string ListKey
        {
            get { return _listKey; }
            set
            {
                _listKey = value;
                Images.Clear();
                if (value == "Images24")
                    for (int i = 0; i < Images24Count; i++)
                        Images.Add(new Bitmap(ImageSize.Width, ImageSize.Height));
            }
        }
    }
}
