// Stand-in for Microsoft Excel and its interop assembly (Microsoft.Office.Interop.Excel). Mono has no
// COM and Excel can't be had, so this is a plain in-memory workbook with only the members the Excel
// presentation library (014) calls; there is no window (Hwnd is 0) and no process of its own.
//
// A workbook is opened from a "text workbook" template, a plain text file (UTF-8):
//   # comment                    lines starting with '#', and blank lines, are skipped
//   [Sheet name]                 starts a sheet; "[Sheet name] hidden" starts a hidden sheet
//   A1 content                   a cell of the current sheet: its address, a space, its content;
//                                content that reads as a number is a number, content starting
//                                with '=' is a formula, anything else is text
//   name NAME A5                 a workbook name for a cell or block (A5:C5) of the current sheet
//   hide 7                       hides row 7 of the current sheet
// Formulas know numbers, "text", names, cell addresses of their own sheet, + - * / & and
// parentheses; they are worked out whenever a value is read (Excel's automatic calculation).
// Making the application visible writes what Excel would show, and printing writes what it would
// print, to a text file beside the template: <template name>.shown.txt / .printed.txt, each
// visible sheet with its visible rows, the values of a row separated by tabs. Rows inserted or
// deleted move the cells, row settings, names and live ranges below them, as in Excel; cell
// addresses inside formulas are not moved. Changes are never saved to the template. Quit closes
// the stand-in's workbooks and ends nothing else.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;

namespace Microsoft.Office.Interop.Excel
{
    public enum XlWindowState { xlMaximized = -4137, xlMinimized = -4140, xlNormal = -4143 }
    public enum XlSheetVisibility { xlSheetVisible = -1, xlSheetHidden = 0, xlSheetVeryHidden = 2 }
    public enum XlCellType { xlCellTypeLastCell = 11 }

    public class Application
    {
        private bool mVisible;

        public Application() { Workbooks = new Workbooks(); }

        public Workbooks Workbooks { get; }
        public XlWindowState WindowState { get; set; } = XlWindowState.xlNormal;
        public bool UserControl { get; set; }
        /// <summary>The stand-in has no window.</summary>
        public int Hwnd { get { return 0; } }

        /// <summary>The window of the last opened workbook; null when none is open.</summary>
        public Window ActiveWindow { get { return Workbooks.Items.Count == 0 ? null : Workbooks.Items[Workbooks.Items.Count - 1].Window; } }

        /// <summary>Becoming visible shows the open workbooks: each is written to its .shown.txt file.</summary>
        public bool Visible
        {
            get { return mVisible; }
            set
            {
                if (value && !mVisible)
                {
                    foreach (Workbook wb in Workbooks.Items) wb.WriteText("shown", wb.Render("Shown"));
                }
                mVisible = value;
            }
        }

        public void Quit()
        {
            Workbooks.Items.Clear();
            mVisible = false;
        }
    }

    /// <summary>What the code creates: the application object.</summary>
    public class ApplicationClass : Application { }

    public class Window
    {
        public XlWindowState WindowState { get; set; } = XlWindowState.xlNormal;
    }

    public class Workbooks
    {
        internal readonly List<Workbook> Items = new List<Workbook>();

        public Workbook Open(string Filename, object UpdateLinks, object ReadOnly, object Format, object Password,
            object WriteResPassword, object IgnoreReadOnlyRecommended, object Origin, object Delimiter, object Editable,
            object Notify, object Converter, object AddToMru, object Local, object CorruptLoad)
        {
            // Only Filename is used: ReadOnly, Password, UpdateLinks and the other arguments,
            // which Excel honors, have no effect here, and Local and CorruptLoad are not even
            // passed on.
            return _Open(Filename, UpdateLinks, ReadOnly, Format, Password, WriteResPassword, IgnoreReadOnlyRecommended,
                Origin, Delimiter, Editable, Notify, Converter, AddToMru);
        }

