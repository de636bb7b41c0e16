/*
 * Reads the formulas of the block between posiLeto and posiRibo, matches them against a reference
 * land's fleshFormu through cook_flesh, and writes the formula group into _di, returning false
 * when nothing usable is found.
 */
using WELTERIX.Exce.diat;

using Excel = Microsoft.Office.Interop.Excel;

namespace WELTERIX.Exce.rendabex
{
    [System.Serializable]
    public class VFleshFormu : VFleshBloc
    {
        public bool eat_fleshFormu(TDivi _di, Excel._Worksheet _ws, VLand _lanc)
        {
            VFleshFormu fleshFormu_previ = null;
            // With a reference land that has no fleshFormu, false is returned before the sheet is
            // read.
            if (_lanc != null)
            {
                fleshFormu_previ = _lanc.fleshFormu;
                if (fleshFormu_previ == null)
                    return false;
            }
            Excel.Range oRange = _ws.Range[this.posiLeto.s_Posi, this.posiRibo.s_Posi];
            this.eatFormula(oRange);
            this.cook_flesh(fleshFormu_previ);

            Qsmelt qs_p = this.gqBlocOne(xeViscera.formula);
            if (qs_p == null)
                return false;
            // Without a reference land, a group of fewer than two formula entries also counts as
            // failure.
            if (_lanc == null && qs_p.Count < 2)
                return false;
            this.sDivi_flesh(_di, qs_p, xeViscera.formula);
            return true;
        }

    }
}
