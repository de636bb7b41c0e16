// Stand-in for Microsoft Word's flat XML (SaveAs2 as wdFormatFlatXML): the body of the stored document as
// WordprocessingML in one pkg:package, with text boxes as VML and Word 2010's text outline as w14:textOutline.
using System;
using System.Globalization;
using System.Linq;
using System.Xml;
using Microsoft.Office.Core;

namespace Microsoft.Office.Interop.Word
{
    static class WordXml
    {
        const string Pkg = "http://schemas.microsoft.com/office/2006/xmlPackage",
            W = "http://schemas.openxmlformats.org/wordprocessingml/2006/main",
            Mc = "http://schemas.openxmlformats.org/markup-compatibility/2006",
            V = "urn:schemas-microsoft-com:vml",
            W14 = "http://schemas.microsoft.com/office/word/2010/wordml",
            Rels = "http://schemas.openxmlformats.org/package/2006/relationships";

        /// <summary>
        /// Unlike Word's flat XML, which also carries styles, settings, fonts, headers, footers,
        /// footnotes, pictures and hyperlinks, this writes only the body paragraphs with their text
        /// boxes, the tables and the page margins.
        /// </summary>
        public static void Save(Document d, string path)
        {
            var x = new XmlDocument();
            x.AppendChild(x.CreateXmlDeclaration("1.0", "UTF-8", "yes"));
            x.AppendChild(x.CreateProcessingInstruction("mso-application", "progid=\"Word.Document\""));
            var pkg = x.AppendChild(x.CreateElement("pkg", "package", Pkg));
            XmlElement Part(string name, string type)
            {
                var p = (XmlElement)pkg.AppendChild(x.CreateElement("pkg", "part", Pkg));
                p.SetAttribute("name", Pkg, name);
                p.SetAttribute("contentType", Pkg, type);
                return (XmlElement)p.AppendChild(x.CreateElement("pkg", "xmlData", Pkg));
            }
            var rel = Part("/_rels/.rels", "application/vnd.openxmlformats-package.relationships+xml").AppendChild(x.CreateElement("Relationships", Rels));
            var r1 = (XmlElement)rel.AppendChild(x.CreateElement("Relationship", Rels));
            r1.SetAttribute("Id", "rId1");
            r1.SetAttribute("Type", "http://schemas.openxmlformats.org/officeDocument/2006/relationships/officeDocument");
            r1.SetAttribute("Target", "word/document.xml");
            Part("/word/_rels/document.xml.rels", "application/vnd.openxmlformats-package.relationships+xml").AppendChild(x.CreateElement("Relationships", Rels));
            var doc = (XmlElement)Part("/word/document.xml", "application/vnd.openxmlformats-officedocument.wordprocessingml.document.main+xml")
                .AppendChild(x.CreateElement("w", "document", W));
            doc.SetAttribute("xmlns:mc", Mc);
            doc.SetAttribute("xmlns:v", V);
            doc.SetAttribute("xmlns:w14", W14);
            doc.SetAttribute("Ignorable", Mc, "w14");
            var body = doc.AppendChild(E(x, "w:body"));

            var shapes = d.Shapes.SelectMany(s => s.CanvasItems.Concat(new[] { s })).Where(s => s.TextFrame.HasText == MsoTriState.msoTrue).ToList();
            var pages = d.Windows.Take(1).SelectMany(w => w.Panes.Take(1)).SelectMany(p => p.Pages).Skip(1)
                .Select(p => p.Breaks.FirstOrDefault()).Where(b => b != null).Select(b => b.Range.Start).ToList();
            foreach (var para in d.Paragraphs)
            {
                var r = para.Range;
                var p = body.AppendChild(E(x, "w:p"));
                string s = r.Text ?? "";
                int len = s.TrimEnd('\r').Length;
                // Runs split where a shape is anchored or a page begins; a shape's run comes at its anchor.
                var cuts = shapes.Select(h => h.Anchor.Start).Concat(pages).Select(c => c - r.Start).Where(c => c >= 0 && c <= len)
                    .Concat(new[] { 0, len }).Distinct().OrderBy(c => c).ToList();
                for (int i = 0; i < cuts.Count; i++)
                {
                    foreach (var h in shapes.Where(h => h.Anchor.Start - r.Start == cuts[i])) p.AppendChild(Box(x, h));
                    if (i + 1 == cuts.Count) break;
                    var run = Run(x, r.Font, s.Substring(cuts[i], cuts[i + 1] - cuts[i]));
                    if (pages.Contains(r.Start + cuts[i])) run.InsertAfter(E(x, "w:lastRenderedPageBreak"), run.FirstChild);
                    p.AppendChild(run);
                }
            }
            foreach (var t in d.Tables)
            {
                var tbl = body.AppendChild(E(x, "w:tbl"));
                foreach (var row in t.Rows)
                {
                    var tr = tbl.AppendChild(E(x, "w:tr"));
                    foreach (var c in row.Cells)
                        tr.AppendChild(E(x, "w:tc")).AppendChild(E(x, "w:p")).AppendChild(Run(x, c.Range.Font, (c.Range.Text ?? "").TrimEnd('\a').TrimEnd('\r')));
                }
            }
            var sect = body.AppendChild(E(x, "w:sectPr"));
            // Only the four margins are written. Word's section properties also hold the page
            // size, the header and footer distances and the columns.
            var mar = (XmlElement)sect.AppendChild(E(x, "w:pgMar"));
            var ps = d.PageSetup;
            foreach (var (n, v) in new[] { ("top", ps.TopMargin), ("right", ps.RightMargin), ("bottom", ps.BottomMargin), ("left", ps.LeftMargin) })
                mar.SetAttribute(n, W, Twips(v));
            x.Save(path);
        }

