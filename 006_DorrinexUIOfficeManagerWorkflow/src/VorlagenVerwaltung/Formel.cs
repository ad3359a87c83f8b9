/*
 * Holds a number and a name, both set by the constructor and writable afterwards.
 */
namespace Dorrinex.UI.OfficeManager.Workflow.VorlagenVerwaltung
{
    public class Formel
    {
        public string Name { get; set; }
        public int Nr { get; set; }

        public Formel(int nr, string name)
        {
            Name = name;
            Nr = nr;
        }
    }
}
