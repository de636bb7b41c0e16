// Stand-in for Microsoft Word's object model (Microsoft.Office.Interop.Word).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Microsoft.Office.Core;

namespace Microsoft.Office.Interop.Word
{
    public class _Application
    {
        /// <summary>
        /// ScreenUpdating and DisplayAlerts are only stored here; unlike Word, setting them changes
        /// no redraw or alert behaviour in the stub.
        /// </summary>
        public bool ScreenUpdating { get; set; }
        public WdAlertLevel DisplayAlerts { get; set; }
        // The stand-in's own version: it plays Word 2010's object model (SaveAs2, flat XML with w14 effects).
        public string Version => "14.0";
        public Documents Documents { get; set; } = new Documents();
        /// <summary>
        /// Does nothing in this stub and ignores its arguments, whereas Word's Quit shuts the
        /// application down, saving or discarding open documents as SaveChanges says.
        /// </summary>
        public void Quit(ref object SaveChanges, ref object OriginalFormat, ref object RouteDocument) { }
    }

    public class Application : _Application { }

    public class Documents : StubCollection<Document>
    {
        // Reads the stand-in's plain XML form, then lays the document out as Word does when it opens it.
        public Document Open(ref object FileName, ref object ConfirmConversions, ref object ReadOnly,
            ref object AddToRecentFiles, ref object PasswordDocument, ref object PasswordTemplate, ref object Revert,
            ref object WritePasswordDocument, ref object WritePasswordTemplate, ref object Format, ref object Encoding,
            ref object Visible, ref object OpenAndRepair, ref object DocumentDirection, ref object NoEncodingDialog,
            ref object XMLTransform)
        {
            // Only FileName is used. ReadOnly, PasswordDocument, Format, Visible and the other
            // arguments are ignored here, while Word honours them when it opens a file.
            var d = StubXml.Load<Document>((string)FileName);
            d.Layout();
            d.owner = this;
            return Add(d);
        }
    }

    public class _Document
    {
        internal Documents owner;
        internal Story main;
        public Fields Fields { get; set; } = new Fields();
        public Footnotes Footnotes { get; set; } = new Footnotes();
        public Hyperlinks Hyperlinks { get; set; } = new Hyperlinks();
        public InlineShapes InlineShapes { get; set; } = new InlineShapes();
        public PageSetup PageSetup { get; set; } = new PageSetup();
        public Paragraphs Paragraphs { get; set; } = new Paragraphs();
        public Sections Sections { get; set; } = new Sections();
        public Shapes Shapes { get; set; } = new Shapes();
        public Tables Tables { get; set; } = new Tables();
        public Windows Windows { get; set; } = new Windows();

        // The main story is the body paragraphs, each ended by its mark "\r", then the tables, each cell
        // ended by "\r\a" and each row by "\r\a". Positions in it are computed here; ranges that the
        // document places by position (anchors, references, breaks) read their text from it.
        internal void Layout()
        {
            main = new Story();
            foreach (var p in Paragraphs) main.Put(p.Range, "\r");
            foreach (var t in Tables)
            {
                int s = main.Length;
                foreach (var r in t.Rows) { foreach (var c in r.Cells) main.Put(c.Range, "\r\a"); main.Put(null, "\r\a"); }
                t.range.Pin(main, s, main.Length);
            }
            var placed = Shapes.SelectMany(x => x.CanvasItems.Concat(new[] { x })).Select(x => x.Anchor)
                .Concat(InlineShapes.Select(x => x.Range)).Concat(Hyperlinks.Select(x => x.Range))
                .Concat(Footnotes.Select(x => x.Reference)).Concat(Fields.Select(x => x.Code))
                .Concat(Windows.SelectMany(w => w.Panes).SelectMany(p => p.Pages).SelectMany(p => p.Breaks).Select(b => b.Range));
            foreach (var r in placed) r.Pin(main, r.Start, r.End);
            var alone = Sections.SelectMany(s => s.Headers.Concat(s.Footers)).Select(h => h.Range)
                .Concat(Footnotes.Select(f => f.Range)).Concat(Shapes.SelectMany(x => x.CanvasItems.Concat(new[] { x })).Select(x => x.TextFrame.TextRange));
            foreach (var r in alone) new Story().Put(r, "");
        }

