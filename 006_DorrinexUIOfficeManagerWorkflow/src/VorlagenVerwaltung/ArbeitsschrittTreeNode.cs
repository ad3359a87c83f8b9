/*
 * Builds a tree of work-step nodes from an XML element by recursively wrapping each direct child
 * named "wi", "fo", "pruefung-manuell", "fragestellung" or "checklistitem" and linking it to its
 * parent. The display text comes from WorkflowVorlageStruktur.GetWorkItemName. The element name,
 * and for "wi" the work item's type, decides which image key is used in the expanded and collapsed
 * state. GetSelectImageKey later picks one of those two keys. Each node's Children is an
 * ArbeitsschrittTreeNodes list, which sets a child's Owner when the child is inserted.
 */
using Dorrinex.Business.Global.Base;
using Dorrinex.Business.Global.OfficeManager.Workflow;
using System.Xml.Linq;

namespace Dorrinex.UI.OfficeManager.Workflow.VorlagenVerwaltung
{
    public class ArbeitsschrittTreeNode
    {
        /// <summary>
        /// Column field name that ArbeitsschrittTreeNodes.VirtualTreeGetCellValue compares against
        /// to decide whether to supply Bezeichnung.
        /// </summary>
        public const string FieldNameBezeichnung = "Bezeichnung";

        public string Bezeichnung { get; private set; }

        public XElement Element { get; private set; }
        /// <summary>
        /// Replaced by a fresh list on every Initialize call, so a re-initialized node drops its
        /// previous children.
        /// </summary>
        public ArbeitsschrittTreeNodes Children { get; set; }
        /// <summary>
        /// Set by ArbeitsschrittTreeNodes.InsertItem to the list this node was inserted into.
        /// </summary>
        public ArbeitsschrittTreeNodes Owner { get; set; }

        /// <summary>
        /// Set for each child created in Initialize; a node built directly keeps null.
        /// </summary>
        public ArbeitsschrittTreeNode Parent { get; set; }


        /// <summary>
        /// Default keys, used for element names that match no case below or for a "wi" element that
        /// yields no work item.
        /// </summary>
        private string _imageExpanded = "WorkItem";
        private string _imageCollapsed = "WorkItem";

        public ArbeitsschrittTreeNode(XElement xElement)
        {
            Initialize(xElement);
        }

        /// <summary>
        /// The image keys are not reset first, so an element that matches no case keeps the keys
        /// left by an earlier call.
        /// </summary>
        public void Initialize(XElement xElement)
        {
            Element = xElement;
            Bezeichnung = WorkflowVorlageStruktur.GetWorkItemName(Element);
            Children = new ArbeitsschrittTreeNodes();

            if (Element != null)
            {
                // Only direct children are examined here; deeper levels are reached because each
                // child's constructor runs Initialize on its own element. An element with any
                // other name is skipped together with everything below it.
                foreach (var childElement in Element.Elements())
                {
                    if (childElement.Name == "wi"
                        || childElement.Name == "fo"
                        || childElement.Name == "pruefung-manuell"
                        || childElement.Name == "fragestellung"
                        || childElement.Name == "checklistitem")
                    {
                        var childWf = new ArbeitsschrittTreeNode(childElement)
                        {
                            Parent = this
                        };

                        // Goes through ArbeitsschrittTreeNodes.InsertItem, which sets the child's
                        // Owner to this node's Children list.
                        Children.Add(childWf);
                    }
                }
            }


            // Each matching case returns right after setting both keys, so at most one case
            // applies.
            switch (xElement.Name.ToString())
            {
                case "fo":
                    {
                        _imageExpanded = "Ordner_Offen";
                        _imageCollapsed = "Ordner_Geschlossen";
                        return;
                    }
                case "pruefung-manuell":
                    {
                        _imageExpanded = "Pruefschritte";
                        _imageCollapsed = "Pruefschritte";
                        return;
                    }
                case "fragestellung":
                    {
                        _imageExpanded = "Fragestellung";
                        _imageCollapsed = "Fragestellung";
                        return;
                    }
                case "checklistitem":
                    {
                        _imageExpanded = "Vorgangsarbeitschritt";
                        _imageCollapsed = "Vorgangsarbeitschritt";
                        return;
                    }
                case "wi":
                    {
                        // The key then depends on the work item's type: for example, Formular
                        // gives "Formular" in both states, while SQL or Eigenschaftsliste gives
                        // "Auswertung".
                        WorkItem wi = WorkflowVorlageStruktur.GetWorkItem(Element);
                        if (wi != null)
                        {
                            switch (wi.Typ)
                            {
                                case WorkItemType.Vorgang:
                                case WorkItemType.Individualdokument:
                                case WorkItemType.Dokumentvorlage:
                                    {
                                        _imageExpanded = "OfficeManager";
                                        _imageCollapsed = "OfficeManager";
                                        return;
                                    }
                                case WorkItemType.Formular:
                                    {
                                        _imageExpanded = "Formular";
                                        _imageCollapsed = "Formular";
                                        return;
                                    }
                                case WorkItemType.SQL:
                                case WorkItemType.Eigenschaftsliste:
                                    {
                                        _imageExpanded = "Auswertung";
                                        _imageCollapsed = "Auswertung";
                                        return;
                                    }
                                default:
                                    {
                                        _imageExpanded = "Dialog";
                                        _imageCollapsed = "Dialog";
                                        return;
                                    }
                            }
                        }

                        // When GetWorkItem returns null, the node keeps whatever keys it had
                        // before this call.
                        return;
                    }
            }
        }

        /// <summary>
        /// Only "fo" elements get different keys for the two states (Ordner_Offen and
        /// Ordner_Geschlossen), so for every other node the flag makes no difference.
        /// </summary>
        public string GetSelectImageKey(bool expanded)
        {
            if (expanded == true)
            {
                return _imageExpanded;
            }

            return _imageCollapsed;
        }
    }
}
