// Stand-in for Microsoft Excel's object model (Microsoft.Office.Interop.Excel): application, workbooks and sheets.
using System.IO;
using Microsoft.Office.Core;

namespace Microsoft.Office.Interop.Excel
{
    public class _Application
    {
        public bool Visible { get; set; }
        public bool DisplayAlerts { get; set; } = true;
        public Workbooks Workbooks { get; set; }
        public _Application() { Workbooks = new Workbooks { Application = this }; }
        public void Quit() { }
    }
    public class Application : _Application { }

    public class Workbooks : StubCollection<Workbook>
    {
        public _Application Application { get; set; }
        public Workbook Open(string Filename, object UpdateLinks = null, object ReadOnly = null, object Format = null,
            object Password = null, object WriteResPassword = null, object IgnoreReadOnlyRecommended = null,
            object Origin = null, object Delimiter = null, object Editable = null, object Notify = null,
            object Converter = null, object AddToMru = null, object Local = null, object CorruptLoad = null)
        {
            return base.Add(new Workbook { Application = Application, FullName = Path.GetFullPath(Filename), Name = Path.GetFileName(Filename) });
        }
        public Workbook Add(object Template = null)
        {
            var wb = base.Add(new Workbook { Application = Application, Name = "Book" + (Count + 1) });
            if (Template is XlWBATemplate t && t == XlWBATemplate.xlWBATChart)
                wb.Charts.Add(new Chart { Name = "Chart1", Parent = wb });
            else
                wb.Worksheets.Add(new Worksheet { Name = "Sheet1", Parent = wb });
            return wb;
        }
    }

    public class Workbook
    {
        public _Application Application { get; set; }
        public string Name { get; set; }
        public string FullName { get; set; }
        public Worksheets Worksheets { get; set; } = new Worksheets();
        public Charts Charts { get; set; } = new Charts();
        public Microsoft.Vbe.Interop.VBProject VBProject { get; set; }
        // Gives Workbooks a new list without this workbook, so a loop over the old list can go on.
        public void Close(object SaveChanges = null, object Filename = null, object RouteWorkbook = null)
        {
            if (Application != null) Application.Workbooks.Items = Application.Workbooks.Items.FindAll(w => w != this);
        }
        public void SaveAs(object Filename = null, object FileFormat = null, object Password = null, object WriteResPassword = null,
            object ReadOnlyRecommended = null, object CreateBackup = null, XlSaveAsAccessMode AccessMode = XlSaveAsAccessMode.xlNoChange,
            object ConflictResolution = null, object AddToMru = null, object TextCodepage = null, object TextVisualLayout = null,
            object Local = null)
        {
            FullName = Path.GetFullPath((string)Filename);
            Name = Path.GetFileName(FullName);
        }
    }

    public class Worksheets : StubCollection<Worksheet>
    {
        [System.Runtime.CompilerServices.IndexerName("_Default")]
        public Worksheet this[object Index] => Index is string s ? Items.Find(w => w.Name == s) : base[System.Convert.ToInt32(Index)];
    }
    public class Charts : StubCollection<Chart>
    {
        [System.Runtime.CompilerServices.IndexerName("_Default")]
        public Chart this[object Index] => Index is string s ? Items.Find(c => c.Name == s) : base[System.Convert.ToInt32(Index)];
    }
}
