/*
 * Represents one measured time entry as a leaf row of the workflow-times tree, under a
 * WorkflowZeitenTreeNodeVorgang parent. The tree reads cells through GetColumnData and writes
 * edits through SetColumnData, both keyed by the column field-name constants, and edits go
 * straight into the wrapped WorkflowZeitItem. Only the Dauer, Produktiv and Tätigkeit columns take
 * edits, and Dauer text is parsed by ConvertStringToTimeSpan. After a change, RefreshItem asks the
 * owning list to reset this row so the tree repaints it. SetProduktiv also hands the item back to
 * the parent's WorkflowZeiten.
 */
using Dorrinex.Business.Global.OfficeManager.Workflow;
using Dorrinex.Business.Kanzlei.Base;
using System.Collections.Generic;
using System.Linq;

namespace Dorrinex.UI.OfficeManager.Workflow
{
    internal class WorkflowZeitenTreeNodeProgramm : IWorkflowZeitenTreeNode
    {
        /// <summary>
        /// The wrapped entry; GetColumnData and SetColumnData do nothing when it is null.
        /// </summary>
        public WorkflowZeitItem WorkflowZeitItem { get; private set; }

        /// <summary>
        /// These strings must equal the tree columns' FieldName values, because
        /// WorkflowZeitenTreeNodes passes info.Column.FieldName as the key. FieldNameProgramm has
        /// the same text "Vorgang" as the parent node's FieldNameVorgang, so one column shows the
        /// process name on parent rows and the Programm on these rows.
        /// </summary>
        public const string FieldNamePeriode = "Zeitraum";
        public const string FieldNameStatus = "Status";
        public const string FieldNameProgramm = "Vorgang";
        public const string FieldNameTag = "Tag";
        public const string FieldNameVon = "Von";
        public const string FieldNameBis = "Bis";
        public const string FieldNameDauer = "Dauer";
        public const string FieldNameProduktiv = "Produktiv";
        public const string FieldNameTaetigkeit = "Tätigkeit";

        /// <summary>
        /// Shared setup: Children stays empty, so this node is a leaf when the tree asks for its
        /// child nodes.
        /// </summary>
        private WorkflowZeitenTreeNodeProgramm()
        {
            Children = new WorkflowZeitenTreeNodes();
            Typ = WorkflowZeitenTreeNodeTyp.Programmpunkt;
        }

        public WorkflowZeitenTreeNodeProgramm(WorkflowZeitItem zeitItem, WorkflowZeitenTreeNodeVorgang parent)
            : this()
        {
            WorkflowZeitItem = zeitItem;
            Parent = parent;

            var taetigkeitenListe = zeitItem.Taetigkeiten;
            // Picks the activity whose Nr and LfdNr equal the parent's current pair; with no match
            // FirstOrDefault gives null and the item's activity is left as it was.
            TaetigkeitdatenItem taetigkeit = taetigkeitenListe
                .Where(tItem => tItem.Nr == parent.CurrentTaetigkeitsNr && tItem.LfdNr == parent.CurrentLfdNr)
                .FirstOrDefault();

            // Owner is still null here because WorkflowZeitenTreeNodes sets it only on insertion,
            // so the RefreshItem inside SetAktuelleTaetigkeit has no effect at this point.
            if (taetigkeit != null)
                SetAktuelleTaetigkeit(taetigkeit.ToString());
        }

        /// <summary>
        /// Parses duration text into timeSpan and returns 0 on success or -1 on rejected input.
        /// Accepted forms are hours alone, or hours and minutes split by a comma or colon. timeSpan
        /// is set to zero first, so it holds zero after an early -1.
        /// </summary>
        private int ConvertStringToTimeSpan(string str, ref System.TimeSpan timeSpan)
        {
            timeSpan = System.TimeSpan.Zero;

            // Zeiten in :-Notation werden wie Zeiten mit Komma behandelt.
            str = str.Replace(":", ",");

            string delimiter = ",";
            bool error = false;

            // Wir Pruefen, ob nur Ganzzahlen oder mit Komma verwendet wurden.
            foreach (char ch in str.ToCharArray())
                if (!char.IsDigit(ch) && ch != ',')
                {
                    error = true;
                    break;
                }

            if (error)
                return -1;

            // suchen des Delimiters im String
            var loc = str.IndexOf(delimiter);
            // Only the first separator splits the text; everything after it becomes the minutes
            // part.
            if (loc != -1)
            {
                string sHours = str.Substring(0, loc);	// first part
                string sMins = str.Remove(0, loc + 1);	// Last part

                // Wir holen auf 2stellige Zahl auf
                while (sHours.Length < 2) sHours = sHours.Insert(0, "0");
                while (sMins.Length < 2) sMins += "0";

                // TimeSpan mit übergebenen Werten erzeugen
                timeSpan = new System.TimeSpan(System.Convert.ToInt32(sHours), System.Convert.ToInt32(sMins), 0);

                // Stunden duerfen nicht negativ sein und Minuten sollten kleiner gleich 60 sein.
                return ValidateTimeSpan(timeSpan);
            }
            else
            {
                // Nur ganze Zahlen
                string sHours = str;
                // An empty string gets here because the character check passes when there are no
                // characters.
                if (sHours.Length == 0)
                    return -1;
                timeSpan = new System.TimeSpan(System.Convert.ToInt32(sHours), 0, 0);
                return ValidateTimeSpan(timeSpan);
            }
        }

