// Stand-in for DevExpress.XtraBars: a bar manager whose main bar is a ToolStrip in its top dock
// control.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraBars
{
    public enum BarDockStyle
    {
        None,
        Left,
        Top,
        Right,
        Bottom,
    }

    public class BarShortcut
    {
        public BarShortcut(Keys key)
        {
            Key = key;
        }

        public Keys Key { get; private set; }
    }

    public class BarItemImageOptions
    {
        public int ImageIndex { get; set; }
    }

    public class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs(BarItem item)
        {
            Item = item;
        }

        public BarItem Item { get; private set; }
    }

    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    public abstract class BarItem : Component
    {
        private string _caption;
        private bool _enabled = true;

        protected BarItem()
        {
            ImageOptions = new BarItemImageOptions { ImageIndex = -1 };
        }

        internal ToolStripItem ToolStripItem { get; set; }

        public string Name { get; set; }
        public int Id { get; set; }
        public SuperToolTip SuperTip { get; set; }
        /// <summary>
        /// The shortcut is only stored: pressing its key never clicks the item in this stub, while
        /// in DevExpress an item's shortcut raises its ItemClick.
        /// </summary>
        public BarShortcut ItemShortcut { get; set; }
        public BarItemImageOptions ImageOptions { get; private set; }

        public string Caption
        {
            get { return _caption; }
            set
            {
                _caption = value;
                if (ToolStripItem != null)
                    ToolStripItem.Text = value;
            }
        }

        public bool Enabled
        {
            get { return _enabled; }
            set
            {
                _enabled = value;
                if (ToolStripItem != null)
                    ToolStripItem.Enabled = value;
            }
        }

        public event ItemClickEventHandler ItemClick;

        public void PerformClick()
        {
            if (_enabled && ItemClick != null)
                ItemClick(this, new ItemClickEventArgs(this));
        }
    }

    public enum BarButtonStyle
    {
        Default,
        Check,
        DropDown,
    }

    public enum BarItemPaintStyle
    {
        Standard,
        Caption,
        CaptionGlyph,
    }

    /// <summary>
    /// A button; as a check button it stays down until clicked again, as a drop-down it opens its
    /// popup menu.
    /// </summary>
    public class BarButtonItem : BarItem
    {
        private bool _down;

        public BarButtonStyle ButtonStyle { get; set; }
        public bool ActAsDropDown { get; set; }
        public PopupMenu DropDownControl { get; set; }
        /// <summary>
        /// The hint is only stored and never shown here, since the ToolStrip tooltip comes from
        /// SuperTip or Caption. In DevExpress, Hint is the item's tooltip text.
        /// </summary>
        public string Hint { get; set; }
        public BarItemPaintStyle PaintStyle { get; set; }

        public int ImageIndex
        {
            get { return ImageOptions.ImageIndex; }
            set { ImageOptions.ImageIndex = value; }
        }

        public bool Down
        {
            get { return _down; }
            set
            {
                if (_down == value)
                    return;
                _down = value;
                var button = ToolStripItem as ToolStripButton;
                if (button != null)
                    button.Checked = value;
                if (DownChanged != null)
                    DownChanged(this, new ItemClickEventArgs(this));
            }
        }

        public event ItemClickEventHandler DownChanged;
    }

    /// <summary>
    /// The menu of a drop-down button.
    /// </summary>
    public class PopupMenu : Component, ISupportInitialize
    {
        public PopupMenu()
        {
            LinksPersistInfo = new LinksInfo();
        }

        public PopupMenu(IContainer container) : this()
        {
            container.Add(this);
        }

        public BarManager Manager { get; set; }
        public string Name { get; set; }
        public LinksInfo LinksPersistInfo { get; private set; }

        public void BeginInit() { }
        public void EndInit() { }
    }

    public class BarStaticItem : BarItem
    {
    }

    public class BarItemLink
    {
        internal BarItemLink(BarItem item, bool beginGroup)
        {
            Item = item;
            BeginGroup = beginGroup;
        }

        public BarItem Item { get; private set; }
        public bool BeginGroup { get; private set; }
    }

    public class LinkPersistInfo
    {
        public LinkPersistInfo(BarItem item)
            : this(item, false)
        {
        }

        public LinkPersistInfo(BarItem item, bool beginGroup)
        {
            Link = new BarItemLink(item, beginGroup);
        }

        internal BarItemLink Link { get; private set; }
    }

    public class LinksInfo : List<LinkPersistInfo>
    {
    }

    public class OptionsBar
    {
        public bool AllowQuickCustomization { get; set; }
        public bool DisableClose { get; set; }
        public bool DisableCustomization { get; set; }
        public bool DrawDragBorder { get; set; }
        public bool MultiLine { get; set; }
        public bool UseWholeRow { get; set; }
    }

    public class Bar
    {
        public Bar()
        {
            LinksPersistInfo = new LinksInfo();
            OptionsBar = new OptionsBar();
        }

        public BarManager Manager { get; internal set; }
        public string BarName { get; set; }
        public string Text { get; set; }
        public int DockCol { get; set; }
        public int DockRow { get; set; }
        public BarDockStyle DockStyle { get; set; }
        public LinksInfo LinksPersistInfo { get; private set; }
        public OptionsBar OptionsBar { get; private set; }

        public IEnumerable<BarItemLink> ItemLinks
        {
            get { return LinksPersistInfo.Select(l => l.Link); }
        }
    }

    public class BarDockControl : Panel
    {
        public BarManager Manager { get; set; }
    }

    public class BarManager : Component, ISupportInitialize
    {
        public BarManager(IContainer container) : this()
        {
            container.Add(this);
        }

        public BarManager()
        {
            Bars = new List<Bar>();
            DockControls = new List<BarDockControl>();
            Items = new List<BarItem>();
        }

        public bool AllowCustomization { get; set; }
        public bool AllowMoveBarOnToolbar { get; set; }
        public bool AllowQuickCustomization { get; set; }
        public bool AllowShowToolbarsPopup { get; set; }
        public object DockManager { get; set; }
        public object ToolTipController { get; set; }
        public List<Bar> Bars { get; private set; }
        public List<BarDockControl> DockControls { get; private set; }
        public List<BarItem> Items { get; private set; }
        public Control Form { get; set; }
        public object Images { get; set; }
        public Bar MainMenu { get; set; }
        public int MaxItemId { get; set; }

        public void BeginInit() { }

        /// <summary>
        /// Builds each docked bar as a ToolStrip in the dock control of its side.
        /// </summary>
        public void EndInit()
        {
            // Dock controls without a side take theirs in the order top, bottom, left, right.
            var sides = new[] { DockStyle.Top, DockStyle.Bottom, DockStyle.Left, DockStyle.Right };
            for (int i = 0; i < DockControls.Count && i < sides.Length; i++)
                if (DockControls[i].Dock == DockStyle.None)
                    DockControls[i].Dock = sides[i];
            // Strips are built only in this loop, so bars, links or docks added after EndInit
            // never appear in this stub. DevExpress bars show such later changes.
            foreach (Bar bar in Bars)
            {
                bar.Manager = this;
                BarDockControl dock = DockControls.FirstOrDefault(d => d.Dock.ToString() == bar.DockStyle.ToString());
                if (dock == null)
                    continue;
                var strip = new ToolStrip { Dock = DockStyle.Fill, GripStyle = ToolStripGripStyle.Hidden };
                foreach (BarItemLink link in bar.ItemLinks)
                {
                    if (link.BeginGroup)
                        strip.Items.Add(new ToolStripSeparator());
                    strip.Items.Add(CreateToolStripItem(link.Item));
                }
                dock.Height = strip.PreferredSize.Height;
                dock.Controls.Add(strip);
            }
            foreach (BarDockControl dock in DockControls.Where(d => d.Controls.Count == 0))
                dock.Size = System.Drawing.Size.Empty;
        }

        private ToolStripItem CreateToolStripItem(BarItem item)
        {
            var button = item as BarButtonItem;
            ToolStripItem stripItem = item is BarStaticItem ? (ToolStripItem)new ToolStripLabel()
                : button != null && button.ButtonStyle == BarButtonStyle.DropDown && button.DropDownControl != null ? (ToolStripItem)new ToolStripDropDownButton()
                : new ToolStripButton();
            var dropDown = stripItem as ToolStripDropDownButton;
            if (dropDown != null)
                foreach (LinkPersistInfo link in button.DropDownControl.LinksPersistInfo)
                    dropDown.DropDownItems.Add(CreateToolStripItem(link.Link.Item));
            if (button != null && button.ButtonStyle == BarButtonStyle.Check)
                stripItem.Click += (sender, e) => button.Down = !button.Down;
            stripItem.Text = item.Caption;
            stripItem.Enabled = item.Enabled;
            stripItem.ToolTipText = item.SuperTip == null ? item.Caption : item.SuperTip.ToString();
            var images = Images as ImageCollection;
            if (images != null && item.ImageOptions.ImageIndex >= 0 && item.ImageOptions.ImageIndex < images.Images.Count)
            {
                stripItem.Image = images.Images[item.ImageOptions.ImageIndex];
                stripItem.TextImageRelation = TextImageRelation.ImageBeforeText;
            }
            // A drop-down button only opens its menu here and never raises its own ItemClick. In
            // DevExpress, unless ActAsDropDown is set, clicking the button part raises ItemClick.
            if (dropDown == null)
                stripItem.Click += (sender, e) => item.PerformClick();
            item.ToolStripItem = stripItem;
            return stripItem;
        }
    }
}