        public Workbook _Open(string Filename, object UpdateLinks, object ReadOnly, object Format, object Password,
            object WriteResPassword, object IgnoreReadOnlyRecommended, object Origin, object Delimiter, object Editable,
            object Notify, object Converter, object AddToMru)
        {
            if (!File.Exists(Filename)) throw new COMException("'" + Filename + "' could not be found.");
            Workbook wb = new Workbook(this, Filename);
            Items.Add(wb);
            return wb;
        }
    }

    public class Workbook
    {
        private readonly Workbooks mOwner;
        internal readonly string Path;
        internal readonly List<_Worksheet> SheetList = new List<_Worksheet>();
        internal readonly Dictionary<string, Range> Names = new Dictionary<string, Range>(StringComparer.OrdinalIgnoreCase);
        internal _Worksheet ActiveSheet;
        internal readonly Window Window = new Window();

        internal Workbook(Workbooks owner, string path)
        {
            mOwner = owner;
            Path = path;
            Worksheets = new Sheets(this);
            _Worksheet sheet = null;
            int lineNo = 0;
            foreach (string raw in File.ReadAllLines(path))
            {
                lineNo++;
                string line = raw.Trim();
                if (line.Length == 0 || line.StartsWith("#")) continue;
                Match m;
                if ((m = Regex.Match(line, @"^\[(.+)\]\s*(hidden)?$")).Success)
                {
                    sheet = new _Worksheet(this, m.Groups[1].Value);
                    if (m.Groups[2].Success) sheet.Visible = XlSheetVisibility.xlSheetHidden;
                    SheetList.Add(sheet);
                    continue;
                }
                if (sheet == null) throw new COMException(path + " line " + lineNo + ": a sheet must come first.");
                string[] parts = line.Split(new[] { ' ', '\t' }, 2);
                string rest = parts.Length > 1 ? parts[1].Trim() : "";
                if (parts[0] == "name" && (m = Regex.Match(rest, @"^(\S+)\s+(\S+)$")).Success)
                    sheet.get_Range(m.Groups[2].Value, Type.Missing).Name = m.Groups[1].Value;
                else if (parts[0] == "hide" && int.TryParse(rest, out int hiddenRow))
                    sheet.HiddenRows.Add(hiddenRow);
                else if (Range.ParseCell(parts[0], out int row, out int col))
                    sheet.SetValue(row, col, rest);
                else
                    throw new COMException(path + " line " + lineNo + ": not a sheet, cell, name or hide line.");
            }
            if (SheetList.Count == 0) throw new COMException(path + " holds no sheet.");
            ActiveSheet = SheetList[0];
        }

        public Sheets Worksheets { get; }
        public Sheets Sheets { get { return Worksheets; } }

        /// <summary>Prints the visible sheets, Copies times, to the template's .printed.txt file.</summary>
        public object _PrintOut(object From, object To, object Copies, object Preview, object ActivePrinter,
            object PrintToFile, object Collate)
        {
            // From, To, PrintToFile and Collate are ignored, and Preview only changes the heading
            // line, so every visible sheet is written in full for each copy; Excel prints just the
            // pages from From to To, can print to a file, and shows a preview first when Preview
            // is true.
            int copies = Copies is Missing || Copies == null ? 1 : Convert.ToInt32(Copies);
            string printer = ActivePrinter is Missing || ActivePrinter == null ? "default printer" : ActivePrinter.ToString();
            bool preview = Preview is bool && (bool)Preview;
            WriteText("printed", string.Concat(Enumerable.Range(1, copies).Select(i =>
                Render("Printed on " + printer + (preview ? " after preview" : "") + ", copy " + i + " of " + copies))));
            return true;
        }

        public void Close(object SaveChanges, object Filename, object RouteWorkbook)
        {
            // SaveChanges, Filename and RouteWorkbook are ignored and the workbook only leaves the
            // open list, where Excel saves the workbook when SaveChanges is true.
            mOwner.Items.Remove(this);
        }

        /// <summary>Writes the text beside the template, as its .shown.txt or .printed.txt file.</summary>
        internal void WriteText(string kind, string text)
        {
            File.WriteAllText(System.IO.Path.Combine(System.IO.Path.GetDirectoryName(System.IO.Path.GetFullPath(Path)),
                System.IO.Path.GetFileNameWithoutExtension(Path) + "." + kind + ".txt"), text);
        }