        /// <summary>
        /// Returns 0 when valid and -1 otherwise, judged on the Hours and Minutes components of the
        /// span.
        /// </summary>
        private int ValidateTimeSpan(System.TimeSpan timeSpan)
        {
            const int defErrorValue = 0;
            var errorValue = defErrorValue;
            var hasError = false;

            if (timeSpan.Hours < 0)
                hasError = true;
            if (timeSpan.Minutes > 60)
                hasError = true;

            if (hasError)
                errorValue = -1;

            return errorValue;
        }

        /// <summary>
        /// ResetItem raises a list-changed notification for this row's index so the bound tree
        /// redraws it; without an Owner nothing happens.
        /// </summary>
        public void RefreshItem()
        {
            if (Owner != null)
                Owner.ResetItem(Owner.IndexOf(this));
        }

        /// <summary>
        /// The Produktiv flag is always written, but SetTaetigkeitenListe and the row refresh run
        /// only when the parent process supplies a WorkflowZeiten.
        /// </summary>
        public void SetProduktiv(bool produktiv)
        {
            WorkflowZeitItem.Produktiv = produktiv;

            WorkflowZeiten wz = GetWorkflowZeiten();
            if (wz != null)
            {
                wz.SetTaetigkeitenListe(WorkflowZeitItem);
                RefreshItem();
            }
        }

        public void SetDauer(string dauer)
        {
            System.TimeSpan timespan = System.TimeSpan.Zero;

            // Any text that fails to parse stores a zero duration instead of keeping the old
            // value. No row refresh follows.
            if (ConvertStringToTimeSpan(dauer, ref timespan) == 0)
            {
                WorkflowZeitItem.Dauer = timespan;
            }
            else
            {
                WorkflowZeitItem.Dauer = System.TimeSpan.Zero;
            }
        }

        /// <summary>
        /// Selection is by text, the same text GetColumnData returns from
        /// AktuelleTaetigkeit.ToString(), so a value read from the cell can be written back
        /// unchanged.
        /// </summary>
        public void SetAktuelleTaetigkeit(string taetigkeit)
        {
            WorkflowZeitItem.SelectAktuelleTaetigkeit(taetigkeit);
            RefreshItem();
        }

        /// <summary>
        /// Returns null when there is no parent or the parent is not a process node.
        /// </summary>
        private WorkflowZeiten GetWorkflowZeiten()
        {
            WorkflowZeiten wz = null;
            if (Parent != null)
            {
                var zvn = Parent as WorkflowZeitenTreeNodeVorgang;
                if (zvn != null)
                {
                    wz = zvn.WorkflowZeiten;
                }
            }

            return wz;
        }

        #region IWorkflowZeitenTreeNode members
        public WorkflowZeitenTreeNodes Children { get; private set; }

        /// <summary>
        /// Columns other than these three are ignored, so Tag, Von, Bis and the Programm column
        /// cannot be edited through this node.
        /// </summary>
        public void SetColumnData(string column, object value)
        {
            if (WorkflowZeitItem == null)
                return;

            if (column == FieldNameDauer)
            {
                SetDauer(System.Convert.ToString(value));
            }
            else if (column == FieldNameProduktiv)
            {
                SetProduktiv(System.Convert.ToBoolean(value));
            }
            else if (column == FieldNameTaetigkeit)
            {
                SetAktuelleTaetigkeit(System.Convert.ToString(value));
            }
        }

        public object GetColumnData(string column)
        {
            if (WorkflowZeitItem == null || column == null)
                return null;

            object data = null;
            switch (column)
            {
                case FieldNameTag:
                    data = WorkflowZeitItem.Tag;
                    break;

                case FieldNameVon:
                    data = WorkflowZeitItem.Von;
                    break;

                case FieldNameBis:
                    data = WorkflowZeitItem.Bis;
                    break;

                case FieldNameDauer:
                    {
                        string sDauer = "00:00";

                        // A zero duration shows as "00:00"; otherwise only the Hours and Minutes
                        // components are shown, two digits each, e.g. 1 h 5 min becomes "01:05".
                        if (WorkflowZeitItem.Dauer != System.TimeSpan.Zero)
                            sDauer = string.Format("{0}:{1}", WorkflowZeitItem.Dauer.Hours.ToString("00"), WorkflowZeitItem.Dauer.Minutes.ToString("00"));
                        data = sDauer;
                    }
                    break;

                case FieldNameProduktiv:
                    data = WorkflowZeitItem.Produktiv;
                    break;

                case FieldNameProgramm:
                    data = WorkflowZeitItem.Programm;
                    break;

                case FieldNameTaetigkeit:
                    // With no current activity the cell stays null.
                    if (WorkflowZeitItem.AktuelleTaetigkeit != null)
                        data = WorkflowZeitItem.AktuelleTaetigkeit.ToString();
                    break;
            }

            return data;
        }

        public IWorkflowZeitenTreeNode Parent { get; private set; }

        public WorkflowZeitenTreeNodes Owner { get; set; }

        public WorkflowZeitenTreeNodeTyp Typ { get; private set; }

        /// <summary>
        /// Always accepts, so VirtualTreeSetCellValue never cancels an edit on these rows.
        /// </summary>
        public bool ValidateNewColumnData(string column, object newCellValue)
        {
            return true;
        }

        #endregion
    }
}
