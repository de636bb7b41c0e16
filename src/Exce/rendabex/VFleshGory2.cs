/*
 * Fills the ggDivi(0, 1, ...) group for one worksheet, comparing with _mC when given. It records
 * the merge state at C1, the characters of the block value that pass tatf.gnTypeChar, and the
 * first cell comment; then, after the block is set with s0_block and read with eat_flesh and
 * cook_flesh, it adds number format, fill colour, alignment, merge and border nodes.
 */
using Excel = Microsoft.Office.Interop.Excel;

using WELTERIX.Exce.diat;

namespace WELTERIX.Exce.rendabex
{
    [System.Serializable]
    public class VFleshGory2 : VFleshBloc
    {

        /// <summary>
        /// Stays null unless some character qualifies, which keeps the 한자 node from being added.
        /// </summary>
        private string sIdeogra;

        public void eat_fleshGory2(Excel._Worksheet _ws, VFleshGory2 _mC)
        {

            TDivi di_p = VLand.bob.ggDivi(0, 1, "기본작업-2");
            di_p.knQuota = 10;
            di_p.kb_shareQuo = true;

            ZMerge zm = new ZMerge();
            zm.eat_zmerge(di_p, _ws, "C1");

            TDivi di_ta;

            WBlock cb_Base = null;
            // Only without _mC is the block seeded from B7 and stored in oDest_divi; with _mC,
            // whatever oDest_divi already holds is used, and a null block ends the method.
            if (_mC == null)
            {
                di_p.oDest_divi = Qa.gBlockFrSeed("B7", _ws);
            }
            cb_Base = (WBlock)di_p.oDest_divi;
            if (cb_Base == null)
                return;

            this.s0_block(cb_Base);
            this.s0va_block();
            string s_val = Qa.gsValueBloc(this, _ws, false);

            if (s_val != null)
            {
                foreach (char _c in s_val)
                {
                    // Characters for which gnTypeChar returns 10 are appended one by one to
                    // sIdeogra.
                    if (tatf.gnTypeChar(_c) == 10)
                        sIdeogra += _c.ToString();
                }
            }
            if (sIdeogra != null)
            {
                di_ta = di_p.prow("한자");
                di_ta.ko_divi = this.sIdeogra;
            }

            // The break means at most the first comment in _ws.Comments is recorded.
            foreach (Excel.Comment _c in _ws.Comments)
            {
                di_ta = di_p.prow("메모 삽입");
                WBlock cb_p = new WBlock();
                cb_p.s0_block(_c.Shape.TopLeftCell);
                di_ta.prow("위치").ko_divi = cb_p.posiLeto.s_Posi;
                TDivi di_2 = di_ta.prow("내용");
                di_2.eAbnor = TDivi.eAbnorma.text;
                WBox wb_p = new WBox();
                wb_p.eat_wbox(_c.Shape);
                di_2.ko_divi = wb_p.s_wbox;
                di_ta.prow("보이기").ko_divi = _c.Visible;
                break;
            }
            this.bita[2] = true;
            this.bita[4] = true;
            this.bita[5] = true;

            this.eat_flesh(_ws);
            this.cook_flesh(_mC);
            this.cookMerge();

            di_ta = di_p.prow("표시형식");
            // When sDivi_flesh returns true the number format node is removed again.
            if (this.sDivi_flesh(di_ta, xeViscera.numbeForma))
            {
                di_p.yRemove(di_ta);
            }

            Qsmelt qs_p = this.gqBlocOne(xeViscera.fillColo);
            if (qs_p != null)
            {
                di_ta = di_p.prow("색채우기");
                sDivi_flesh(di_ta, qs_p, xeViscera.fillColo);
            }

            qs_p = this.gqBlocOne(xeViscera.alignme);
            if (qs_p != null)
            {
                di_ta = di_p.prow("정렬");
                this.sDivi_flesh(di_ta, qs_p, xeViscera.alignme);
            }

            if (this.caMerge.Count > 0)
            {
                di_ta = di_p.prow("셀 병합");
                this.sDiviMerge(di_ta);
            }

            di_ta = di_p.prow("테두리");
            Qa.sDiviBorder(di_ta, this.xRange_bloc.Borders);

        }
    }
}