        /// <summary>The visible sheets with their visible rows, the values of a row separated by tabs.</summary>
        internal string Render(string heading)
        {
            StringBuilder text = new StringBuilder();
            text.AppendLine(heading + ": " + System.IO.Path.GetFileName(Path));
            foreach (_Worksheet sheet in SheetList.Where(s => s.Visible == XlSheetVisibility.xlSheetVisible))
            {
                text.AppendLine("=== " + sheet.Name + " ===");
                int lastRow = sheet.Values.Keys.Select(k => k.Item1).DefaultIfEmpty(0).Max();
                for (int r = 1; r <= lastRow; r++)
                {
                    if (sheet.HiddenRows.Contains(r)) continue;
                    int lastCol = sheet.Values.Keys.Where(k => k.Item1 == r).Select(k => k.Item2).DefaultIfEmpty(0).Max();
                    text.AppendLine(string.Join("\t", Enumerable.Range(1, lastCol).Select(c => Formula.Text(sheet.GetValue(r, c)))));
                }
            }
            return text.ToString();
        }
    }

    public class Sheets
    {
        private readonly Workbook mBook;

        internal Sheets(Workbook book) { mBook = book; }

        /// <summary>A sheet by its 1-based position or its name; any other index fails as in Excel.</summary>
        public object this[object Index]
        {
            get
            {
                _Worksheet sheet = Index is string
                    ? mBook.SheetList.FirstOrDefault(s => string.Equals(s.Name, (string)Index, StringComparison.OrdinalIgnoreCase))
                    : mBook.SheetList.ElementAtOrDefault(Convert.ToInt32(Index) - 1);
                if (sheet == null) throw new COMException("Invalid index. (Exception from HRESULT: 0x8002000B (DISP_E_BADINDEX))");
                return sheet;
            }
        }

        /// <summary>Adds a new sheet before the active sheet; it becomes the active sheet.</summary>
        public object Add(object Before, object After, object Count, object Type)
        {
            // Before, After, Count and Type are ignored, so exactly one worksheet is added before
            // the active sheet each time, where Excel places the new sheets by Before or After and
            // adds Count of them.
            int n = mBook.SheetList.Count + 1;
            while (mBook.SheetList.Any(s => s.Name == "Sheet" + n)) n++;
            _Worksheet sheet = new _Worksheet(mBook, "Sheet" + n);
            mBook.SheetList.Insert(mBook.SheetList.IndexOf(mBook.ActiveSheet), sheet);
            mBook.ActiveSheet = sheet;
            return sheet;
        }
    }

    public class _Worksheet
    {
        internal const int MaxRows = 1048576, MaxCols = 16384;
        internal readonly Workbook Book;
        internal readonly Dictionary<Tuple<int, int>, object> Values = new Dictionary<Tuple<int, int>, object>();
        /// <summary>Formats by (row, column, property); column 0 holds a whole row's format.</summary>
        internal readonly Dictionary<Tuple<int, int, string>, object> Formats = new Dictionary<Tuple<int, int, string>, object>();
        internal readonly HashSet<int> HiddenRows = new HashSet<int>();
        internal readonly Dictionary<int, double> RowHeights = new Dictionary<int, double>();
        private readonly List<WeakReference<Range>> mLive = new List<WeakReference<Range>>();

        internal _Worksheet(Workbook book, string name)
        {
            Book = book;
            Name = name;
        }

        public string Name { get; set; }
        public XlSheetVisibility Visible { get; set; } = XlSheetVisibility.xlSheetVisible;
        public Range Cells { get { return new Range(this, 1, 1, MaxRows, MaxCols); } }

        /// <summary>A range from an address ("A1", "$A$1", "A1:C2"), a name of this sheet, or two corners.</summary>
        public Range get_Range(object Cell1, object Cell2)
        {
            Range a = Cell1 as Range ?? Resolve(Cell1 as string);
            if (Cell2 == null || Cell2 is Missing) return a;
            Range b = Cell2 as Range ?? Resolve(Cell2 as string);
            return new Range(this, Math.Min(a.R1, b.R1), Math.Min(a.C1, b.C1), Math.Max(a.R2, b.R2), Math.Max(a.C2, b.C2));
        }

