/*
 * Reads the table layout of the currently loaded view from the binding helper and lays it out on
 * Excel's active worksheet. ImportAndUpdate reloads the view and calls ImportPattern, which fills
 * m_Columns and m_Rows. Only when that returns 0 does it rebuild the sheet: it clears formats,
 * counts the title rows, styles the title and data rows, and writes page headers that freeze the
 * title rows. The values written into the page headers can later be parsed back into the binding
 * helper by SetPropertiesByHeaderData. Every step works on m_Application.ActiveSheet, so all of
 * them must see the same active sheet.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Drawing;

using Microsoft.Office.Interop.Excel;
using Microsoft.Office.Core;
using System.Windows.Forms;

namespace Dorrinex.App.AddIns.Excel
{
    partial class DorrinexDWExcelOperations
    {
        /// <summary>
        /// Excel application; every method here reads ActiveSheet or ActiveWindow through it.
        /// </summary>
        private _Application m_Application = null;
        /// <summary>
        /// Source of the view, mandant and period data; most methods do nothing unless it is
        /// non-null and IsConnected() is true.
        /// </summary>
        private DorrinexDWBindingHelper m_DWBindingHelper = null;

        private const Int32 m_StartRow = 1;
        /// <summary>
        /// Width Reset restores on every column of the sheet.
        /// </summary>
        private const double ColumnDefaultWidth = 10.71;
        /// <summary>
        /// Column descriptors filled by ImportPattern, one per view column in order, and consumed
        /// by UpdateColPattern.
        /// </summary>
        private List<column> m_Columns = new List<column>();
        private List<row> m_Rows = new List<row>();
        /// <summary>
        /// Number of title rows above the data (2, 3 or 4), set by UpdateTitleCount; row styling,
        /// print titles and the frozen split all depend on it.
        /// </summary>
        private int m_nTitleCount = 0;

        /// <summary>
        /// Kind of number format that FormatActiveCell applied to a cell.
        /// </summary>
        private enum FormatDataType { Unknown, Number, Text, Percent, Date }

        /// <summary>
        /// Layout of one view column: its Excel column letters, up to four titles, alignment
        /// keyword, width and number format details.
        /// </summary>
        class column
        {
            public column() { }
            internal string number = string.Empty;
            internal string title = string.Empty;
            internal string title2 = string.Empty;
            internal string title3 = string.Empty;
            internal string title4 = string.Empty;
            internal string alignment = string.Empty;
            /// <summary>
            /// Width as the view reports it; UpdateColPattern sets the Excel column to 1.5 times
            /// this value.
            /// </summary>
            internal Int32 width = 0;
            internal bool isNumber = false;
            internal Int32 precision = 0;
        }

        /// <summary>
        /// Style of one data row, taken from the row's format name in the view.
        /// </summary>
        class row
        {
            public row() { }
            /// <summary>
            /// 1-based position of the row among the data rows, below the title rows.
            /// </summary>
            internal Int32 number = 0;
            internal bool bold = false;
            internal bool italic = false;
        }

        /// <summary>
        /// C'Tor
        /// </summary>
        /// <param name="App">Application</param>
        /// <param name="DWBindingHelper">BindingHelper</param>
        internal DorrinexDWExcelOperations(_Application App, DorrinexDWBindingHelper DWBindingHelper)
        {
            m_Application = App;
            m_DWBindingHelper = DWBindingHelper;
        }

        /// <summary>
        /// D'Tor
        /// </summary>
        ~DorrinexDWExcelOperations()
        {
        }

        /// <summary>
        /// Empties the contents and formats of every cell on the active sheet but leaves column
        /// widths and page setup alone; errors are ignored.
        /// </summary>
        private void DeletePattern()
        {
            try
            {
                Worksheet Sheet = ((Worksheet)m_Application.ActiveSheet);
                if (null != Sheet)
                {
                    Sheet.Cells.ClearContents();
                    Sheet.Cells.ClearFormats();
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Rebuilds the sheet layout in a fixed order. The title count has to be computed before
        /// the column and row passes because both read m_nTitleCount.
        /// </summary>
        private void UpdatePattern()
        {
            try
            {
                DeletePattern();
                UpdateTitleCount();
                UpdateColPattern();
                UpdateRowPattern();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Bolds and centers each title row, then applies the stored bold and italic flags to each
        /// data row and formats it as text. Screen updating is turned off for the loop and turned
        /// back on in the finally block, even if a range call fails.
        /// </summary>
        private void UpdateRowPattern()
        {
            try
            {
                Worksheet Sheet = ((Worksheet)m_Application.ActiveSheet);
                if (null != Sheet)
                {
                    try
                    {
                        m_Application.ScreenUpdating = false;

                        Microsoft.Office.Interop.Excel.Range range = null;
                        string strName = string.Empty;

                        // Title rows are rows 1 to m_nTitleCount; column A is used only to reach
                        // the entire row.
                        for (var Col = 0; Col < m_nTitleCount; Col++)
                        {
                            strName = "a" + (1 + Col).ToString();
                            range = Sheet.get_Range(strName, strName);
                            range.EntireRow.HorizontalAlignment = Microsoft.Office.Core.XlHAlign.xlHAlignCenter;
                            range.EntireRow.Font.Bold = true;
                        }

                        // Data row i goes to Excel row m_nTitleCount + 1 + i; with 3 title rows,
                        // the first data row is row 4.
                        for (Int32 Col = 0; Col < m_Rows.Count; Col++)
                        {
                            strName = "a" + (1 + Col + m_nTitleCount).ToString();
                            range = Sheet.get_Range(strName, strName);

                            if (m_Rows[Col].bold)
                                range.EntireRow.Font.Bold = true;
                            if (m_Rows[Col].italic)
                                range.EntireRow.Font.Italic = true;

                            // The entire row is set to text, so values written there later are not
                            // converted by Excel.
                            range.EntireRow.NumberFormat = "@"; // Text!
                        }
                    }
                    finally
                    {
                        m_Application.ScreenUpdating = true;
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Gives the title cells of each imported column a silver fill with black text, then sets
        /// the column's alignment and width.
        /// </summary>
        private void UpdateColPattern()
        {
            try
            {
                Worksheet Sheet = ((Worksheet)m_Application.ActiveSheet);
                if (null != Sheet)
                {
                    try
                    {
                        m_Application.ScreenUpdating = false;

                        Microsoft.Office.Interop.Excel.Range range = null;
                        string strName = string.Empty;
                        for (Int32 Col = 0; Col < m_Columns.Count; Col++)
                        {
                            // The column letters and the row number are joined as strings, so
                            // number "C" gives "C1".
                            strName = m_Columns[Col].number + 1.ToString();
                            range = Sheet.get_Range(strName, strName);

                            // Title rows 1 and 2 are always styled. Rows 3 and 4 are styled only
                            // when m_nTitleCount reaches those values.
                            range.NumberFormat = "@"; // Text!
                            range.Interior.Color = ColorTranslator.ToOle(Color.Silver);
                            range.Font.Color = ColorTranslator.ToOle(Color.Black);

                            // 2nd Title row
                            strName = m_Columns[Col].number + 2.ToString();
                            range = Sheet.get_Range(strName, strName);
                            range.NumberFormat = "@"; // Text!
                            range.Interior.Color = ColorTranslator.ToOle(Color.Silver);
                            range.Font.Color = ColorTranslator.ToOle(Color.Black);

                            // The nesting means a fourth title row is styled only if a third one
                            // exists as well.
                            if (m_nTitleCount >= 3)
                            {
                                // 3rd Title row
                                strName = m_Columns[Col].number + 3.ToString();
                                range = Sheet.get_Range(strName, strName);
                                range.NumberFormat = "@"; // Text!
                                range.Interior.Color = ColorTranslator.ToOle(Color.Silver);
                                range.Font.Color = ColorTranslator.ToOle(Color.Black);

                                if (m_nTitleCount >= 4)
                                {
                                    // 4th Title row
                                    strName = m_Columns[Col].number + 4.ToString();
                                    range = Sheet.get_Range(strName, strName);
                                    range.NumberFormat = "@"; // Text!
                                    range.Interior.Color = ColorTranslator.ToOle(Color.Silver);
                                    range.Font.Color = ColorTranslator.ToOle(Color.Black);
                                }
                            }

                            // The alignment is applied to the entire column through whichever
                            // title cell was reached last. Keywords other than left, right and
                            // center leave the alignment unchanged.
                            switch (m_Columns[Col].alignment)
                            {
                                case "left":
                                    range.EntireColumn.HorizontalAlignment = Microsoft.Office.Core.XlHAlign.xlHAlignLeft;
                                    break;

                                case "right":
                                    range.EntireColumn.HorizontalAlignment = Microsoft.Office.Core.XlHAlign.xlHAlignRight;
                                    break;

                                case "center":
                                    range.EntireColumn.HorizontalAlignment = Microsoft.Office.Core.XlHAlign.xlHAlignCenter;
                                    break;
                            }

                            // For example, a view width of 10 gives an Excel column width of 15.
                            range.EntireColumn.ColumnWidth = 1.5 * m_Columns[Col].width;
                        }
                    }
                    finally
                    {
                        m_Application.ScreenUpdating = true;
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Converts a 1-based column number to Excel letters: 1 gives "A", 26 gives "Z", 28 gives
        /// "AB". Only one leading letter is ever prepended, so the result has at most two letters.
        /// </summary>
        private string GetCol(Int64 lIndex)
        {
            string strTemp = string.Empty;

            try
            {
                Int64 lDiv = 0;

                // Switches to a 0-based index so that 26 (Z) maps to remainder 25 with no prefix.
                lIndex -= 1;
                // From index 26 upward a first letter is needed: 27/26 = 1, and chr(65) gives "A".
                if (26L <= lIndex)
                {
                    lDiv = (lIndex / 26);
                    strTemp = chr(64 + lDiv);
                }
                // The last letter comes from the remainder: 27 % 26 = 1 gives chr(66), "B", so 28
                // becomes "AB".
                lDiv = lIndex % 26;
                strTemp += chr(65 + lDiv);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, ex.Source, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return strTemp;
        }

        /// <summary>
        /// Import Table Pattern of active Ansicht
        /// </summary>
        /// <returns>0 on success, -1 on failure</returns>
        private Int32 ImportPattern()
        {
            Int32 lReturn = 0;

            try
            {
                Int32 lRowCount = 0;
                Int32 lColCount = 0;

                // Without a connected helper, ImportPattern returns -1, the stored patterns are
                // left as they were, and ImportAndUpdate skips the sheet update.
                if (m_DWBindingHelper == null || !m_DWBindingHelper.IsConnected())
                {
                    return -1;
                }

                // Row and column counts of the current view; both must be positive for anything to
                // be imported.
                lRowCount = m_DWBindingHelper.GetWuerfelAnsicht().m_RowCount;
                lColCount = m_DWBindingHelper.GetWuerfelAnsicht().m_ColCount;

                m_Columns.Clear();
                m_Rows.Clear();

                // The lists were cleared above, so a view with no rows or columns leaves them
                // empty, shows a notice and returns -1.
                if (0 < lRowCount && 0 < lColCount)
                {
                    for (Int32 Col = 0; Col < lColCount; Col++)
                    {
                        string strColFormat = m_DWBindingHelper.GetWuerfelAnsicht().get_m_ColFormat(Col);
                        column oColumn = new column();
                        // The view's 0-based column Col becomes Excel column Col + 1, so column 0
                        // gets letters "A".
                        oColumn.number = GetCol(Col + 1);
                        oColumn.title = m_DWBindingHelper.GetWuerfelAnsicht().get_m_Title(Col);
                        oColumn.title2 = m_DWBindingHelper.GetWuerfelAnsicht().get_m_SubTitle(Col);
                        oColumn.title3 = m_DWBindingHelper.GetWuerfelAnsicht().get_m_Title3(Col);
                        oColumn.title4 = m_DWBindingHelper.GetWuerfelAnsicht().get_m_Title4(Col);
                        oColumn.width = m_DWBindingHelper.GetWuerfelAnsicht().get_m_ColBreite(Col);
                        oColumn.alignment = m_DWBindingHelper.GetWuerfelAnsicht().get_m_ColAlign(Col);
                        oColumn.isNumber = IsNumberFormat(strColFormat);
                        oColumn.precision = GetRightOfCommaPositions(strColFormat);
                        m_Columns.Add(oColumn);
                    }

                    // Row bold and italic flags come only from the format of each row's first view
                    // column, (Row, 0).
                    for (Int32 Row = 0; Row < lRowCount; Row++)
                    {
                        // A row format is either a "Formatkombination" string with letter flags or
                        // a named format such as "Summe"; see IsRowBold and IsRowItalic.
                        string strRowFormat = m_DWBindingHelper.GetWuerfelAnsicht().get_GetFormat(Row, 0);
                        row oRow = new row();
                        oRow.number = Row + 1;
                        oRow.bold = IsRowBold(strRowFormat);
                        oRow.italic = IsRowItalic(strRowFormat);
                        m_Rows.Add(oRow);
                    }
                }
                else
                {
                    // Shown in German to the user: no rows and/or columns can be loaded for this
                    // view.
                    System.Windows.Forms.MessageBox.Show("Für diese Ansicht können keine Zeilen und/oder Spalten geladen werden.", "DORRINEX", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                    lReturn = -1;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, ex.Source, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return lReturn;
        }

        /// <summary>
        /// Decides whether a row is bold from its format name. For a "Formatkombination" string,
        /// bold means the character after the 17-character prefix is "F", so "FormatkombinationFK"
        /// is bold. Among the named formats, Hauptpunkt, Summe and Endsumme are bold.
        /// </summary>
        private bool IsRowBold(string strRowFormat)
        {
            bool bReturn = false;

            try
            {
                string strTemp = string.Empty;

                // The length must exceed 17, so the bare prefix with no flags falls through to the
                // named-format switch and is not bold.
                if (17 < strRowFormat.Length &&
                    string.Compare(strRowFormat.Substring(0, 17), "Formatkombination") == 0)
                {
                    strTemp = strRowFormat.Substring(17);

                    if (0 < strTemp.Length)
                    {
                        // Only the first flag character counts; "FormatkombinationKF" is not bold.
                        if (string.Compare(strTemp.Substring(0, 1), "F") == 0)
                        {
                            bReturn = true;
                        }
                    }
                }
                else
                {
                    // Unknown names fall to the default case and are not bold.
                    strTemp = strRowFormat;
                    switch (strTemp)
                    {
                        case "Hauptpunkt": bReturn = true;    break;
                        case "Summe": bReturn = true;         break;
                        case "Endsumme": bReturn = true;      break;
                        case "Unterpunkt": bReturn = false;   break;
                        case "Position": bReturn = false;     break;
                        default: bReturn = false;             break;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, ex.Source, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return bReturn;
        }

        /// <summary>
        /// Decides whether a row is italic. In a "Formatkombination" string, italic is the flag
        /// "K", either directly after the prefix or after a leading "F". "FormatkombinationFK" and
        /// "FormatkombinationK" are italic; "FormatkombinationKF" is italic too. Among named
        /// formats only Unterpunkt is italic.
        /// </summary>
        private bool IsRowItalic(string strRowFormat)
        {
            bool bReturn = false;

            try
            {
                string strTemp = string.Empty;

                if (17 < strRowFormat.Length &&
                    string.Compare(strRowFormat.Substring(0, 17), "Formatkombination") == 0)
                {
                    strTemp = strRowFormat.Substring(17);

                    if (0 < strTemp.Length)
                    {
                        // A leading bold flag is dropped so that the italic flag can follow it.
                        if (string.Compare(strTemp.Substring(0, 1), "F") == 0)
                        {
                            strTemp = strTemp.Substring(1);
                        }
                    }

                    // Checks the now-first character. For "FormatkombinationF", nothing is left
                    // and the result stays false.
                    if (0 < strTemp.Length)
                    {
                        if (string.Compare(strTemp.Substring(0, 1), "K") == 0)
                        {
                            bReturn = true;
                        }
                    }
                }
                else
                {
                    strTemp = strRowFormat;
                    // The named-format cases mirror IsRowBold; only Unterpunkt differs, being
                    // italic and not bold.
                    switch (strTemp)
                    {
                        case "Hauptpunkt": bReturn = false; break;
                        case "Summe": bReturn = false; break;
                        case "Endsumme": bReturn = false; break;
                        case "Unterpunkt": bReturn = true; break;
                        case "Position": bReturn = false; break;
                        default: bReturn = false; break;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, ex.Source, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return bReturn;
        }

        /// <summary>
        /// Chooses and applies a number format for one cell from its view column's format and the
        /// cell text. strValue is passed by ref and cleared when the helper is not connected. The
        /// returned type tells the caller whether a number, percent or text format was set.
        /// </summary>
        private FormatDataType FormatActiveCell(Microsoft.Office.Interop.Excel.Range range, Int32 nCol, ref string strValue)
        {
            FormatDataType dataType = FormatDataType.Unknown;

            try
            {
                // A null range, a negative column or empty text returns Unknown and leaves the
                // cell format untouched.
                if ((null != range) &&
                    (0 <= nCol) &&
                    (0 < strValue.Length))
                {
                    string strFormat = string.Empty;
                    bool bIsNumber = false;
                    Int32 nPrecision = 0;

                    // The column format string is read from the view again here, not from
                    // m_Columns.
                    if (m_DWBindingHelper != null && m_DWBindingHelper.IsConnected())
                    {
                        string strColFormat = m_DWBindingHelper.GetWuerfelAnsicht().get_m_ColFormat(nCol);
                        bIsNumber = IsNumberFormat(strColFormat);
                        nPrecision = GetRightOfCommaPositions(strColFormat);
                    }
                    else
                    {
                        // Without a connection, the text is blanked so the caller writes nothing.
                        strValue = string.Empty;
                        return dataType;
                    }

                    if (bIsNumber)
                    {
                        dataType = FormatDataType.Number;
                        // With precision 2, the loop below extends "#,##0" to "#,##0.00".
                        strFormat = "#,##0";
                        if (0 < nPrecision)
                        {
                            strFormat += ".";
                            for (var i = 0; i < nPrecision; i++)
                            {
                                strFormat += "0";
                            }
                        }

                        // A number column whose text fails IsNumeric is either a percent value, if
                        // it ends in "%", or is treated as plain text.
                        if (!IsNumeric(strValue) && 0 < strValue.Length)
                        {
                            if (string.Compare(strValue.Substring(strValue.Length - 1, 1), "%") == 0)
                            {
                                // Removing the grouping part turns "#,##0.00" into "0.00%"; Excel
                                // then shows the cell value times 100 with a percent sign.
                                strFormat = strFormat.Replace("#,##", string.Empty);
                                strFormat += "%";
                                dataType = FormatDataType.Percent;
                            }
                            else
                            {
                                // Text format "@" keeps a non-numeric value in a number column as
                                // it was written.
                                strFormat = "@";
                                bIsNumber = false;
                                dataType = FormatDataType.Text;
                            }
                        }
                    }
                    else
                    {
                        strFormat = "@";
                        dataType = FormatDataType.Text;
                    }

                    // The format is set on the cell here; writing the value is left to the caller.
                    range.NumberFormat = strFormat;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, ex.Source, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return dataType;
        }

        /// <summary>
        /// Sets m_nTitleCount to the number of title rows above the data: 2 by default, 3 once an
        /// examined column has a third title other than "undef.", 4 once one has a fourth title
        /// as well. nColCount is floored at 1 so the loop bound never goes below 0.
        /// </summary>
        private void UpdateTitleCount()
        {
            try
            {
                if (m_DWBindingHelper == null || !m_DWBindingHelper.IsConnected())
                {
                    return;
                }

                int nColCount = m_DWBindingHelper.GetWuerfelAnsicht().m_ColCount;
                String strTitle3 = string.Empty;
                String strTitle4 = string.Empty;
                // Two title rows is the minimum; UpdateColPattern always styles rows 1 and 2.
                int nRow = 2;

                if (nColCount < 1)
                    nColCount = 1;

                // With nColCount at least 1, the bound nColCount - 1 is never negative, so a
                // single-column view runs no iterations and keeps 2.
                for (int i = 0; i < (nColCount - 1); i++)
                {
                    strTitle3 = m_DWBindingHelper.GetWuerfelAnsicht().get_m_Title3(i);
                    strTitle4 = m_DWBindingHelper.GetWuerfelAnsicht().get_m_Title4(i);

                    // The placeholder "undef." counts as no title.
                    if (0 == string.Compare(strTitle3, "undef."))
                        strTitle3 = string.Empty;
                    if (0 == string.Compare(strTitle4, "undef."))
                        strTitle4 = string.Empty;

                    // The two ifs run in sequence, so one column that has both a third and a
                    // fourth title moves nRow from 2 to 4 in a single pass. A fourth title without
                    // a third one never counts.
                    if (2 == nRow)
                    {
                        if (0 < strTitle3.Length)
                            nRow = 3;
                    }
                    // Once nRow is 4, neither branch applies and later columns cannot change it.
                    if (3 == nRow)
                    {
                        if (0 < strTitle4.Length)
                            nRow = 4;
                    }

                }

                m_nTitleCount = nRow;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, ex.Source, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Undoes what WriteHeader sets: header and footer texts, landscape orientation, repeated
        /// print rows and frozen panes. ImportAndUpdate calls it before WriteHeader, and Reset
        /// calls it after clearing the cells.
        /// </summary>
        private void DeleteHeader()
        {
            try
            {
                Worksheet Sheet = ((Worksheet)m_Application.ActiveSheet);
                if (null != Sheet)
                {
                    Sheet.PageSetup.LeftHeader = string.Empty;
                    Sheet.PageSetup.CenterHeader = string.Empty;
                    Sheet.PageSetup.RightHeader = string.Empty;
                    Sheet.PageSetup.RightFooter = string.Empty;
                    Sheet.PageSetup.Orientation = XlPageOrientation.xlPortrait;
                    Sheet.PageSetup.PrintTitleRows = "";
                    // The split row is removed before freezing is turned off, so no split is left
                    // on the window.
                    m_Application.ActiveWindow.SplitRow = 0;
                    m_Application.ActiveWindow.FreezePanes = false;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Writes mandant, section, definition, fiscal year, period and evaluation circle into the
        /// page header and footer, and freezes the title rows. It returns true only when the helper
        /// is connected and a sheet is active. SetPropertiesByHeaderData reads back the same line
        /// layout, with text on the first line and the numbered item on the second.
        /// </summary>
        private bool WriteHeader()
        {
            bool bReturn = false;

            try
            {
                if (m_DWBindingHelper != null && m_DWBindingHelper.IsConnected())
                {
                    Worksheet Sheet = ((Worksheet)m_Application.ActiveSheet);
                    if (null != Sheet)
                    {
                        // The second line, "Mandant " plus the number, is the line
                        // SetPropertiesByHeaderData parses after the first space.
                        Sheet.PageSetup.LeftHeader = m_DWBindingHelper.StrMandant + "\nMandant " + Convert.ToString(m_DWBindingHelper.NMandant);
                        Sheet.PageSetup.RightFooter = m_DWBindingHelper.StrAuswertungskreis;
                        Sheet.PageSetup.CenterHeader = m_DWBindingHelper.StrAbschnitt + "\n" + m_DWBindingHelper.StrDefinition;
                        // NPeriode is 1-based, as set by SetPropertiesByHeaderData, while the
                        // label lookup is given NPeriode - 1.
                        Sheet.PageSetup.RightHeader = m_DWBindingHelper.GetWJItemLabel(m_DWBindingHelper.NWJIndex) + "\n" + m_DWBindingHelper.GetPeriodeItemLabel(m_DWBindingHelper.NPeriode - 1 );
                        Sheet.PageSetup.Orientation = XlPageOrientation.xlLandscape;
                        // With 3 title rows this is "$1:$3", so the titles repeat on every printed
                        // page.
                        Sheet.PageSetup.PrintTitleRows = "$1:$" + Convert.ToString(m_nTitleCount);
                        // The panes freeze below the last title row, so the titles stay visible
                        // while scrolling.
                        m_Application.ActiveWindow.SplitRow = m_nTitleCount;
                        m_Application.ActiveWindow.FreezePanes = true;
                        bReturn = true;
                    }
                }
            }
            catch (Exception)
            {
            }
            return bReturn;
        }

        /// <summary>
        /// Entry point that refreshes the sheet from the current view. The view is loaded and
        /// reloaded first so that ImportPattern reads current data. The sheet is changed only when
        /// the import returned 0.
        /// </summary>
        internal void ImportAndUpdate()
        {
            try
            {
                if ( m_DWBindingHelper != null && m_DWBindingHelper.IsConnected())
                {
                    // Update Ansicht
                    m_DWBindingHelper.LoadWuerfelAnsicht();
                    // Reloading happens before ImportPattern because the import reads the row and
                    // column counts from this view.
                    m_DWBindingHelper.GetWuerfelAnsicht().ReloadCurrentAnsicht();

                    // On -1 (not connected, or an empty view) the sheet is left untouched.
                    if (0 == ImportPattern())
                    {
                        // UpdatePattern sets m_nTitleCount, which WriteHeader uses for print
                        // titles and the frozen split. UpdateDataSheet runs after both of them.
                        UpdatePattern();
                        DeleteHeader();
                        WriteHeader();
                        UpdateDataSheet();
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Returns the active sheet to a blank state: cell contents, formats, comments, notes and
        /// outline are removed, column widths are set to the default, and the page header settings
        /// are undone.
        /// </summary>
        internal void Reset()
        {
            try
            {
                Worksheet Sheet = ((Worksheet)m_Application.ActiveSheet);
                if (null != Sheet)
                {
                    Sheet.Cells.Clear();
                    Sheet.Cells.ClearComments();
                    Sheet.Cells.ClearContents();
                    Sheet.Cells.ClearFormats();
                    Sheet.Cells.ClearNotes();
                    Sheet.Cells.ClearOutline();
                    // 10.71 is set on every column because UpdateColPattern had widened the
                    // imported ones.
                    Sheet.Cells.EntireColumn.ColumnWidth = ColumnDefaultWidth;
                    DeleteHeader();
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Parses the page header and footer that WriteHeader wrote and copies the values back into
        /// the binding helper: section, definition, fiscal year dates, evaluation circle, mandant
        /// and period. It returns 1 when the parse completes. It returns 0 if the mandant line has
        /// no numeric part or an exception occurs, and values set before that point stay set.
        /// </summary>
        internal Int32 SetPropertiesByHeaderData()
        {
            Int32 lReturn = 0;

            try
            {
                Worksheet Sheet = ((Worksheet)m_Application.ActiveSheet);
                if (null != Sheet)
                {
                    string[] strHeaderFooter = null;
                    Int32 nZeile = 0;
                    for (int nHeader = 0; nHeader < 4; nHeader++)
                    {
                        switch (nHeader)
                        {
                            case 0: strHeaderFooter = Sheet.PageSetup.LeftHeader.Split('\n');      break;
                            case 1: strHeaderFooter = Sheet.PageSetup.CenterHeader.Split('\n');    break;
                            case 2: strHeaderFooter = Sheet.PageSetup.RightHeader.Split('\n');     break;
                            case 3: strHeaderFooter = Sheet.PageSetup.RightFooter.Split('\n');     break;
                        }

                        nZeile = 0;
                        foreach (string strTemp in strHeaderFooter)
                        {
                            switch (nZeile)
                            {
                                case 0: // Text
                                    switch (nHeader)
                                    {
                                        case 1: // CenterHeader, Abschnitt
                                            m_DWBindingHelper.StrAbschnitt = strTemp;
                                            break;
                                        case 2: // RightHeader, WJ von - bis
                                            string[] strDates = strTemp.Split('-');
                                            Int32 nDate = 0;
                                            foreach (string strDate in strDates)
                                            {
                                                switch (nDate)
                                                {
                                                    case 0: // von
                                                        m_DWBindingHelper.DateWJVon = Convert.ToDateTime(strDate);
                                                        break;
                                                    case 1: // bis
                                                        m_DWBindingHelper.DateWJBis = Convert.ToDateTime(strDate);
                                                        break;
                                                }
                                                nDate++;
                                            }
                                            break;
                                        case 3: // RightFooter, Auswertungskreis
                                            m_DWBindingHelper.StrAuswertungskreis = strTemp;
                                            break;
                                    }
                                    break;

                                case 1: // Number
                                    switch (nHeader)
                                    {
                                        case 0: // LeftHeader, Mandant Nummer
                                            // Takes the text after the first space: "Mandant 42"
                                            // gives "42". With no space, IndexOf returns -1 and
                                            // the whole line is taken.
                                            string strTemp2 = strTemp.Substring( strTemp.IndexOf(" ") + 1);
                                            if (IsNumeric(strTemp2))
                                            {
                                                m_DWBindingHelper.SetMandant(Convert.ToInt32(strTemp2));
                                            }
                                            else
                                            {
                                                // A non-numeric mandant stops the parse and returns
                                                // 0. Headers after the left one are then not read.
                                                return lReturn;
                                            }
                                            break;

                                        case 1: // CenterHeader, Definition
                                            m_DWBindingHelper.StrDefinition = strTemp;
                                            break;
                                        case 2: // RightHeader, WJ von - bis, Periode
                                            // One period per calendar month of the fiscal year,
                                            // e.g. 12 "Periode" labels, followed by 3 "Umbuch"
                                            // labels numbered 1 to 3. The first label equal to
                                            // this header line sets NPeriode to its 1-based
                                            // position; with no match NPeriode keeps its value.
                                            Int32 nPeriodCount = m_DWBindingHelper.GetPeriodeItemCount(false);
                                            Int32 nMax = nPeriodCount + 3; // + 3 Umbuch
                                            string strPeriode = string.Empty;
                                            for (Int32 nCount = 0; nCount < nMax; nCount++)
                                            {
                                                if (nCount < nPeriodCount)
                                                {
                                                    // The month name comes from the current culture's
                                                    // "MMMM" format, so the label must match the culture
                                                    // in which WriteHeader's text was produced.
                                                    DateTime dateMonth = m_DWBindingHelper.DateWJVon.AddMonths(nCount);
                                                    string strMonth = dateMonth.ToString("MMMM");
                                                    strPeriode = "Periode " + (nCount + 1).ToString();
                                                    if (0 < strMonth.Length)
                                                    {
                                                        strPeriode += " ";
                                                        strPeriode += strMonth;
                                                    }
                                                }
                                                else
                                                {
                                                    strPeriode = "Umbuch " + (nCount + 1 - nPeriodCount).ToString();
                                                }

                                                // The match is exact and case-sensitive; the first
                                                // equal label wins.
                                                if (strTemp == strPeriode)
                                                {
                                                    m_DWBindingHelper.NPeriode = nCount + 1;
                                                    break;
                                                }
                                            }
                                            break;
                                    }
                                    break;
                            }
                            nZeile++;
                        }
                    }
                }

                // Also reached when no sheet is active, in which case nothing was parsed.
                lReturn = 1;
            }
            catch (Exception)
            {
            }
            return lReturn;
        }

        /// <summary>
        /// Returns the number of decimals in a column format: "number.2" gives 2. It returns 0 when
        /// there is no dot, when the dot is the first character, or when the text after the dot is
        /// not an integer.
        /// </summary>
        private Int32 GetRightOfCommaPositions(string strColFormat)
        {
            Int32 lReturn = 0;

            try
            {
               // Everything after the first dot must parse as an Int32; "number.2x" fails and
               // gives 0.
               Int32 lPos = strColFormat.IndexOf(".");
               if (0 < lPos)
               {
                   lReturn = Convert.ToInt32(strColFormat.Substring(lPos + 1));
               }
            }
            catch (Exception)
            {
            }
            return lReturn;
        }

        /// <summary>
        /// Returns true only for a column format that starts with "number"; "text" and any other
        /// prefix give false.
        /// </summary>
        private bool IsNumberFormat(string strColFormat)
        {
            bool bReturn = false;

            try
            {
                // A format shorter than 4 characters throws in Substring and ends up as false
                // through the catch. So does one of 4 or 5 characters that is not "text".
                if (0 == string.Compare(strColFormat.Substring(0, 4), "text"))
                {
                    bReturn = false;
                }
                else if (0 == string.Compare(strColFormat.Substring(0, 6), "number"))
                {
                    bReturn = true;
                }
            }
            catch (Exception)
            {
            }
            return bReturn;
        }

        /// <summary>
        /// Turns a character code into a one-character string through the default encoding. Codes
        /// above 255 give an empty string. GetCol only passes codes from 65 upward, the capital
        /// letters.
        /// </summary>
        private string chr(Int64 CharCode)
        {
            string strReturn = string.Empty;

            try
            {
                Encoding enc = Encoding.Default;
                Byte[] byteArr = new Byte[1];

                // The check keeps the cast to Byte from wrapping codes above 255.
                if (CharCode <= 255)
                {
                    byteArr[0] = (Byte)CharCode;
                    strReturn = enc.GetString(byteArr);
                }
            }
            catch (Exception)
            {
            }
            return strReturn;
        }

        /// <summary>
        /// Checks whether a value reads as a number in German style, where "." groups thousands and
        /// "," marks decimals. A null value becomes an empty string and gives false.
        /// </summary>
        public static bool IsNumeric(object Expression)
        {
            bool bReturn = false;

            try
            {
                // Define variable to collect out parameter of the TryParse method. If the conversion fails, the out parameter is zero.
                double retNum = 0;

                // The TryParse method converts a string in a specified style and culture-specific format to its double-precision floating point number equivalent.
                // The TryParse method does not generate an exception if the conversion fails. If the conversion passes, True is returned. If it does not, False is returned.

                string strExpression = System.Convert.ToString(Expression);
                // Dropping dots and then turning commas into dots maps "1.234,56" to "1234.56"
                // before the invariant parse.
                strExpression = strExpression.Replace(".", "");
                strExpression = strExpression.Replace(",", ".");

                // NumberStyles.Any also accepts signs, grouping and currency symbols of the
                // invariant culture, so "-1.234,5" is numeric.
                bReturn = Double.TryParse(strExpression, System.Globalization.NumberStyles.Any,
                                          System.Globalization.NumberFormatInfo.InvariantInfo,
                                          out retNum);
            }
            catch (Exception)
            {
            }
            return bReturn;
        }
    }
}
