// Stand-in for the DevExpress editors, tabs, docking panels and popup menus that the workflow
// views use, each on the nearest Windows Forms control.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors.Controls
{
    public enum BorderStyles
    {
        Default,
        Simple,
    }

    public enum TextEditStyles
    {
        Standard,
        DisableTextEditor,
        HideTextEditor,
    }

    public class CheckedListBoxItem
    {
        public CheckedListBoxItem(object value, string description, CheckState checkState, bool enabled)
        {
            Value = value;
            Description = description;
            CheckState = checkState;
            Enabled = enabled;
        }

        public object Value { get; set; }
        public string Description { get; set; }
        public CheckState CheckState { get; set; }
        public bool Enabled { get; set; }

        public override string ToString()
        {
            return Description ?? Convert.ToString(Value);
        }
    }
}

namespace DevExpress.XtraEditors
{
    public enum LabelAutoSizeMode
    {
        Default,
        None,
        Horizontal,
        Vertical,
    }

    public enum ImageAlignToText
    {
        None,
        LeftCenter,
    }

    public enum ImageLocation
    {
        Default,
        MiddleCenter,
    }

    public class CheckEdit : CheckBox
    {
        public CheckEdit()
        {
            Properties = new RepositoryItemCheckEdit(this);
        }

        public RepositoryItemCheckEdit Properties { get; private set; }
    }

    public class MemoEdit : TextEdit
    {
        public MemoEdit()
        {
            TextBox.Multiline = true;
            TextBox.ScrollBars = ScrollBars.Vertical;
        }
    }

    /// <summary>
    /// A checked list whose items are CheckedListBoxItems; their states follow the boxes.
    /// </summary>
    public class CheckedListBoxControl : CheckedListBox, ISupportInitialize
    {
        public CheckedListBoxControl()
        {
            Items = new CheckedListBoxItemCollection(this);
            CheckOnClick = true;
            ItemCheck += (sender, e) => Items[e.Index].CheckState = e.NewValue;
        }

        public new CheckedListBoxItemCollection Items { get; private set; }

        public void BeginInit() { }
        public void EndInit() { }

        internal ObjectCollection BaseItems
        {
            get { return base.Items; }
        }
    }

    public class CheckedListBoxItemCollection : IEnumerable
    {
        private readonly CheckedListBoxControl _list;

        internal CheckedListBoxItemCollection(CheckedListBoxControl list)
        {
            _list = list;
        }

        public CheckedListBoxItem this[int index]
        {
            get { return (CheckedListBoxItem)_list.BaseItems[index]; }
        }

        public int Count
        {
            get { return _list.BaseItems.Count; }
        }

        public int Add(object value, bool isChecked)
        {
            return Add(value, null, isChecked ? CheckState.Checked : CheckState.Unchecked, true);
        }

        public int Add(object value, string description, CheckState checkState, bool enabled)
        {
            // Enabled is only stored on the item: a disabled item can still be checked here,
            // unlike DevExpress, where a disabled item can't be changed.
            return _list.BaseItems.Add(new CheckedListBoxItem(value, description, checkState, enabled), checkState);
        }

        public void Clear()
        {
            _list.BaseItems.Clear();
        }

        public IEnumerator GetEnumerator()
        {
            return _list.BaseItems.Cast<CheckedListBoxItem>().GetEnumerator();
        }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemCheckEdit : RepositoryItem
    {
        private readonly CheckBox _owner;

        public RepositoryItemCheckEdit() : this(new CheckBox())
        {
        }

        internal RepositoryItemCheckEdit(CheckBox owner)
        {
            _owner = owner;
        }

        public string Caption
        {
            get { return _owner.Text; }
            set { _owner.Text = value; }
        }
    }
}

namespace DevExpress.LookAndFeel
{
    public class UserLookAndFeel
    {
        /// <summary>
        /// The skin name is only stored in this stub and restyles nothing, unlike DevExpress, where
        /// it picks the skin that controls are painted with.
        /// </summary>
        public string SkinName { get; set; }
    }
}

namespace DevExpress.XtraTab
{
    public class TabPageChangingEventArgs : CancelEventArgs
    {
    }

    public delegate void TabPageChangingEventHandler(object sender, TabPageChangingEventArgs e);