        /// <summary>Values are worked out whenever they are read, so there is nothing left to calculate.</summary>
        public void Calculate() { }

        public void Activate()
        {
            if (Visible != XlSheetVisibility.xlSheetVisible) throw new COMException("Activate method of Worksheet class failed");
            Book.ActiveSheet = this;
        }

        private Range Resolve(string reference)
        {
            string[] ends = (reference ?? "").Split(':');
            if (ends.Length <= 2 && Range.ParseCell(ends[0], out int r1, out int c1))
            {
                int r2 = r1, c2 = c1;
                if (ends.Length == 1 || Range.ParseCell(ends[1], out r2, out c2))
                    return new Range(this, Math.Min(r1, r2), Math.Min(c1, c2), Math.Max(r1, r2), Math.Max(c1, c2));
            }
            if (reference != null && Book.Names.TryGetValue(reference, out Range named) && !named.Deleted && named.Sheet == this)
                return new Range(this, named.R1, named.C1, named.R2, named.C2);
            throw new COMException("Method 'Range' of object '_Worksheet' failed");
        }

        internal void Track(Range range)
        {
            if (mLive.Count > 64 && mLive.Count % 64 == 0) mLive.RemoveAll(w => !w.TryGetTarget(out _));
            mLive.Add(new WeakReference<Range>(range));
        }

        internal object GetValue(int row, int col)
        {
            Values.TryGetValue(Tuple.Create(row, col), out object v);
            return v is Formula ? ((Formula)v).Evaluate(this) : v;
        }

        /// <summary>As Excel takes a value: text that reads as a number becomes a number, "=..." a formula.</summary>
        internal void SetValue(int row, int col, object value)
        {
            Tuple<int, int> key = Tuple.Create(row, col);
            string text = value as string;
            if (value == null || text == "") Values.Remove(key);
            else if (text != null && text.StartsWith("=")) Values[key] = new Formula(text.Substring(1));
            else if (text != null) Values[key] = double.TryParse(text, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out double d) ? (object)d : text;
            else if (value is bool) Values[key] = value;
            else Values[key] = Convert.ToDouble(value, CultureInfo.InvariantCulture);
        }

        /// <summary>Moves every row r to map(r) (-1: deleted) in the cells, row settings, and live ranges and names.</summary>
        internal void MoveRows(Func<int, int> map, Func<int, int> firstKept, Func<int, int> lastKept)
        {
            Remap(Values, k => map(k.Item1) < 0 ? null : Tuple.Create(map(k.Item1), k.Item2));
            Remap(Formats, k => map(k.Item1) < 0 ? null : Tuple.Create(map(k.Item1), k.Item2, k.Item3));
            Remap(RowHeights, k => map(k));
            int[] hidden = HiddenRows.Select(map).Where(r => r > 0).ToArray();
            HiddenRows.Clear();
            HiddenRows.UnionWith(hidden);
            foreach (WeakReference<Range> w in mLive)
            {
                if (!w.TryGetTarget(out Range range) || range.Deleted || range.R1 == 1 && range.R2 == MaxRows) continue;
                range.R1 = firstKept(range.R1);
                range.R2 = Math.Min(MaxRows, lastKept(range.R2));
                range.Deleted = range.R1 > range.R2;
            }
        }

        private static void Remap<TKey, TValue>(Dictionary<TKey, TValue> store, Func<TKey, TKey> map)
        {
            List<KeyValuePair<TKey, TValue>> all = store.ToList();
            store.Clear();
            foreach (KeyValuePair<TKey, TValue> e in all)
            {
                TKey key = map(e.Key);
                if (key != null && !(key is int && (int)(object)key < 0)) store[key] = e.Value;
            }
        }
    }

