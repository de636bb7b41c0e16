// Stand-in for Microsoft Excel's object model (Microsoft.Office.Interop.Excel): shapes, text and fills.
using Microsoft.Office.Core;

namespace Microsoft.Office.Interop.Excel
{
    public class Shape
    {
        public string Name { get; set; }
        public MsoShapeType Type { get; set; }
        public MsoAutoShapeType AutoShapeType { get; set; }
        public string AlternativeText { get; set; }
        public string OnAction { get; set; } = "";
        public float Left { get; set; }
        public float Top { get; set; }
        public float Width { get; set; }
        public float Height { get; set; }
        public int ZOrderPosition { get; set; }
        public Range TopLeftCell { get; set; }
        public Range BottomRightCell { get; set; }
        public FillFormat Fill { get; set; } = new FillFormat();
        public LineFormat Line { get; set; } = new LineFormat();
        public ShadowFormat Shadow { get; set; } = new ShadowFormat();
        public TextFrame TextFrame { get; set; } = new TextFrame();
        public TextEffectFormat TextEffect { get; set; }
        public OLEFormat OLEFormat { get; set; }
    }
    public class Shapes : StubCollection<Shape> { }

    public class ColorFormat
    {
        public int RGB { get; set; }
    }
    public class FillFormat
    {
        public MsoTriState Visible { get; set; }
        public MsoFillType Type { get; set; }
        public MsoPresetTexture PresetTexture { get; set; }
        public MsoGradientStyle GradientStyle { get; set; }
        public MsoPatternType Pattern { get; set; }
        public ColorFormat ForeColor { get; set; } = new ColorFormat();
        public ColorFormat BackColor { get; set; } = new ColorFormat();
    }
    public class LineFormat
    {
        public MsoTriState Visible { get; set; }
        public MsoLineDashStyle DashStyle { get; set; }
        public float Weight { get; set; }
        public ColorFormat ForeColor { get; set; } = new ColorFormat();
    }
    public class ShadowFormat
    {
        public MsoShadowType Type { get; set; }
    }
    public class TextFrame
    {
        public XlHAlign HorizontalAlignment { get; set; } = XlHAlign.xlHAlignLeft;
        public XlVAlign VerticalAlignment { get; set; } = XlVAlign.xlVAlignTop;
        public string Text { get; set; }
        public Font Font { get; set; } = new Font();
        public Characters Characters(object Start = null, object Length = null)
        {
            string t = Text ?? "";
            int s = Range.Absent(Start) ? 1 : System.Convert.ToInt32(Start);
            int n = Range.Absent(Length) ? t.Length - s + 1 : System.Convert.ToInt32(Length);
            s = System.Math.Max(1, System.Math.Min(s, t.Length + 1));
            n = System.Math.Max(0, System.Math.Min(n, t.Length - s + 1));
            return new Characters { Text = t.Substring(s - 1, n), Font = Font };
        }
    }
    public class Characters
    {
        public string Text { get; set; }
        public Font Font { get; set; } = new Font();
    }
    public class TextEffectFormat
    {
        public string Text { get; set; }
        public string FontName { get; set; }
        public float FontSize { get; set; }
        public MsoTriState FontBold { get; set; }
        public MsoTriState FontItalic { get; set; }
        public MsoTextEffectAlignment Alignment { get; set; }
    }
    public class OLEFormat
    {
        public object Object { get; set; }
    }
    public class Comment
    {
        public Shape Shape { get; set; } = new Shape { Type = MsoShapeType.msoComment };
        public bool Visible { get; set; }
    }
    public class Comments : StubCollection<Comment> { }
}