        public Range Range(ref object Start, ref object End)
        {
            int s = Start == null || Start is System.Reflection.Missing ? 0 : Convert.ToInt32(Start);
            int e = End == null || End is System.Reflection.Missing ? main.Length : Convert.ToInt32(End);
            return new Range { story = main, Start = s, End = e };
        }

        /// <summary>
        /// Only removes the document from its Documents collection. SaveChanges, OriginalFormat and
        /// RouteDocument are ignored, whereas Word saves, discards or prompts according to
        /// SaveChanges before it closes the document.
        /// </summary>
        public void Close(ref object SaveChanges, ref object OriginalFormat, ref object RouteDocument) => owner?.Items.Remove((Document)this);

        // Word's flat XML for wdFormatFlatXML; any other format gets the stand-in's own plain form.
        public void SaveAs2(ref object FileName, ref object FileFormat, ref object LockComments, ref object Password,
            ref object AddToRecentFiles, ref object WritePassword, ref object ReadOnlyRecommended,
            ref object EmbedTrueTypeFonts, ref object SaveNativePictureFormat, ref object SaveFormsData,
            ref object SaveAsAOCELetter, ref object Encoding, ref object InsertLineBreaks, ref object AllowSubstitutions,
            ref object LineEnding, ref object AddBiDiMarks, ref object CompatibilityMode)
        {
            // Password, WritePassword, Encoding, LineEnding, CompatibilityMode and the other
            // options are ignored. A format such as wdFormatPDF or wdFormatDocumentDefault does
            // not produce that format here, unlike Word.
            if (FileFormat is WdSaveFormat f && f == WdSaveFormat.wdFormatFlatXML) WordXml.Save((Document)this, (string)FileName);
            else StubXml.Save(this, (string)FileName);
        }
    }

    public class Document : _Document { }

    // A run of text pieces (paragraphs, cells) in order, each followed by its mark.
    internal class Story
    {
        readonly StringBuilder text = new StringBuilder();
        readonly List<(int s, int e, Range r)> pieces = new List<(int, int, Range)>();
        public int Length => text.Length;

        public void Put(Range r, string mark)
        {
            int s = text.Length;
            if (r != null) { text.Append(r.text); r.text = null; r.piece = true; r.Pin(this, s, s + r.Length0 + mark.Length); }
            text.Append(mark);
            pieces.Add((s, text.Length, r));
        }

        public string Text(int s, int e)
        {
            int a = Math.Max(0, Math.Min(s, text.Length)), b = Math.Max(a, Math.Min(e, text.Length));
            return text.ToString(a, b - a);
        }

        public IEnumerable<Range> Over(int s, int e) =>
            pieces.Where(p => p.r != null && (s < e ? p.s < e && p.e > s : p.s <= s && s < p.e)).Select(p => p.r);
    }

    public class Range
    {
        internal Story story;
        internal bool piece;
        internal string text;
        internal int Length0;
        Font font;
        ParagraphFormat format;
        ListFormat list;

        int s0, e0;
        public int Start { get; set; }
        public int End { get; set; }

        internal void Pin(Story s, int start, int end) { story = s; Start = s0 = start; End = e0 = end; }
        // As in Word, each read of a document's range gives a new range object over the same place.
        internal Range Fresh() => story == null ? this : new Range { story = story, piece = piece, text = text, Length0 = Length0, s0 = s0, e0 = e0, Start = s0, End = e0, font = font, format = format, list = list };
        // A range that the document gives a text of its own keeps it; one laid out in a story reads it there.
        public string Text
        {
            get => story != null && text == null ? story.Text(Start, End) : text;
            // Setting the text only stores it on this range object and makes later reads return
            // it. Unlike Word, the document's text does not change, and no other range's Start or
            // End moves.
            set { text = value; Length0 = value?.Length ?? 0; }
        }

        // A paragraph's or cell's own formatting is stored; a range over several of them has the common
        // value, or Word's marks for mixed formatting ("" for a name, 9999999 for a number).
        bool Own => piece || story == null || !story.Over(Start, End).Any();