    public class XtraTabPage : TabPage
    {
    }

    public class XtraTabControl : TabControl, ISupportInitialize
    {
        public XtraTabControl()
        {
            Selecting += (sender, e) =>
            {
                if (SelectedPageChanging == null || e.Action != TabControlAction.Selecting)
                    return;
                var args = new TabPageChangingEventArgs();
                SelectedPageChanging(this, args);
                e.Cancel = args.Cancel;
            };
        }

        public event TabPageChangingEventHandler SelectedPageChanging;

        public XtraTabPage SelectedTabPage
        {
            get { return (XtraTabPage)SelectedTab; }
            set { SelectedTab = value; }
        }

        public new TabPageCollection TabPages
        {
            get { return base.TabPages; }
        }

        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace DevExpress.XtraBars.Docking
{
    public enum DockingStyle
    {
        Float,
        Top,
        Right,
        Fill,
    }

    public enum DockVisibility
    {
        Visible,
        Hidden,
    }

    public class DockPanelCancelEventArgs : CancelEventArgs
    {
        public DockPanelCancelEventArgs(DockPanel panel)
        {
            Panel = panel;
        }

        public DockPanel Panel { get; private set; }
    }

    public delegate void DockPanelCancelEventHandler(object sender, DockPanelCancelEventArgs e);

    public class ControlContainer : Panel
    {
    }

    /// <summary>
    /// A panel docked at a side of its manager's form, with a caption whose button closes it.
    /// </summary>
    public class DockPanel : Panel
    {
        private readonly Label _caption = new Label { Dock = DockStyle.Top, Height = 20, BackColor = SystemColors.ActiveCaption };
        private DockVisibility _visibility;

        public DockPanel()
        {
            Appearance = new DevExpress.XtraScheduler.UI.AppearanceObject();
            var close = new Button { Text = "×", Dock = DockStyle.Right, Width = 20, FlatStyle = FlatStyle.Flat };
            close.Click += (sender, e) =>
            {
                var args = new DockPanelCancelEventArgs(this);
                if (ClosingPanel != null)
                    ClosingPanel(this, args);
                if (!args.Cancel)
                    Visibility = DockVisibility.Hidden;
            };
            _caption.Controls.Add(close);
            Controls.Add(_caption);
        }

        public DevExpress.XtraScheduler.UI.AppearanceObject Appearance { get; private set; }
        public Guid ID { get; set; }
        public Size OriginalSize { get; set; }

        /// <summary>
        /// Float leaves the panel undocked inside its parent in this stub, rather than in a
        /// separate floating window as in DevExpress.
        /// </summary>
        public new DockingStyle Dock
        {
            get { return (DockingStyle)(int)base.Dock; }
            set { base.Dock = value == DockingStyle.Fill ? System.Windows.Forms.DockStyle.Fill : value == DockingStyle.Float ? System.Windows.Forms.DockStyle.None : (System.Windows.Forms.DockStyle)(int)value; }
        }

        public override string Text
        {
            get { return _caption.Text; }
            set { _caption.Text = value; }
        }

        public DockVisibility Visibility
        {
            get { return _visibility; }
            set
            {
                _visibility = value;
                Visible = value != DockVisibility.Hidden;
            }
        }

        public event DockPanelCancelEventHandler ClosingPanel;
    }

    /// <summary>
    /// Puts its root panels onto its form.
    /// </summary>
    public class DockManager : Component, ISupportInitialize
    {
        public DockManager()
        {
            RootPanels = new List<DockPanel>();
            TopZIndexControls = new List<string>();
        }

        public DockManager(IContainer container) : this()
        {
            container.Add(this);
        }

        public ContainerControl Form { get; set; }
        public List<DockPanel> RootPanels { get; private set; }
        /// <summary>
        /// The list is kept but never read here, so the controls it names get no special z-order.
        /// In DevExpress they stay above the dock panels.
        /// </summary>
        public List<string> TopZIndexControls { get; private set; }

        public void BeginInit() { }

        public void EndInit()
        {
            foreach (DockPanel panel in RootPanels)
                if (panel.Parent == null)
                    Form.Controls.Add(panel);
        }
    }
}
