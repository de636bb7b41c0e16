/*
 * Reads the merged title block grown from a seed cell and writes its text, merge block, alignment
 * and font; when there is no merged block, nothing is written.
 */
using System;
using System.Reflection;
using Microsoft.CSharp.RuntimeBinder;
using Microsoft.Office.Interop.Excel;

namespace WELTERIX.Exce.rendabex {
 public class ZMerge {
  public void eat_zmerge (TDivi _di0, _Worksheet _ws, string _sSeed) {
   WBlock _wb_blocMerge = Qa.gBlocMerge (_ws.Range[_sSeed, Missing.Value]);
   if (_wb_blocMerge == null) {
    return;
    }
   TDivi _d00 = _di0.prow ("제목, 셀 병합");
   // Excel keeps a merged area's value and format in its top-left cell, so that cell is the one
   // read.
   Range _rg = _ws.Range[_wb_blocMerge.posiLeto.s_Posi, Missing.Value];
   TDivi _d0 = _d00.prow ("제목, 병합");
   TDivi _d = _d0.prow ("내용");
   _d.eAbnor = TDivi.eAbnorma.text;
   _d.ko_divi = _rg.Value2;
   _d0.prow ("병합").ko_divi = _wb_blocMerge;
   
   TDivi _dd = _d00.prow ("맞춤, 글꼴");
   _dd.prow ("맞춤").ko_divi = Qa.gsEnumHoriAlign (_rg);
   WELTERIX.Exce.ZMerge.rinFont (_dd.prow ("글꼴"), _rg.Font);
   }
  }
 }
