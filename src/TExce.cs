/*
 * Drives a hidden Excel instance through Office interop. The constructor starts the application.
 * open_exc or vbWiel_repoExcel then set the current workbook x_workbo and its first worksheet
 * x_ws, which callers read afterwards. ySaveAs writes and closes that workbook. close_exc closes
 * every open workbook without saving and quits Excel.
 */
using System;
using Microsoft.Office.Interop.Excel;

namespace WELTERIX
{
    public class TExce
    {
        public _Application x_applicat;
        public Workbook x_workbo;
        public _Worksheet x_ws;
        public TExce() 
	    {
            // Each instance owns its own Excel process. The finalizer body is empty, so only
            // close_exc quits that process.
            x_applicat = new Microsoft.Office.Interop.Excel.Application();
            x_applicat.Visible = false;
        }
        ~TExce()
        {
        }
        public void close_exc()
        {
            foreach (Workbook x_workb in x_applicat.Workbooks)
            {
                x_workb.Close(false, null, false);
            }
            x_applicat.Quit();
        }
        public void open_exc(string _path)
        {
            // By position, the third argument opens the file read-only and the seventh ignores a
            // read-only recommendation, so changes can only be kept through ySaveAs to a path.
            x_workbo = x_applicat.Workbooks.Open(_path,
                Type.Missing, true, Type.Missing, Type.Missing, Type.Missing,
                true, true, Type.Missing, true,
                Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
            // Interop collections are 1-based, so index 1 is the first worksheet.
            x_ws = x_workbo.Worksheets[1];
        }
        public void ySaveAs(string _sPath)
        {
            // xlWorkbookNormal writes the classic workbook format. Because x_workbo is closed and
            // cleared afterwards, another open is needed before the workbook is used again.
            x_workbo.SaveAs(_sPath, XlFileFormat.xlWorkbookNormal,
                Type.Missing, Type.Missing, Type.Missing, Type.Missing,
                XlSaveAsAccessMode.xlNoChange, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
            x_workbo.Close(false, null, false);
            x_workbo = null;
        }
        public void vbWiel_repoExcel(string _sPath)
        {
            if (System.IO.File.Exists(_sPath))
            {
                System.IO.File.Delete(_sPath);
            }
            // Any current workbook is closed unsaved before a fresh one with a single worksheet
            // replaces it, and the target file was already deleted above.
            if(x_workbo != null)
            {
                x_workbo.Close(false, null, false);
            }
            x_workbo = x_applicat.Workbooks.Add(XlWBATemplate.xlWBATWorksheet);
            x_ws = x_workbo.Worksheets[1];
        }
    }
}
