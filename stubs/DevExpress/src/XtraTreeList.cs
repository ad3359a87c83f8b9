// Stand-in for DevExpress.XtraTreeList: a TreeList shows the records of its data source in a
// TreeView. In virtual mode the list that holds a record (TreeList.IVirtualTreeListData) answers
// for it: its children and the text of its cells, which the node shows one after another; a
// click on a node opens the editor of the cell clicked (or of its first editable column after the
// first), whose value goes back through VirtualTreeSetCellValue.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList
{
    public class TreeListAppearance
    {
        public TreeListAppearance()
        {
            FocusedRow = new DevExpress.XtraScheduler.UI.AppearanceObject();
            HideSelectionRow = new DevExpress.XtraScheduler.UI.AppearanceObject();
            SelectedRow = new DevExpress.XtraScheduler.UI.AppearanceObject();
        }

        public DevExpress.XtraScheduler.UI.AppearanceObject FocusedRow { get; private set; }
        public DevExpress.XtraScheduler.UI.AppearanceObject HideSelectionRow { get; private set; }
        public DevExpress.XtraScheduler.UI.AppearanceObject SelectedRow { get; private set; }
    }

    public class TreeListOptionsBehavior
    {
        public bool AllowIncrementalSearch { get; set; }
        public bool Editable { get; set; } = true;
        public bool EnableFiltering { get; set; }
        public bool ExpandNodesOnIncrementalSearch { get; set; }
        public bool ResizeNodes { get; set; }
        public bool UseTabKey { get; set; }
    }

    public class TreeListOptionsLayout
    {
        public bool AddNewColumns { get; set; }
    }

    public class TreeListOptionsMenu
    {
        public bool EnableColumnMenu { get; set; }
        public bool EnableFooterMenu { get; set; }
    }

    public class TreeListOptionsView
    {
        /// <summary>
        /// All four start false and nothing in this stub reads them, while a DevExpress TreeList
        /// shows column headers, grid lines and the indicator by default.
        /// </summary>
        public bool ShowColumns { get; set; }
        public bool ShowHorzLines { get; set; }
        public bool ShowIndicator { get; set; }
        public bool ShowVertLines { get; set; }
    }

    public class VirtualTreeGetChildNodesInfo
    {
        internal VirtualTreeGetChildNodesInfo(object node)
        {
            Node = node;
        }

        public object Node { get; private set; }
        public IList Children { get; set; }
    }

    public class VirtualTreeGetCellValueInfo
    {
        internal VirtualTreeGetCellValueInfo(object node, TreeListColumn column)
        {
            Node = node;
            Column = column;
        }

        public object Node { get; private set; }
        public TreeListColumn Column { get; private set; }
        public object CellData { get; set; }
    }

    public class VirtualTreeSetCellValueInfo
    {
        internal VirtualTreeSetCellValueInfo(object node, TreeListColumn column, object newCellData)
        {
            Node = node;
            Column = column;
            NewCellData = newCellData;
        }

        public object Node { get; private set; }
        public TreeListColumn Column { get; private set; }
        public object NewCellData { get; private set; }
        public bool Cancel { get; set; }
    }

    public class NodeEventArgs : EventArgs
    {
        public NodeEventArgs(TreeListNode node)
        {
            Node = node;
        }

        public TreeListNode Node { get; private set; }
    }

    public class GetSelectImageEventArgs : NodeEventArgs
    {
        public GetSelectImageEventArgs(TreeListNode node) : base(node)
        {
            NodeImageIndex = -1;
        }

        public int NodeImageIndex { get; set; }
    }

    public delegate void GetSelectImageEventHandler(object sender, GetSelectImageEventArgs e);

    public class FocusedNodeChangedEventArgs : NodeEventArgs
    {
        public FocusedNodeChangedEventArgs(TreeListNode oldNode, TreeListNode node) : base(node)
        {
            OldNode = oldNode;
        }

        public TreeListNode OldNode { get; private set; }
    }

    public delegate void FocusedNodeChangedEventHandler(object sender, FocusedNodeChangedEventArgs e);

    public class CompareNodeValuesEventArgs : EventArgs
    {
        public CompareNodeValuesEventArgs(TreeListNode node1, TreeListNode node2)
        {
            Node1 = node1;
            Node2 = node2;
            // SortOrder is fixed at Ascending and no column or cell values are passed, whereas
            // DevExpress fills in the sorted column, its sort order and both nodes' values.
            SortOrder = SortOrder.Ascending;
        }

        public TreeListNode Node1 { get; private set; }
        public TreeListNode Node2 { get; private set; }
        public int Result { get; set; }
        public SortOrder SortOrder { get; private set; }
    }

    public delegate void CompareNodeValuesEventHandler(object sender, CompareNodeValuesEventArgs e);

    public class CustomDrawNodeCellEventArgs : NodeEventArgs
    {
        public CustomDrawNodeCellEventArgs(TreeListNode node) : base(node)
        {
            Appearance = new DevExpress.XtraScheduler.UI.AppearanceObject();
        }

        public DevExpress.XtraScheduler.UI.AppearanceObject Appearance { get; private set; }
    }

    public delegate void CustomDrawNodeCellEventHandler(object sender, CustomDrawNodeCellEventArgs e);

    public class FilterNodeEventArgs : NodeEventArgs
    {
        public FilterNodeEventArgs(TreeListNode node) : base(node)
        {
        }

        public bool Handled { get; set; }
    }

    public delegate void FilterNodeEventHandler(object sender, FilterNodeEventArgs e);

    public class GetCustomNodeCellEditEventArgs : NodeEventArgs
    {
        public GetCustomNodeCellEditEventArgs(TreeListNode node, TreeListColumn column) : base(node)
        {
            Column = column;
        }

        public TreeListColumn Column { get; private set; }
        public RepositoryItem RepositoryItem { get; set; }
    }

    public delegate void GetCustomNodeCellEditEventHandler(object sender, GetCustomNodeCellEditEventArgs e);

    public class TreeListHitInfo
    {
        public TreeListNode Node { get; internal set; }
        public TreeListColumn Column { get; internal set; }
    }

    /// <summary>
    /// Built on a WinForms TreeView, so each node shows its cells joined into one label, unlike the
    /// DevExpress TreeList, which draws a grid of columns.
    /// </summary>
    public class TreeList : TreeView, ISupportInitialize
    {
        public interface IVirtualTreeListData
        {
            void VirtualTreeGetChildNodes(VirtualTreeGetChildNodesInfo info);
            void VirtualTreeGetCellValue(VirtualTreeGetCellValueInfo info);
            void VirtualTreeSetCellValue(VirtualTreeSetCellValueInfo info);
        }

        private object _dataSource;
        private readonly List<IBindingList> _lists = new List<IBindingList>();
        private object _images;
        private TreeListNode _focused;
        private bool _building;

        public TreeList()
        {
            Columns = new TreeListColumnCollection();
            Nodes = new TreeListNodes();
            Appearance = new TreeListAppearance();
            OptionsBehavior = new TreeListOptionsBehavior();
            OptionsLayout = new TreeListOptionsLayout();
            OptionsMenu = new TreeListOptionsMenu();
            OptionsView = new TreeListOptionsView();
            RepositoryItems = new List<RepositoryItem>();
            HideSelection = false;
            TreeViewNodeSorter = new NodeComparer(this);
        }

        public TreeListColumnCollection Columns { get; private set; }
        public new TreeListNodes Nodes { get; private set; }
        public TreeListAppearance Appearance { get; private set; }
        /// <summary>
        /// Only stored; it does not change the TreeView's own border as it would the DevExpress
        /// control's.
        /// </summary>
        public new BorderStyles BorderStyle { get; set; }
        public TreeListOptionsBehavior OptionsBehavior { get; private set; }
        public TreeListOptionsLayout OptionsLayout { get; private set; }
        public TreeListOptionsMenu OptionsMenu { get; private set; }
        public TreeListOptionsView OptionsView { get; private set; }
        public List<RepositoryItem> RepositoryItems { get; private set; }

        public event GetSelectImageEventHandler GetSelectImage;
        public event FocusedNodeChangedEventHandler FocusedNodeChanged;
        public event CompareNodeValuesEventHandler CompareNodeValues;
        /// <summary>
        /// Never raised by this stub, whereas DevExpress raises it while painting each cell.
        /// </summary>
        public event CustomDrawNodeCellEventHandler CustomDrawNodeCell;
        public event FilterNodeEventHandler FilterNode;
        public event GetCustomNodeCellEditEventHandler CustomNodeCellEdit;

        public object SelectImageList
        {
            get { return _images; }
            set
            {
                // Only an ImageCollection reaches the view; an ImageList or any other value is
                // kept but shows no images here, while DevExpress takes either kind.
                _images = value;
                var collection = value as ImageCollection;
                if (collection != null)
                {
                    var list = new ImageList { ImageSize = collection.ImageSize };
                    list.Images.AddRange(collection.Images.ToArray());
                    ImageList = list;
                }
            }
        }

        /// <summary>
        /// The records: a list, whose items are the root nodes, or a list answering as virtual data.
        /// </summary>
        public object DataSource
        {
            get { return _dataSource; }
            set
            {
                _dataSource = value;
                ClearNodes();
                if (value is IList)
                    AddNodes(Nodes, (IList)value, null);
                Show(Nodes, base.Nodes);
            }
        }

        private void AddNodes(TreeListNodes nodes, IList records, TreeListNode parent)
        {
            var data = records as IVirtualTreeListData;
            var list = records as IBindingList;
            if (list != null)
            {
                list.ListChanged += OnListChanged;
                _lists.Add(list);
            }
            foreach (object record in records)
            {
                var node = new TreeListNode(this, record, data, parent);
                nodes.Add(node);
                if (data != null)
                {
                    var info = new VirtualTreeGetChildNodesInfo(record);
                    data.VirtualTreeGetChildNodes(info);
                    if (info.Children != null)
                        AddNodes(node.Nodes, info.Children, node);
                }
            }
        }

        /// <summary>
        /// Puts the visible nodes into the view.
        /// </summary>
        private void Show(TreeListNodes nodes, TreeNodeCollection view)
        {
            _building = true;
            BeginUpdate();
            foreach (TreeListNode node in nodes)
            {
                if (!node.Visible)
                    continue;
                node.TreeNode = new TreeNode(node.Text) { Tag = node };
                if (GetSelectImage != null)
                {
                    var e = new GetSelectImageEventArgs(node);
                    GetSelectImage(this, e);
                    node.TreeNode.ImageIndex = node.TreeNode.SelectedImageIndex = e.NodeImageIndex;
                }
                view.Add(node.TreeNode);
                Show(node.Nodes, node.TreeNode.Nodes);
            }
            if (view == base.Nodes && CompareNodeValues != null)
                Sort();
            EndUpdate();
            _building = false;
        }

        private sealed class NodeComparer : IComparer
        {
            private readonly TreeList _treeList;

            public NodeComparer(TreeList treeList)
            {
                _treeList = treeList;
            }

            public int Compare(object x, object y)
            {
                var nodes = new[] { (TreeListNode)((TreeNode)x).Tag, (TreeListNode)((TreeNode)y).Tag };
                if (_treeList.CompareNodeValues == null)
                    return nodes[0].Index.CompareTo(nodes[1].Index);
                var e = new CompareNodeValuesEventArgs(nodes[0], nodes[1]);
                _treeList.CompareNodeValues(_treeList, e);
                return e.Result;
            }
        }

        /// <summary>
        /// A list of the records changed: the nodes are built again, those expanded stay so, and
        /// the focus stays on its record or, where that is gone, moves to the first node.
        /// </summary>
        private void OnListChanged(object sender, ListChangedEventArgs e)
        {
            if (e.ListChangedType == ListChangedType.ItemChanged)
            {
                Refresh();
                return;
            }
            TreeListNode old = _focused;
            var expanded = Nodes.All().Where(n => n.Expanded).Select(n => n.Record).ToList();
            DataSource = _dataSource;
            foreach (TreeListNode node in Nodes.All().Where(n => expanded.Contains(n.Record)))
                node.Expanded = true;
            TreeListNode focus = Nodes.All().FirstOrDefault(n => old != null && n.Record == old.Record) ?? Nodes.FirstOrDefault();
            _building = true;
            SelectedNode = focus == null ? null : focus.TreeNode;
            _building = false;
            if (focus != null && old != null && focus.Record == old.Record)
                _focused = focus;
            else
            {
                _focused = old;
                Focus(focus);
            }
        }

        public void ClearNodes()
        {
            foreach (IBindingList list in _lists)
                list.ListChanged -= OnListChanged;
            _lists.Clear();
            Nodes.Clear();
            base.Nodes.Clear();
            _focused = null;
        }

        /// <summary>
        /// Asks FilterNode for each node; a node it hides leaves the view with its children.
        /// </summary>
        public void FilterNodes()
        {
            if (FilterNode != null)
                Filter(Nodes);
            TreeListNode focused = _focused;
            base.Nodes.Clear();
            Show(Nodes, base.Nodes);
            if (focused != null && focused.TreeNode != null && focused.TreeNode.TreeView == this)
                SelectedNode = focused.TreeNode;
        }

        private void Filter(TreeListNodes nodes)
        {
            foreach (TreeListNode node in nodes)
            {
                FilterNode(this, new FilterNodeEventArgs(node));
                Filter(node.Nodes);
            }
        }

        public TreeListNode FocusedNode
        {
            get { return _focused; }
            set { SetFocusedNode(value); }
        }

        public void SetFocusedNode(TreeListNode node)
        {
            if (node != null && node.TreeNode != null)
                SelectedNode = node.TreeNode;
            else
                Focus(node);
        }

        private void Focus(TreeListNode node)
        {
            TreeListNode old = _focused;
            _focused = node;
            if (old != node && FocusedNodeChanged != null)
                FocusedNodeChanged(this, new FocusedNodeChangedEventArgs(old, node));
        }

        protected override void OnAfterSelect(TreeViewEventArgs e)
        {
            base.OnAfterSelect(e);
            if (!_building)
                Focus(e.Node == null ? null : (TreeListNode)e.Node.Tag);
        }

        public object GetDataRecordByNode(TreeListNode node)
        {
            return node == null ? null : node.Record;
        }

        public TreeListHitInfo CalcHitInfo(Point point)
        {
            TreeNode node = GetNodeAt(point);
            // The column is always the first one, or null with no columns, not the column under
            // the point as in DevExpress.
            return new TreeListHitInfo { Node = node == null ? null : (TreeListNode)node.Tag, Column = Columns.FirstOrDefault() };
        }

        /// <summary>
        /// Reads the texts of the nodes again.
        /// </summary>
        public override void Refresh()
        {
            foreach (TreeListNode node in Nodes.All())
                if (node.TreeNode != null)
                    node.TreeNode.Text = node.Text;
            base.Refresh();
        }

        /// <summary>
        /// The column of the cell edited: a click sets the one whose text it is on.
        /// </summary>
        public TreeListColumn FocusedColumn { get; set; }

        protected override void OnNodeMouseClick(TreeNodeMouseClickEventArgs e)
        {
            base.OnNodeMouseClick(e);
            SelectedNode = e.Node;
            FocusedColumn = ColumnAt((TreeListNode)e.Node.Tag, e.X);
            ShowEditor();
        }

        private TreeListColumn ColumnAt(TreeListNode node, int x)
        {
            string shown = "";
            foreach (TreeListColumn column in Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex))
            {
                string text = Convert.ToString(node.GetValue(column));
                if (text.Length == 0)
                    continue;
                shown += (shown.Length > 0 ? TreeListNode.Separator : "") + text;
                if (x < node.TreeNode.Bounds.Left + TextRenderer.MeasureText(shown, Font).Width)
                    return column;
            }
            return null;
        }

        /// <summary>
        /// Opens the editor of the focused node's focused column or, where that edits nothing, of
        /// its first editable column after the first: the one of its repository item
        /// (CustomNodeCellEdit, else the column's), a drop-down, check box or text box.
        /// </summary>
        public void ShowEditor()
        {
            TreeListNode node = _focused;
            if (node == null || node.Data == null || !OptionsBehavior.Editable)
                return;
            // The fallback to other columns belongs to this stub alone; the DevExpress ShowEditor
            // opens only the focused cell's editor.
            IEnumerable<TreeListColumn> columns = Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex).Skip(1);
            foreach (TreeListColumn column in new[] { FocusedColumn }.Where(c => c != null).Concat(columns).Where(c => c.OptionsColumn.AllowEdit))
            {
                var e = new GetCustomNodeCellEditEventArgs(node, column) { RepositoryItem = column.ColumnEdit };
                if (CustomNodeCellEdit != null)
                    CustomNodeCellEdit(this, e);
                Control editor = CreateEditor(node, column, e.RepositoryItem);
                if (editor == null)
                    continue;
                editor.Bounds = new Rectangle(node.TreeNode.Bounds.Right, node.TreeNode.Bounds.Top, 150, node.TreeNode.Bounds.Height);
                editor.Leave += (sender, args) => CloseEditor(editor);
                Controls.Add(editor);
                editor.Focus();
                if (editor is ComboBox)
                    ((ComboBox)editor).DroppedDown = true;
                return;
            }
        }

        /// <summary>
        /// The editor of the repository item's kind, whose value goes back to the node's cell;
        /// null where the item edits nothing.
        /// </summary>
        private Control CreateEditor(TreeListNode node, TreeListColumn column, RepositoryItem item)
        {
            object value = node.GetValue(column);
            var imageCombo = item as RepositoryItemImageComboBox;
            var comboBox = item as RepositoryItemComboBox;
            var textEdit = item as RepositoryItemTextEdit;
            if (imageCombo != null || comboBox != null)
            {
                object[] values = imageCombo != null ? imageCombo.Items.Select(i => i.Value).ToArray() : Enumerable.Range(0, comboBox.Items.Count).Select(i => comboBox.Items[i]).ToArray();
                var list = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
                list.Items.AddRange(imageCombo != null ? imageCombo.Items.Select(i => (object)i.Description).ToArray() : values);
                list.SelectedIndex = Array.FindIndex(values, v => Equals(v, value));
                list.SelectionChangeCommitted += (sender, args) =>
                {
                    node.SetValue(column, values[list.SelectedIndex]);
                    list.DroppedDown = false;
                };
                list.DropDownClosed += (sender, args) => CloseEditor(list);
                return list;
            }
            if (item is RepositoryItemCheckEdit)
            {
                var check = new CheckBox { Checked = Convert.ToBoolean(value) };
                check.CheckedChanged += (sender, args) => node.SetValue(column, check.Checked);
                return check;
            }
            if (textEdit == null || textEdit.ReadOnly)
                return null;
            // Enter or leaving the box takes the text, Escape drops it.
            var box = new TextBox { Text = Convert.ToString(value) };
            bool done = false;
            Action<bool> close = take =>
            {
                if (!done && take)
                    node.SetValue(column, box.Text);
                done = true;
                CloseEditor(box);
            };
            box.KeyDown += (sender, args) =>
            {
                if (args.KeyCode == Keys.Return || args.KeyCode == Keys.Escape)
                    close(args.KeyCode == Keys.Return);
            };
            box.Leave += (sender, args) => close(true);
            return box;
        }

        private void CloseEditor(Control editor)
        {
            BeginInvoke(new Action(() => { Controls.Remove(editor); editor.Dispose(); }));
        }

        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace DevExpress.XtraTreeList.Nodes
{
    public class TreeListNode
    {
        private readonly TreeList _treeList;

        internal TreeListNode(TreeList treeList, object record, TreeList.IVirtualTreeListData data, TreeListNode parent)
        {
            _treeList = treeList;
            Record = record;
            Data = data;
            ParentNode = parent;
            Nodes = new TreeListNodes();
            Visible = true;
        }

        internal const string Separator = "   ";

        internal object Record { get; private set; }
        internal TreeList.IVirtualTreeListData Data { get; private set; }
        internal TreeNode TreeNode { get; set; }
        public TreeListNode ParentNode { get; private set; }
        public TreeListNodes Nodes { get; private set; }
        public bool Visible { get; set; }

        public int Index
        {
            get { return (ParentNode == null ? _treeList.Nodes : ParentNode.Nodes).IndexOf(this); }
        }

        public bool Expanded
        {
            get { return TreeNode != null && TreeNode.IsExpanded; }
            // Does nothing for a node that is not in the view (filtered out or not yet shown),
            // unlike a DevExpress node, which keeps its expanded state.
            set
            {
                if (TreeNode == null)
                    return;
                if (value)
                    TreeNode.Expand();
                else
                    TreeNode.Collapse();
            }
        }

        public bool Selected
        {
            get { return TreeNode != null && TreeNode.IsSelected; }
            set
            {
                if (value && TreeNode != null)
                    _treeList.SelectedNode = TreeNode;
            }
        }

        internal object GetValue(TreeListColumn column)
        {
            if (Data == null)
                return Record;
            var info = new VirtualTreeGetCellValueInfo(Record, column);
            Data.VirtualTreeGetCellValue(info);
            return info.CellData;
        }

        internal void SetValue(TreeListColumn column, object value)
        {
            var info = new VirtualTreeSetCellValueInfo(Record, column, value);
            Data.VirtualTreeSetCellValue(info);
            if (TreeNode != null)
                TreeNode.Text = Text;
        }

        /// <summary>
        /// The texts of the visible cells, one after another.
        /// </summary>
        internal string Text
        {
            get
            {
                var columns = _treeList.Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex).ToList();
                if (columns.Count == 0)
                    return Convert.ToString(GetValue(null));
                return string.Join(Separator, columns.Select(c => Convert.ToString(GetValue(c))).Where(t => t.Length > 0));
            }
        }
    }

    public class TreeListNodes : List<TreeListNode>
    {
        internal IEnumerable<TreeListNode> All()
        {
            return this.SelectMany(n => new[] { n }.Concat(n.Nodes.All()));
        }
    }
}

