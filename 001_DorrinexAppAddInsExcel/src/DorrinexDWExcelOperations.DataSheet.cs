using Microsoft.Office.Interop.Excel;
using System;

namespace Dorrinex.App.AddIns.Excel
{
    internal partial class DorrinexDWExcelOperations
    {
        /// <summary>
        /// Writes the loaded view into the active sheet: its column titles into the title rows
        /// (one row per title level), then each view row below them, each cell with the number
        /// format of its column.
        /// </summary>
        private void UpdateDataSheet()
        {
            Worksheet sheet = m_Application.ActiveSheet as Worksheet;
            if (sheet == null || m_DWBindingHelper == null || !m_DWBindingHelper.IsConnected())
                return;
            Dorrinex.Connect.ABasic.AddWuerfelAnsicht ansicht = m_DWBindingHelper.GetWuerfelAnsicht();
            try
            {
                m_Application.ScreenUpdating = false;
                for (int col = 0; col < m_Columns.Count; col++)
                {
                    string[] titles = { m_Columns[col].title, m_Columns[col].title2, m_Columns[col].title3, m_Columns[col].title4 };
                    for (int title = 0; title < m_nTitleCount && title < titles.Length; title++)
                        sheet.Cells[m_StartRow + title, col + 1].Value2 = titles[title];
                    foreach (row viewRow in m_Rows)
                    {
                        Range cell = sheet.Cells[m_StartRow + m_nTitleCount + viewRow.number - 1, col + 1];
                        string value = Convert.ToString(ansicht.get_m_Value(viewRow.number - 1, col));
                        double number;
                        if (FormatActiveCell(cell, col, ref value) == FormatDataType.Number && double.TryParse(value, out number))
                            cell.Value2 = number;
                        else
                            cell.Value2 = value;
                    }
                }
            }
            finally
            {
                m_Application.ScreenUpdating = true;
            }
        }
    }
}