        static XmlElement E(XmlDocument x, string name) =>
            x.CreateElement(name.Split(':')[0], name.Split(':')[1], name.StartsWith("w14:") ? W14 : name.StartsWith("v:") ? V : name.StartsWith("mc:") ? Mc : W);

        static XmlElement Attr(XmlElement e, string name, string value)
        {
            e.SetAttribute(name.Split(':')[1], name.StartsWith("w14:") ? W14 : W, value);
            return e;
        }

        static string Twips(float pt) => ((int)Math.Round(pt * 20)).ToString(CultureInfo.InvariantCulture);

        // A run with the font's name, size, colour and outline, then its text.
        static XmlElement Run(XmlDocument x, Font f, string text)
        {
            var r = E(x, "w:r");
            var pr = r.AppendChild(E(x, "w:rPr"));
            if (!string.IsNullOrEmpty(f.Name))
                pr.AppendChild(Attr(Attr(Attr(E(x, "w:rFonts"), "w:ascii", f.Name), "w:hAnsi", f.Name), "w:eastAsia", f.Name));
            if (f.Size > 0 && f.Size < 9999999)
                pr.AppendChild(Attr(E(x, "w:sz"), "w:val", ((int)Math.Round(f.Size * 2)).ToString(CultureInfo.InvariantCulture)));
            if (Enum.TryParse("wdColor" + f.ColorIndex.ToString().Substring(2), out WdColor c))
                pr.AppendChild(Attr(E(x, "w:color"), "w:val", Hex((int)c)));
            if (f.Line.Visible == MsoTriState.msoTrue)
            {
                var o = Attr(E(x, "w14:textOutline"), "w14:w", ((int)Math.Round(f.Line.Weight * 12700)).ToString(CultureInfo.InvariantCulture));
                o.AppendChild(E(x, "w14:solidFill")).AppendChild(Attr(E(x, "w14:srgbClr"), "w14:val", Hex(f.Line.ForeColor.RGB)));
                pr.AppendChild(o);
            }
            var t = (XmlElement)r.AppendChild(E(x, "w:t"));
            t.SetAttribute("xml:space", "preserve");
            t.InnerText = text;
            return r;
        }

        // Word's BGR number as the RRGGBB of WordprocessingML.
        static string Hex(int bgr) => ((bgr & 0xFF) << 16 | bgr & 0xFF00 | bgr >> 16 & 0xFF).ToString("X6");

        // A floating shape with text: its VML fallback, sized in points, holding the text frame's paragraphs.
        static XmlElement Box(XmlDocument x, Shape h)
        {
            var r = E(x, "w:r");
            // Word 2010 writes a text box as mc:AlternateContent with an mc:Choice holding
            // DrawingML and the VML in mc:Fallback. This stub writes only the Fallback.
            var pict = r.AppendChild(E(x, "mc:AlternateContent")).AppendChild(E(x, "mc:Fallback")).AppendChild(E(x, "w:pict"));
            var sh = (XmlElement)pict.AppendChild(E(x, "v:shape"));
            sh.SetAttribute("style", string.Format(CultureInfo.InvariantCulture, "position:absolute;margin-left:{0}pt;margin-top:{1}pt;width:{2}pt;height:{3}pt", h.Left, h.Top, h.Width, h.Height));
            var box = sh.AppendChild(E(x, "v:textbox")).AppendChild(E(x, "w:txbxContent"));
            var tr = h.TextFrame.TextRange;
            foreach (var line in (tr.Text ?? "").TrimEnd('\r').Split('\r'))
                box.AppendChild(E(x, "w:p")).AppendChild(Run(x, tr.Font, line));
            return r;
        }
    }
}
