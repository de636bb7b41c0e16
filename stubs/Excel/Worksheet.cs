// Stand-in for Microsoft Excel's object model (Microsoft.Office.Interop.Excel): worksheets and their parts.
using System;
using System.Collections.Generic;
using System.Reflection;
using Microsoft.Office.Core;

namespace Microsoft.Office.Interop.Excel
{
    public class _Worksheet
    {
        public string Name { get; set; }
        public string CodeName { get; set; } = "";   // Excel gives "" until the VBA editor names the sheet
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
        /// <summary>
        /// A chart, pivot table or scenario is found here only by number; Excel also takes its
        /// name, which here fails in Convert.ToInt32.
        /// </summary>
        static object Pick<T>(StubCollection<T> all, object index) =>
            Microsoft.Office.Interop.Excel.Range.Absent(index) ? all : (object)all[Convert.ToInt32(index)];

        public RangeIndexer Range => new RangeIndexer(this);

        public Range UsedRange
        {
            get
            {
                int r1 = int.MaxValue, c1 = int.MaxValue, r2 = 0, c2 = 0;
                // Only cells holding a value or a formula widen the range here; Excel's UsedRange
                // also counts cells that carry nothing but formatting.
                foreach (var c in Cells)
                    if (c.Value2 != null || c.Formula as string != "")
                    {
                        r1 = Math.Min(r1, c.Row); c1 = Math.Min(c1, c.Column);
                        r2 = Math.Max(r2, c.Row); c2 = Math.Max(c2, c.Column);
                    }
                return r2 == 0 ? Cell(1, 1) : Area(r1, c1, r2, c2);
            }
        }

        // One stored cell per position: found among Cells, or added there when first asked for.
        Dictionary<long, Range> index = new Dictionary<long, Range>();
        public Range Cell(int row, int column)
        {
            return Stored(row, column) ?? Add(row, column);
        }
        // The stored cell, or null where the document has none.
        internal Range Stored(int row, int column)
        {
            if (index.Count != Cells.Count)
            {
                index.Clear();
                foreach (var c in Cells) { c.Worksheet = this; index[(long)c.Row << 16 | (uint)c.Column] = c; }
            }
            return index.TryGetValue((long)row << 16 | (uint)column, out var found) ? found : null;
        }
        Range Add(int row, int column)
        {
            var cell = Cells.Add(new Range { Worksheet = this, Row = row, Column = column });
            index[(long)row << 16 | (uint)column] = cell;
            return cell;
        }
        // Ranges that the document names by address (merge areas, pivot and scenario ranges, anchors) read this sheet's cells.
        internal void Link()
        {
            Stored(1, 1);
            foreach (var c in Cells) if (c.MergeCells) Own(c.MergeArea);
            foreach (var p in PivotTableItems) { Own(p.TableRange1); Own(p.ColumnRange); Own(p.RowRange); }
            foreach (var s in ScenarioItems) Own(s.ChangingCells);
            foreach (var s in Shapes) { Own(s.TopLeftCell); Own(s.BottomRightCell); }
            foreach (var o in ChartObjectItems) { Own(o.TopLeftCell); Own(o.BottomRightCell); }
        }
        void Own(Range r) { if (r != null && r.Worksheet == null) r.Worksheet = this; }
        internal Range Area(int r1, int c1, int r2, int c2)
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
        internal static int[] Bounds(object cell)
        {
            if (cell is Range r) return new[] { r.Row, r.Column, r.Row + r.RowCount - 1, r.Column + r.ColumnCount - 1 };
            string s = cell.ToString().Replace("$", "");
            // The sheet name before "!" is dropped, so an address on another sheet reads this
            // sheet's cells; Excel's Worksheet.Range fails instead.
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
            return new[] { row == 0 ? 1 : row, col == 0 ? 1 : col, row == 0 ? 1048576 : row, col == 0 ? 16384 : col };
        }
    }

    public class Range
    {
        public _Worksheet Worksheet { get; set; }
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
        IEnumerable<Range> Each(bool write = true)
        {
            if (IsCell && kind == 'c') { yield return this; yield break; }
            for (int r = 0; r < RowCount; r++)
                for (int c = 0; c < ColumnCount; c++) yield return write ? Worksheet.Cell(Row + r, Column + c) : Peek(Row + r, Column + c);
        }
        // Reading leaves the sheet as it is: a cell the document lacks reads as an empty one.
        Range Peek(int r, int c) => Worksheet?.Stored(r, c) ?? new Range { Row = r, Column = c };
        object Grid(Func<Range, object> get)
        {
            var a = (object[,])Array.CreateInstance(typeof(object), new[] { RowCount, ColumnCount }, new[] { 1, 1 });
            for (int r = 0; r < RowCount; r++)
                for (int c = 0; c < ColumnCount; c++) a[r + 1, c + 1] = get(Peek(Row + r, Column + c));
            return a;
        }

        public int Count => kind == 'r' ? RowCount : kind == 'l' ? ColumnCount : RowCount * ColumnCount;
        public Range Rows => new Range(Worksheet, Row, Column, RowCount, ColumnCount, 'r');
        public Range Columns => new Range(Worksheet, Row, Column, RowCount, ColumnCount, 'l');

