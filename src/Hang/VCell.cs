/*
 * Parses a table cell from XML: its address and span, its paragraph text and its border fill.
 * Cells with diagonal borders are reported to the owning table's caSlash list.
 */
using System;
using System.Xml;
using System.Windows;

namespace WELTERIX.Hang
{
    /// <summary>
    /// Cell.
    /// </summary>
    [Serializable()]
    public class VCell : WELTERIX.VCell
    {
        [NonSerialized()]
        private VTable table_cell = null;
        public USentence sente_cell = null;

        public VBorderfill borderfill_cell = null;
        public string sFormula = null;

        public VCell(XmlNode _no, VTable _table)
        {
            this.table_cell = _table;
            // The cell is registered as the land's current cell before its paragraph is parsed.
            Qa.landCurr.cellCurr = this;
            nRow_cell = Qa.gnAttri(_no, "RowAddr");
            nCol_cell = Qa.gnAttri(_no, "ColAddr");

            int nn = (byte)Qa.gnAttri(_no, "RowSpan");
            // A span above 1 sets the last row; for example, RowAddr 2 with RowSpan 3 gives
            // nRow1_cell 4. Otherwise nRow1_cell keeps its inherited value, and columns work the
            // same way.
            if(nn > 1)
            {
                nRow1_cell = nRow_cell + nn - 1;
            }

            nn = (byte)Qa.gnAttri(_no, "ColSpan");
            if(nn > 1)
            {
                nCol1_cell = this.nCol_cell + nn - 1;
            }

            XmlNode no = (XmlNode)_no["PARALIST"];
            sente_cell = new USentence(no);
            // Empty text leaves sente_cell null, so readers must check for null.
            if (sente_cell.s_paul.Length < 1)
            {
                sente_cell = null;
            }
            else
            {
                sente_cell.s_paul = sente_cell.s_paul.Trim();
            }

            string sFill = _no.Attributes["BorderFill"].Value;
            u0Borderfill(sFill, true);
        }

        /// <summary>
        /// Builds one string from the cell's ToString, with '/' added for a slash and '\' for a
        /// backslash. When both diagonals are set, both parts are included. The string is added to
        /// the table only when at least one diagonal is set, and table_cell must be set by then.
        /// </summary>
        public void u0Borderfill(string _s, bool _bAll)
        {
            borderfill_cell = new VBorderfill(_s);
            
            string sAdd = null;
            if (borderfill_cell.sSlash_border != "0") sAdd += this.ToString() + "/";
            
            if (borderfill_cell.sBackSlash_border != "0") sAdd += this.ToString() + "\\";
            
            if(sAdd != null)
            {
                table_cell.caSlash.yAdd_carray(sAdd);
            }
        }
    }
}
