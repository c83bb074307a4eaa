// Stand-in for Microsoft.Office.Interop.Excel, which needs Excel and COM: neither is on these
// machines. Only the types and members that MyExcel calls. Workbooks, sheets and cells are kept
// in memory; nothing is shown, saved or calculated.
using System.Collections.Generic;

namespace Microsoft.Office.Interop.Excel
{
    public enum XlVAlign { xlVAlignBottom = -4107, xlVAlignCenter = -4108, xlVAlignJustify = -4130, xlVAlignTop = -4160 }
    public enum XlHAlign { xlHAlignLeft = -4131 }
    public enum XlBorderWeight { xlHairline = 1, xlThin = 2, xlMedium = -4138, xlThick = 4 }
    public enum XlBordersIndex { xlEdgeLeft = 7, xlEdgeTop = 8, xlEdgeBottom = 9, xlEdgeRight = 10 }

    public interface _Application
    {
        Application Application { get; }
        Workbooks Workbooks { get; }
        object ActiveSheet { get; }
        Range Cells { get; }
        bool Visible { get; set; }
        bool DisplayAlerts { get; set; }
        void Quit();
    }

    public interface Application : _Application { }

    public class ApplicationClass : Application
    {
        private readonly Workbooks workbooks;

        public ApplicationClass() { workbooks = new Workbooks(this); }
        public Application Application { get { return this; } }
        public Workbooks Workbooks { get { return workbooks; } }
        public object ActiveSheet { get { return workbooks.Active == null ? null : workbooks.Active.ActiveSheet; } }
        /// <summary>The cells of the active sheet.</summary>
        public Range Cells { get { return ((_Worksheet)ActiveSheet).Cells; } }
        public bool Visible { get; set; }
        public bool DisplayAlerts { get; set; }
        /// <summary>
        /// Quit here only empties the workbook list; in Excel it ends the Excel application.
        /// </summary>
        public void Quit() { workbooks.Close(); }
    }

    public class Workbooks
    {
        private readonly Application app;
        private readonly List<_Workbook> list = new List<_Workbook>();

        internal Workbooks(Application app) { this.app = app; }
        internal _Workbook Active { get { return list.Count == 0 ? null : list[list.Count - 1]; } }

        /// <summary>A new workbook with one sheet, which is its active sheet.</summary>
        public _Workbook Add(object template)
        {
            // The template argument is ignored here; in Excel it names a file or sheet type that
            // the new workbook is based on.
            _Workbook book = new _Workbook(app);
            list.Add(book);
            return book;
        }

        public void Close() { list.Clear(); }
    }

    public class _Workbook
    {
        private readonly Application app;
        private readonly Sheets sheets;

        internal _Workbook(Application app)
        {
            this.app = app;
            sheets = new Sheets(this);
            sheets.Add(null, null, null, null);
        }

        public Application Application { get { return app; } }
        public Sheets Sheets { get { return sheets; } }
        internal _Worksheet ActiveSheet { get; set; }
    }

    public class Sheets
    {
        private readonly _Workbook book;
        internal readonly List<_Worksheet> list = new List<_Worksheet>();

        internal Sheets(_Workbook book) { this.book = book; }

        /// <summary>Inserts a new sheet after After, else before Before, else before the active sheet, and activates it.</summary>
        public object Add(object Before, object After, object Count, object Type)
        {
            // Count and Type are ignored, so this adds exactly one worksheet, unlike Excel, which
            // adds Count sheets of the given Type.
            _Worksheet sheet = new _Worksheet(book, "Sheet" + (list.Count + 1));
            int index = After is _Worksheet ? list.IndexOf((_Worksheet)After) + 1
                : list.IndexOf(Before as _Worksheet ?? book.ActiveSheet);
            list.Insert(index < 0 ? 0 : index, sheet);
            sheet.Activate();
            return sheet;
        }
    }

    public class _Worksheet
    {
        private readonly _Workbook book;
        internal readonly Dictionary<long, Cell> cells = new Dictionary<long, Cell>();
        private readonly Dictionary<string, Range> ranges = new Dictionary<string, Range>();

        internal _Worksheet(_Workbook book, string name)
        {
            this.book = book;
            Name = name;
        }

        public string Name { get; set; }
        /// <summary>1-based position of the sheet in its workbook.</summary>
        public int Index { get { return book.Sheets.list.IndexOf(this) + 1; } }
        public Range Cells { get { return GetRange(1, 1, 1048576, 16384); } }
        public Range Rows { get { return Cells; } }
        public void Activate() { book.ActiveSheet = this; }

