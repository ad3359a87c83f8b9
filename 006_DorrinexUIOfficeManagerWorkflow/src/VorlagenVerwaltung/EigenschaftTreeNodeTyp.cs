using Dorrinex.Business.Global.OfficeManager.Base;

using Dorrinex.Framework.Base;

namespace Dorrinex.UI.OfficeManager.Workflow.VorlagenVerwaltung
{
	/// <summary>
	/// Zur Aufnahme von EigenschaftsgruppenTree-Knoten
	/// </summary>
	public enum EigenschaftTreeNodeTyp
	{
		/// <summary>
		/// Der Pseudo Knoten symbolisiert die Gruppe zu welcher <see cref="Eigenschaft"/>TreeNodes mit der Kennung <see cref="Eigenschaft"/> angehängt werden.
		/// </summary>
		Gruppe,
		/// <summary>
		/// Ein Eigenschaftsknoten
		/// </summary>
		Eigenschaft
	}
}
