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

    public class BarButtonItem : BarItem
    {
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
        public BarManager(IContainer container)
        {
            container.Add(this);
            Bars = new List<Bar>();
            DockControls = new List<BarDockControl>();
            Items = new List<BarItem>();
        }

        public bool AllowCustomization { get; set; }
        public bool AllowMoveBarOnToolbar { get; set; }
        public bool AllowQuickCustomization { get; set; }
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
        }

        private ToolStripItem CreateToolStripItem(BarItem item)
        {
            ToolStripItem stripItem = item is BarStaticItem ? (ToolStripItem)new ToolStripLabel() : new ToolStripButton();
            stripItem.Text = item.Caption;
            stripItem.Enabled = item.Enabled;
            stripItem.ToolTipText = item.SuperTip == null ? item.Caption : item.SuperTip.ToString();
            var images = Images as ImageCollection;
            if (images != null && item.ImageOptions.ImageIndex >= 0 && item.ImageOptions.ImageIndex < images.Images.Count)
            {
                stripItem.Image = images.Images[item.ImageOptions.ImageIndex];
                stripItem.TextImageRelation = TextImageRelation.ImageBeforeText;
            }
            stripItem.Click += (sender, e) => item.PerformClick();
            item.ToolStripItem = stripItem;
            return stripItem;
        }
    }
}