    public class Range
    {
        private static readonly Dictionary<string, object> Defaults = new Dictionary<string, object>
        {
            { "Font.Name", "Calibri" }, { "Font.FontStyle", "Regular" }, { "Font.Size", 11.0 }, { "Font.Bold", false },
            { "Font.Strikethrough", false }, { "Font.Superscript", false }, { "Font.Subscript", false },
            { "Font.OutlineFont", false }, { "Font.Shadow", false }, { "Font.Underline", -4142 },
            { "Font.ColorIndex", -4105 }, { "Interior.ColorIndex", -4142 }, { "WrapText", false },
        };
        internal readonly _Worksheet Sheet;
        internal int R1, C1, R2, C2;
        internal bool Deleted;
        private readonly bool mRows;

        internal Range(_Worksheet sheet, int r1, int c1, int r2, int c2, bool rows = false)
        {
            if (r1 < 1 || c1 < 1 || r2 > _Worksheet.MaxRows || c2 > _Worksheet.MaxCols) throw new COMException("Exception from HRESULT: 0x800A03EC");
            Sheet = sheet;
            R1 = r1; C1 = c1; R2 = r2; C2 = c2;
            mRows = rows;
            sheet.Track(this);
        }

        private bool WholeRows { get { return C1 == 1 && C2 == _Worksheet.MaxCols; } }
        private bool WholeSheet { get { return WholeRows && R1 == 1 && R2 == _Worksheet.MaxRows; } }

        /// <summary>The cell at a 1-based row and column inside this range; setting it sets its value.</summary>
        public object this[object RowIndex, object ColumnIndex]
        {
            get { return Cell(Convert.ToInt32(RowIndex) - 1, Convert.ToInt32(ColumnIndex) - 1); }
            set { Cell(Convert.ToInt32(RowIndex) - 1, Convert.ToInt32(ColumnIndex) - 1).Value2 = value; }
        }

        public Range EntireRow { get { Check(); return new Range(Sheet, R1, 1, R2, _Worksheet.MaxCols); } }
        public Range EntireColumn { get { Check(); return new Range(Sheet, 1, C1, _Worksheet.MaxRows, C2); } }
        public Range Rows { get { Check(); return new Range(Sheet, R1, C1, R2, C2, true); } }
        public Range Next { get { return Cell(0, 1); } }
        public int Count { get { Check(); return mRows ? R2 - R1 + 1 : (R2 - R1 + 1) * (C2 - C1 + 1); } }
        public Font Font { get { return new Font(this); } }
        public Interior Interior { get { return new Interior(this); } }

        /// <summary>One cell: its value; a block: a 1-based two-dimensional array of values.</summary>
        public object Value2
        {
            get
            {
                Check();
                if (R1 == R2 && C1 == C2) return Sheet.GetValue(R1, C1);
                Array values = Array.CreateInstance(typeof(object), new[] { R2 - R1 + 1, C2 - C1 + 1 }, new[] { 1, 1 });
                for (int r = R1; r <= R2; r++)
                    for (int c = C1; c <= C2; c++) values.SetValue(Sheet.GetValue(r, c), r - R1 + 1, c - C1 + 1);
                return values;
            }
            set
            {
                Check();
                // Only a two-dimensional array is spread over the cells. A one-dimensional array
                // goes to SetValue as one value and fails to convert, where Excel writes it along
                // the row. An array with fewer rows or columns than the range is read past its
                // end, where Excel fills the extra cells with #N/A.
                Array values = value as Array;
                for (int r = R1; r <= R2; r++)
                    for (int c = C1; c <= C2; c++)
                        Sheet.SetValue(r, c, values != null && values.Rank == 2
                            ? values.GetValue(values.GetLowerBound(0) + r - R1, values.GetLowerBound(1) + c - C1) : value);
            }
        }

        /// <summary>Setting gives this range a workbook name (moving the name if it is taken).</summary>
        public object Name
        {
            set
            {
                Check();
                string name = Convert.ToString(value);
                if (!Regex.IsMatch(name, @"^[A-Za-z_\\][\w.]*$") || ParseCell(name, out _, out _)) throw new COMException("The name that you entered is not valid.");
                Sheet.Book.Names[name] = new Range(Sheet, R1, C1, R2, C2);
            }
        }