namespace DevExpress.XtraTreeList.Columns
{
    public class TreeListOptionsColumn
    {
        public bool AllowEdit { get; set; } = true;
        /// <summary>
        /// These three start false here, where DevExpress defaults them to true; this stub reads
        /// none of them.
        /// </summary>
        public bool AllowMove { get; set; }
        public bool AllowMoveToCustomizationForm { get; set; }
        public bool AllowSort { get; set; }
    }

    public class TreeListColumn
    {
        public TreeListColumn()
        {
            OptionsColumn = new TreeListOptionsColumn();
        }

        public string Caption { get; set; }
        public string FieldName { get; set; }
        public string Name { get; set; }
        public int MinWidth { get; set; }
        public int Width { get; set; }
        public bool Visible { get; set; }
        public int VisibleIndex { get; set; }
        public SortOrder SortOrder { get; set; }
        public RepositoryItem ColumnEdit { get; set; }
        public TreeListOptionsColumn OptionsColumn { get; private set; }
    }

    public class TreeListColumnCollection : List<TreeListColumn>
    {
    }
}

namespace DevExpress.XtraTreeList.ViewInfo
{
    public class TreeListCellToolTipInfo
    {
        public TreeListCellToolTipInfo(DevExpress.XtraTreeList.Nodes.TreeListNode node, DevExpress.XtraTreeList.Columns.TreeListColumn column, object obj)
        {
            Node = node;
            Column = column;
            Object = obj;
        }

        public DevExpress.XtraTreeList.Nodes.TreeListNode Node { get; private set; }
        public DevExpress.XtraTreeList.Columns.TreeListColumn Column { get; private set; }
        public object Object { get; private set; }
    }
}
