/*
 * Adds pivot layout and table-style details to the base pivot reader and writes them as extra rows
 * after the base rows.
 */
using System;
using Microsoft.Office.Interop.Excel;

namespace WELTERIX.Exce.rendabex {
 [Serializable]
 public class VPivot : WELTERIX.Exce.VPivot {
  public XlLayoutRowType layoutRow;
  public string style;
  public Object rowHeaderStyle;
  public Object rowStripeStyle;
  public Object colHeaderStyle;
  public Object colStripeStyle;
  
  public override void eat_pivot (PivotTable pi) {
   base.eat_pivot (pi);
   // Any failing read ends the block silently. Fields after the failure keep their defaults, while
   // earlier ones keep what was read.
   try {
    layoutRow = pi.LayoutRowDefault;
    style = pi.TableStyle2.NameLocal;
    rowHeaderStyle = pi.ShowTableStyleRowHeaders;
    rowStripeStyle = pi.ShowTableStyleRowStripes;
    colHeaderStyle = pi.ShowTableStyleColumnHeaders;
    colStripeStyle = pi.ShowTableStyleColumnStripes;
    } catch { }
   }
  
  public override void drink_pivit (TDivi _di0) {
   base.drink_pivit (_di0);
   TDivi _di;
   _di = _di0.prow ("보고서 필터");
   _di.ko_divi = pageField;
   _di = _di0.prow ("스타일");
   _di.ko_divi = style;
   _di = _di0.prow ("위치");
   _di.ko_divi = posi_pivot.s_Posi;
   _di = _di0.prow ("보고서 레이아웃");
   _di.ko_divi = layoutRow;
   _di = _di0.prow ("행의 총합계 보이기");
   _di.ko_divi = oRowGrand;
   _di = _di0.prow ("열의 총합계 보이기");
   _di.ko_divi = columnGrand;
   _di = _di0.prow ("셀 서식");
   // The number-format row is created even when flesh_pivot is null, but then it stays empty.
   if (flesh_pivot != null) {
    flesh_pivot.sDivi_flesh (_di, xeViscera.numbeForma);
    }
   }
  }
 }
