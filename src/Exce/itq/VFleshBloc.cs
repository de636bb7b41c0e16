/*
 * Reads a worksheet cell block's formatting, formulas, validation and conditional formats and
 * writes them into a TDivi tree. Both methods take an earlier land. When one is given, its
 * matching block becomes the reference passed to cook_flesh; if that land has no such block, the
 * method returns without writing. eat_blocc writes the full set of rows, while eatFill_blocc
 * writes only fill colour.
 */
using System;
using System.Reflection;
using Microsoft.Office.Interop.Excel;

namespace WELTERIX.Exce.itq {
 [Serializable]
 public class VFleshBloc : WELTERIX.Exce.VFleshBloc {
  string sPosiDestValidation, sValidation;
  public void eat_blocc (_Worksheet _ws, TDivi _d0, VLand _lanc) { // _lanc은 이전 마당
   VFleshBloc _dostz = null;
   if (_lanc != null) {
    _dostz = _lanc.blocCellItq;
    if (_dostz == null) {
     return;
     }
    }
   TDivi _d = _d0.prow ("모든 데이터의 서식");
   TDivi _dd = _d.prow ("글꼴");
   _dd.knQuota = 10;
   TDivi _dda;
   Range _rg = _ws.Range[posiLeto.s_Posi, posiRibo.s_Posi];
   _dda = _dd.prow ("이름");
   object _o = WELTERIX.UFont.gsFontName (_rg.Font);
   // When no font name is found for the range, the method returns with only the empty font rows
   // written.
   if (_o == null) {
    return;
    }
   _dda.ko_divi = _o;
   _dda = _dd.prow ("크기");
   _dda.ko_divi = WELTERIX.UFont.goFontSize (_rg.Font);
   eatFormula (_rg);
   bita[4] = true;
   bita[2] = true;
   bita[3] = true;
   bita[5] = true; // 채우기 무시
   eat_flesh (_ws);
   cook_flesh (_dostz);
   int _ir = knHeigh_block, _ic = knWidth_block;
   for (int _ir0 = 0; _ir0 < _ir; _ir0++) {
    for (int _ic0 = 0; _ic0 < _ic; _ic0++) {
     VCell _cl = aayyCell[_ir0, _ic0];
     if (_cl != null) {
      Range _rg0 = _ws.Range[_cl.r_Posi.s_Posi, Missing.Value];
      // On the first land, the first cell whose Validation.Formula1 read does not throw supplies
      // both the formula and its position. Later lands read the formula only at the position the
      // earlier land stored, so every pass reads the same cell.
      if (_dostz == null) {
       if (sPosiDestValidation == null) {
        try {
         sValidation = _rg0.Validation.Formula1;
         sPosiDestValidation = _cl.r_Posi.s_Posi;
         } catch { }
        }
       } else if (_dostz.sPosiDestValidation != null && _dostz.sPosiDestValidation == _cl.r_Posi.s_Posi) {
       try {
        sValidation = _rg0.Validation.Formula1;
        } catch { }
       }
      }
     }
    }
   _dd = _d.prow ("맞춤");
   _dd.knQuota = 10;
   sDivi_flesh (_dd, xeViscera.alignme);
   _d = _d0.prow ("테두리 지정");
   _d.knQuota = 10;
   Qa.sDiviBorder (_d, _rg.Borders);
   _d = _d0.prow ("색 채우기");
   _d.knQuota = 10;
   sDivi_flesh (_d, xeViscera.fillColo);
   _d = _d0.prow ("표시형식");
   _d.knQuota = 20;
   sDivi_flesh (_d, xeViscera.numbeForma);
   _d = _d0.prow ("유효성 검사 - 영역");
   _d.knQuota = 10;
   // Only the first land records the validation cell as this row's destination.
   if (_dostz == null) {
    _d.oDest_divi = sPosiDestValidation;
    }
   _d.ko_divi = sValidation;
   _d = _d0.prow ("함수");
   _d.knQuota = 120;
   _d.kb_shareQuo = true;
   sDivi_flesh (_d, xeViscera.formula);
   _d = _d0.prow ("조건부 서식");
   _d.knQuota = 20;
   sDiviCondi_flesh (_d);
   }
  
  public void eatFill_blocc (_Worksheet _ws, TDivi _d0, VLand _lanc) {
   VFleshBloc _dostz = null;
   if (_lanc != null) {
    _dostz = _lanc.blocFillFilter;
    if (_dostz == null) {
     return;
     }
    }
   Range _rg = _ws.Range[posiLeto.s_Posi, posiRibo.s_Posi];
   bita[4] = true;
   eat_flesh (_ws);
   cook_flesh (_dostz);
   TDivi _d = _d0.prow ("색 채우기");
   _d.knQuota = 15;
   sDivi_flesh (_d, xeViscera.fillColo);
   }
  }
 }
