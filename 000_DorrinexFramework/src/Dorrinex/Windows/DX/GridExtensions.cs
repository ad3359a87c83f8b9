using System.Collections.Generic;
using System.Linq;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Views.Grid;

namespace Dorrinex.Windows.DX
{
    public static class GridExtensions
    {
        /// <summary>
        /// The rows of the selected row handles, as T.
        /// </summary>
        public static List<T> GetSelectedObjects<T>(this GridView view)
        {
            return view.GetSelectedRows().Select(view.GetRow).OfType<T>().ToList();
        }

        /// <summary>
        /// The bar's items, and the tooltips of its items, take their images from this collection.
        /// </summary>
        public static void SetSuperTipImages(this Bar bar, ImageCollection images)
        {
            if (bar.Manager != null && bar.Manager.Images == null)
                bar.Manager.Images = images;
        }
    }
}
