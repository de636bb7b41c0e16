/*
 * Models a rectangle of Excel cells by two 1-based corners, each kept in a WPosi. A block is set
 * from reference text, from another block, from a position, from numbers or from an Interop Range.
 * It grows by merging, or by selfFoster, which widens it while neighbouring worksheet cells hold
 * values. Other members read borders, column widths and values cell by cell through the worksheet
 * and the Qa helpers. WNamedRange pairs a workbook name with the block parsed from its reference.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.Serialization.Formatters.Binary;
using System.Security.Cryptography;
using System.Web;
using System.Windows.Forms;
using Microsoft.Office.Interop.Excel;
using System.Runtime.CompilerServices;
using Microsoft.CSharp.RuntimeBinder;

namespace WELTERIX.Exce
{
    //셀(Cell)들의 무리를 블록이라고 한다....
    [Serializable]
    public class WBlock {
        /// <summary>
        /// The merge, containment and size members treat posiLeto as the top-left corner (smallest
        /// row and column) and posiRibo as the bottom-right corner.
        /// </summary>
        public WPosi posiLeto = new WPosi();
        public WPosi posiRibo = new WPosi();

        /// <summary>
        /// Excluded from binary serialization, so it is null after deserialization while the corner
        /// positions survive.
        /// </summary>
        [NonSerialized]
        public Range xRange_bloc;
        public string sSheet_bloc;
        //이 셀은 어떤 시트에 있는건지 알 수가 없네말이지....

        public int knLeft_bloc {
            get {
                return this.posiLeto.m_nCol;
            }
            set {
                // -1 tells WPosi.s0_Posi to keep the row, so only the column changes and the A1
                // text is rebuilt.
                this.posiLeto.s0_Posi(-1, value);
                //convert to string....
            }
        }

        public int knTop_bloc {
            get {
                return this.posiLeto.m_nRow;
            }
            set {
                this.posiLeto.s0_Posi(value, -1);
                //convert to string....
            }
        }

        public int knRigh_bloc {
            get {
                return this.posiRibo.m_nCol;
            }
            set {
                this.posiRibo.s0_Posi(-1, value);
                //convert to string....
            }
        }

        public int knBott_bloc {
            get {
                return this.posiRibo.m_nRow;
            }
            set {
                this.posiRibo.s0_Posi(value, -1);
                //convert to string....
            }
        }

        /// <summary>
        /// False until both corners have had their A1 text built; a new block has null text.
        /// </summary>
        public bool kbValid_bloc {
            get {
                if (this.posiLeto.s_Posi == null)
                    return false;
                if (this.posiRibo.s_Posi == null)
                    return false;

                return true;
            }
        }

        /// <summary>
        /// This is an inclusive count: columns 2 to 4 give 3, whereas g2nWidt_block returns the
        /// plain difference, 2.
        /// </summary>
        public int knWidth_block {
            get {
                return this.posiRibo.m_nCol - this.posiLeto.m_nCol + 1;
            }
        }

        public int knHeigh_block {
            get {
                return this.posiRibo.m_nRow - this.posiLeto.m_nRow + 1;
            }
        }

        public WBlock() { }

        //기반축 내부를 홅어, 테두리를 탐지한다. 탐지만 한다. 
        public void selfFoster(_Worksheet _ws) {
            // Grows outward in four passes: up, down, left and right. Each pass steps one line out
            // while that line has a value among the few cells checked, then steps back to the last
            // filled line. The corners change only at the end.
            int nC9;

            //real up border.
            WPosi poun = new WPosi();
            Range xra0 = null;
            int nRowS = this.knTop_bloc;
            for (; ; ) {
                // Upward growth stops at row 1; nRowS stays 1 there with no step back.
                if (nRowS < 2)
                    break;

                nRowS--;  //1-based index.
                bool bTrue = false;
                int nErro = 0;
                // A line counts as filled when one of at most five cells has a non-null Value2,
                // starting at the left column and stopping before the right column. For a
                // one-column block this loop runs zero times, so the block never grows vertically.
                for (nC9 = this.knLeft_bloc; nC9 < this.knRigh_bloc; nC9++) {
                    poun.s0_Posi(nRowS, nC9);
                    xra0 = _ws.Range[poun.s_Posi, Missing.Value];
                    if (xra0.Value2 != null) {
                        bTrue = true;
                        break;
                    }
                    nErro++;
                    if (nErro >= 5)
                        break;
                }//bftop........... for....... 

                // Example: top row 5, rows 4 and 3 filled, row 2 empty. nRowS reaches 2, finds
                // nothing, and steps back to 3.
                if (!bTrue) {
                    nRowS++;
                    break;
                }
            }

            //real down border.
            int nRowE = knBott_bloc;
            // Downward and rightward growth have no limit here and continue while each new line is
            // filled.
            for (; ; ) {
                nRowE++;
                bool bTrue = false;
                int nErro = 0;
                for (nC9 = this.knLeft_bloc; nC9 < this.knRigh_bloc; nC9++) {
                    poun.s0_Posi(nRowE, nC9);
                    xra0 = _ws.Range[poun.s_Posi, Missing.Value];
                    if (xra0.Value2 != null) {
                        bTrue = true;
                        break;
                    }
                    nErro++;
                    if (nErro >= 5)
                        break;
                }//lf_btm1

                if (!bTrue) {
                    nRowE--;
                    break;
                }
            }

            //real left border....
            int nCS = this.knLeft_bloc;
            for (; ; ) {
                if (nCS < 2)
                    break;
                nCS--;   //1-based index
                bool bTrue = false;
                int nErro = 0;
                // Scans the original rows, not nRowS to nRowE, because the corners update only at
                // the end; a one-row block never grows sideways.
                for (int nR9 = this.knTop_bloc; nR9 < this.knBott_bloc; nR9++) {
                    poun.s0_Posi(nR9, nCS);
                    xra0 = _ws.Range[poun.s_Posi, Missing.Value];
                    if (xra0.Value2 != null) {
                        bTrue = true;
                        break;
                    }
                    nErro++;
                    if (nErro >= 5)
                        break;
                }
                if (!bTrue) {
                    nCS++;
                    break;
                }
            }

            int nCE = this.knRigh_bloc;
            for (; ; ) {
                nCE++;
                bool bTrue = false;
                int nErro = 0;
                for (int nR9 = this.knTop_bloc; nR9 < this.knBott_bloc; nR9++) {
                    poun.s0_Posi(nR9, nCE);
                    xra0 = _ws.Range[poun.s_Posi, Missing.Value];
                    if (xra0.Value2 != null) {
                        bTrue = true;
                        break;
                    }
                    nErro++;
                    if (nErro >= 5)
                        break;
                }
                if (!bTrue) {
                    nCE--;
                    break;
                }
            }

            this.s0_block(nRowS, nCS, nRowE, nCE);   //wir da geht ein...
        }

        public override string ToString() {
            return "[" + this.posiLeto.s_Posi + ":" + this.posiRibo.s_Posi + "]";
        }

        public override bool Equals(object obj) {
            WBlock bloc = obj as WBlock;
            if (bloc == null) {
                return false;
            }
            // Only corner rows and columns are compared; the sheet name and the stored Range play
            // no part.
            if (!this.posiLeto.Equals(bloc.posiLeto))
                return false;
            if (!this.posiRibo.Equals(bloc.posiRibo))
                return false;
            return true;
        }


        public bool s0_block(string _s) {
            //breakdown...
            // Range(""); PAFill2L( A1:I2;0;;0;;;0;0;0;-1;)

            int schc = _s.IndexOf('!');
            // Text before '!' becomes sSheet_bloc, and only the rest is parsed.
            if (schc >= 0) {
                sSheet_bloc = _s.Substring(0, schc);
                _s = _s.Substring(schc + 1);
            }

            //A one-cell ... there can be no $.
            if (_s.IndexOf('$') < 0) {
                // With no '$' at all, the method returns false before touching the corners, so
                // they keep their previous values.
                return false;                                               //one cell has no coordination....
            } else {
                // Example: "$A$1:$C$5" splits into "", "A", "1:", "C", "5". The first letter of
                // element 1 gives column 1, and only one column letter is read per corner.
                string[] liss = _s.Split(new char[] { '$' });
                char cCC = liss[1][0];
                this.posiLeto.m_nCol = cCC - 65 + 1;
                // A single cell such as "$B$7" yields three elements, giving row 7 and both
                // corners at B7.
                if (liss.Length < 4) {
                    posiLeto.m_nRow = Int32.Parse(liss[2]);
                    posiRibo.m_nCol = posiLeto.m_nCol;
                    posiRibo.m_nRow = posiLeto.m_nRow;
                } else {
                    // Drops the trailing ':' of, for example, "1:" before parsing the top row.
                    string sRo0 = liss[2].Remove(liss[2].Length - 1);
                    posiLeto.m_nRow = Int32.Parse(sRo0);

                    char cEn = liss[3][0];
                    posiRibo.m_nCol = cEn - 65 + 1;

                    string sRiRo0 = liss[4];
                    posiRibo.m_nRow = Int32.Parse(sRiRo0);
                }
            }//else .... 

            // The fields were written directly above, so the A1 text must be rebuilt here;
            // otherwise s_Posi would keep old values for ToString and kbValid_bloc.
            posiLeto.s0_Posi();
            posiRibo.s0_Posi();
            return true;
        }

        public void s0_block(WBlock _bl) {
            this.posiLeto.s0_Posi(_bl.posiLeto);
            this.posiRibo.s0_Posi(_bl.posiRibo);
        }

        public void s0_block(WPosi _po) {
            this.posiLeto.s0_Posi(_po);
            this.posiRibo.s0_Posi(_po);
        }

        public void s0_block(int _nR0, int _nC0, int _nR1, int _nC1) {
            posiLeto.s0_Posi(_nR0, _nC0);
            posiRibo.s0_Posi(_nR1, _nC1);
        }

        public void s0_block(string _s0, string _s1) {
            posiLeto.s1_Posi(_s0);
            posiRibo.s1_Posi(_s1);
        }

        public void s0_block(Range _yra) {
            xRange_bloc = _yra;

            // Example: a range starting at B3 with 2 rows and 3 columns gives rows 3 to 4 and
            // columns 2 to 4, that is, B3:D4.
            int nR1 = _yra.Row;
            int nC1 = _yra.Column;
            int nR2 = _yra.Row + _yra.Rows.Count - 1;
            int nC2 = _yra.Column + _yra.Columns.Count - 1;
            s0_block(nR1, nC1, nR2, nC2);
        }
        public bool gbIn_block(WPosi _po) {
            // All four edges are inclusive, so a position on a border row or column counts as
            // inside.
            if (posiRibo.m_nRow < _po.m_nRow)
                return false;
            if (posiRibo.m_nCol < _po.m_nCol)
                return false;
            if (_po.m_nRow < posiLeto.m_nRow)
                return false;
            if (_po.m_nCol < posiLeto.m_nCol)
                return false;
            return true;
        }

        //resize rectangle....
        public void Merge_block(WBlock _bl) {
            // Takes the smaller top-left and the larger bottom-right coordinates, so B2:C3 merged
            // with A3:D4 becomes the bounding rectangle A2:D4.
            if (this.posiLeto.m_nRow > _bl.posiLeto.m_nRow)
                this.posiLeto.m_nRow = _bl.posiLeto.m_nRow;
            if (this.posiLeto.m_nCol > _bl.posiLeto.m_nCol)
                this.posiLeto.m_nCol = _bl.posiLeto.m_nCol;

            if (this.posiRibo.m_nRow < _bl.posiRibo.m_nRow)
                this.posiRibo.m_nRow = _bl.posiRibo.m_nRow;
            if (this.posiRibo.m_nCol < _bl.posiRibo.m_nCol)
                this.posiRibo.m_nCol = _bl.posiRibo.m_nCol;

            this.posiLeto.s0_Posi();
            this.posiRibo.s0_Posi();
        }

        //resize rectangle....
        public void Merge_block(WPosi _po) {
            // Grows just enough to contain the position: B2:C3 with D1 becomes B1:D3, and a
            // position already inside changes nothing.
            if (this.posiLeto.m_nRow > _po.m_nRow)
                this.posiLeto.m_nRow = _po.m_nRow;
            if (this.posiLeto.m_nCol > _po.m_nCol)
                this.posiLeto.m_nCol = _po.m_nCol;

            if (this.posiRibo.m_nRow < _po.m_nRow)
                this.posiRibo.m_nRow = _po.m_nRow;
            if (this.posiRibo.m_nCol < _po.m_nCol)
                this.posiRibo.m_nCol = _po.m_nCol;

            this.posiLeto.s0_Posi();
            this.posiRibo.s0_Posi();
        }

        public int g2nWidt_block() {
            int nWidt = posiRibo.m_nCol - posiLeto.m_nCol;
            return nWidt;
        }
        public int g2nHeig_block() {
            int nHeig = posiRibo.m_nRow - posiLeto.m_nRow;
            return nHeig;
        }
        public static string gsRangBlock(Range _range) {
            object o0;
            // Any exception while reading Value2 makes the method return null instead of a
            // reference.
            try {
                o0 = _range.Value2;
            } catch {
                return null;
            }

            int na = _range.Row - 1;
            int nb = _range.Column - 1;
            int nr = 0, nc = 0;
            if (o0 != null) {
                // A multi-cell Value2 is a 2-D array whose lengths give the row and column counts,
                // and a scalar means one cell. Null leaves both counts at 0, which puts the second
                // corner one row up and one column left of the first. A 2x3 range at B3 yields
                // "B3D4", with no separator.
                if (o0 is ICollection) {
                    object[,] ova = (object[,])o0;

                    nr = ova.GetLength(0);
                    nc = ova.GetLength(1);
                } else {
                    nr = 1;
                    nc = 1;
                }
            }
            WPosi lef = new WPosi(na + 1, nb + 1);
            WPosi rib = new WPosi(na + nr, nb + nc);
            return lef.s_Posi + rib.s_Posi;
        }
        public bool gbNeighborBottom(WBlock _m) {
            // True only when _m starts on the row right below this block's bottom and spans
            // exactly the same left and right columns.
            if ((this.knBott_bloc + 1) != _m.knTop_bloc)
                return false;
            if (this.knLeft_bloc != _m.knLeft_bloc)
                return false;
            if (this.knRigh_bloc != _m.knRigh_bloc)
                return false;
            return true;
        }


        public void g0caBorder(ref CArray _ca, XlBordersIndex _xbo, _Worksheet _ws) {
            WPosi poun = new WPosi();
            string sOne = null;
            // Top and bottom edges walk each column of that row inclusively, and left and right
            // edges walk each row of that column; any other border index adds nothing.
            if ((_xbo == XlBordersIndex.xlEdgeTop) ||
                (_xbo == XlBordersIndex.xlEdgeBottom)) {
                int nRow;
                if (XlBordersIndex.xlEdgeTop == _xbo)
                    nRow = this.knTop_bloc;
                else
                    nRow = this.knBott_bloc;

                int nCeS = this.knLeft_bloc;
                int nCeE = this.knRigh_bloc;
                for (int nCe = nCeS; nCe <= nCeE; nCe++) {
                    poun.s0_Posi(nRow, nCe);
                    // Adds one text per cell from Qa.gsBorder, read through a one-cell Range, in
                    // walking order.
                    sOne = Qa.gsBorder(_ws.Range[poun.s_Posi, poun.s_Posi].Borders[_xbo]);
                    _ca.yAdd_carray(sOne);
                }
            } else if ((_xbo == XlBordersIndex.xlEdgeLeft) || (_xbo == XlBordersIndex.xlEdgeRight)) {
                int nCe;
                if (XlBordersIndex.xlEdgeLeft == _xbo)
                    nCe = this.knLeft_bloc;
                else
                    nCe = this.knRigh_bloc;
                int nRoS = this.knTop_bloc;
                int nRoE = this.knBott_bloc;

                for (int n = nRoS; n <= nRoE; n++) {
                    poun.s0_Posi(n, nCe);
                    sOne = Qa.gsBorder(_ws.Range[poun.s_Posi, poun.s_Posi].Borders[_xbo]);
                    _ca.yAdd_carray(sOne);
                }
            }
        }

        public CArray gcaBorder(_Worksheet _ws, params XlBordersIndex[] _eParam) {
            //XlLineStyle --> 가지런한 선, 가지런하지 않은 선, 다른 선과 오버랩되거나, 겹쳐보이거나... 
            //XlBorderWeight i.e. Border Weight
            //Color --> 문서 전체에 대한 색깔 인덱스 보유 --> 예를 들어, 10번째이다.
            //ColorIndex --> 블록 전체에 대한 색깔 인덱스 보유.
            CArray caRes = new CArray(true);
            // Edges are appended to one CArray in argument order, for example all top cells before
            // all left cells.
            foreach (XlBordersIndex xbo in _eParam)
                this.g0caBorder(ref caRes, xbo, _ws);
            return caRes;
        }

        public static void rinBulk(TDivi _di, string _sSeed, short _nQuot, bool _bCrit, _Worksheet _ws) {
            _di.knQuota = _nQuot;
            _di.nScript = 1;
            WBlock bloc = null;
            // With _bCrit, the block is found from the seed text and remembered in oDest_divi.
            // Otherwise the block stored there earlier is reused, so an earlier call or assignment
            // must have set it.
            if (_bCrit) {
                bloc = Qa.gBlockFrSeed1(_sSeed, _ws);
                _di.oDest_divi = bloc;
            } else {
                bloc = (WBlock)_di.oDest_divi;
            }
            _di.ko_divi = Qa.gsValueBloc(bloc, _ws, false);
        }

        public CArray gcaWidth_bloc(_Worksheet _ws) {
            CArray ra = new CArray(true);
            for (int nC1 = this.knLeft_bloc; nC1 <= this.knRigh_bloc; nC1++) {
                // Converts the column number to a letter by char arithmetic, one letter per
                // column: 1 gives 'A' and 3 gives 'C'.
                char ca1 = (char)(nC1 - 1 + 65);
                ra.yAdd_carray(Qa.gsWidthCol(ca1.ToString(), _ws));
            }
            return ra;
        }

        public Range gxRangePure(_Worksheet _ws) {
            string sRow1 = this.knTop_bloc.ToString();
            // Returns the first cell of the top row, scanning left to right through the right
            // column, whose Value2 is non-null; returns null when all of them are empty.
            for (int nC1 = this.knLeft_bloc; nC1 <= this.knRigh_bloc; nC1++) {
                char ca1 = (char)(nC1 - 1 + 65);
                string sNam = ca1.ToString() + sRow1;
                Range ran = _ws.Range[sNam, Missing.Value];
                if (ran.Value2 != null)
                    return ran;
            }
            return null;
        }
    }

    //이름범위...
    [Serializable]
    public class WNamedRange {
        public WNamedRange() { }

        public string m_s_NamedRange;
        //"Crit_rang"

        public WBlock xBlock_NamedRange;


        //이름범위이니, List 인덱스에 대해서, 순번을 매겨줄 수가 없으니......
        public void Eat_NamedRange(Name _na) {
            // Keeps the workbook name and parses its RefersTo text into a new block. When that
            // text holds no '$', s0_block returns false and the block keeps unset corners, so
            // kbValid_bloc is false.
            this.m_s_NamedRange = _na.Name;
            string s0=_na.RefersTo;
            this.xBlock_NamedRange = new WBlock();
            this.xBlock_NamedRange.s0_block(s0);
        }
    }
}