        public Range get_Range(object Cell1, object Cell2)
        {
            Range a = (Range)Cell1, b = (Range)(Cell2 ?? Cell1);
            if (a.sheet != this || b.sheet != this)
                throw new System.Runtime.InteropServices.COMException("The cells belong to another sheet.");
            return GetRange(a.Row, a.Column, b.Row, b.Column);
        }

        /// <summary>One Range object per address, so what is set on it reads back.</summary>
        internal Range GetRange(int row, int column, int row1, int column1)
        {
            string key = row + ":" + column + ":" + row1 + ":" + column1;
            Range range;
            if (!ranges.TryGetValue(key, out range))
                ranges[key] = range = new Range(this, row, column, row1, column1);
            return range;
        }

        internal Cell GetCell(int row, int column, bool create)
        {
            Cell cell;
            long key = (long)row << 20 | (long)column;
            if (!cells.TryGetValue(key, out cell) && create)
                cells[key] = cell = new Cell();
            return cell;
        }
    }

    internal class Cell
    {
        public object Value;
        public string Formula;
    }

    public class Range
    {
        internal readonly _Worksheet sheet;
        public readonly int Row, Column, Row1, Column1;
        /// <summary>
        /// Font, Interior and Borders belong to this Range object, not to the cells. Formatting set
        /// through one range is not seen through another range over the same cells, unlike Excel,
        /// which stores formatting on the cells.
        /// </summary>
        private readonly Font font = new Font();
        private readonly Interior interior = new Interior();
        private readonly Borders borders = new Borders();

        internal Range(_Worksheet sheet, int row, int column, int row1, int column1)
        {
            this.sheet = sheet;
            Row = row; Column = column; Row1 = row1; Column1 = column1;
        }

        /// <summary>The cell at 1-based row and column inside this range; setting it sets that cell's value.</summary>
        public object this[object row, object column]
        {
            get
            {
                int r = Row + (int)row - 1, c = Column + (int)column - 1;
                return sheet.GetRange(r, c, r, c);
            }
            set { ((Range)this[row, column]).Value2 = value; }
        }

        public Range Cells { get { return this; } }
        public Range EntireRow { get { return sheet.GetRange(Row, 1, Row1, 16384); } }

        public object Value2
        {
            get { Cell cell = sheet.GetCell(Row, Column, false); return cell == null ? null : cell.Value; }
            set { Cell cell = sheet.GetCell(Row, Column, true); cell.Value = value; cell.Formula = null; }
        }

        public object Text { get { object value = Value2; return value == null ? "" : value.ToString(); } }

        public object Formula
        {
            get { Cell cell = sheet.GetCell(Row, Column, false); return cell == null ? "" : cell.Formula ?? Text; }
            set { Value2 = value; sheet.GetCell(Row, Column, true).Formula = (string)value; }
        }

        public bool MergeCells { get; private set; }

        /// <summary>Joins the range into one cell: the top-left value stays, the others are cleared.</summary>
        public void Merge(object Across)
        {
            foreach (KeyValuePair<long, Cell> pair in sheet.cells)
            {
                int r = (int)(pair.Key >> 20), c = (int)(pair.Key & 0xFFFFF);
                if (r >= Row && r <= Row1 && c >= Column && c <= Column1 && (r != Row || c != Column))
                    pair.Value.Value = null;
            }
            MergeCells = true;
        }

        /// <summary>
        /// AutoFit does nothing in this stub, unlike Excel, which resizes the columns or rows to
        /// fit their contents.
        /// </summary>
        public void AutoFit() { }
        public object WrapText { get; set; }
        public object HorizontalAlignment { get; set; }
        public object RowHeight { get; set; }
        public object ColumnWidth { get; set; }
        public object Orientation { get; set; }
        public Font Font { get { return font; } }
        public Interior Interior { get { return interior; } }
        public Borders Borders { get { return borders; } }
    }

    public class Font
    {
        public object Bold { get; set; }
        public object Color { get; set; }
        public object Size { get; set; }
        public object Name { get; set; }
    }

    public class Interior
    {
        public object Color { get; set; }
        public object ColorIndex { get; set; }
    }

    public class Border
    {
        public object Weight { get; set; }
    }

    public class Borders
    {
        private readonly Dictionary<XlBordersIndex, Border> edges = new Dictionary<XlBordersIndex, Border>();

        /// <summary>Sets every edge.</summary>
        public object Weight
        {
            get { return this[XlBordersIndex.xlEdgeLeft].Weight; }
            set { foreach (XlBordersIndex i in System.Enum.GetValues(typeof(XlBordersIndex))) this[i].Weight = value; }
        }

        public Border this[XlBordersIndex index]
        {
            get
            {
                Border border;
                if (!edges.TryGetValue(index, out border))
                    edges[index] = border = new Border();
                return border;
            }
        }
    }
}