        public Font Font
        {
            get
            {
                if (Own) return font ?? (font = new Font());
                var fs = story.Over(Start, End).Select(r => r.Font).ToList();
                return new Font
                {
                    Name = Same(fs, f => f.Name, ""), Size = Same(fs, f => f.Size, 9999999f),
                    ColorIndex = Same(fs, f => f.ColorIndex, (WdColorIndex)9999999), Scaling = Same(fs, f => f.Scaling, 9999999),
                    Shading = fs[0].Shading, Line = fs[0].Line
                };
            }
            set => font = value;
        }

        public ParagraphFormat ParagraphFormat
        {
            get
            {
                if (Own) return format ?? (format = new ParagraphFormat());
                var ps = story.Over(Start, End).Select(r => r.ParagraphFormat).ToList();
                return new ParagraphFormat
                {
                    Alignment = Same(ps, p => p.Alignment, (WdParagraphAlignment)9999999),
                    FirstLineIndent = Same(ps, p => p.FirstLineIndent, 9999999f),
                    LineSpacing = Same(ps, p => p.LineSpacing, 9999999f), SpaceAfter = Same(ps, p => p.SpaceAfter, 9999999f)
                };
            }
            set => format = value;
        }

        public ListFormat ListFormat
        {
            get => Own ? list ?? (list = new ListFormat()) : story.Over(Start, End).First().ListFormat;
            set => list = value;
        }

        static V Same<T, V>(List<T> xs, Func<T, V> f, V mixed) => xs.Select(f).Distinct().Count() == 1 ? f(xs[0]) : mixed;
    }

    public class Font
    {
        public string Name { get; set; }
        public float Size { get; set; }
        public WdColorIndex ColorIndex { get; set; }
        public int Scaling { get; set; }
        public Shading Shading { get; set; } = new Shading();
        // The outline of the characters (Word 2010's text effects); the flat XML writes it as w14:textOutline.
        public LineFormat Line { get; set; } = new LineFormat();
    }

    public class ParagraphFormat
    {
        public WdParagraphAlignment Alignment { get; set; }
        public float FirstLineIndent { get; set; }
        public float LineSpacing { get; set; }
        public float SpaceAfter { get; set; }
    }

    public class ListFormat
    {
        public WdListType ListType { get; set; }
    }

    public class Shading
    {
        public WdColor BackgroundPatternColor { get; set; }
        public WdColor ForegroundPatternColor { get; set; }
        public WdColorIndex BackgroundPatternColorIndex { get; set; }
        public WdColorIndex ForegroundPatternColorIndex { get; set; }
        public WdTextureIndex Texture { get; set; }
    }

    public class Border
    {
        public WdBorderType Type { get; set; }
        public bool Visible { get; set; }
        public WdColor Color { get; set; }
        public WdLineStyle LineStyle { get; set; }
        public WdLineWidth LineWidth { get; set; }
    }

    // Borders by type; one the document does not give is a border with no line.
    public class Borders : StubCollection<Border>
    {
        public WdLineStyle OutsideLineStyle { get; set; }
        public Border this[WdBorderType Index] => Items.FirstOrDefault(b => b.Type == Index) ?? Add(new Border { Type = Index });
    }

    public class Paragraph { Range range = new Range(); public Range Range { get => range.Fresh(); set => range = value; } }
    public class Paragraphs : StubCollection<Paragraph> { }

    public class PageSetup
    {
        public float TopMargin { get; set; }
        public float BottomMargin { get; set; }
        public float LeftMargin { get; set; }
        public float RightMargin { get; set; }
        public float HeaderDistance { get; set; }
        public float FooterDistance { get; set; }
        public float CharsLine { get; set; }
        public float LinesPage { get; set; }
        public WdOrientation Orientation { get; set; }
        public WdPaperSize PaperSize { get; set; }
        public TextColumns TextColumns { get; set; } = new TextColumns();
    }

    public class TextColumn
    {
        public float Width { get; set; }
        public float SpaceAfter { get; set; }
    }
    public class TextColumns : StubCollection<TextColumn> { }

    public class Section
    {
        public HeadersFooters Headers { get; set; } = new HeadersFooters();
        public HeadersFooters Footers { get; set; } = new HeadersFooters();
    }
    public class Sections : StubCollection<Section> { }

