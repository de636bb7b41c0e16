/*
 * Extracts the text and a font summary from a shape's text frame and keeps the frame for later
 * reads.
 */
using System;


using Core = Microsoft.Office.Core;
using PP = Microsoft.Office.Interop.PowerPoint;
using Draw = System.Drawing;
using Drawing2 = System.Collections.Generic;

namespace WELTERIX.Powe
{
    [Serializable]
    public class VTextRome
    {
        public string sText;
        public string sFont;

        [NonSerialized]
        public PP.TextFrame ytextFrame;

        public bool eat_textRome(PP.Shape _sh)
        {
            // For a table, only the text frame of cell (1,1) is read.
            if (_sh.Type == Core.MsoShapeType.msoTable)
            {
                PP.Table ta = _sh.Table;
                PP.Cell ce = ta.Cell(1,1);
                ytextFrame = ce.Shape.TextFrame;
            }
            else
            {
                // A picture, a movie or an OLE object has no text frame.
                if (_sh.HasTextFrame != Core.MsoTriState.msoTrue) { return false; }
                ytextFrame = _sh.TextFrame;
            }

            return eat_textRome(ytextFrame);
        }

        /// <summary>
        /// Returns false when the frame has no text or its text is empty; ytextFrame is set only by
        /// the shape overload, not by this one.
        /// </summary>
        public bool eat_textRome(PP.TextFrame _fr)
        {
            // 내용, 글꼴, 단락 간격(줄 간격), 글머리 기호 및 번호 매기기
            if (_fr.HasText != Core.MsoTriState.msoTrue) { return false; }
            PP.TextRange teran = _fr.TextRange;
            sText = teran.Text;
            if (sText.Length < 1) { return false; }
            sFont = Qaa.gsFont(teran);

            return true;
        }
    }
}
