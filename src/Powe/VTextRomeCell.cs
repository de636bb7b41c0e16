/*
 * Extends VTextRome with a table cell frame's vertical anchor and paragraph alignment, which
 * VTable compares against the root land's table.
 */
using System;


using Core = Microsoft.Office.Core;
using PP = Microsoft.Office.Interop.PowerPoint;

namespace WELTERIX.Powe
{
    [Serializable]
    public class VTextRomeCell : VTextRome
    {
        public PP.PpParagraphAlignment xAlignment;
        public Core.MsoVerticalAnchor xVerticalAnchor;

        public VTextRomeCell() { }

        /// <summary>
        /// The text result is ignored, so anchor and alignment are recorded and true is returned
        /// even for an empty cell.
        /// </summary>
        public bool eat_textRomeCell(PP.TextFrame _fr)
        {
            eat_textRome(_fr);
            xVerticalAnchor = _fr.VerticalAnchor;
            xAlignment = _fr.TextRange.ParagraphFormat.Alignment;
            return true;
        }
    }
}