    public class HeaderFooter
    {
        Range range = new Range();
        public Range Range { get => range.Fresh(); set => range = value; }
        public PageNumbers PageNumbers { get; set; } = new PageNumbers();
    }
    public class HeadersFooters : StubCollection<HeaderFooter> { }

    public class PageNumber { public WdPageNumberAlignment Alignment { get; set; } }
    public class PageNumbers : StubCollection<PageNumber>
    {
        public int StartingNumber { get; set; }
        public WdPageNumberStyle NumberStyle { get; set; }
    }

    public class Footnote
    {
        Range range = new Range(), reference = new Range();
        public Range Range { get => range.Fresh(); set => range = value; }
        public Range Reference { get => reference.Fresh(); set => reference = value; }
    }
    public class Footnotes : StubCollection<Footnote> { public WdNoteNumberStyle NumberStyle { get; set; } }

    public class Hyperlink
    {
        string text;
        public string Address { get; set; }
        public string SubAddress { get; set; }
        // As in Word, the text shown is the text of the hyperlink's range unless the document gives one.
        public string TextToDisplay { get => text ?? Range.Text; set => text = value; }
        Range range = new Range();
        public Range Range { get => range.Fresh(); set => range = value; }
    }
    public class Hyperlinks : StubCollection<Hyperlink> { }

    public class Field
    {
        public WdFieldType Type { get; set; }
        Range code = new Range();
        public Range Code { get => code.Fresh(); set => code = value; }
        public InlineShape InlineShape { get; set; }
        public OLEFormat OLEFormat { get; set; }
    }
    public class Fields : StubCollection<Field> { }

    public class OLEFormat
    {
        public string ProgID { get; set; }
        public object Object { get; set; }
        /// <summary>
        /// Does nothing here, whereas Word's Activate opens the embedded or linked object in its
        /// server application.
        /// </summary>
        public void Activate() { }
    }

    public class Chart
    {
        public XlChartType ChartType { get; set; }
        public bool HasLegend { get; set; }
    }

    public class InlineShape
    {
        public WdInlineShapeType Type { get; set; }
        public string AlternativeText { get; set; }
        public float Width { get; set; }
        public float Height { get; set; }
        Range range = new Range();
        public Range Range { get => range.Fresh(); set => range = value; }
        public Chart Chart { get; set; }
        // Only WordArt has a text effect; for any other inline shape it is missing, as Word refuses it.
        public TextEffectFormat TextEffect { get; set; }
    }
    public class InlineShapes : StubCollection<InlineShape> { }

    public class Shape
    {
        public MsoShapeType Type { get; set; }
        public MsoAutoShapeType AutoShapeType { get; set; }
        public string AlternativeText { get; set; }
        public float Left { get; set; }
        public float Top { get; set; }
        public float Width { get; set; }
        public float Height { get; set; }
        public int ZOrderPosition { get; set; }
        Range anchor = new Range();
        public Range Anchor { get => anchor.Fresh(); set => anchor = value; }
        public CanvasShapes CanvasItems { get; set; } = new CanvasShapes();
        public Chart Chart { get; set; }
        public OLEFormat OLEFormat { get; set; }
        public FillFormat Fill { get; set; } = new FillFormat();
        public LineFormat Line { get; set; } = new LineFormat();
        public TextFrame TextFrame { get; set; } = new TextFrame();
        public TextEffectFormat TextEffect { get; set; } = new TextEffectFormat();
        public WrapFormat WrapFormat { get; set; } = new WrapFormat();
    }
    public class Shapes : StubCollection<Shape> { }
    public class CanvasShapes : StubCollection<Shape> { }

    public class TextFrame
    {
        Range range = new Range();
        public Range TextRange { get => range.Fresh(); set => range = value; }
        // Word tells whether the frame holds text from its text.
        public MsoTriState HasText => string.IsNullOrEmpty(TextRange.Text?.TrimEnd('\r')) ? MsoTriState.msoFalse : MsoTriState.msoTrue;
    }

    public class TextEffectFormat
    {
        public string Text { get; set; }
        public string FontName { get; set; }
        public float FontSize { get; set; }
    }

