// Stand-in for Microsoft Excel's object model (Microsoft.Office.Interop.Excel): worksheets and their parts.
using System;
using System.Collections.Generic;
using System.Reflection;
using Microsoft.Office.Core;

namespace Microsoft.Office.Interop.Excel
{
    public class _Worksheet
    {
        public object Parent { get; set; }
        public string Name { get; set; }
        public string CodeName { get; set; }
        public XlSheetVisibility Visible { get; set; } = XlSheetVisibility.xlSheetVisible;
        public StubCollection<Range> Cells { get; set; } = new StubCollection<Range>();
        public AutoFilter AutoFilter { get; set; }
        public bool FilterMode { get; set; }
        public Shapes Shapes { get; set; } = new Shapes();
        public Comments Comments { get; set; } = new Comments();
        public Names Names { get; set; } = new Names();
        public PageSetup PageSetup { get; set; } = new PageSetup();
        public object ConsolidationSources { get; set; }
        public object ConsolidationFunction { get; set; }
        public object ConsolidationOptions { get; set; }
        public ChartObjects ChartObjectItems { get; set; } = new ChartObjects();
        public PivotTables PivotTableItems { get; set; } = new PivotTables();
        public Scenarios ScenarioItems { get; set; } = new Scenarios();

        public dynamic ChartObjects(object Index = null) => Pick(ChartObjectItems, Index);
        public dynamic PivotTables(object Index = null) => Pick(PivotTableItems, Index);
        public dynamic Scenarios(object Index = null) => Pick(ScenarioItems, Index);
        static object Pick<T>(StubCollection<T> all, object index) =>
            Microsoft.Office.Interop.Excel.Range.Absent(index) ? all : (object)all.Items.Find(x => index is string s ? (string)((dynamic)x).Name == s : false) ?? all[Convert.ToInt32(index)];

        public RangeIndexer Range => new RangeIndexer(this);
        [System.Runtime.CompilerServices.IndexerName("_Default")]
        public Range this[object Cell1, object Cell2 = null] => Range[Cell1, Cell2];

        public Range UsedRange
        {
            get
            {
                int r1 = int.MaxValue, c1 = int.MaxValue, r2 = 0, c2 = 0;
                foreach (var c in Cells)
                    if (c.Value2 != null || c.HasFormula)
                    {
                        r1 = Math.Min(r1, c.Row); c1 = Math.Min(c1, c.Column);
                        r2 = Math.Max(r2, c.Row); c2 = Math.Max(c2, c.Column);
                    }
                return r2 == 0 ? Cell(1, 1) : Area(r1, c1, r2, c2);
            }
        }

        // One stored cell per position: found among Cells, or added there when first asked for.
        public Range Cell(int row, int column)
        {
            foreach (var c in Cells)
                if (c.Row == row && c.Column == column) { c.Worksheet = this; return c; }
            return Cells.Add(new Range { Worksheet = this, Row = row, Column = column });
        }
        public Range Area(int r1, int c1, int r2, int c2)
        {
            if (r1 > r2) { var t = r1; r1 = r2; r2 = t; }
            if (c1 > c2) { var t = c1; c1 = c2; c2 = t; }
            return r1 == r2 && c1 == c2 ? Cell(r1, c1) : new Range(this, r1, c1, r2 - r1 + 1, c2 - c1 + 1, 'c');
        }
    }
    public class Worksheet : _Worksheet { }

