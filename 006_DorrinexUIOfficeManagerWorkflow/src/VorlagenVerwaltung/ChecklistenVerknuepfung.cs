/*
 * Plain data holder pairing a checklist's id and name with a work step's id and name.
 */
namespace Dorrinex.UI.OfficeManager.Workflow.VorlagenVerwaltung
{
    public class ChecklistenVerknuepfung
    {
        public string ChecklistenId { get; set; }
        public string Checkliste { get; set; }
        public string Arbeitsschritt { get; set; }
        public string ArbeitsschrittId { get; set; }
    }
}
