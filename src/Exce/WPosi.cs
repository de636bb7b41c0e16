/*
 * Holds one 1-based cell position as row and column numbers plus matching A1 text, and rebuilds
 * the text from the numbers after each setter. Code that writes m_nRow or m_nCol directly must
 * call s0_Posi() afterwards to keep s_Posi in step.
 */
using Microsoft.Office.Interop.Excel;
using System;

namespace WELTERIX.Exce
{
    [Serializable]
    //default 생성자를 가정하고 기본적인 행열 관계식을 만든 다음, A1값을 산출하는 형식임 
    public class WPosi {
        public WPosi() { }

        public WPosi(int _nRow, int _nCol) {
            s0_Posi(_nRow, _nCol);
        }

        public WPosi(string _s) {
            this.s1_Posi(_s);
        }

        public int m_nRow;  //1-based index
        public int m_nCol;  //1-based index

        public string s_Posi;  //Position string, A1, etc.

        public override bool Equals(object obj) {
            WPosi posi = obj as WPosi;
            if (posi == null) {
                return false;
            }
            if (this.m_nRow != posi.m_nRow)
                return false;
            if (this.m_nCol != posi.m_nCol)
                return false;
            return true;
        }

        public void Eat_posi(Range _range) {
            s0_Posi(_range.Row, _range.Column);
        }

        /// <summary>
        /// -1 leaves that coordinate unchanged, which the WBlock edge setters rely on.
        /// </summary>
        public void s0_Posi(int _nRow, int _nCol) {
            if (_nRow != -1)
                m_nRow = _nRow;
            if (_nCol != -1)
                m_nCol = _nCol;
            s0_Posi();
        }

        public void s0_Posi(WPosi _po) {
            this.m_nRow = _po.m_nRow;
            this.m_nCol = _po.m_nCol;
            s0_Posi();
        }

        public void s0_Posi() {
            // Uses one character per column: column 3, row 5 gives "C5".
            char cCC = (char)(m_nCol - 1 + 65);
            s_Posi = cCC.ToString() + m_nRow.ToString();
        }

        public void s1_Posi(string _s) {
            // The first character is the column and the rest is the row, so "C12" gives column 3,
            // row 12; a non-numeric rest makes Int32.Parse throw.
            char cF = _s[0];
            m_nCol = cF - 65 + 1;

            string sVC = _s.Substring(1);
            this.m_nRow = Int32.Parse(sVC);

            s0_Posi();
        }

        public static WPosi gPosiRange(Range _range) {
            WPosi posi = new WPosi();
            posi.s0_Posi(_range.Row, _range.Column);
            return posi;
        }
    }
}