    public class RangeIndexer
    {
        readonly _Worksheet ws;
        public RangeIndexer(_Worksheet ws) { this.ws = ws; }
        public Range this[object Cell1, object Cell2 = null]
        {
            get
            {
                var a = Bounds(Cell1);
                if (Microsoft.Office.Interop.Excel.Range.Absent(Cell2)) return ws.Area(a[0], a[1], a[2], a[3]);
                var b = Bounds(Cell2);
                return ws.Area(Math.Min(a[0], b[0]), Math.Min(a[1], b[1]), Math.Max(a[2], b[2]), Math.Max(a[3], b[3]));
            }
        }
        static int[] Bounds(object cell)
        {
            if (cell is Range r) return new[] { r.Row, r.Column, r.Row + r.RowCount - 1, r.Column + r.ColumnCount - 1 };
            string s = cell.ToString().Replace("$", "");
            int bang = s.LastIndexOf('!');
            if (bang >= 0) s = s.Substring(bang + 1);
            var parts = s.Split(':');
            var p = Parse(parts[0]);
            var q = parts.Length > 1 ? Parse(parts[1]) : p;
            return new[] { Math.Min(p[0], q[0]), Math.Min(p[1], q[1]), Math.Max(p[0], q[0]), Math.Max(p[1], q[1]) };
        }
        // "B3" gives row 3, column 2; a bare column ("B") spans all rows, a bare row ("3") all columns.
        static int[] Parse(string a)
        {
            int i = 0, col = 0;
            a = a.Trim().ToUpperInvariant();
            while (i < a.Length && char.IsLetter(a[i])) col = col * 26 + (a[i++] - 'A' + 1);
            int row = i < a.Length ? int.Parse(a.Substring(i)) : 0;
            return new[] { row == 0 ? (col == 0 ? 1 : 1) : row, col == 0 ? 1 : col, row == 0 ? 1048576 : row, col == 0 ? 16384 : col };
        }
    }

    public class Range
    {
        public _Worksheet Worksheet { get; set; }
        public object Parent => Worksheet;
        public int Row { get; set; } = 1;
        public int Column { get; set; } = 1;
        internal int RowCount = 1, ColumnCount = 1;
        readonly char kind = 'c';
        public Range() { }
        internal Range(_Worksheet ws, int row, int column, int rows, int columns, char kind)
        {
            Worksheet = ws; Row = row; Column = column; RowCount = rows; ColumnCount = columns; this.kind = kind;
        }
        internal static bool Absent(object o) => o == null || o is Missing;
        bool IsCell => RowCount == 1 && ColumnCount == 1;
        // The stored cell that holds this range's formats: the range itself, or its top-left cell.
        Range C => Worksheet == null || (IsCell && kind == 'c') ? this : Worksheet.Cell(Row, Column);
        IEnumerable<Range> Each()
        {
            if (IsCell && kind == 'c') { yield return this; yield break; }
            for (int r = 0; r < RowCount; r++)
                for (int c = 0; c < ColumnCount; c++) yield return Worksheet.Cell(Row + r, Column + c);
        }
        object Grid(Func<Range, object> get)
        {
            var a = (object[,])Array.CreateInstance(typeof(object), new[] { RowCount, ColumnCount }, new[] { 1, 1 });
            for (int r = 0; r < RowCount; r++)
                for (int c = 0; c < ColumnCount; c++) a[r + 1, c + 1] = get(Worksheet.Cell(Row + r, Column + c));
            return a;
        }

        public int Count => kind == 'r' ? RowCount : kind == 'l' ? ColumnCount : RowCount * ColumnCount;
        public Range Rows => new Range(Worksheet, Row, Column, RowCount, ColumnCount, 'r');
        public Range Columns => new Range(Worksheet, Row, Column, RowCount, ColumnCount, 'l');

        object value2; string formula;
        public object Value2
        {
            get => IsCell ? C.value2 : Grid(c => c.value2);
            set { foreach (var c in Each()) c.value2 = value; }
        }
        internal bool HasFormula => formula != null && formula.StartsWith("=");
        public object Formula
        {
            get => IsCell ? C.FormulaText : Grid(c => c.FormulaText);
            set { foreach (var c in Each()) c.formula = value?.ToString(); }
        }
        string FormulaText => formula ?? (value2 == null ? "" : Convert.ToString(value2));
        public string Text => IsCell ? (C.value2 == null ? "" : Convert.ToString(C.value2)) : null;

