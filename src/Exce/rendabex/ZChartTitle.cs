/*
 * Writes the chart title text and its format rows. The font row is always written, while fill and
 * shadow rows are added only when those values are non-null.
 */
using System;
using System.Windows.Forms;
using Microsoft.Office.Interop.Excel;

namespace WELTERIX.Exce.rendabex {
 [Serializable]
 public class ZChartTitle : WChartTitle {
  public override void drin_chartTi (TDivi _di) {
   TDivi _dd;
   _dd = _di.prow ("내용");
   _dd.eAbnor = TDivi.eAbnorma.text;
   _dd.ko_divi = s_chartTi;
   TDivi _d;
   _d = _di.prow ("서식");
   _d.prow ("글꼴").ko_divi = ufont_chartTi.ca_font ();
   if (caFill_charTi != null) {
    _d.prow ("채우기").ko_divi = caFill_charTi;
    }
   if (sShadow_chartTi != null) {
    _d.prow ("그림자").ko_divi = sShadow_chartTi;
    }
   }
  }
 }