    public class WrapFormat
    {
        public WdWrapType Type { get; set; }
        public float DistanceLeft { get; set; }
        public float DistanceTop { get; set; }
        public float DistanceRight { get; set; }
        public float DistanceBottom { get; set; }
    }

    public class ColorFormat { public int RGB { get; set; } }

    public class FillFormat
    {
        public MsoTriState Visible { get; set; }
        public MsoFillType Type { get; set; }
        public MsoPatternType Pattern { get; set; }
        public MsoGradientStyle GradientStyle { get; set; }
        public int GradientVariant { get; set; }
        public ColorFormat BackColor { get; set; } = new ColorFormat();
        public ColorFormat ForeColor { get; set; } = new ColorFormat();
    }

    public class LineFormat
    {
        public MsoTriState Visible { get; set; }
        public MsoLineStyle Style { get; set; }
        public MsoLineDashStyle DashStyle { get; set; }
        public float Weight { get; set; }
        public ColorFormat ForeColor { get; set; } = new ColorFormat();
    }

    public class ShadowFormat
    {
        public MsoTriState Visible { get; set; }
        public MsoShadowType Type { get; set; }
        public ColorFormat ForeColor { get; set; } = new ColorFormat();
    }

    public class Cell
    {
        Range range = new Range();
        public Range Range { get => range.Fresh(); set => range = value; }
        public Borders Borders { get; set; } = new Borders();
        public Shading Shading { get; set; } = new Shading();
    }
    public class Cells : StubCollection<Cell> { }
    public class Row { public Cells Cells { get; set; } = new Cells(); }
    public class Rows : StubCollection<Row> { }
    public class Column { }
    public class Columns : StubCollection<Column> { }

    public class Table
    {
        // The table's range is where the document laid it out in the main story.
        internal Range range = new Range();
        public Range Range => range.Fresh();
        public Borders Borders { get; set; } = new Borders();
        public Rows Rows { get; set; } = new Rows();
        // The grid has as many columns as the widest row has cells.
        public Columns Columns
        {
            get { var c = new Columns(); for (int i = Rows.Select(r => r.Cells.Count).DefaultIfEmpty(0).Max(); i > 0; i--) c.Add(new Column()); return c; }
        }

        // As in Word, a position that merging removed from the row does not exist and throws.
        public Cell Cell(int Row, int Column)
        {
            if (Row < 1 || Row > Rows.Count || Column < 1 || Column > Rows[Row].Cells.Count)
                throw new System.Runtime.InteropServices.COMException("The requested member of the collection does not exist.");
            return Rows[Row].Cells[Column];
        }
    }
    public class Tables : StubCollection<Table> { }

    public class Window { public Panes Panes { get; set; } = new Panes(); }
    public class Windows : StubCollection<Window> { }
    public class Pane { public Pages Pages { get; set; } = new Pages(); }
    public class Panes : StubCollection<Pane> { }
    public class Page { public Breaks Breaks { get; set; } = new Breaks(); }
    public class Pages : StubCollection<Page> { }
    public class Break { Range range = new Range(); public Range Range { get => range.Fresh(); set => range = value; } }
    public class Breaks : StubCollection<Break> { }

    public enum WdAlertLevel { wdAlertsNone = 0, wdAlertsMessageBox = -2, wdAlertsAll = -1 }

    public enum WdBorderType
    {
        wdBorderTop = -1, wdBorderLeft = -2, wdBorderBottom = -3, wdBorderRight = -4, wdBorderHorizontal = -5,
        wdBorderVertical = -6, wdBorderDiagonalDown = -7, wdBorderDiagonalUp = -8
    }

    public enum WdColorIndex
    {
        wdAuto = 0, wdNoHighlight = 0, wdBlack = 1, wdBlue = 2, wdTurquoise = 3, wdBrightGreen = 4, wdPink = 5,
        wdRed = 6, wdYellow = 7, wdWhite = 8, wdDarkBlue = 9, wdTeal = 10, wdGreen = 11, wdViolet = 12,
        wdDarkRed = 13, wdDarkYellow = 14, wdGray50 = 15, wdGray25 = 16, wdClassicRed = 72, wdClassicBlue = 120,
        wdByAuthor = -1
    }