        Font font; Interior interior; Borders borders; Validation validation; FormatConditions formatConditions;
        object numberFormat = "General", hAlign = (int)XlHAlign.xlHAlignGeneral, vAlign = (int)XlVAlign.xlVAlignBottom;
        bool mergeCells; Range mergeArea; ListObject listObject; Comment comment;
        double columnWidth, width, height, outlineLevel = 1;
        public Font Font { get => C.font ?? (C.font = new Font()); set => C.font = value; }
        public Interior Interior { get => C.interior ?? (C.interior = new Interior()); set => C.interior = value; }
        public Borders Borders { get => C.borders ?? (C.borders = new Borders()); set => C.borders = value; }
        public Validation Validation { get => C.validation ?? (C.validation = new Validation()); set => C.validation = value; }
        public FormatConditions FormatConditions { get => C.formatConditions ?? (C.formatConditions = new FormatConditions()); set => C.formatConditions = value; }
        public object NumberFormat { get => C.numberFormat; set { foreach (var c in Each()) c.numberFormat = value; } }
        public object HorizontalAlignment { get => C.hAlign; set { foreach (var c in Each()) c.hAlign = value; } }
        public object VerticalAlignment { get => C.vAlign; set { foreach (var c in Each()) c.vAlign = value; } }
        public bool MergeCells { get => C.mergeCells; set => C.mergeCells = value; }
        public Range MergeArea { get => C.mergeArea ?? C; set => C.mergeArea = value; }
        public ListObject ListObject { get => C.listObject; set => C.listObject = value; }
        public Comment Comment { get => C.comment; set => C.comment = value; }
        public double OutlineLevel { get => C.outlineLevel; set => C.outlineLevel = value; }
        public double ColumnWidth { get => C.columnWidth; set { for (int c = 0; c < ColumnCount; c++) Worksheet.Cell(Row, Column + c).columnWidth = value; } }
        public double Width
        {
            get { double w = 0; for (int c = 0; c < ColumnCount; c++) w += Worksheet == null ? width : Worksheet.Cell(Row, Column + c).width; return w; }
            set => C.width = value;
        }
        public double Height
        {
            get { double h = 0; for (int r = 0; r < RowCount; r++) h += Worksheet == null ? height : Worksheet.Cell(Row + r, Column).height; return h; }
            set => C.height = value;
        }
    }

    public class Font
    {
        public object Name { get; set; }
        public object Size { get; set; }
        public object Bold { get; set; }
        public object Italic { get; set; }
        public object Underline { get; set; }
        public object Shadow { get; set; }
        public object Strikethrough { get; set; }
        public object Color { get; set; }
        public object ColorIndex { get; set; }
    }
    public class Interior
    {
        public object Color { get; set; } = 16777215.0;   // what Excel gives for a cell without fill
        public object ColorIndex { get; set; }
        public object Pattern { get; set; }
    }
    public class Border
    {
        public object LineStyle { get; set; } = (int)XlLineStyle.xlLineStyleNone;
        public object Weight { get; set; } = (int)XlBorderWeight.xlThin;
        public object Color { get; set; }
    }
    public class Borders : StubCollection<Border>
    {
        // Items in XlBordersIndex order, from xlDiagonalDown (5) to xlInsideHorizontal (12).
        [System.Runtime.CompilerServices.IndexerName("_Default")]
        public Border this[XlBordersIndex Index]
        {
            get { int k = (int)Index - 5; while (Items.Count <= k) Items.Add(new Border()); return Items[k]; }
        }
    }

    public class FormatCondition
    {
        public int Type { get; set; }
        public int Operator { get; set; }
        public string Formula1 { get; set; }
        public string Formula2 { get; set; }
        public Font Font { get; set; } = new Font();
        public Interior Interior { get; set; } = new Interior();
    }
    public class FormatConditions : StubCollection<FormatCondition> { }

    public class Validation
    {
        public int Type { get; set; }
        public int Operator { get; set; }
        public string Formula1 { get; set; }
        public string Formula2 { get; set; }
        public string InputTitle { get; set; }
        public string InputMessage { get; set; }
        public string ErrorTitle { get; set; }
        public string ErrorMessage { get; set; }
    }

    public class AutoFilter
    {
        public Filters Filters { get; set; } = new Filters();
        public Range Range { get; set; }
    }
    public class Filter
    {
        public bool On { get; set; }
        public string Criteria1 { get; set; }
        public string Criteria2 { get; set; }
        public XlAutoFilterOperator Operator { get; set; }
    }
    public class Filters : StubCollection<Filter> { }

    // An interface, as in Excel's own library, because its member Name has the type's name.
    public interface Name
    {
        string Name { get; set; }
        string RefersTo { get; set; }
    }
    public class NameClass : Name
    {
        public string Name { get; set; }
        public string RefersTo { get; set; }
    }
    public class Names : StubCollection<Name> { }
}
