// Stand-in for DevExpress.Utils and DevExpress.Data: tooltips, image collections and the small
// enums the editors and grids share.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public enum DefaultBoolean
    {
        True,
        False,
        Default,
    }

    public enum FormatType
    {
        None,
        Numeric,
        DateTime,
    }

    public enum HorzAlignment
    {
        Default,
        Near,
        Center,
    }

    public enum VertAlignment
    {
        Default,
        Center,
    }

    public enum Trimming
    {
        Default,
        None,
    }

    public enum ToolTipType
    {
        Default,
        SuperTip,
    }

    public class ToolTipItem
    {
        public string Text { get; set; }
        public int LeftIndent { get; set; }
        public Image Image { get; set; }
    }

    public class ToolTipItemCollection : List<ToolTipItem>
    {
        public ToolTipItem Add(string text)
        {
            var item = new ToolTipItem { Text = text };
            Add(item);
            return item;
        }

        public ToolTipTitleItem AddTitle(string text)
        {
            var item = new ToolTipTitleItem { Text = text };
            Add(item);
            return item;
        }
    }

    public class ToolTipTitleItem : ToolTipItem
    {
    }

    /// <summary>
    /// A tooltip of several items; shown as their lines of text.
    /// </summary>
    public class SuperToolTip
    {
        public SuperToolTip()
        {
            Items = new ToolTipItemCollection();
        }

        public ToolTipItemCollection Items { get; private set; }
        public DefaultBoolean AllowHtmlText { get; set; }

        public override string ToString()
        {
            return string.Join(Environment.NewLine, Items.OfType<ToolTipTitleItem>().Concat(Items.Where(i => !(i is ToolTipTitleItem))).Select(i => i.Text));
        }
    }

    public class ToolTipControlInfo
    {
        public ToolTipControlInfo()
        {
        }

        public ToolTipControlInfo(object obj, string text)
        {
            Object = obj;
            Text = text;
        }

        public object Object { get; set; }
        public string Text { get; set; }
        public SuperToolTip SuperTip { get; set; }
        public ToolTipType ToolTipType { get; set; }
        public bool ImmediateToolTip { get; set; }
    }

    public class ToolTipControllerGetActiveObjectInfoEventArgs : EventArgs
    {
        public ToolTipControllerGetActiveObjectInfoEventArgs(Control selectedControl, Point controlMousePosition)
        {
            SelectedControl = selectedControl;
            ControlMousePosition = controlMousePosition;
        }

        public Control SelectedControl { get; private set; }
        public Point ControlMousePosition { get; private set; }
        public ToolTipControlInfo Info { get; set; }
    }

    public delegate void ToolTipControllerGetActiveObjectInfoEventHandler(object sender, ToolTipControllerGetActiveObjectInfoEventArgs e);

    /// <summary>
    /// Asks for the tooltip of the point under the mouse in each control it serves, and shows it.
    /// </summary>
    public class ToolTipController : Component
    {
        private readonly ToolTip _toolTip = new ToolTip();
        private object _shownObject;

        public ToolTipController()
        {
        }

        public ToolTipController(IContainer container)
        {
            container.Add(this);
        }

        public bool Rounded { get; set; }
        public bool ShowBeak { get; set; }

        public event ToolTipControllerGetActiveObjectInfoEventHandler GetActiveObjectInfo;

        internal void Serve(Control container)
        {
            container.ControlAdded += (sender, e) => Serve(e.Control);
            container.MouseMove += (sender, e) => OnMouseMove(container, e.Location);
            foreach (Control child in container.Controls)
                Serve(child);
        }

        private void OnMouseMove(Control control, Point location)
        {
            if (GetActiveObjectInfo == null)
                return;
            // The point is reported in the coordinates of the DevExpress control under the mouse.
            Control selected = control;
            while (!selected.GetType().Namespace.StartsWith("DevExpress") && selected.Parent != null)
            {
                location = selected.Parent.PointToClient(selected.PointToScreen(location));
                selected = selected.Parent;
            }
            var args = new ToolTipControllerGetActiveObjectInfoEventArgs(selected, location);
            GetActiveObjectInfo(this, args);
            object shown = args.Info == null ? null : args.Info.Object;
            if (!Equals(shown, _shownObject))
            {
                _shownObject = shown;
                // Only Info.Text is shown, through a plain WinForms ToolTip. The SuperTip,
                // ToolTipType and ImmediateToolTip of the info are ignored here, whereas
                // DevExpress displays a SuperToolTip when one is set.
                _toolTip.SetToolTip(control, args.Info == null ? null : args.Info.Text);
            }
        }
    }

    public class DefaultToolTipController : Component
    {
        public DefaultToolTipController(IContainer container)
        {
            container.Add(this);
            DefaultController = new ToolTipController();
        }

        public ToolTipController DefaultController { get; private set; }

        /// <summary>
        /// The body is empty, so the setting is ignored in this stub; in DevExpress it sets whether
        /// HTML formatting is allowed in that control's tooltips.
        /// </summary>
        public void SetAllowHtmlText(Control control, DefaultBoolean allow)
        {
        }
    }

    /// <summary>
    /// A list of images of one size, picked by index.
    /// </summary>
    /// <summary>
    /// The stream of an image collection's images; none of them is in this tree.
    /// </summary>
    public class ImageCollectionStreamer
    {
    }

    /// <summary>
    /// Images with keys. A key given to an index that holds no image yet names a blank
    /// placeholder of the collection's size.
    /// </summary>
    public class ImageCollectionImages : List<Image>
    {
        private readonly ImageCollection _owner;
        private readonly Dictionary<string, int> _keys = new Dictionary<string, int>();

        internal ImageCollectionImages(ImageCollection owner)
        {
            _owner = owner;
        }

        public void SetKeyName(int index, string key)
        {
            while (Count <= index)
                Add(new Bitmap(_owner.ImageSize.Width, _owner.ImageSize.Height));
            _keys[key] = index;
        }

        public Image this[string key]
        {
            get { return key != null && _keys.ContainsKey(key) ? this[_keys[key]] : null; }
        }
    }

    public class ImageCollection : Component, ISupportInitialize
    {
        public ImageCollection()
        {
            Images = new ImageCollectionImages(this);
            ImageSize = new Size(16, 16);
        }

        public ImageCollection(IContainer container) : this()
        {
            container.Add(this);
        }

        public ImageCollectionImages Images { get; private set; }
        public Size ImageSize { get; set; }
        public object ImageStream { get; set; }
        public DefaultBoolean IsDpiAware { get; set; }

        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace DevExpress.Data
{
    public enum ColumnSortOrder
    {
        None,
        Ascending,
        Descending,
    }

    public class SelectionChangedEventArgs : EventArgs
    {
    }

    public delegate void SelectionChangedEventHandler(object sender, SelectionChangedEventArgs e);
}
