/*
 * Accumulates fill, line weight, text and font across a group of shapes, one call per shape.
 */
using System;


using PP = Microsoft.Office.Interop.PowerPoint;
using Core = Microsoft.Office.Core;

namespace WELTERIX.Powe
{
    [Serializable]
    public class ZFigureJail
    {
        public int nCoun_figure;
        public CArray carrFill = new CArray(true);
        public CArray carrWeight = new CArray(true);

        public string s_fiJail;
        public CArray carrFont_fiJail = new CArray(true);
        public CArray carrSizeFont_fiJail = new CArray(true);

        public void eat_fiJail(PP.Shape _sh)
        {
            nCoun_figure ++;
            carrFill.yAdd_carray(Qa.gcaFill(_sh));

            // A hidden line is recorded as "없음", so every shape adds one weight entry.
            if (_sh.Line.Visible == Core.MsoTriState.msoTrue)
            {
                object wei = _sh.Line.Weight;
                carrWeight.yAdd_carray(wei);
            }
            else
            {
                carrWeight.yAdd_carray("없음");
            }

            if (_sh.TextFrame.HasText == Core.MsoTriState.msoTrue)
            {
                // Each text is followed by ", ", giving "A, B, " for two shapes; font name and
                // size come from the whole text range.
                string sText = Qa.gsText(_sh.TextFrame);
                if (sText != null)
                {
                    s_fiJail += sText + ", ";
                }
                PP.Font font = _sh.TextFrame.TextRange.Font;
                carrFont_fiJail.yAdd_carray(font.Name);
                carrSizeFont_fiJail.yAdd_carray(font.Size);
            }
        }
    }
}