    public enum WdColor
    {
        wdColorAutomatic = -16777216, wdColorBlack = 0, wdColorWhite = 16777215, wdColorRed = 255,
        wdColorBrightGreen = 65280, wdColorBlue = 16711680, wdColorYellow = 65535, wdColorTurquoise = 16776960,
        wdColorPink = 16711935, wdColorDarkRed = 128, wdColorGreen = 32768, wdColorDarkBlue = 8388608,
        wdColorTeal = 8421376, wdColorViolet = 8388736, wdColorDarkYellow = 32896, wdColorGray25 = 12632256,
        wdColorGray50 = 8421504
    }

    public enum WdFieldType
    {
        wdFieldEmpty = -1, wdFieldNumPages = 26, wdFieldDate = 31, wdFieldPage = 33, wdFieldEmbed = 58,
        wdFieldIncludePicture = 67, wdFieldHyperlink = 88
    }

    public enum WdInlineShapeType
    {
        wdInlineShapeEmbeddedOLEObject = 1, wdInlineShapeLinkedOLEObject = 2, wdInlineShapePicture = 3,
        wdInlineShapeLinkedPicture = 4, wdInlineShapeOLEControlObject = 5, wdInlineShapeHorizontalLine = 6,
        wdInlineShapePictureHorizontalLine = 7, wdInlineShapeLinkedPictureHorizontalLine = 8,
        wdInlineShapePictureBullet = 9, wdInlineShapeScriptAnchor = 10, wdInlineShapeOWSAnchor = 11,
        wdInlineShapeChart = 12, wdInlineShapeDiagram = 13, wdInlineShapeLockedCanvas = 14,
        wdInlineShapeSmartArt = 15, wdInlineShapeWebVideo = 16
    }

    public enum WdLineStyle
    {
        wdLineStyleNone = 0, wdLineStyleSingle = 1, wdLineStyleDot = 2, wdLineStyleDashSmallGap = 3,
        wdLineStyleDashLargeGap = 4, wdLineStyleDashDot = 5, wdLineStyleDashDotDot = 6, wdLineStyleDouble = 7,
        wdLineStyleTriple = 8, wdLineStyleThinThickSmallGap = 9, wdLineStyleThickThinSmallGap = 10,
        wdLineStyleThinThickThinSmallGap = 11, wdLineStyleThinThickMedGap = 12, wdLineStyleThickThinMedGap = 13,
        wdLineStyleThinThickThinMedGap = 14, wdLineStyleThinThickLargeGap = 15, wdLineStyleThickThinLargeGap = 16,
        wdLineStyleThinThickThinLargeGap = 17, wdLineStyleSingleWavy = 18, wdLineStyleDoubleWavy = 19,
        wdLineStyleDashDotStroked = 20, wdLineStyleEmboss3D = 21, wdLineStyleEngrave3D = 22,
        wdLineStyleOutset = 23, wdLineStyleInset = 24
    }

    public enum WdLineWidth
    {
        wdLineWidth025pt = 2, wdLineWidth050pt = 4, wdLineWidth075pt = 6, wdLineWidth100pt = 8,
        wdLineWidth150pt = 12, wdLineWidth225pt = 18, wdLineWidth300pt = 24, wdLineWidth450pt = 36,
        wdLineWidth600pt = 48
    }

    public enum WdListType
    {
        wdListNoNumbering = 0, wdListListNumOnly = 1, wdListBullet = 2, wdListSimpleNumbering = 3,
        wdListOutlineNumbering = 4, wdListMixedNumbering = 5, wdListPictureBullet = 6
    }

    public enum WdNoteNumberStyle
    {
        wdNoteNumberStyleArabic = 0, wdNoteNumberStyleUppercaseRoman = 1, wdNoteNumberStyleLowercaseRoman = 2,
        wdNoteNumberStyleUppercaseLetter = 3, wdNoteNumberStyleLowercaseLetter = 4, wdNoteNumberStyleSymbol = 9,
        wdNoteNumberStyleArabicFullWidth = 14, wdNoteNumberStyleNumberInCircle = 18, wdNoteNumberStyleGanada = 24,
        wdNoteNumberStyleChosung = 25
    }

