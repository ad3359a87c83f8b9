/*
 * Edits the tree of work steps in a workflow template: the tree shows nodes built by the business
 * object from its XML structure, and a dock panel on the right hosts one property control for the
 * focused element. Toolbar and popup handlers insert new XML elements, delete or reorder them, and
 * then rebuild the whole tree through ShowItems, finding the edited element again by reference.
 * Before the selection moves or the structure changes, the current property control is asked
 * whether it may close; if it agrees it is saved, otherwise the action is abandoned. The
 * _validateMode flag is raised around every change to focus or button state made by the code
 * itself, so that FocusedNodeChanged and DownChanged react only to user actions. A background
 * thread runs CreateArbeitsschritteSelektion and is joined before any property control is built.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;

using Dorrinex.Business.Global.OfficeManager.Workflow;

using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace Dorrinex.UI.OfficeManager.Workflow.VorlagenVerwaltung
{
    public partial class ArbeitsschritteUserControl : XtraUserControl
    {
        /// <summary>
        /// Business object that owns the template structure; every tree rebuild and the
        /// VorlageChanged flag go through it.
        /// </summary>
        public VorlagenBearbeitungUserControlBO VorlagenBearbeitungUserControlBo { get; private set; }

        private bool _cancelPanelClose;
        /// <summary>
        /// True while the code itself changes focus or the Eigenschaften button; the DownChanged
        /// and FocusedNodeChanged handlers do nothing while it is set, which stops them from
        /// opening or closing the panel again in the middle of an operation.
        /// </summary>
        private bool _validateMode;

        /// <summary>
        /// Thread running CreateArbeitsschritteSelektion; RefreshPanelControl joins it, so no
        /// property control is built before that work has finished.
        /// </summary>
        private Thread _workerThread;

        public ArbeitsschritteUserControl()
        {
            InitializeComponent();
        }

        public ArbeitsschritteUserControl(VorlagenBearbeitungUserControlBO bearbeitungUserControlBo)
            : this()
        {
            VorlagenBearbeitungUserControlBo = bearbeitungUserControlBo;
            // Only the background work starts here; the tree gets no data source until Initialze
            // or ShowItems runs.
            _workerThread = new Thread(VorlagenBearbeitungUserControlBo.CreateArbeitsschritteSelektion);
            _workerThread.Start();
        }

        /// <summary>
        /// Binds the tree to the given business object and starts the background work; a null
        /// object leaves the tree and the thread as they are.
        /// </summary>
        public void Initialze(VorlagenBearbeitungUserControlBO bo)
        {
            VorlagenBearbeitungUserControlBo = bo;

            if (VorlagenBearbeitungUserControlBo != null)
            {
                // With false here, while ShowItems passes true when rebuilding after an edit.
                treeListArbeitsschritte.DataSource = VorlagenBearbeitungUserControlBo.CreateArbeitsschritte(false);
                treeListArbeitsschritte.ExpandAll();

                _workerThread = new Thread(VorlagenBearbeitungUserControlBo.CreateArbeitsschritteSelektion);
                _workerThread.Start();
            }
        }

        private void barButtonItemNeuWorkitem_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Saves the open property control first; if it refuses to close, no element is added.
            if (!canClose())
            {
                return;
            }

            ArbeitsschrittTreeNode node = treeListArbeitsschritte.GetDataRecordByNode(treeListArbeitsschritte.FocusedNode) as ArbeitsschrittTreeNode;
            if (node != null)
            {
                XElement newElement = new XElement("wi");
                WorkflowVorlageStruktur.SetWorkItemName("Neuer Arbeitsschritt", newElement);

                // A folder ("fo") or the root, the only node without a parent, takes the new
                // element as its last child; any other step gets it as the next sibling, in the
                // same parent.
                if (node.Element.Name == "fo" || node.Parent == null)
                {
                    node.Element.Add(newElement);
                }
                else
                {
                    node.Element.AddAfterSelf(newElement);
                }

                // ShowItems focuses the new node, and the flag keeps FocusedNodeChanged from
                // closing and reopening the panel during that rebuild.
                _validateMode = true;
                ShowItems(newElement);
                _validateMode = false;

                // This control gets no ArbeitsschrittChanged handler; CreateDockPanel below clears
                // the container through RefreshPanelControl and builds the control that stays
                // visible.
                ArbeitsschrittEigenschaftenUserControl control = new ArbeitsschrittEigenschaftenUserControl();
                control.VorlagenBearbeitungBo = VorlagenBearbeitungUserControlBo;
                dockPanel1_Container.Controls.Add(control);

                control.BuildUp(newElement, true);

                // Eigenschatfspane ggf. aktualisieren
                if (dockPanelSelektion.Visibility == DockVisibility.Visible)
                {
                    // A panel that is already showing is closed first, so the previous control is
                    // saved and the panel is rebuilt for the new element.
                    CloseDockPanel();
                }

                CreateDockPanel(true);
            }
        }

        /// <summary>
        /// Same sequence as the other Neu handlers, with a "checklistitem" element, which
        /// RefreshPanelControl maps to the checklist link control.
        /// </summary>
        private void barButtonItemNeuCheckliste_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!canClose())
            {
                return;
            }

            ArbeitsschrittTreeNode node = treeListArbeitsschritte.GetDataRecordByNode(treeListArbeitsschritte.FocusedNode) as ArbeitsschrittTreeNode;
            if (node != null)
            {
                XElement newElement = new XElement("checklistitem");
                WorkflowVorlageStruktur.SetWorkItemName("Neue Checklisten-Verknüpfung", newElement);

                if (node.Element.Name == "fo" || node.Parent == null)
                {
                    node.Element.Add(newElement);
                }
                else
                {
                    node.Element.AddAfterSelf(newElement);
                }

                _validateMode = true;
                ShowItems(newElement);
                _validateMode = false;

                ChecklistenVerknuepfungUserControl control = new ChecklistenVerknuepfungUserControl();
                control.VorlagenBearbeitungBo = VorlagenBearbeitungUserControlBo;
                dockPanel1_Container.Controls.Add(control);

                control.BuildUp(newElement, true);

                // Eigenschatfspane ggf. aktualisieren
                if (dockPanelSelektion.Visibility == DockVisibility.Visible)
                {
                    CloseDockPanel();
                }

                CreateDockPanel(true);
            }
        }

        /// <summary>
        /// Adds a "fo" element; since it becomes the focused node, a later Neu action puts its new
        /// element inside this folder.
        /// </summary>
        private void barButtonItemNeuOrdner_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!canClose())
            {
                return;
            }

            ArbeitsschrittTreeNode node = treeListArbeitsschritte.GetDataRecordByNode(treeListArbeitsschritte.FocusedNode) as ArbeitsschrittTreeNode;
            if (node != null)
            {
                XElement newElement = new XElement("fo");
                WorkflowVorlageStruktur.SetWorkItemName("Neuer Ordner", newElement);

                if (node.Element.Name == "fo" || node.Parent == null)
                {
                    node.Element.Add(newElement);
                }
                else
                {
                    node.Element.AddAfterSelf(newElement);
                }

                _validateMode = true;
                ShowItems(newElement);
                _validateMode = false;

                OrdnerEigenschaftenUserControl control = new OrdnerEigenschaftenUserControl();
                control.VorlagenBearbeitungBo = VorlagenBearbeitungUserControlBo;
                dockPanel1_Container.Controls.Add(control);

                control.BuildUp(newElement, true);

                // Eigenschatfspane ggf. aktualisieren
                if (dockPanelSelektion.Visibility == DockVisibility.Visible)
                {
                    CloseDockPanel();
                }

                CreateDockPanel(true);
            }
        }

        private void barButtonItemNeuPruefschritt_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!canClose())
            {
                return;
            }

            ArbeitsschrittTreeNode node = treeListArbeitsschritte.GetDataRecordByNode(treeListArbeitsschritte.FocusedNode) as ArbeitsschrittTreeNode;
            if (node != null)
            {
                // Layout of this control, the dock panel and its container stays suspended while
                // the tree is rebuilt and the panel is swapped, and is resumed in reverse order at
                // the end; the resume calls run only when a node was focused.
                DoubleBuffered = true;
                SuspendLayout();
                dockPanelSelektion.SuspendLayout();
                dockPanel1_Container.SuspendLayout();

                XElement newElement = new XElement("pruefung-manuell");
                WorkflowVorlageStruktur.SetWorkItemName("Neuer manueller Prüfschritt", newElement);

                if (node.Element.Name == "fo" || node.Parent == null)
                {
                    node.Element.Add(newElement);
                }
                else
                {
                    node.Element.AddAfterSelf(newElement);
                }

                _validateMode = true;
                ShowItems(newElement);
                _validateMode = false;

                PruefschrittEigenschaftenUserControl control = new PruefschrittEigenschaftenUserControl();
                control.VorlagenBearbeitungBo = VorlagenBearbeitungUserControlBo;
                dockPanel1_Container.Controls.Add(control);

                control.BuildUp(newElement, true);

                // Eigenschatfspane ggf. aktualisieren
                if (dockPanelSelektion.Visibility == DockVisibility.Visible)
                {
                    CloseDockPanel();
                }

                CreateDockPanel(true);

                dockPanel1_Container.ResumeLayout();
                dockPanelSelektion.ResumeLayout();
                ResumeLayout();
            }
        }

        /// <summary>
        /// Adds a "fragestellung" element; RefreshPanelControl handles it with the same property
        /// control as "pruefung-manuell".
        /// </summary>
        private void barButtonItemNeuTaetigkeit_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!canClose())
            {
                return;
            }

            ArbeitsschrittTreeNode node = treeListArbeitsschritte.GetDataRecordByNode(treeListArbeitsschritte.FocusedNode) as ArbeitsschrittTreeNode;
            if (node != null)
            {
                XElement newElement = new XElement("fragestellung");
                WorkflowVorlageStruktur.SetWorkItemName("Neue Arbeitsanweisung", newElement);

                if (node.Element.Name == "fo" || node.Parent == null)
                {
                    node.Element.Add(newElement);
                }
                else
                {
                    node.Element.AddAfterSelf(newElement);
                }

                _validateMode = true;
                ShowItems(newElement);
                _validateMode = false;

                // Pruefschritt beinhaltet Fragestellung
                PruefschrittEigenschaftenUserControl control = new PruefschrittEigenschaftenUserControl();
                control.VorlagenBearbeitungBo = VorlagenBearbeitungUserControlBo;
                dockPanel1_Container.Controls.Add(control);

                control.BuildUp(newElement, true);

                // Eigenschatfspane ggf. aktualisieren
                if (dockPanelSelektion.Visibility == DockVisibility.Visible)
                {
                    CloseDockPanel();
                }

                CreateDockPanel(true);
            }
        }

        /// <summary>
        /// Fires both when the user toggles the button and when code sets Down, which is why
        /// programmatic changes run under _validateMode.
        /// </summary>
        private void barButtonItemEigenschaften_DownChanged(object sender, ItemClickEventArgs e)
        {
            if (!_validateMode)
            {
                bool cancel = false;

                ArbeitsschrittTreeNode node = treeListArbeitsschritte.GetDataRecordByNode(treeListArbeitsschritte.FocusedNode) as ArbeitsschrittTreeNode;
                // The root (Parent == null) has no property control, so the button is released
                // again instead of opening the panel.
                if (node != null && node.Element != null && node.Parent == null)
                {
                    cancel = true;
                }

                if (!cancel)
                {
                    if (barButtonItemEigenschaften.Down)
                    {
                        CreateDockPanel(false);
                    }
                    else
                    {
                        // CloseDockPanel sets Down back to true when the current control refuses
                        // to close, so the button stays pressed.
                        CloseDockPanel();
                    }
                }
                else
                {
                    // Button Status zurücksetzen ohne erneut Ereignis auszulösen
                    _validateMode = true;
                    barButtonItemEigenschaften.Down = false;
                    _validateMode = false;
                }
            }
        }

        /// <summary>
        /// Unlike the insert and move handlers this does not call canClose first; it asks the user
        /// for confirmation instead.
        /// </summary>
        private void barButtonItemLoeschen_ItemClick(object sender, ItemClickEventArgs e)
        {
            ArbeitsschrittTreeNode node = treeListArbeitsschritte.GetDataRecordByNode(treeListArbeitsschritte.FocusedNode) as ArbeitsschrittTreeNode;
            if (node != null && node.Element != null)
            {
                if (node.Parent == null)
                {
                    MessageBox.Show("Das Wurzelelement kann nicht gelöscht werden", "DORRINEX", MessageBoxButtons.OK);
                    return;
                }
                string question = "";
                if (node.Element.Name == "fo")
                {
                    question = "Wollen Sie den Ordner und alle Einträge löschen?";
                }
                else
                {
                    question = "Wollen Sie den Arbeitsschritt löschen?";
                }

                if (MessageBox.Show(question, "DORRINEX", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    // A node without an owner list is not removed. Otherwise the XML element
                    // leaves the template and the node leaves its owner list; ResetBindings on
                    // that list then updates the tree.
                    if (node.Owner != null)
                    {
                        node.Element.Remove();
                        node.Owner.Remove(node);
                        node.Owner.ResetBindings();
                        VorlagenBearbeitungUserControlBo.VorlageChanged = true;
                    }
                }
            }
        }

        /// <summary>
        /// Swaps the focused step with the step before it in the same owner list; the first entry
        /// (index 0) is left in place.
        /// </summary>
        private void barButtonItemNachOben_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!canClose())
            {
                return;
            }

            ArbeitsschrittTreeNode node = treeListArbeitsschritte.GetDataRecordByNode(treeListArbeitsschritte.FocusedNode) as ArbeitsschrittTreeNode;
            if (node != null)
            {
                int index = node.Owner.IndexOf(node);
                // Example: in an owner list of three, index 2 is swapped with index 1, while index
                // 0 fails the check and nothing happens.
                if (index > 0 && index < node.Owner.Count)
                {
                    ArbeitsschrittTreeNode exchangeNode = node.Owner[index - 1];
                    if (exchangeNode != null)
                    {
                        // LINQ to XML adds a copy when the element already has a parent, so the
                        // copy lands before the neighbour and the original, expected directly
                        // after the neighbour, is removed by the next step.
                        exchangeNode.Element.AddBeforeSelf(node.Element);
                        if (exchangeNode.Element.NextNode != null)
                        {
                            exchangeNode.Element.NextNode.Remove();
                        }
                        // The copy now sits just before the neighbour; the tree is rebuilt with
                        // the copy focused and the Eigenschaften button is pressed without raising
                        // its handler.
                        XElement select = exchangeNode.Element.PreviousNode as XElement;
                        ShowItems(select);
                        _validateMode = true;
                        barButtonItemEigenschaften.Down = true;
                        _validateMode = false;
                        VorlagenBearbeitungUserControlBo.VorlageChanged = true;
                    }
                }
            }
        }

        /// <summary>
        /// Mirror of moving up: swaps with the following step, and the last entry (index Count - 1)
        /// stays in place.
        /// </summary>
        private void barButtonItemNachUnten_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!canClose())
            {
                return;
            }

            ArbeitsschrittTreeNode node = treeListArbeitsschritte.GetDataRecordByNode(treeListArbeitsschritte.FocusedNode) as ArbeitsschrittTreeNode;
            if (node != null)
            {
                int index = node.Owner.IndexOf(node);
                if (index >= 0 && index < node.Owner.Count - 1)
                {
                    ArbeitsschrittTreeNode exchangeNode = node.Owner[index + 1];
                    if (exchangeNode != null)
                    {
                        // The copy is placed after the neighbour and the original element before
                        // the neighbour is removed; the copy, now the neighbour's next node, is
                        // then focused.
                        exchangeNode.Element.AddAfterSelf(node.Element);
                        if (exchangeNode.Element.NextNode != null)
                        {
                            exchangeNode.Element.PreviousNode.Remove();
                        }
                        XElement select = exchangeNode.Element.NextNode as XElement;
                        ShowItems(select);
                        _validateMode = true;
                        barButtonItemEigenschaften.Down = true;
                        _validateMode = false;
                        VorlagenBearbeitungUserControlBo.VorlageChanged = true;
                    }
                }
            }
        }

        /// <summary>
        /// The panel stays hidden until a Neu action or the Eigenschaften button opens it for an
        /// element.
        /// </summary>
        private void ArbeitsschritteUserControl_Load(object sender, EventArgs e)
        {
            // Pane wird erst benötigt ab Neu hinzufügen auf den ein Eintrag aktiviert/selektiert wird
            dockPanelSelektion.Visibility = DockVisibility.Hidden;
        }

        /// <summary>
        /// Maps the key the node gives for its current expanded state onto the keyed image
        /// collection; an empty key or a key not found there yields -1. For a row without an
        /// ArbeitsschrittTreeNode the index is left unchanged.
        /// </summary>
        private void treeListArbeitsschritte_GetSelectImage(object sender, GetSelectImageEventArgs e)
        {
            ArbeitsschrittTreeNode node = treeListArbeitsschritte.GetDataRecordByNode(e.Node) as ArbeitsschrittTreeNode;
            if (node != null)
            {
                string key = node.GetSelectImageKey(e.Node.Expanded);
                if (!string.IsNullOrEmpty(key))
                {
                    Image img = imageCollectionArbeitsschritte.Images[key];
                    if (img != null)
                    {
                        e.NodeImageIndex = imageCollectionArbeitsschritte.Images.IndexOf(img);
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
        /// Closing the panel by its own close button goes through the same save check; if the
        /// control refuses, the panel stays open.
        /// </summary>
        private void dockPanelSelektion_ClosingPanel(object sender, DockPanelCancelEventArgs e)
        {
            _validateMode = true;
            if (!CloseDockPanel())
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Only runs while the panel is visible: the old element's control is saved and closed,
        /// then a control for the new selection is built, unless the new node is the root.
        /// </summary>
        private void treeListArbeitsschritte_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
        {
            //  Pane nur aktualisieren wenn sichtbar war
            if (!_validateMode && dockPanelSelektion.Visibility == DockVisibility.Visible)
            {
                bool cancel = false;

                ArbeitsschrittTreeNode node = treeListArbeitsschritte.GetDataRecordByNode(e.Node) as ArbeitsschrittTreeNode;
                if (node != null && node.Parent == null)
                {
                    cancel = true;
                }

                if (CloseDockPanel())
                {
                    // Ggf. Eigenschaftspane für neue Selektion öffnen
                    if (!cancel)
                    {
                        CreateDockPanel(false);
                    }
                }
                else
                {
                    // The control refused to close, so focus goes back to the old node; the flag
                    // stops this focus change from running this handler again.
                    _validateMode = true;
                    // Focus auf bisher ausgewählten ArbeitsschrittNode
                    treeListArbeitsschritte.SetFocusedNode(e.OldNode);
                    _validateMode = false;
                }
            }
        }

        private void treeListArbeitsschritte_DoubleClick(object sender, EventArgs e)
        {
            // Pressing the button raises DownChanged, which opens the panel for the focused node.
            if (dockPanelSelektion.Visibility == DockVisibility.Hidden)
            {
                barButtonItemEigenschaften.Down = true;
            }
        }

        /// <summary>
        /// Returns true when the container is empty, holds no IArbeitsschrittEigenschaften control,
        /// or the control agrees to close; in the last case the control is saved. Returns false
        /// only when the control refuses, and then nothing is saved.
        /// </summary>
        public bool canClose()
        {
            bool _closed = true;

            if (dockPanel1_Container.Controls.Count > 0)
            {
                IArbeitsschrittEigenschaften control = dockPanel1_Container.Controls[0] as IArbeitsschrittEigenschaften;
                if (control != null)
                {
                    if (!control.CanClose())
                    {
                        _closed = false;
                    }
                    else
                    {
                        control.Save();
                    }
                }
            }

            return _closed;
        }

        // Private

        private void CreateDockPanel(bool newItem)
        {
            // Raised for the whole method, so setting Down below does not re-enter
            // barButtonItemEigenschaften_DownChanged.
            _validateMode = true;

            ArbeitsschrittTreeNode node = treeListArbeitsschritte.GetDataRecordByNode(treeListArbeitsschritte.FocusedNode) as ArbeitsschrittTreeNode;

            if (node != null && node.Element != null)
            {
                // Without a focused node the container stays as it was, but the panel is still
                // shown.
                RefreshPanelControl(node.Element, newItem);
            }

            if (!barButtonItemEigenschaften.Down)
            {
                barButtonItemEigenschaften.Down = true;
            }

            dockPanelSelektion.Visibility = DockVisibility.Visible;
            // A new element gets keyboard focus in its property control right away.
            if (newItem && dockPanel1_Container.Controls.Count > 0)
            {
                dockPanel1_Container.Controls[0].Focus();
            }
            // The template is marked as changed every time the panel opens, not only after an
            // edit.
            VorlagenBearbeitungUserControlBo.VorlageChanged = true;
            _validateMode = false;
        }

        /// <summary>
        /// Attached to every control built by RefreshPanelControl; a change in the control rebuilds
        /// the tree and focuses the same element again, so edits such as a new name show in the
        /// tree.
        /// </summary>
        private void OnArbeitsschrittChanged(object sender, ArbeitsschrittChangedEventArgs args)
        {
            if (sender is IArbeitsschrittEigenschaften && dockPanel1_Container.Controls.Count > 0)
            {
                ArbeitsschrittTreeNode node = treeListArbeitsschritte.GetDataRecordByNode(treeListArbeitsschritte.FocusedNode) as ArbeitsschrittTreeNode;
                if (node != null)
                {
                    _validateMode = true;
                    ShowItems(node.Element);
                    _validateMode = false;
                }
            }
        }

        /// <summary>
        /// Builds the property control for an element based on its XML name; any name not listed
        /// leaves the container empty after the Clear.
        /// </summary>
        private void RefreshPanelControl(XElement xElement, bool newItem)
        {
            dockPanel1_Container.Controls.Clear();

            if (_workerThread != null && _workerThread.IsAlive)
            {
                // Blocks the UI thread until the background work has ended.
                _workerThread.Join();
            }

            string context = xElement.Name.ToString();
            switch (context)
            {
                case "fo":
                    {
                        OrdnerEigenschaftenUserControl ordnerUserControl = new OrdnerEigenschaftenUserControl();
                        ordnerUserControl.VorlagenBearbeitungBo = VorlagenBearbeitungUserControlBo;
                        dockPanel1_Container.Controls.Add(ordnerUserControl);

                        ordnerUserControl.BuildUp(xElement, newItem);


                        ordnerUserControl.ArbeitsschrittChanged += OnArbeitsschrittChanged;

                        // The panel takes the width and height of its control, and OriginalSize is
                        // set to the same values.
                        dockPanelSelektion.Size = new Size(ordnerUserControl.Width, ordnerUserControl.Size.Height);
                        dockPanelSelektion.OriginalSize = new Size(ordnerUserControl.Width, ordnerUserControl.Height);
                        break;
                    }
                case "wi":
                    {
                        ArbeitsschrittEigenschaftenUserControl control = new ArbeitsschrittEigenschaftenUserControl();
                        control.VorlagenBearbeitungBo = VorlagenBearbeitungUserControlBo;
                        dockPanel1_Container.Controls.Add(control);

                        control.BuildUp(xElement, newItem);


                        control.ArbeitsschrittChanged += OnArbeitsschrittChanged;

                        dockPanelSelektion.Size = new Size(control.Width, control.Size.Height);
                        dockPanelSelektion.OriginalSize = new Size(control.Width, control.Height);
                        break;
                    }
                case "fragestellung":
                case "pruefung-manuell":
                    {
                        PruefschrittEigenschaftenUserControl control = new PruefschrittEigenschaftenUserControl();
                        control.VorlagenBearbeitungBo = VorlagenBearbeitungUserControlBo;
                        dockPanel1_Container.Controls.Add(control);

                        control.BuildUp(xElement, newItem);


                        control.ArbeitsschrittChanged += OnArbeitsschrittChanged;

                        dockPanelSelektion.Size = new Size(control.Width, control.Size.Height);
                        dockPanelSelektion.OriginalSize = new Size(control.Width, control.Height);
                        break;
                    }
                case "checklistitem":
                    {
                        ChecklistenVerknuepfungUserControl control = new ChecklistenVerknuepfungUserControl();
                        control.VorlagenBearbeitungBo = VorlagenBearbeitungUserControlBo;
                        dockPanel1_Container.Controls.Add(control);

                        control.BuildUp(xElement, newItem);


                        control.ArbeitsschrittChanged += OnArbeitsschrittChanged;

                        dockPanelSelektion.Size = new Size(control.Width, control.Size.Height);
                        dockPanelSelektion.OriginalSize = new Size(control.Width, control.Height);
                        break;
                    }
            }
        }

        /// <summary>
        /// Returns false and leaves the panel open with the button pressed when the control refuses
        /// to close; otherwise saves it, rebuilds the tree with the focused element selected again,
        /// empties and hides the panel and releases the button. An empty container just releases
        /// the button and returns true.
        /// </summary>
        private bool CloseDockPanel()
        {
            bool statusDockPanel = true;

            _validateMode = true;

            if (dockPanel1_Container.Controls.Count > 0)
            {
                IArbeitsschrittEigenschaften control = dockPanel1_Container.Controls[0] as IArbeitsschrittEigenschaften;
                if (control != null)
                {
                    if (!control.CanClose())
                    {
                        barButtonItemEigenschaften.Down = true;
                        _validateMode = false;
                        statusDockPanel = false;
                    }
                    else
                    {
                        control.Save();
                        ArbeitsschrittTreeNode node = treeListArbeitsschritte.GetDataRecordByNode(treeListArbeitsschritte.FocusedNode) as ArbeitsschrittTreeNode;
                        // The tree is rebuilt after saving so any change to the element shows in
                        // it; ShowItems focuses the element again.
                        ShowItems(node.Element);

                        dockPanel1_Container.Controls.Clear();
                        dockPanelSelektion.Visibility = DockVisibility.Hidden;
                        barButtonItemEigenschaften.Down = false;
                        _validateMode = false;
                        VorlagenBearbeitungUserControlBo.VorlageChanged = true;
                    }
                }
            }
            else
            {
                barButtonItemEigenschaften.Down = false;
                _validateMode = false;
            }

            return statusDockPanel;
        }

        /// <summary>
        /// Replaces the tree's data with a freshly built node list, so node objects from before the
        /// call no longer match; the element to select is found again by its XElement.
        /// </summary>
        private void ShowItems(XElement xElement)
        {
            ArbeitsschrittTreeNodes nodes = VorlagenBearbeitungUserControlBo.CreateArbeitsschritte(true);
            treeListArbeitsschritte.DataSource = nodes;
            treeListArbeitsschritte.ExpandAll();

            // A null element, or one not found in the new list, leaves the tree rebuilt with no
            // node chosen here.
            if (xElement != null)
            {
                ArbeitsschrittTreeNode node = FindArbeitsschrittNode(nodes, xElement);
                if (node != null)
                {
                    TreeListNode treeNode = FindTreeNode(treeListArbeitsschritte.Nodes, node);
                    if (treeNode != null)
                    {
                        treeNode.Selected = true;
                        treeListArbeitsschritte.SetFocusedNode(treeNode);
                    }
                }
            }
        }

        /// <summary>
        /// Depth-first search: each node is compared with the element by reference before its
        /// children are searched, and the first match wins. Returns null when no node holds the
        /// element.
        /// </summary>
        private ArbeitsschrittTreeNode FindArbeitsschrittNode(ArbeitsschrittTreeNodes nodes, XElement xElement)
        {
            ArbeitsschrittTreeNode returnVal = null;
            // Erst auf aktueller Ebene prüfen
            foreach (ArbeitsschrittTreeNode node in nodes)
            {
                if (node.Element != null)
                {
                    if (node.Element == xElement)
                    {
                        returnVal = node;
                        break;
                    }
                }

                // Wenn Kinder vorhanden diese prüfen
                if (node.Children.Count > 0)
                {
                    returnVal = FindArbeitsschrittNode(node.Children, xElement);
                    if (returnVal != null)
                    {
                        break;
                    }
                }
            }

            return returnVal;
        }

        /// <summary>
        /// Finds the tree list row whose data record is the given node, checking each row before
        /// its child rows; returns null when no row matches.
        /// </summary>
        private TreeListNode FindTreeNode(TreeListNodes searchNodes, ArbeitsschrittTreeNode selectNode)
        {
            TreeListNode returnVal = null;
            foreach (TreeListNode node in searchNodes)
            {
                if (treeListArbeitsschritte.GetDataRecordByNode(node) as ArbeitsschrittTreeNode == selectNode)
                {
                    returnVal = node;
                    break;
                }

                if (node.Nodes.Count > 0)
                {
                    returnVal = FindTreeNode(node.Nodes, selectNode);
                    if (returnVal != null)
                    {
                        break;
                    }
                }
            }

            return returnVal;
        }
    }
}
