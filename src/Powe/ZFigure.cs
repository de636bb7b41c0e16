/*
 * Accumulates a count across shapes, along with each shape's fill array and the text of shapes
 * that have any.
 */
using System;


using PP = Microsoft.Office.Interop.PowerPoint;
using Core = Microsoft.Office.Core;

namespace WELTERIX.Powe
{
    [Serializable]
    public class ZFigure
    {
        public int nCoun_figure;

        public CArray carrFill = new CArray(true);

        public CArray caText_figure = new CArray(false,true);

        public ZFigure()
        {
            caText_figure.kb_trimText = true;
            caText_figure.kb_proliferate = true;
        }

        public virtual bool eat_figure(PP.Shape _sh)
        {
            // 개수
            nCoun_figure ++;
            // 면의 질감, 테두리 : 나눠있다
            CArray ca = Qa.gcaFill(_sh);
            carrFill.yAdd_carray(ca);

            // 내용 입력, 내용이 있을 때에만
            if (_sh.HasTextFrame == Core.MsoTriState.msoTrue && _sh.TextFrame.HasText == Core.MsoTriState.msoTrue)
            {
                string sText = Qa.gsText(_sh.TextFrame);
                if (sText != null)
                {
                    caText_figure.yAdd_carray(sText);
                }
            }
            return true;
        }
    }
}