        /// <summary>Whole rows only, as in Excel.</summary>
        public object Hidden
        {
            set
            {
                Check();
                // Whole columns can't be hidden here, though Excel hides a whole column
                // (EntireColumn.Hidden) as well as whole rows.
                if (!WholeRows) throw new COMException("Unable to set the Hidden property of the Range class");
                for (int r = R1; r <= R2; r++)
                {
                    if (Convert.ToBoolean(value)) Sheet.HiddenRows.Add(r); else Sheet.HiddenRows.Remove(r);
                }
            }
        }

        /// <summary>Points; rows keep Excel's standard height of 15 until set; null when the rows differ.</summary>
        public object RowHeight
        {
            get
            {
                Check();
                double[] heights = Enumerable.Range(R1, R2 - R1 + 1).Select(r => Sheet.RowHeights.TryGetValue(r, out double h) ? h : 15.0).Distinct().ToArray();
                return heights.Length == 1 ? (object)heights[0] : null;
            }
            set
            {
                Check();
                for (int r = R1; r <= R2; r++) Sheet.RowHeights[r] = Convert.ToDouble(value);
            }
        }

        public object WrapText { get { return Get("WrapText"); } set { Set("WrapText", value); } }

        public Range get_Offset(object RowOffset, object ColumnOffset)
        {
            Check();
            int dr = Convert.ToInt32(RowOffset), dc = Convert.ToInt32(ColumnOffset);
            return new Range(Sheet, R1 + dr, C1 + dc, R2 + dr, C2 + dc);
        }

        /// <summary>xlCellTypeLastCell: the cell at the last row and the last column that hold a value or a format.</summary>
        public Range SpecialCells(XlCellType Type, object Value)
        {
            Check();
            // Type and Value are not looked at, so every call gives the last cell, where Excel
            // also finds blanks, constants, formulas and other kinds of cell by Type.
            IEnumerable<Tuple<int, int>> used = Sheet.Values.Keys.Concat(Sheet.Formats.Keys.Where(k => k.Item2 > 0).Select(k => Tuple.Create(k.Item1, k.Item2)));
            return new Range(Sheet, used.Select(k => k.Item1).DefaultIfEmpty(1).Max(), used.Select(k => k.Item2).DefaultIfEmpty(1).Max(),
                used.Select(k => k.Item1).DefaultIfEmpty(1).Max(), used.Select(k => k.Item2).DefaultIfEmpty(1).Max());
        }

        public object Clear()
        {
            ClearContents();
            foreach (var key in Sheet.Formats.Keys.Where(k => Inside(k.Item1, k.Item2) || WholeRows && k.Item2 == 0 && k.Item1 >= R1 && k.Item1 <= R2).ToList())
                Sheet.Formats.Remove(key);
            if (WholeSheet)
            {
                Sheet.HiddenRows.Clear();
                Sheet.RowHeights.Clear();
            }
            return true;
        }

        public object ClearContents()
        {
            Check();
            foreach (var key in Sheet.Values.Keys.Where(k => Inside(k.Item1, k.Item2)).ToList()) Sheet.Values.Remove(key);
            return true;
        }

        /// <summary>Column widths are not kept: a text file has none.</summary>
        public object AutoFit() { Check(); return true; }

        /// <summary>Deletes whole rows; the rows below move up.</summary>
        public object Delete(object Shift)
        {
            Check();
            // Shift is not looked at; Excel can also delete a block of cells inside rows and move
            // the rest up or left as Shift says.
            if (!WholeRows) throw new NotSupportedException("The Excel stand-in deletes whole rows only.");
            int first = R1, last = R2, n = R2 - R1 + 1;
            Sheet.MoveRows(r => r < first ? r : r <= last ? -1 : r - n,
                r => r < first ? r : r <= last ? first : r - n,
                r => r < first ? r : r <= last ? first - 1 : r - n);
            return true;
        }

        /// <summary>Inserts as many empty whole rows as this range has, at its first row; the rows there move down.</summary>
        public object Insert(object Shift, object CopyOrigin)
        {
            Check();
            // Shift and CopyOrigin are ignored and the new rows carry no formats, where Excel by
            // default gives inserted rows the format of the row above and can also insert a block
            // of cells.
            if (!WholeRows) throw new NotSupportedException("The Excel stand-in inserts whole rows only.");
            int first = R1, n = R2 - R1 + 1;
            Func<int, int> map = r => r < first ? r : r + n;
            Sheet.MoveRows(map, map, map);
            return true;
        }

