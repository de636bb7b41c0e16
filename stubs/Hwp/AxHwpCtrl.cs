// Stand-in for Hangul's ActiveX control (AxHWPCONTROLLib).
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace AxHWPCONTROLLib
{
    public class AxHwpCtrl : Control, ISupportInitialize
    {
        public string FileName { get; set; }
        public int PageCount { get; set; }
        public bool ReadOnlyMode { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
        public bool RegisterModule(string ModuleType, object ModuleData) => true;
        public bool Open(string filename, string format = "", string arg = "")
        {
            FileName = filename;
            return System.IO.File.Exists(filename);
        }
        public bool SaveAs(string filename, string format = "", string arg = "") => false;
        public void Clear(object option = null) { FileName = null; PageCount = 0; }
    }

    public class _DHwpCtrlEvents_NotifyMessageEvent : EventArgs { }
}
