using Microsoft.Office.Interop.Excel;
using System.Linq;

namespace Dorrinex.App.AddIns.Excel
{
	public partial class Connect
	{
		/// <summary>
		/// The open workbooks with a visible window (add-in workbooks have none).
		/// </summary>
		private int CountVisibleWorkbooks()
		{
			return _applicationObject.Workbooks.Cast<Workbook>().Count(w => w.Windows.Cast<Window>().Any(window => window.Visible));
		}
	}
}
