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
        Custom,
    }

    public enum HorzAlignment
    {
        Default,
        Near,
        Center,
        Far,
    }

    public class ToolTipItem
    {
        public string Text { get; set; }
        public int LeftIndent { get; set; }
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
            Items = new List<ToolTipItem>();
        }

        public List<ToolTipItem> Items { get; private set; }

        public override string ToString()
        {
            return string.Join(Environment.NewLine, Items.OfType<ToolTipTitleItem>().Concat(Items.Where(i => !(i is ToolTipTitleItem))).Select(i => i.Text));
        }
    }

    public class ToolTipControlInfo
    {
        public ToolTipControlInfo(object obj, string text)
        {
            Object = obj;
            Text = text;
        }

        public object Object { get; private set; }
        public string Text { get; private set; }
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
    public class ToolTipController
    {
        private readonly ToolTip _toolTip = new ToolTip();
        private object _shownObject;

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

        public void SetAllowHtmlText(Control control, DefaultBoolean allow)
        {
        }
    }

    /// <summary>
    /// A list of images of one size, picked by index.
    /// </summary>
    public class ImageCollection : Component, ISupportInitialize
    {
        public ImageCollection()
        {
            Images = new List<Image>();
            ImageSize = new Size(16, 16);
        }

        public List<Image> Images { get; private set; }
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
