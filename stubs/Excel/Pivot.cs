// Stand-in for Microsoft Excel's object model (Microsoft.Office.Interop.Excel): pivot tables, tables, scenarios, page setup.
using Microsoft.Office.Core;

namespace Microsoft.Office.Interop.Excel
{
    public class PivotTable
    {
        public string NullString { get; set; } = "";
        public bool MergeLabels { get; set; }
        public bool RowGrand { get; set; }
        public bool ColumnGrand { get; set; }
        public Range TableRange1 { get; set; }
        public Range ColumnRange { get; set; }
        public Range RowRange { get; set; }
        public XlLayoutRowType LayoutRowDefault { get; set; }
        public TableStyle TableStyle2 { get; set; }
        public bool ShowTableStyleRowHeaders { get; set; }
        public bool ShowTableStyleRowStripes { get; set; }
        public bool ShowTableStyleColumnHeaders { get; set; }
        public bool ShowTableStyleColumnStripes { get; set; }
        public PivotFields ColumnFields { get; set; } = new PivotFields();
        public PivotFields RowFields { get; set; } = new PivotFields();
        public PivotFields PageFields { get; set; } = new PivotFields();
        public PivotFields DataFields { get; set; } = new PivotFields();
        public dynamic get_ColumnFields(object Index = null) => PivotFields.Pick(ColumnFields, Index);
        public dynamic get_RowFields(object Index = null) => PivotFields.Pick(RowFields, Index);
        public dynamic get_PageFields(object Index = null) => PivotFields.Pick(PageFields, Index);
        public dynamic get_DataFields(object Index = null) => PivotFields.Pick(DataFields, Index);
    }
    public class PivotTables : StubCollection<PivotTable> { }
    public class PivotField
    {
        public string Name { get; set; }
        public string Caption { get; set; }
        public string Value { get; set; }
    }
    public class PivotFields : StubCollection<PivotField>
    {
        internal static object Pick(PivotFields all, object index) =>
            Range.Absent(index) ? all : index is string s ? (object)all.Items.Find(f => f.Name == s) : all[System.Convert.ToInt32(index)];
    }

    public class ListObject
    {
        public TableStyle TableStyle { get; set; }
    }
    public class TableStyle
    {
        public string NameLocal { get; set; }
    }

    public class Scenario
    {
        public string Name { get; set; }
        public Range ChangingCells { get; set; }
        public object Values { get; set; }
        [System.Runtime.CompilerServices.IndexerName("_Default")]
        public object this[object Index] =>
            Range.Absent(Index) || !(Values is System.Array a) ? Values : a.GetValue(a.GetLowerBound(0) + System.Convert.ToInt32(Index) - 1);
    }
    public class Scenarios : StubCollection<Scenario> { }

    public class PageSetup
    {
        public string PrintArea { get; set; }
        public Pages Pages { get; set; } = new Pages();
    }
    public class Pages : StubCollection<Page> { }
    public class Page
    {
        public HeaderFooter LeftFooter { get; set; } = new HeaderFooter();
        public HeaderFooter CenterFooter { get; set; } = new HeaderFooter();
        public HeaderFooter RightFooter { get; set; } = new HeaderFooter();
    }
    public class HeaderFooter
    {
        public string Text { get; set; } = "";
    }
}
