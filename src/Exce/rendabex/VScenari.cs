/*
 * Writes the scenario name, changing-cell and result lists from VScenario into three child rows of
 * the given TDivi.
 */
using System;
using Microsoft.Office.Interop.Excel;

namespace WELTERIX.Exce.rendabex {
 [Serializable]
 public class VScenari : VScenario {
  public void rin_scena (TDivi _di) {
   _di.prow ("시나리오 이름").ko_divi = caName_scena;
   _di.prow ("변경 셀").ko_divi = caChangingCells;
   _di.prow ("결과").ko_divi = caValu_scena;
   }
  }
 }
