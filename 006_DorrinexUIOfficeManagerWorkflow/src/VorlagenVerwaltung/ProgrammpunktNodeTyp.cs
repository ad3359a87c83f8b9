namespace Dorrinex.UI.OfficeManager.Workflow.VorlagenVerwaltung
{
	/// <summary>
	/// Zur Aufnahme von TreeNodesListeNodes
	/// </summary>
	public enum ProgrammpunktNodeTyp
	{
		/// <summary>
		/// Ein Vorgang
		/// </summary>
		Programmpunkt, 
		/// <summary>
		/// Ein Pseudo Knoten der die Gruppe von Vorgängen symbolisiert
		/// </summary>
		Gruppe,
		/// <summary>
		/// Ein Pseudo Knoten der die Gruppierung in Bereiche symbolisiert
		/// </summary>
		Bereich
	}
}