        /// <summary>Merging keeps the upper-left value only, as Excel does.</summary>
        public void Merge(object Across)
        {
            Check();
            // Across is ignored and no merged area is kept, so the cells stay separate for later
            // reads and writes; Excel records the merge, and with Across true it merges each row
            // of the range on its own.
            foreach (var key in Sheet.Values.Keys.Where(k => Inside(k.Item1, k.Item2) && !(k.Item1 == R1 && k.Item2 == C1)).ToList())
                Sheet.Values.Remove(key);
        }

        internal object Get(string property)
        {
            Check();
            // Only the upper-left cell, or its row's format, is read, so a range whose cells
            // differ gives that cell's format, where Excel gives null for a property that differs
            // across the range.
            if (Sheet.Formats.TryGetValue(Tuple.Create(R1, C1, property), out object v) || Sheet.Formats.TryGetValue(Tuple.Create(R1, 0, property), out v)) return v;
            return Defaults[property];
        }

        internal void Set(string property, object value)
        {
            Check();
            if (WholeRows)
            {
                foreach (var key in Sheet.Formats.Keys.Where(k => k.Item3 == property && k.Item1 >= R1 && k.Item1 <= R2).ToList()) Sheet.Formats.Remove(key);
                for (int r = R1; r <= R2; r++) Sheet.Formats[Tuple.Create(r, 0, property)] = value;
                return;
            }
            for (int r = R1; r <= R2; r++)
                for (int c = C1; c <= C2; c++) Sheet.Formats[Tuple.Create(r, c, property)] = value;
        }

        internal static bool ParseCell(string address, out int row, out int col)
        {
            row = col = 0;
            Match m = Regex.Match(address ?? "", @"^\$?([A-Za-z]{1,3})\$?([0-9]{1,7})$");
            if (!m.Success) return false;
            foreach (char ch in m.Groups[1].Value.ToUpperInvariant()) col = col * 26 + ch - 'A' + 1;
            row = int.Parse(m.Groups[2].Value);
            return row >= 1 && row <= _Worksheet.MaxRows && col <= _Worksheet.MaxCols;
        }

        private Range Cell(int dr, int dc)
        {
            Check();
            return new Range(Sheet, R1 + dr, C1 + dc, R1 + dr, C1 + dc);
        }

        private bool Inside(int r, int c) { return r >= R1 && r <= R2 && c >= C1 && c <= C2; }

        private void Check()
        {
            if (Deleted) throw new COMException("Object required (its cells were deleted)");
        }
    }

    public class Font
    {
        private readonly Range mRange;

        internal Font(Range range) { mRange = range; }

        public object Name { get { return G(); } set { S(value); } }
        public object FontStyle { get { return G(); } set { S(value); } }
        public object Size { get { return G(); } set { S(value); } }
        public object Bold { get { return G(); } set { S(value); } }
        public object Strikethrough { get { return G(); } set { S(value); } }
        public object Superscript { get { return G(); } set { S(value); } }
        public object Subscript { get { return G(); } set { S(value); } }
        public object OutlineFont { get { return G(); } set { S(value); } }
        public object Shadow { get { return G(); } set { S(value); } }
        public object Underline { get { return G(); } set { S(value); } }
        public object ColorIndex { get { return G(); } set { S(value); } }

        private object G([CallerMemberName] string property = "") { return mRange.Get("Font." + property); }
        private void S(object value, [CallerMemberName] string property = "") { mRange.Set("Font." + property, value); }
    }

    public class Interior
    {
        private readonly Range mRange;

        internal Interior(Range range) { mRange = range; }

        public object ColorIndex { get { return mRange.Get("Interior.ColorIndex"); } set { mRange.Set("Interior.ColorIndex", value); } }
    }

    /// <summary>A cell's formula, worked out when its value is read; errors come out as Excel's error values.</summary>
    internal class Formula
    {
        [ThreadStatic] private static int tDepth;
        private readonly string mText;
        private int mPos;
        private _Worksheet mSheet;

