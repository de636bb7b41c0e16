// Stand-in for Hangul's ActiveX control (AxHWPCONTROLLib): the document is kept as HWPML under .hwp.
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;

namespace AxHWPCONTROLLib
{
    public class AxHwpCtrl : Control, ISupportInitialize
    {
        public XmlDocument Document { get; private set; }
        public bool ReadOnlyMode { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
        public bool RegisterModule(string ModuleType, object ModuleData) => true;

        // One page per SECTION, and one more per later paragraph of it marked PageBreak.
        public int PageCount =>
            Document?.DocumentElement?["BODY"]?.ChildNodes.OfType<XmlElement>().Where(s => s.Name == "SECTION")
                .Sum(s => 1 + s.ChildNodes.OfType<XmlElement>().Where(p => p.Name == "P").Skip(1).Count(p => p.GetAttribute("PageBreak") == "true")) ?? 0;

        public bool Open(string filename, string format = "", string arg = "")
        {
            Clear();
            if (!File.Exists(filename)) return false;
            var doc = new XmlDocument { PreserveWhitespace = true, XmlResolver = null };
            try { doc.Load(filename); }
            catch (XmlException) { return false; }
            if (doc.DocumentElement.Name != "HWPML") return false;
            Document = doc;
            return true;
        }

        /// <summary>
        /// Any format but "HWPML2X" returns false here; the real control also saves others, such as
        /// "HWP".
        /// </summary>
        public bool SaveAs(string filename, string format = "", string arg = "")
        {
            if (Document == null || format != "HWPML2X") return false;
            Document.Save(filename);
            return true;
        }

        public void Clear(object option = null) { Document = null; }
    }

    public class _DHwpCtrlEvents_NotifyMessageEvent : EventArgs { }
}
