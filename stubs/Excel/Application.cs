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
        /// <summary>
        /// Quit does nothing in this stub; Excel closes the application.
        /// </summary>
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
            // Only Filename is used; a missing file throws FileNotFoundException here, where Excel
            // raises a COM error.
            if (!File.Exists(Filename)) throw new FileNotFoundException("Excel cannot find the file.", Filename);
            var wb = StubXml.Load<Workbook>(Filename);
            wb.Application = Application; wb.FullName = Path.GetFullPath(Filename); wb.Name = Path.GetFileName(Filename);
            foreach (var ws in wb.Worksheets)
            {
                ws.Link();
                foreach (var o in ws.ChartObjectItems) foreach (var se in o.Chart.SeriesItems) se.Book = wb;
            }
            foreach (var c in wb.Charts) foreach (var se in c.SeriesItems) se.Book = wb;
            return base.Add(wb);
        }
        // A new workbook with one empty worksheet (the only template the program asks for).
        public Workbook Add(object Template = null)
        {
            var wb = base.Add(new Workbook { Application = Application, Name = "Book" + (Count + 1) });
            wb.Worksheets.Add(new Worksheet { Name = "Sheet1" });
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
        public Microsoft.Vbe.Interop.VBProject VBProject { get; set; } = new Microsoft.Vbe.Interop.VBProject();
        // Gives Workbooks a new list without this workbook, so a loop over the old list can go on.
        public void Close(object SaveChanges = null, object Filename = null, object RouteWorkbook = null)
        {
            // SaveChanges and Filename are ignored, so nothing is saved here, while Excel saves
            // when SaveChanges is true.
            if (Application != null) Application.Workbooks.Items = Application.Workbooks.Items.FindAll(w => w != this);
        }
        public void SaveAs(object Filename = null, object FileFormat = null, object Password = null, object WriteResPassword = null,
            object ReadOnlyRecommended = null, object CreateBackup = null, XlSaveAsAccessMode AccessMode = XlSaveAsAccessMode.xlNoChange,
            object ConflictResolution = null, object AddToMru = null, object TextCodepage = null, object TextVisualLayout = null,
            object Local = null)
        {
            // FileFormat and Password are ignored; the stub always writes its own XML.
            FullName = Path.GetFullPath((string)Filename);
            Name = Path.GetFileName(FullName);
            StubXml.Save(this, FullName);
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