    public enum WdOrientation { wdOrientPortrait = 0, wdOrientLandscape = 1 }

    public enum WdOriginalFormat { wdWordDocument = 0, wdOriginalDocumentFormat = 1, wdPromptUser = 2 }

    public enum WdPageNumberAlignment
    {
        wdAlignPageNumberLeft = 0, wdAlignPageNumberCenter = 1, wdAlignPageNumberRight = 2,
        wdAlignPageNumberInside = 3, wdAlignPageNumberOutside = 4
    }

    public enum WdPageNumberStyle
    {
        wdPageNumberStyleArabic = 0, wdPageNumberStyleUppercaseRoman = 1, wdPageNumberStyleLowercaseRoman = 2,
        wdPageNumberStyleUppercaseLetter = 3, wdPageNumberStyleLowercaseLetter = 4,
        wdPageNumberStyleArabicFullWidth = 14, wdPageNumberStyleNumberInCircle = 18, wdPageNumberStyleGanada = 24,
        wdPageNumberStyleChosung = 25
    }

    public enum WdPaperSize
    {
        wdPaper10x14 = 0, wdPaper11x17 = 1, wdPaperLetter = 2, wdPaperLetterSmall = 3, wdPaperLegal = 4,
        wdPaperExecutive = 5, wdPaperA3 = 6, wdPaperA4 = 7, wdPaperA4Small = 8, wdPaperA5 = 9, wdPaperB4 = 10,
        wdPaperB5 = 11, wdPaperCustom = 41
    }

    public enum WdParagraphAlignment
    {
        wdAlignParagraphLeft = 0, wdAlignParagraphCenter = 1, wdAlignParagraphRight = 2,
        wdAlignParagraphJustify = 3, wdAlignParagraphDistribute = 4, wdAlignParagraphJustifyMed = 5,
        wdAlignParagraphJustifyHi = 7, wdAlignParagraphJustifyLow = 8, wdAlignParagraphThaiJustify = 9
    }

    public enum WdSaveFormat
    {
        wdFormatDocument = 0, wdFormatTemplate = 1, wdFormatText = 2, wdFormatRTF = 6, wdFormatHTML = 8,
        wdFormatXML = 11, wdFormatXMLDocument = 12, wdFormatDocumentDefault = 16, wdFormatPDF = 17,
        wdFormatXPS = 18, wdFormatFlatXML = 19
    }

    public enum WdSaveOptions { wdDoNotSaveChanges = 0, wdSaveChanges = -1, wdPromptToSaveChanges = -2 }

    public enum WdTextureIndex
    {
        wdTextureNone = 0, wdTexture5Percent = 50, wdTexture10Percent = 100, wdTexture20Percent = 200,
        wdTexture25Percent = 250, wdTexture30Percent = 300, wdTexture40Percent = 400, wdTexture50Percent = 500,
        wdTexture60Percent = 600, wdTexture70Percent = 700, wdTexture75Percent = 750, wdTexture80Percent = 800,
        wdTexture90Percent = 900, wdTextureSolid = 1000
    }

    public enum WdWrapType
    {
        wdWrapSquare = 0, wdWrapTight = 1, wdWrapThrough = 2, wdWrapNone = 3, wdWrapFront = 3, wdWrapTopBottom = 4,
        wdWrapBehind = 5, wdWrapInline = 7
    }

    public enum XlChartType
    {
        xlArea = 1, xlLine = 4, xlPie = 5, xlBubble = 15, xlColumnClustered = 51, xlColumnStacked = 52,
        xlColumnStacked100 = 53, xl3DColumnClustered = 54, xl3DColumnStacked = 55, xl3DColumnStacked100 = 56,
        xlBarClustered = 57, xlBarStacked = 58, xlBarStacked100 = 59, xl3DBarClustered = 60, xlLineStacked = 63,
        xlLineMarkers = 65, xlPieExploded = 69, xl3DArea = -4098, xl3DColumn = -4100, xl3DLine = -4101,
        xl3DPie = -4102, xlDoughnut = -4120, xlRadar = -4151, xlXYScatter = -4169
    }
}
