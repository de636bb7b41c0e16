/*
 * Writes the advanced filter into _di0 as four child nodes: the posiLeto positions of blocCriteria
 * and blocExtract, then sExtract0 and sExtract as nodes with eAbnor set to text.
 */
using System;

using WELTERIX.Exce;
using Excel = Microsoft.Office.Interop.Excel;
using xExcel = Microsoft.Office.Interop.Excel;

namespace WELTERIX.Exce.rendabex
{
    [Serializable]
    public class VFilterHigh : WELTERIX.Exce.VFilterHigh
    {
        public override void rin_filterHigh(TDivi _di0)
        {
            _di0.prow("조건 위치").ko_divi = this.blocCriteria.posiLeto.s_Posi;
            _di0.prow("출력 위치").ko_divi = this.blocExtract.posiLeto.s_Posi;
            TDivi di_p = _di0.prow("테이터");
            di_p.eAbnor = TDivi.eAbnorma.text;
            di_p.ko_divi = this.sExtract0;
            TDivi di_1 = _di0.prow("조건");
            di_1.eAbnor = TDivi.eAbnorma.text;
            di_1.ko_divi = this.sExtract;
        }
    }
}
