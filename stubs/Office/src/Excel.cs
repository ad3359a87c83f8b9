// Stand-in for Excel's object model (Microsoft.Office.Interop.Excel): an in-memory application
// with workbooks of sheets whose cells hold values and formats, page setup headers and footers,
// the add-ins list; Run records the macro asked for with its arguments.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Microsoft.Office.Interop.Excel
{
    public enum XlFileFormat
    {
        xlAddIn = 18,
        xlCSVWindows = 23,
        xlExcel8 = 56,
        xlOpenXMLTemplate = 54,
        xlOpenXMLTemplateMacroEnabled = 53,
        xlOpenXMLWorkbook = 51,
        xlOpenXMLWorkbookMacroEnabled = 52,
        xlTemplate = 17,
        xlTextWindows = 20,
    }

    public enum XlSaveAsAccessMode
    {
        xlNoChange = 1,
    }

    public enum XlSheetVisibility
    {
        xlSheetVeryHidden = 2,
    }

    public enum XlPageOrientation
    {
        xlPortrait = 1,
        xlLandscape = 2,
    }

    public interface _Application
    {
        object ActiveSheet { get; }
        Window ActiveWindow { get; }
        Workbook ActiveWorkbook { get; }
        AddIns AddIns { get; }
        bool ScreenUpdating { get; set; }
        object Run(object Macro, object Arg1 = null, object Arg2 = null, object Arg3 = null, object Arg4 = null, object Arg5 = null, object Arg6 = null,
            object Arg7 = null, object Arg8 = null, object Arg9 = null, object Arg10 = null, object Arg11 = null, object Arg12 = null, object Arg13 = null,
            object Arg14 = null, object Arg15 = null, object Arg16 = null, object Arg17 = null, object Arg18 = null, object Arg19 = null, object Arg20 = null,
            object Arg21 = null, object Arg22 = null, object Arg23 = null, object Arg24 = null, object Arg25 = null, object Arg26 = null, object Arg27 = null,
            object Arg28 = null, object Arg29 = null, object Arg30 = null);
    }

    public interface Application : _Application
    {
        Workbooks Workbooks { get; }
        int Hwnd { get; }
        FileDialogs FileDialog { get; }
    }

    /// <summary>
    /// Excel's file dialogs by kind (the interop's parameterised property FileDialog[kind]).
    /// </summary>
    public class FileDialogs
    {
        public Microsoft.Office.Core.FileDialog this[Microsoft.Office.Core.MsoFileDialogType fileDialogType]
        {
            get { return new Microsoft.Office.Core.FileDialog(); }
        }
    }

    /// <summary>
    /// The application: its workbooks (the active one last opened), add-ins and the macros asked
    /// for, each with its arguments.
    /// </summary>
    public class ApplicationClass : Application
    {
        public ApplicationClass()
        {
            Workbooks = new Workbooks(this);
            AddIns = new AddIns();
            Runs = new List<object[]>();
        }

        public Workbooks Workbooks { get; private set; }
        public AddIns AddIns { get; private set; }
        /// <summary>
        /// Screen updating starts off here, unlike Excel, where it starts on.
        /// </summary>
        public bool ScreenUpdating { get; set; }
        public int Hwnd { get; set; }
        public Workbook ActiveWorkbook { get; set; }
        public List<object[]> Runs { get; private set; }

        public object ActiveSheet
        {
            get { return ActiveWorkbook == null ? null : ActiveWorkbook.ActiveSheet; }
        }

        public Window ActiveWindow
        {
            get { return ActiveWorkbook == null ? null : ActiveWorkbook.Window; }
        }

        /// <summary>
        /// Nothing is run: the call is only recorded in Runs, with the macro and each argument that
        /// is neither null nor Missing, and null is returned, unlike Excel, which runs the macro
        /// and returns its result.
        /// </summary>
        public object Run(object Macro, object Arg1 = null, object Arg2 = null, object Arg3 = null, object Arg4 = null, object Arg5 = null, object Arg6 = null,
            object Arg7 = null, object Arg8 = null, object Arg9 = null, object Arg10 = null, object Arg11 = null, object Arg12 = null, object Arg13 = null,
            object Arg14 = null, object Arg15 = null, object Arg16 = null, object Arg17 = null, object Arg18 = null, object Arg19 = null, object Arg20 = null,
            object Arg21 = null, object Arg22 = null, object Arg23 = null, object Arg24 = null, object Arg25 = null, object Arg26 = null, object Arg27 = null,
            object Arg28 = null, object Arg29 = null, object Arg30 = null)
        {
            var args = new[] { Macro, Arg1, Arg2, Arg3, Arg4, Arg5, Arg6, Arg7, Arg8, Arg9, Arg10, Arg11, Arg12, Arg13, Arg14, Arg15, Arg16, Arg17, Arg18, Arg19,
                Arg20, Arg21, Arg22, Arg23, Arg24, Arg25, Arg26, Arg27, Arg28, Arg29, Arg30 };
            Runs.Add(args.Take(1).Concat(args.Skip(1).Where(a => a != null && a != System.Reflection.Missing.Value)).ToArray());
            return null;
        }

        public FileDialogs FileDialog { get; } = new FileDialogs();
    }

    public class AddIn
    {
        public string FullName { get; set; }
        public string Name { get { return System.IO.Path.GetFileName(FullName); } }
        public bool Installed { get; set; }
    }

    public class AddIns : IEnumerable
    {
        internal readonly List<AddIn> Items = new List<AddIn>();

        public AddIn Add(string Filename, object CopyFile = null)
        {
            AddIn addIn = Items.FirstOrDefault(a => string.Equals(a.FullName, Filename, StringComparison.OrdinalIgnoreCase));
            if (addIn == null)
                Items.Add(addIn = new AddIn { FullName = Filename });
            return addIn;
        }

        public int Count { get { return Items.Count; } }

        /// <summary>
        /// Only installed add-ins are enumerated here, while Count counts all of them, unlike
        /// Excel, whose AddIns collection enumerates every listed add-in, installed or not.
        /// </summary>
        public IEnumerator GetEnumerator()
        {
            return Items.Where(a => a.Installed).GetEnumerator();
        }
    }

    /// <summary>
    /// The windows of a workbook.
    /// </summary>
    public class Windows : IEnumerable
    {
        private readonly Window[] _windows;

        internal Windows(params Window[] windows)
        {
            _windows = windows;
        }

        public IEnumerator GetEnumerator()
        {
            return _windows.GetEnumerator();
        }
    }

    public class Workbooks : IEnumerable
    {
        private readonly ApplicationClass _application;
        internal readonly List<Workbook> Items = new List<Workbook>();

        internal Workbooks(ApplicationClass application)
        {
            _application = application;
        }

        public int Count { get { return Items.Count; } }

        /// <summary>
        /// A new workbook of one sheet, which becomes the active one.
        /// </summary>
        public Workbook Add(object Template = null)
        {
            // Template is ignored and the workbook gets one sheet, unlike Excel, which builds the
            // new workbook from a given template.
            var workbook = new Workbook(_application, "Mappe" + (Items.Count + 1));
            workbook.Sheets.Add();
            Items.Add(workbook);
            _application.ActiveWorkbook = workbook;
            return workbook;
        }

        public Workbook Open(string Filename, object UpdateLinks = null, object ReadOnly = null, object Format = null, object Password = null, object WriteResPassword = null,
            object IgnoreReadOnlyRecommended = null, object Origin = null, object Delimiter = null, object Editable = null, object Notify = null, object Converter = null,
            object AddToMru = null, object Local = null, object CorruptLoad = null)
        {
            // The file is only checked for, not read: the result is an empty one-sheet workbook
            // named by the path, unlike Excel, which loads the file's sheets and cells.
            if (!System.IO.File.Exists(Filename))
                throw new System.IO.FileNotFoundException("Die Datei wurde nicht gefunden.", Filename);
            Workbook workbook = Add();
            workbook.FullName = Filename;
            return workbook;
        }

        public IEnumerator GetEnumerator()
        {
            return Items.GetEnumerator();
        }
    }

    public class Window
    {
        public bool Visible { get; set; } = true;
        public int SplitRow { get; set; }
        public bool FreezePanes { get; set; }
    }

    public class Workbook
    {
        private readonly ApplicationClass _application;

        internal Workbook(ApplicationClass application, string name)
        {
            _application = application;
            FullName = name;
            Sheets = new Sheets(this);
            DialogSheets = new Sheets(this);
            Window = new Window();
            Saved = true;
            CustomDocumentProperties = new Microsoft.Office.Core.DocumentProperties();
        }

        public string FullName { get; set; }
        public string Name { get { return System.IO.Path.GetFileName(FullName); } }
        public string Path { get { return System.IO.Path.GetDirectoryName(FullName) ?? ""; } }
        public bool Saved { get; set; }
        public Sheets Sheets { get; private set; }
        public Sheets DialogSheets { get; private set; }
        public object CustomDocumentProperties { get; private set; }
        internal Window Window { get; private set; }
        internal object ActiveSheet { get; set; }

        public Windows Windows
        {
            get { return new Windows(Window); }
        }

        public void Close(object SaveChanges = null, object Filename = null, object RouteWorkbook = null)
        {
            // SaveChanges and Filename are ignored and nothing is written, unlike Excel, which
            // saves the workbook when SaveChanges is true.
            _application.Workbooks.Items.Remove(this);
            if (_application.ActiveWorkbook == this)
                _application.ActiveWorkbook = _application.Workbooks.Items.LastOrDefault();
        }

        public void Save()
        {
            // No file is written here; Save only marks the workbook saved, unlike Excel.
            Saved = true;
        }

        public void SaveAs(object Filename = null, object FileFormat = null, object Password = null, object WriteResPassword = null, object ReadOnlyRecommended = null,
            object CreateBackup = null, XlSaveAsAccessMode AccessMode = XlSaveAsAccessMode.xlNoChange, object ConflictResolution = null, object AddToMru = null,
            object TextCodepage = null, object TextVisualLayout = null, object Local = null)
        {
            // Only the name changes: FileFormat and the other arguments are ignored and no file is
            // written, unlike Excel, which writes the workbook in the given format.
            FullName = (string)Filename;
            Saved = true;
        }
    }

    public class Sheets : IEnumerable
    {
        private readonly Workbook _workbook;
        internal readonly List<object> Items = new List<object>();

        internal Sheets(Workbook workbook)
        {
            _workbook = workbook;
        }

        public int Count { get { return Items.Count; } }

        public object this[object index]
        {
            get
            {
                string name = index as string;
                // Names match case-sensitively and an unknown name gives null, unlike Excel, which
                // matches sheet names regardless of case and throws for a name it does not have.
                return name != null ? Items.FirstOrDefault(s => (s is Worksheet ? ((Worksheet)s).Name : ((DialogSheet)s).Name) == name) : Items[Convert.ToInt32(index) - 1];
            }
        }

        public Worksheet Add()
        {
            // The new sheet is appended last, unlike Excel, which by default inserts it before the
            // active sheet.
            var sheet = new Worksheet { Name = "Tabelle" + (Items.Count + 1) };
            Items.Add(sheet);
            _workbook.ActiveSheet = sheet;
            return sheet;
        }

        public IEnumerator GetEnumerator()
        {
            return Items.GetEnumerator();
        }
    }

    public class DialogSheet
    {
        public string Name { get; set; }
        public XlSheetVisibility Visible { get; set; }
    }

    public class PageSetup
    {
        public string LeftHeader { get; set; } = "";
        public string CenterHeader { get; set; } = "";
        public string RightHeader { get; set; } = "";
        public string RightFooter { get; set; } = "";
        public XlPageOrientation Orientation { get; set; } = XlPageOrientation.xlPortrait;
        public string PrintTitleRows { get; set; } = "";
    }

    /// <summary>
    /// A sheet's cells by row and column (from 1), each with its value, number format, alignment,
    /// font, fill and comment; column widths by column.
    /// </summary>
    public class Worksheet
    {
        internal readonly Dictionary<Tuple<int, int>, Cell> Cells_ = new Dictionary<Tuple<int, int>, Cell>();
        internal readonly Dictionary<int, double> ColumnWidths = new Dictionary<int, double>();
        internal double StandardWidth = 8.43;

        public Worksheet()
        {
            PageSetup = new PageSetup();
        }

        public string Name { get; set; }
        public PageSetup PageSetup { get; private set; }

        public Range Cells
        {
            get { return new Range(this, 1, 1, int.MaxValue, int.MaxValue); }
        }

        internal Cell Cell(int row, int column)
        {
            Cell cell;
            var key = Tuple.Create(row, column);
            if (!Cells_.TryGetValue(key, out cell))
                Cells_[key] = cell = new Cell();
            return cell;
        }

        public Range get_Range(object Cell1, object Cell2 = null)
        {
            Range first = Cell1 as Range ?? Range.Parse(this, (string)Cell1);
            Range last = Cell2 == null ? first : Cell2 as Range ?? Range.Parse(this, (string)Cell2);
            return new Range(this, first.Row, first.Column, last.LastRow, last.LastColumn);
        }
    }

    public class Cell
    {
        public object Value;
        public object NumberFormat = "General";
        public object HorizontalAlignment;
        public bool Bold;
        public bool Italic;
        public int FontColor;
        public int FillColor = -1;
        public string Comment;
    }

    public class Font
    {
        private readonly Range _range;

        internal Font(Range range)
        {
            _range = range;
        }

        public object Bold
        {
            get { return _range.First.Bold; }
            set { _range.ForEach(c => c.Bold = Convert.ToBoolean(value)); }
        }

        public object Italic
        {
            get { return _range.First.Italic; }
            set { _range.ForEach(c => c.Italic = Convert.ToBoolean(value)); }
        }

        public object Color
        {
            get { return _range.First.FontColor; }
            set { _range.ForEach(c => c.FontColor = Convert.ToInt32(value)); }
        }
    }

    public class Interior
    {
        private readonly Range _range;

        internal Interior(Range range)
        {
            _range = range;
        }

        public object Color
        {
            get { return _range.First.FillColor; }
            set { _range.ForEach(c => c.FillColor = Convert.ToInt32(value)); }
        }
    }

    /// <summary>
    /// A block of cells; whole rows and columns reach to the last cell in use.
    /// </summary>
    public class Range : IEnumerable
    {
        private readonly Worksheet _sheet;

        internal Range(Worksheet sheet, int row, int column, int lastRow, int lastColumn)
        {
            _sheet = sheet;
            Row = row;
            Column = column;
            LastRow = lastRow;
            LastColumn = lastColumn;
        }

        public int Row { get; private set; }
        public int Column { get; private set; }
        internal int LastRow { get; private set; }
        internal int LastColumn { get; private set; }

        internal static Range Parse(Worksheet sheet, string address)
        {
            string letters = new string(address.TakeWhile(char.IsLetter).ToArray());
            int column = letters.Aggregate(0, (n, c) => n * 26 + char.ToUpperInvariant(c) - 'A' + 1);
            // Only plain addresses such as B3 are read; "$B$3" or "A1:B2" fails here in int.Parse
            // with a FormatException, unlike Excel, which accepts both.
            int row = int.Parse(address.Substring(letters.Length));
            return new Range(sheet, row, column, row, column);
        }

        public Range this[object row, object column]
        {
            get
            {
                int r = Row + Convert.ToInt32(row) - 1, c = Column + Convert.ToInt32(column) - 1;
                return new Range(_sheet, r, c, r, c);
            }
        }

        internal Cell First
        {
            get { return _sheet.Cell(Row, Column); }
        }

        internal IEnumerable<Cell> InUse
        {
            get
            {
                return _sheet.Cells_.Where(p => p.Key.Item1 >= Row && p.Key.Item1 <= LastRow && p.Key.Item2 >= Column && p.Key.Item2 <= LastColumn).Select(p => p.Value).ToList();
            }
        }

        /// <summary>
        /// Sets each cell of the block; for whole rows or columns, each cell in use.
        /// </summary>
        internal void ForEach(Action<Cell> set)
        {
            if (LastRow == int.MaxValue || LastColumn == int.MaxValue)
            {
                foreach (Cell cell in InUse)
                    set(cell);
                return;
            }
            for (int r = Row; r <= LastRow; r++)
                for (int c = Column; c <= LastColumn; c++)
                    set(_sheet.Cell(r, c));
        }

        /// <summary>
        /// Value2 and Value both give only the first cell's value, unlike Excel, which gives a
        /// two-dimensional array for a block of several cells.
        /// </summary>
        public object Value2
        {
            get { return First.Value; }
            set { ForEach(c => c.Value = value); }
        }

        public object Value
        {
            get { return First.Value; }
            set { ForEach(c => c.Value = value); }
        }

        public string Text
        {
            // The value is converted as it is, with NumberFormat ignored, unlike Excel, which
            // gives the text as the cell displays it.
            get { return Convert.ToString(First.Value); }
        }

        public object NumberFormat
        {
            get { return First.NumberFormat; }
            set { ForEach(c => c.NumberFormat = value); }
        }

        public object HorizontalAlignment
        {
            get { return First.HorizontalAlignment; }
            set { ForEach(c => c.HorizontalAlignment = value); }
        }

        public object ColumnWidth
        {
            // For several columns of differing widths this gives the first column's width, unlike
            // Excel, which gives null.
            get { double width; return _sheet.ColumnWidths.TryGetValue(Column, out width) ? width : _sheet.StandardWidth; }
            set
            {
                // Columns up to the sheet's last take the width as the one of every column not set.
                if (LastColumn == int.MaxValue)
                {
                    _sheet.StandardWidth = Convert.ToDouble(value);
                    foreach (int c in _sheet.ColumnWidths.Keys.Where(c => c >= Column).ToList())
                        _sheet.ColumnWidths.Remove(c);
                }
                for (int c = Column; c <= (LastColumn == int.MaxValue ? Column - 1 : LastColumn); c++)
                    _sheet.ColumnWidths[c] = Convert.ToDouble(value);
            }
        }

        public Range EntireRow
        {
            get { return new Range(_sheet, Row, 1, LastRow, int.MaxValue); }
        }

        public Range EntireColumn
        {
            get { return new Range(_sheet, 1, Column, int.MaxValue, LastColumn); }
        }

        public Font Font
        {
            get { return new Font(this); }
        }

        public Interior Interior
        {
            get { return new Interior(this); }
        }

        public void Clear()
        {
            foreach (var key in _sheet.Cells_.Keys.Where(k => k.Item1 >= Row && k.Item1 <= LastRow && k.Item2 >= Column && k.Item2 <= LastColumn).ToList())
                _sheet.Cells_.Remove(key);
        }

        public void ClearContents()
        {
            ForEach(c => c.Value = null);
        }

        public void ClearComments()
        {
            ForEach(c => c.Comment = null);
        }

        public void ClearNotes()
        {
            ClearComments();
        }

        public void ClearFormats()
        {
            ForEach(c => { c.NumberFormat = "General"; c.HorizontalAlignment = null; c.Bold = c.Italic = false; c.FontColor = 0; c.FillColor = -1; });
        }

        /// <summary>
        /// Does nothing here, unlike Excel, which removes the outline of the range.
        /// </summary>
        public void ClearOutline()
        {
        }

        public IEnumerator GetEnumerator()
        {
            return InUse.GetEnumerator();
        }
    }
}

namespace Microsoft.Office.Core
{
    public enum MsoFileDialogType
    {
        msoFileDialogSaveAs = 2,
    }

    public enum XlHAlign
    {
        xlHAlignCenter = -4108,
        xlHAlignLeft = -4131,
        xlHAlignRight = -4152,
    }

    public class FileDialogSelectedItems
    {
        internal readonly List<string> Items = new List<string>();

        public int Count { get { return Items.Count; } }

        public string Item(int Index)
        {
            return Items[Index - 1];
        }
    }

    /// <summary>
    /// A file dialog; Show answers -1 with the file that SelectedFile names (a test's choice), else 0.
    /// </summary>
    public class FileDialog
    {
        public static string SelectedFile { get; set; }

        public FileDialogSelectedItems SelectedItems { get; } = new FileDialogSelectedItems();

        public int Show()
        {
            if (SelectedFile == null)
                return 0;
            SelectedItems.Items.Add(SelectedFile);
            return -1;
        }
    }

    public class DocumentProperty
    {
        public string Name { get; set; }
        public object Value { get; set; }
    }

    public class DocumentProperties : List<DocumentProperty>
    {
    }
}