        internal Formula(string text) { mText = text; }

        internal object Evaluate(_Worksheet sheet)
        {
            Formula f = new Formula(mText) { mSheet = sheet };
            // A formula that leads back to itself stops here at 64 levels and gives the text
            // #REF!, as does any chain of formulas more than 64 deep; Excel reports a circular
            // reference instead of an error value and works out deep chains.
            if (++tDepth > 64)
            {
                tDepth--;
                return "#REF!";
            }
            try
            {
                object v = f.Concat();
                f.Skip();
                // Anything left unread, such as Excel's ^ or comparison operators, ends as #NAME?
                // here, though Excel evaluates them.
                if (f.mPos < f.mText.Length) throw new FormulaError("#NAME?");
                return v ?? 0.0;
            }
            catch (FormulaError e) { return e.Message; }
            finally { tDepth--; }
        }

        internal static string Text(object v)
        {
            return v is double ? ((double)v).ToString("G15", CultureInfo.InvariantCulture) : v is bool ? ((bool)v ? "TRUE" : "FALSE") : Convert.ToString(v);
        }

        private object Concat()
        {
            object v = Additive();
            while (Take('&'))
            {
                string left = Text(v);
                v = left + Text(Additive());
            }
            return v;
        }

        private object Additive()
        {
            object v = Term();
            while (true)
            {
                if (Take('+')) v = Number(v) + Number(Term());
                else if (Take('-')) v = Number(v) - Number(Term());
                else return v;
            }
        }

        private object Term()
        {
            object v = Unary();
            while (true)
            {
                if (Take('*')) v = Number(v) * Number(Unary());
                else if (Take('/'))
                {
                    double d = Number(Unary());
                    if (d == 0) throw new FormulaError("#DIV/0!");
                    v = Number(v) / d;
                }
                else return v;
            }
        }

        private object Unary()
        {
            if (Take('-')) return -Number(Unary());
            if (Take('('))
            {
                object v = Concat();
                if (!Take(')')) throw new FormulaError("#NAME?");
                return v;
            }
            Skip();
            Match m;
            if ((m = Regex.Match(mText.Substring(mPos), "^\"((?:[^\"]|\"\")*)\"")).Success)
            {
                mPos += m.Length;
                return m.Groups[1].Value.Replace("\"\"", "\"");
            }
            if ((m = Regex.Match(mText.Substring(mPos), @"^[0-9]+(\.[0-9]+)?")).Success)
            {
                mPos += m.Length;
                return double.Parse(m.Value, CultureInfo.InvariantCulture);
            }
            if ((m = Regex.Match(mText.Substring(mPos), @"^[A-Za-z_\\$][\w.$]*")).Success)
            {
                mPos += m.Length;
                if (Range.ParseCell(m.Value, out int row, out int col)) return mSheet.GetValue(row, col);
                if (mSheet.Book.Names.TryGetValue(m.Value, out Range named) && !named.Deleted)
                    return named.Sheet.GetValue(named.R1, named.C1);
                // Function names such as SUM and sheet-qualified addresses such as Sheet2!A1 land
                // here as unknown names and give #NAME?, though Excel works them out.
                throw new FormulaError("#NAME?");
            }
            throw new FormulaError("#NAME?");
        }

        private static double Number(object v)
        {
            if (v == null) return 0;
            if (v is double) return (double)v;
            if (v is bool) return (bool)v ? 1 : 0;
            string s = (string)v;
            if (s.StartsWith("#")) throw new FormulaError(s);
            if (double.TryParse(s, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out double d)) return d;
            throw new FormulaError("#VALUE!");
        }

        private bool Take(char ch)
        {
            Skip();
            if (mPos < mText.Length && mText[mPos] == ch)
            {
                mPos++;
                return true;
            }
            return false;
        }

        private void Skip()
        {
            while (mPos < mText.Length && char.IsWhiteSpace(mText[mPos])) mPos++;
        }

        private class FormulaError : Exception
        {
            public FormulaError(string value) : base(value) { }
        }
    }
}
