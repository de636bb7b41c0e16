// Stand-in for Microsoft Access's object model (Microsoft.Office.Interop.Access).
using System;
using System.Runtime.CompilerServices;
using Microsoft.Office.Core;
using Dao = Microsoft.Office.Interop.Access.Dao;

namespace Microsoft.Office.Interop.Access
{
    public enum AcFormOpenDataMode { acFormPropertySettings = -1 }
    public enum AcFormView { acNormal = 0 }
    public enum AcQuitOption { acQuitSaveNone = 2 }
    public enum AcView { acViewDesign = 1 }

    // Access numbers its collections from 0.
    public class AccessCollection<T> : StubCollection<T>
    {
        [IndexerName("_Default")] public override T this[int index] => Items[index];
        public override T Item(int index) => Items[index];
    }

    // The database file (root element Database) holds its DAO objects and the forms, reports and
    // modules it stores; opening it lists them in CurrentProject and the VBA project, and
    // DoCmd.OpenForm/OpenReport put one into Forms/Reports (the open ones).
    public class Application
    {
        public Application() { DoCmd = new DoCmd { Application = this }; }
        public MsoAutomationSecurity AutomationSecurity { get; set; }
        public Dao.Database CurrentDatabase { get; set; }
        public CurrentProject CurrentProject { get; set; } = new CurrentProject();
        public DoCmd DoCmd { get; set; }
        public Forms Forms { get; set; } = new Forms();
        public Reports Reports { get; set; } = new Reports();
        public Microsoft.Vbe.Interop.VBE VBE { get; set; } = new Microsoft.Vbe.Interop.VBE();
        /// <summary>
        /// Exclusive and bstrPassword are ignored in this stub; Access uses them to open the file
        /// exclusively or to unlock a password-protected database.
        /// </summary>
        public void OpenCurrentDatabase(string filepath, bool Exclusive = false, string bstrPassword = "")
        {
            CurrentDatabase = StubXml.Load<Dao.Database>(filepath);
            foreach (var f in CurrentDatabase.Forms) CurrentProject.AllForms.Add(new AccessObject { Name = f.Name });
            foreach (var r in CurrentDatabase.Reports) CurrentProject.AllReports.Add(new AccessObject { Name = r.Name });
            VBE.ActiveVBProject.VBComponents = CurrentDatabase.VBComponents;
        }
        public void CloseCurrentDatabase()
        {
            CurrentDatabase = null;
            CurrentProject = new CurrentProject();
            Forms = new Forms();
            Reports = new Reports();
            VBE = new Microsoft.Vbe.Interop.VBE();
        }
        public Dao.Database CurrentDb() => CurrentDatabase;
        /// <summary>
        /// Quit does nothing in this stub, while Access closes the application after handling saves
        /// as Option says.
        /// </summary>
        public void Quit(AcQuitOption Option) { }
    }

    public class CurrentProject
    {
        public AllObjects AllForms { get; set; } = new AllObjects();
        public AllObjects AllReports { get; set; } = new AllObjects();
    }

    public class AllObjects : AccessCollection<AccessObject> { }

    public class AccessObject
    {
        public string Name { get; set; }
    }

    public class DoCmd
    {
        public Application Application { get; set; }
        /// <summary>
        /// Only FormName is used here; view, filter, where condition and data mode are ignored,
        /// while Access applies them to the opened form.
        /// </summary>
        public void OpenForm(object FormName, AcFormView View, object FilterName, object WhereCondition, AcFormOpenDataMode DataMode)
        {
            if (Application.Forms.Items.Find(f => f.Name == (string)FormName) == null)
                Application.Forms.Add(Application.CurrentDatabase.Forms[(string)FormName]);
        }
        /// <summary>
        /// View is ignored in this stub; Access opens the report in design view for acViewDesign
        /// and prints it for acViewNormal.
        /// </summary>
        public void OpenReport(object ReportName, AcView View)
        {
            if (Application.Reports.Items.Find(r => r.Name == (string)ReportName) == null)
                Application.Reports.Add(Application.CurrentDatabase.Reports[(string)ReportName]);
        }
    }

    public class Forms : AccessCollection<Form>
    {
        [IndexerName("_Default")] public Form this[string name] => Items.Find(f => f.Name == name) ?? throw new ArgumentException(name);
    }

    public class Reports : AccessCollection<Report>
    {
        [IndexerName("_Default")] public Report this[string name] => Items.Find(r => r.Name == name) ?? throw new ArgumentException(name);
    }

    public class Properties : AccessCollection<Dao.Property>
    {
        [IndexerName("_Default")] public Dao.Property this[string name] => Items.Find(p => p.Name == name) ?? throw new ArgumentException(name);
    }

    public class _Form
    {
        public string Name { get; set; }
        public Properties Properties { get; set; } = new Properties();
        public Controls Controls { get; set; } = new Controls();
        public Sections Section { get; set; } = new Sections();
        public _Section this[int index] => Section[index];
        public byte DefaultView { get; set; }
        public bool NavigationButtons { get; set; }
        public bool DividingLines { get; set; }
        public bool RecordSelectors { get; set; }
        public bool AllowDeletions { get; set; }
        public string RecordSource { get; set; }
    }

    public class Form : _Form { }

    public class _Report
    {
        public string Name { get; set; }
        public Controls Controls { get; set; } = new Controls();
        public string Filter { get; set; }
        public byte PageHeader { get; set; }
        public string RecordSource { get; set; }
    }

    public class Report : _Report { }

    // Indexed by Access's section number (acDetail = 0, acHeader = 1, ...).
    public class Sections : AccessCollection<_Section> { }

    public class _Section
    {
        public int BackColor { get; set; }
    }

    public class Controls : AccessCollection<_Control> { }

    public class _Control
    {
        public Properties Properties { get; set; } = new Properties();
    }

    public class Label : _Control { }

    public class CommandButton : _Control { }

    public class TextBox : _Control
    {
        public FormatConditions FormatConditions { get; set; } = new FormatConditions();
    }

    public class ComboBox : _Control
    {
        public FormatConditions FormatConditions { get; set; } = new FormatConditions();
    }

    public class FormatConditions : AccessCollection<FormatCondition> { }

    public class FormatCondition
    {
        public string Expression1 { get; set; }
        public string Expression2 { get; set; }
        public int ForeColor { get; set; }
        public int BackColor { get; set; }
        public bool FontBold { get; set; }
        public bool FontItalic { get; set; }
        public bool FontUnderline { get; set; }
    }

    public class GroupLevel
    {
        public string ControlSource { get; set; }
        public bool SortOrder { get; set; }
    }
}
