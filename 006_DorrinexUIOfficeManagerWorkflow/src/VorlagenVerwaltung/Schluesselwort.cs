/*
 * Holds a single keyword designation, set at construction and changeable afterwards.
 */
namespace Dorrinex.UI.OfficeManager.Workflow.VorlagenVerwaltung
{
    public class Schluesselwort
    {
        public string Bezeichnung { get; set; }

        public Schluesselwort(string bezeichnung)
        {
            Bezeichnung = bezeichnung;
        }
    }
}
