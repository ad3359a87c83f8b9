/*
 * Edits one workflow step held as an XElement. BuildUp binds the tree to the program points from
 * VorlagenBearbeitungBo, finds and focuses the step's work item, then sets Arbeitsschritt and the
 * name box; VorlagenBearbeitungBo must therefore be set first. Focusing another tree node replaces
 * _workItem and clears the step's child nodes. Save and the Feinsteuerung button write the name,
 * id and prj back into the same element, while CanClose checks that a name and a work item exist.
 * The filter box drives FilterNode, which keeps a node visible when it, a descendant or an
 * ancestor starts with the filter text.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Dorrinex.Business.Global.Base;
using Dorrinex.Business.Global.OfficeManager.Workflow;
using System.Xml.Linq;
using Dorrinex.CLI.ZmisTool.OfficeManager;
using System.Windows.Forms.VisualStyles;
using DevExpress.XtraTreeList.Nodes;
using Dorrinex.Diagnostics;
using DevExpress.XtraTreeList.ViewInfo;
using DevExpress.Utils;
using DevExpress.XtraTreeList;

namespace Dorrinex.UI.OfficeManager.Workflow.VorlagenVerwaltung
{
    public partial class ArbeitsschrittEigenschaftenUserControl : DevExpress.XtraEditors.XtraUserControl, IArbeitsschrittEigenschaften
    {
        #region fields

        /// <summary>
        /// Tree of program points taken from the BO in BuildUp; it is both the tree list's
        /// DataSource and the tree that FindProgrammpunktTreeNode searches.
        /// </summary>
        private ProgrammpunktTreeNodes _dataSource;
        /// <summary>
        /// Work item of the focused program point; null means no step is chosen, which CanClose
        /// rejects and RefreshArbeitsschritt treats by leaving id and prj untouched.
        /// </summary>
        private WorkItem _workItem;

        #endregion

        #region constructor

        public ArbeitsschrittEigenschaftenUserControl()
        {
            InitializeComponent();
        }

        #endregion

        #region events

        /// <summary>
        /// Writes name, id and prj into the step first, so the XML sent out is current, then passes
        /// it with the window handle and the name to OnEigenschaftenWorkflowItem.
        /// </summary>
        private void simpleButtonEigenschaften_Click(object sender, EventArgs e)
        {
            if (Arbeitsschritt != null)
            {
                this.RefreshArbeitsschritt();
                XDocument xDocument = null;
                XElement xElementProperties = Arbeitsschritt.Element(XmlStrings.Properties.XmlName());
                // The copy handed over gets an empty Properties element where the step has none; the
                // step gets one only with the reply taken.
                xDocument = new XDocument(Arbeitsschritt);
                if (xElementProperties == null)
                {
                    xElementProperties = new XElement(XmlStrings.Properties.XmlName());
                    xDocument.Root.Add(xElementProperties);
                }

                // Serves as both input and reply: a non-zero return or an empty reply leaves the
                // step unchanged.
                string s = xDocument.ToString();
                using (Vorgangsvorlagen zt = new Vorgangsvorlagen())
                {
                    string name = textEditBezeichnung.Text;
                    if (zt.OnEigenschaftenWorkflowItem(this.Handle, ref name, ref s) == 0)
                    {
                        if (!String.IsNullOrEmpty(s))
                        {
                            xDocument = XDocument.Parse(s);
                            // A reply whose root is anything other than a Properties element is
                            // ignored; an accepted one is appended as the step's last child after
                            // the previous Properties element is removed.
                            if (xDocument.Root != null && xDocument.Root.Name == XmlStrings.Properties.XmlName())
                            {
                                xElementProperties.Remove();
                                Arbeitsschritt.Add(xDocument.Root);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Maps the key chosen by the node, which depends on whether it is expanded, to an index in
        /// imageCollectionTree; an empty or unknown key gives -1, so no image is drawn.
        /// </summary>
        private void treeListProgrammpunkte_GetSelectImage(object sender, DevExpress.XtraTreeList.GetSelectImageEventArgs e)
        {
            ProgrammpunktTreeNode programmpunktTreeNode = treeListProgrammpunkte.GetDataRecordByNode(e.Node) as ProgrammpunktTreeNode;
            if (programmpunktTreeNode != null)
            {
                string imageKey = programmpunktTreeNode.GetSelectImageKey(e.Node.Expanded);
                if (!string.IsNullOrEmpty(imageKey))
                {
                    Image image = imageCollectionTree.Images[imageKey];
                    if (image != null)
                    {
                        e.NodeImageIndex = imageCollectionTree.Images.IndexOf(image);
                    }
                    else
                    {
                        e.NodeImageIndex = -1;
                    }
                }
                else
                {
                    e.NodeImageIndex = -1;
                }
            }
        }

        /// <summary>
        /// Resets the state before reading the new node: RemoveNodes drops every child node of the
        /// step, including its Properties element, so switching program points discards earlier
        /// fine control.
        /// </summary>
        private void treeListProgrammpunkte_FocusedNodeChanged(object sender, DevExpress.XtraTreeList.FocusedNodeChangedEventArgs e)
        {
            ProgrammpunktTreeNode programmpunktTreeNode = treeListProgrammpunkte.GetDataRecordByNode(e.Node) as ProgrammpunktTreeNode;

            _workItem = null;
            this.Arbeitsschritt?.RemoveNodes();
            this.simpleButtonEigenschaften.Enabled = false;
            if (programmpunktTreeNode != null)
            {
                _workItem = programmpunktTreeNode.WorkItem;

                if (_workItem != null)
                {
                    this.textEditBezeichnung.Text = _workItem.Name;
                    if (_workItem.SupportsFeinsteuerung)
                    {
                        this.simpleButtonEigenschaften.Enabled = true;
                    }
                }
                else
                {
                    // A node without a work item, such as a group, clears the name; CanClose then
                    // refuses because _workItem stays null.
                    this.textEditBezeichnung.Text = "";
                }
            }
        }

        #endregion

        /// <summary>
        /// Depth-first pre-order search that returns the first node whose work item has the same
        /// Project and WorkId, or null; workItem is dereferenced, so callers pass a non-null one,
        /// as BuildUp does.
        /// </summary>
        private ProgrammpunktTreeNode FindProgrammpunktTreeNode(ProgrammpunktTreeNodes nodes,
            WorkItem workItem)
        {
            ProgrammpunktTreeNode result = null;
            foreach(ProgrammpunktTreeNode node in nodes)
            {
                if (node.WorkItem != null && node.WorkItem.Project == workItem.Project && node.WorkItem.WorkId == workItem.WorkId)
                {
                    result = node;
                    break;
                }
                if (node.Nodes.Count > 0)
                {
                    result = FindProgrammpunktTreeNode(node.Nodes, workItem);
                    if (result != null)
                        break;
                }
            }
            return result;
        }

        /// <summary>
        /// Same depth-first walk over the tree list's own nodes, matching by reference on the bound
        /// record, to turn a data node into the TreeListNode that can be focused.
        /// </summary>
        private DevExpress.XtraTreeList.Nodes.TreeListNode FindTreeNode(DevExpress.XtraTreeList.Nodes.TreeListNodes searchNodes,
            ProgrammpunktTreeNode selectNode)
        {
            DevExpress.XtraTreeList.Nodes.TreeListNode result = null;
            foreach (DevExpress.XtraTreeList.Nodes.TreeListNode node in searchNodes)
            {
                if (treeListProgrammpunkte.GetDataRecordByNode(node) as ProgrammpunktTreeNode == selectNode)
                {
                    result = node;
                    break;
                }
                if (node.Nodes.Count > 0)
                {
                    result = FindTreeNode(node.Nodes, selectNode);
                    if (result != null)
                        break;
                }
            }
            return result;
        }

        #region public methods

        /// <summary>
        /// Step element edited in place by BuildUp, RefreshArbeitsschritt and the Feinsteuerung
        /// button; it must be set before Save is called.
        /// </summary>
        public XElement Arbeitsschritt { get; set; }

        /// <summary>
        /// Must be assigned before BuildUp, which reads ArbeitschritteSelektion from it without a
        /// null check.
        /// </summary>
        public VorlagenBearbeitungUserControlBO VorlagenBearbeitungBo { get; set; }

        public void BuildUp(XElement xElement, bool isNew)
        {
            this._dataSource = VorlagenBearbeitungBo.ArbeitschritteSelektion;
            // FilterNode is raised only while filtering is enabled, so the filter box depends on
            // this setting.
            this.treeListProgrammpunkte.OptionsBehavior.EnableFiltering = true;
            // Rebinding inside BeginInit/EndInit clears and reloads the nodes in one step.
            this.treeListProgrammpunkte.BeginInit();
            this.treeListProgrammpunkte.ClearNodes();
            this.treeListProgrammpunkte.DataSource = this._dataSource;
            this.treeListProgrammpunkte.EndInit();

            this.simpleButtonEigenschaften.Enabled = false;
            // When the element yields no work item, nothing is focused and the button stays
            // disabled.
            _workItem = WorkflowVorlageStruktur.GetWorkItem(xElement);

            if (_workItem != null)
            {
                this.treeListProgrammpunkte.OptionsBehavior.Editable = false;
                var progNode = FindProgrammpunktTreeNode(this._dataSource, _workItem);
                // The tree is expanded only for the search and collapsed again before the found
                // node is focused.
                this.treeListProgrammpunkte.ExpandAll();
                TreeListNode node = FindTreeNode(this.treeListProgrammpunkte.Nodes, progNode);
                this.treeListProgrammpunkte.CollapseAll();
                if (node != null)
                {
                    this.treeListProgrammpunkte.SetFocusedNode(node);
                    this.treeListProgrammpunkte.Focus();
                }
            }
            // Set after the focus step on purpose: focusing a node raises FocusedNodeChanged,
            // which puts the action's default name into the text box and would drop the step's
            // fine control; the stored step and its name must win.
            this.Arbeitsschritt = xElement;
            this.textEditBezeichnung.Text = WorkflowVorlageStruktur.GetWorkItemName(xElement);
            if (isNew)
            {
                // For a new step the cursor goes to the name box, whose Enter handler selects all
                // of its text.
                this.textEditBezeichnung.Focus();
            }
        }

        /// <summary>
        /// Checks the name before the selection and stops at the first failure after showing a
        /// message, so at most one message appears per call.
        /// </summary>
        public bool CanClose()
        {
            textEditBezeichnung.DoValidate();
            if (string.IsNullOrEmpty(textEditBezeichnung.Text))
            {
                MessageBox.Show("Bitte geben Sie eine Bezeichnung für den Arbeitsschritt ein.");
                return false;
            }

            if (_workItem == null)
            {
                MessageBox.Show("Bitte wählen Sie einen Arbeitsschritt aus.");
                return false;
            }

            return true;
        }

        public void Save()
        {
            this.RefreshArbeitsschritt();
        }

        /// <summary>
        /// The name is written on every call, while id and prj are written only when a work item is
        /// chosen; otherwise the element keeps whatever id and prj it already had.
        /// </summary>
        private void RefreshArbeitsschritt()
        {
            textEditBezeichnung.DoValidate();
            WorkflowVorlageStruktur.SetWorkItemName(textEditBezeichnung.Text, this.Arbeitsschritt);
            if (_workItem != null)
            {
                this.Arbeitsschritt.SetAttributeValue("id", _workItem.WorkId);
                this.Arbeitsschritt.SetAttributeValue("prj", _workItem.Project);
            }

        }

        public void OnRaiseArbeitsschrittChanged(ArbeitsschrittChangedEventArgs args)
        {
            // Copying the delegate to a local keeps it from turning null between the check and the
            // call if a handler unsubscribes.
            EventHandler<ArbeitsschrittChangedEventArgs> evtHandler = this.ArbeitsschrittChanged;
            if (evtHandler != null)
            {
                evtHandler(this, args);
            }
        }

        /// <summary>
        /// Raised after Return in the name box once CanClose passes and Save has run.
        /// </summary>
        public event EventHandler<ArbeitsschrittChangedEventArgs> ArbeitsschrittChanged;

        #endregion

        /// <summary>
        /// Hit-tests the mouse position and builds a tip only over nodes that carry a work item:
        /// the title is the control's Name with the node's collapsed-state image, and the body is
        /// the work item's help text.
        /// </summary>
        private void toolTipController1_GetActiveObjectInfo(object sender, DevExpress.Utils.ToolTipControllerGetActiveObjectInfoEventArgs e)
        {
            if (e.SelectedControl == treeListProgrammpunkte)
            {
                DevExpress.XtraTreeList.TreeListHitInfo hitInfo = treeListProgrammpunkte.CalcHitInfo(new System.Drawing.Point(e.ControlMousePosition.X, e.ControlMousePosition.Y));
                if (hitInfo != null && hitInfo.Node != null)
                {
                    ProgrammpunktTreeNode progNode = treeListProgrammpunkte.GetDataRecordByNode(hitInfo.Node) as ProgrammpunktTreeNode;
                    if (progNode != null && progNode.WorkItem != null)
                    {
                        DevExpress.Utils.ToolTipControlInfo info = new DevExpress.Utils.ToolTipControlInfo();
                        info.ToolTipType = DevExpress.Utils.ToolTipType.SuperTip;
                        info.ImmediateToolTip = true;
                        // The cell info identifies the object under the mouse, so the tip is tied
                        // to that node and column.
                        info.Object = new DevExpress.XtraTreeList.ViewInfo.TreeListCellToolTipInfo(hitInfo.Node, hitInfo.Column, null);
                        info.SuperTip = new DevExpress.Utils.SuperToolTip();
                        info.SuperTip.AllowHtmlText = DefaultBoolean.False;
                        info.SuperTip.Items.AddTitle(this.Name).Image = imageCollectionTree.Images[progNode.GetSelectImageKey(false)];
                        info.SuperTip.Items.Add(progNode.WorkItem.HilfeText);
                        e.Info = info;
                    }
                }
            }
        }

        /// <summary>
        /// Orders groups before non-groups, groups by Name through string.Compare, and work items
        /// by WorkItem.Typ; each sign flips with SortOrder. Example: ascending, Typ 2 against Typ 5
        /// gives -1, so the first node comes first.
        /// </summary>
        private void treeListProgrammpunkte_CompareNodeValues(object sender, DevExpress.XtraTreeList.CompareNodeValuesEventArgs e)
        {
            ProgrammpunktTreeNode node1 = treeListProgrammpunkte.GetDataRecordByNode(e.Node1) as ProgrammpunktTreeNode;
            ProgrammpunktTreeNode node2 = treeListProgrammpunkte.GetDataRecordByNode(e.Node2) as ProgrammpunktTreeNode;
            if (node1 != null && node2 != null)
            {
                if (node1.Typ == ProgrammpunktNodeTyp.Gruppe && node2.Typ == ProgrammpunktNodeTyp.Gruppe)
                {
                    int res = string.Compare(node1.Name, node2.Name);
                    e.Result = e.SortOrder == SortOrder.Ascending ? res : -res;
                }
                else if (node1.Typ == ProgrammpunktNodeTyp.Gruppe)
                {
                    e.Result = e.SortOrder == SortOrder.Ascending ? -1 : 1;
                }
                else if (node2.Typ == ProgrammpunktNodeTyp.Gruppe)
                {
                    e.Result = e.SortOrder == SortOrder.Ascending ? 1 : -1;
                }
                else if (node1.WorkItem != null && node2.WorkItem != null)
                {
                    // With equal Typ, or when either node has no work item, e.Result is left as
                    // the tree set it.
                    if(node1.WorkItem.Typ < node2.WorkItem.Typ)
                    {
                        e.Result = e.SortOrder == SortOrder.Ascending ? -1 : 1;
                    }
                    if (node1.WorkItem.Typ > node2.WorkItem.Typ)
                    {
                        e.Result = e.SortOrder == SortOrder.Ascending ? 1 : -1;
                    }
                }
            }
        }

        /// <summary>
        /// Return acts as confirm: only when CanClose passes is the step saved and
        /// ArbeitsschrittChanged raised; otherwise CanClose's message is shown and nothing is
        /// written.
        /// </summary>
        private void textEditBezeichnung_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return && CanClose())
            {
                this.Save();
                this.OnRaiseArbeitsschrittChanged(new ArbeitsschrittChangedEventArgs());
            }
        }

        private void textEditBezeichnung_Enter(object sender, EventArgs e)
        {
            this.textEditBezeichnung.SelectAll();
        }

        /// <summary>
        /// Only the background of selected nodes is changed; Handled is not set, so the tree still
        /// draws the cell itself with this appearance.
        /// </summary>
        private void treeListProgrammpunkte_CustomDrawNodeCell(object sender, DevExpress.XtraTreeList.CustomDrawNodeCellEventArgs e)
        {
            if (e.Node.Selected)
            {
                e.Appearance.Options.UseBackColor = true;
                e.Appearance.BackColor = System.Drawing.Color.Linen;
            }
        }

        /// <summary>
        /// Matching is a case-insensitive prefix test through ToLower; an empty filter shows every
        /// node. Example: with filter "bri", a group "Briefe" matches directly, its children stay
        /// visible through the ancestor check, and a group "Berichte" holding "Brief" stays visible
        /// through the descendant check.
        /// </summary>
        private void treeListProgrammpunkte_FilterNode(object sender, DevExpress.XtraTreeList.FilterNodeEventArgs e)
        {
            ProgrammpunktTreeNode node = treeListProgrammpunkte.GetDataRecordByNode(e.Node) as ProgrammpunktTreeNode;
            if (this.textEditFilter.Text == "" || node.Name.ToLower().StartsWith(textEditFilter.Text.ToLower()))
            {
                e.Node.Visible = true;
                e.Handled = true;
                return;
            }
            bool visible = false;
            if (node.Nodes.Count > 0)
            {
                if (this.ExistsVisibleChild(node.Nodes))
                {
                    e.Node.Visible = true;
                    visible = true;
                }
                else
                {
                    e.Node.Visible = false;
                }
            }
            if (!visible)
            {
                if (this.ExistsVisibleParent(node))
                {
                    e.Node.Visible = true;
                    visible = true;
                }
                else
                {
                    e.Node.Visible = false;
                }
            }
            if (!visible)
            {
                e.Node.Visible = false;
            }
            // Handled is set on every path so the tree does not apply its own filter on top of
            // this decision.
            e.Handled = true;
        }

        /// <summary>
        /// Depth-first check that returns true as soon as any descendant, at any depth, starts with
        /// the filter text.
        /// </summary>
        private bool ExistsVisibleChild(ProgrammpunktTreeNodes progNodes)
        {
            bool result = false;
            foreach (ProgrammpunktTreeNode progNode in progNodes)
            {
                if (progNode.Name.ToLower().StartsWith(textEditFilter.Text.ToLower()))
                {
                    result = true;
                    break;
                }

                if (progNode.Nodes.Count > 0)
                {
                    result = this.ExistsVisibleChild(progNode.Nodes);
                    if (result)
                        break;
                }
            }
            return result;
        }

        /// <summary>
        /// Walks up through every ancestor and returns true at the first one whose name starts with
        /// the filter text; a root node has none and gives false.
        /// </summary>
        private bool ExistsVisibleParent(ProgrammpunktTreeNode progNode)
        {
            bool result = false;
            if (progNode.Parent != null)
            {
                result = progNode.Parent.Name.ToLower().StartsWith(textEditFilter.Text.ToLower());
                if (!result && progNode.Parent.Parent != null)
                {
                    result = this.ExistsVisibleParent(progNode.Parent);
                }
            }
            return result;
        }

        /// <summary>
        /// FilterNodes raises FilterNode again for every node with the new text, and Refresh
        /// redraws the result.
        /// </summary>
        private void textEditFilter_EditValueChanged(object sender, EventArgs e)
        {
            this.treeListProgrammpunkte.FilterNodes();
            this.treeListProgrammpunkte.Refresh();
        }
    }
}