        // A range that the document names by address rather than by Row and Column (e.g. Address="A1:H1").
        public string Address
        {
            get => IsCell ? null : A1(Row, Column) + ":" + A1(Row + RowCount - 1, Column + ColumnCount - 1);
            set { var b = RangeIndexer.Bounds(value); Row = b[0]; Column = b[1]; RowCount = b[2] - b[0] + 1; ColumnCount = b[3] - b[1] + 1; }
        }
        static string A1(int r, int c) { string s = ""; for (; c > 0; c = (c - 1) / 26) s = (char)('A' + (c - 1) % 26) + s; return s + r; }

        object value2; string formula;
        public object Value2
        {
            get => IsCell ? C.value2 : Grid(c => c.value2);
            // An array is stored whole in every cell here; Excel spreads a two-dimensional array
            // over the cells, one element each.
            set { foreach (var c in Each()) { c.value2 = value; c.formula = null; } }
        }
        // A text starting with "=" is kept as the formula; anything else is a constant, as in Excel.
        public object Formula
        {
            get => IsCell ? C.FormulaText : Grid(c => c.FormulaText);
            // A formula is kept as text and never calculated, so Value2 keeps its earlier value;
            // Excel gives the formula's result.
            set
            {
                foreach (var c in Each())
                    if (value is string f && f.StartsWith("=")) c.formula = f;
                    else if (!Equals(value, c.FormulaText)) { c.value2 = value; c.formula = null; }
            }
        }
        string FormulaText => formula ?? (value2 == null ? "" : Convert.ToString(value2, System.Globalization.CultureInfo.InvariantCulture));

        // What Excel gives for a property of several cells: the value they share, or Null (DBNull) when they differ.
        object Common(Func<Range, object> get)
        {
            object first = null; bool any = false;
            foreach (var c in Each(false))
            {
                var v = get(c);
                if (!any) { first = v; any = true; }
                else if (!Equals(first, v)) return DBNull.Value;
            }
            return first;
        }
        // Excel's enum-valued properties are plain numbers (int); the document may name the member instead.
        internal static object Num(object v, Type e) =>
            v is string s && Enum.IsDefined(e, s) ? (int)Enum.Parse(e, s) : v is Enum || v is double || v is float || v is long || v is short ? Convert.ToInt32(v) : v;

        Font font; Interior interior; Borders borders; Validation validation; FormatConditions formatConditions;
        object numberFormat = "General", hAlign = (int)XlHAlign.xlHAlignGeneral, vAlign = (int)XlVAlign.xlVAlignBottom;
        bool mergeCells; Range mergeArea; ListObject listObject;
        double columnWidth, width, height, outlineLevel = 1;
        Font CellFont => C.font ?? (C.font = new Font());
        Borders CellBorders => C.borders ?? (C.borders = new Borders());
        public Font Font
        {
            get => IsCell ? CellFont : new Font
            {
                Name = Common(c => c.CellFont.Name), Size = Common(c => c.CellFont.Size), Bold = Common(c => c.CellFont.Bold),
                Italic = Common(c => c.CellFont.Italic), Underline = Common(c => c.CellFont.Underline),
                Shadow = Common(c => c.CellFont.Shadow), Color = Common(c => c.CellFont.Color)
            };
            set => C.font = value;
        }
        public Interior Interior { get => C.interior ?? (C.interior = new Interior()); set => C.interior = value; }
        // Of several cells: the outer edges of the range and the lines between its cells, each as far as the cells agree.
        public Borders Borders
        {
            get
            {
                if (IsCell) return CellBorders;
                var all = new Borders();
                foreach (XlBordersIndex i in Enum.GetValues(typeof(XlBordersIndex)))
                {
                    Func<Range, bool> on =
                        i == XlBordersIndex.xlEdgeTop ? c => c.Row == Row :
                        i == XlBordersIndex.xlEdgeBottom ? c => c.Row == Row + RowCount - 1 :
                        i == XlBordersIndex.xlEdgeLeft ? c => c.Column == Column :
                        i == XlBordersIndex.xlEdgeRight ? c => c.Column == Column + ColumnCount - 1 :
                        i == XlBordersIndex.xlInsideVertical ? c => c.Column < Column + ColumnCount - 1 :
                        i == XlBordersIndex.xlInsideHorizontal ? c => c.Row < Row + RowCount - 1 : (Func<Range, bool>)(c => true);
                    var side = i == XlBordersIndex.xlInsideVertical ? XlBordersIndex.xlEdgeRight : i == XlBordersIndex.xlInsideHorizontal ? XlBordersIndex.xlEdgeBottom : i;
                    var b = all[i];
                    b.LineStyle = Over(on, c => c.CellBorders[side].LineStyle, b.LineStyle);
                    b.Weight = Over(on, c => c.CellBorders[side].Weight, b.Weight);
                    b.Color = Over(on, c => c.CellBorders[side].Color, b.Color);
                }
                return all;
            }
            set => C.borders = value;
        }
        object Over(Func<Range, bool> on, Func<Range, object> get, object none)
        {
            object first = null; bool any = false;
            foreach (var c in Each(false))
                if (on(c))
                {
                    var v = get(c);
                    if (!any) { first = v; any = true; }
                    else if (!Equals(first, v)) return DBNull.Value;
                }
            return any ? first : none;
        }
        // Read-only, as in Excel: every cell gives a Validation, which fails where the cell has none.
        public Validation Validation => C.validation ?? (C.validation = new Validation());
        public FormatConditions FormatConditions { get => C.formatConditions ?? (C.formatConditions = new FormatConditions()); set => C.formatConditions = value; }
        public object NumberFormat { get => IsCell ? C.numberFormat : Common(c => c.numberFormat); set { foreach (var c in Each()) c.numberFormat = value; } }
        public object HorizontalAlignment
        {
            get => IsCell ? C.hAlign : Common(c => c.hAlign);
            set { foreach (var c in Each()) c.hAlign = Num(value, typeof(XlHAlign)); }
        }
        public object VerticalAlignment
        {
            get => IsCell ? C.vAlign : Common(c => c.vAlign);
            set { foreach (var c in Each()) c.vAlign = Num(value, typeof(XlVAlign)); }
        }
        public bool MergeCells { get => C.mergeCells; set => C.mergeCells = value; }
        // A cell outside any merge is its own merge area (while the document is read, the area is still to be filled in).
        public Range MergeArea { get => C.mergeArea ?? (Worksheet == null ? null : C); set => C.mergeArea = value; }
        public ListObject ListObject { get => C.listObject; set => C.listObject = value; }

