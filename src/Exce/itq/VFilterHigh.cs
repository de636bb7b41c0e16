/*
 * Writes the advanced-filter results into four child rows: the top-left positions of the criteria
 * and extract blocks, then sExtract0 and sExtract as text values.
 */
using System;
using Microsoft.Office.Interop.Excel;

namespace WELTERIX.Exce.itq {
 [Serializable]
 public class VFilterHigh : WELTERIX.Exce.VFilterHigh {
  public override void rin_filterHigh (TDivi _di0) {
   TDivi _d;
   
   _d = _di0.prow ("조건 범위");
   _d.knQuota = 10; 
   _d.ko_divi = blocCriteria.posiLeto.s_Posi;
   
   _d = _di0.prow ("복사 위치");
   _d.knQuota = 10; 
   _d.ko_divi = blocExtract.posiLeto.s_Posi;
   
   _d = _di0.prow ("테이터");
   _d.knQuota = 10;
   _d.eAbnor = TDivi.eAbnorma.text;
   _d.ko_divi = sExtract0;
   
   _d = _di0.prow ("조건");
   _d.knQuota = 20;
   _d.eAbnor = TDivi.eAbnorma.text; 
   _d.ko_divi = sExtract;
   }
  }
 }