        // Column sizes and levels live on the column's cell in row 1, row sizes and levels on the row's cell in column A.
        Range ColumnCell(int c, bool write = false) => Worksheet == null ? this : write ? Worksheet.Cell(1, c) : Peek(1, c);
        Range RowCell(int r, bool write = false) => Worksheet == null ? this : write ? Worksheet.Cell(r, 1) : Peek(r, 1);
        public double OutlineLevel
        {
            get => kind == 'l' ? ColumnCell(Column).outlineLevel : RowCell(Row).outlineLevel;
            set { if (kind == 'l') ColumnCell(Column, true).outlineLevel = value; else RowCell(Row, true).outlineLevel = value; }
        }
        public double ColumnWidth
        {
            // Of several columns this gives the first column's width, where Excel gives Null if
            // the widths differ; a width the document lacks reads 0, not the standard width.
            get => ColumnCell(Column).columnWidth;
            set { for (int c = 0; c < ColumnCount; c++) ColumnCell(Column + c, true).columnWidth = value; }
        }
        public double Width
        {
            get { double w = 0; for (int c = 0; c < ColumnCount; c++) w += ColumnCell(Column + c).width; return w; }
            // Excel's Range.Width and Height are read-only; here a set stores the size on the
            // first column or row alone.
            set => ColumnCell(Column, true).width = value;
        }
        public double Height
        {
            get { double h = 0; for (int r = 0; r < RowCount; r++) h += RowCell(Row + r).height; return h; }
            set => RowCell(Row, true).height = value;
        }
    }

    public class Font
    {
        public object Name { get; set; }
        public object Size { get; set; }
        public object Bold { get; set; }
        public object Italic { get; set; }
        object underline;
        public object Underline { get => underline; set => underline = Range.Num(value, typeof(XlUnderlineStyle)); }
        public object Shadow { get; set; }
        public object Color { get; set; }
    }
    public class Interior
    {
        object color = 16777215.0;   // what Excel gives for a cell without fill
        public object Color { get => color; set => color = value is IConvertible && !(value is string) ? Convert.ToDouble(value) : value; }
    }
    public class Border
    {
        object lineStyle = (int)XlLineStyle.xlLineStyleNone, weight = (int)XlBorderWeight.xlThin;
        public object LineStyle { get => lineStyle; set => lineStyle = Range.Num(value, typeof(XlLineStyle)); }
        public object Weight { get => weight; set => weight = Range.Num(value, typeof(XlBorderWeight)); }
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
        public int Operator { get; set; }
        public string Formula1 { get; set; }
        public string Formula2 { get; set; }
        public Font Font { get; set; } = new Font();
        public Interior Interior { get; set; } = new Interior();
    }
    public class FormatConditions : StubCollection<FormatCondition> { }

    public class Validation
    {
        public int Operator { get; set; }
        // A cell without validation (the document gives it no Formula1) fails here, as in Excel.
        string formula1;
        public string Formula1
        {
            get => formula1 ?? throw new System.Runtime.InteropServices.COMException("Application-defined or object-defined error", unchecked((int)0x800A03EC));
            set => formula1 = value;
        }
        public string Formula2 { get; set; }
        public string InputTitle { get; set; }
        public string InputMessage { get; set; }
        public string ErrorTitle { get; set; }
        public string ErrorMessage { get; set; }
    }

    public class AutoFilter
    {
        public Filters Filters { get; set; } = new Filters();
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
