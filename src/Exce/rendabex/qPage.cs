/*
 * Reads the print area and the first page's footers, then writes both as rows under one
 * page-layout row.
 */
using System;
using Microsoft.Office.Interop.Excel;

namespace WELTERIX.Exce.rendabex {
 [Serializable]
 public class qPage {
  public string printArea;
  public string footer;
  public bool eat_qpage (PageSetup _pageSetup) {
   printArea = _pageSetup.PrintArea;
   if (printArea != null) {
    // Removes absolute-reference markers, so "$A$1:$F$20" becomes "A1:F20".
    printArea = printArea.Replace ("$", "");
    }
   // Only the first page is read; when there are no pages, footer keeps its earlier value.
   foreach (Page _page in _pageSetup.Pages) {
    footer = "하단 - 왼쪽:" + _page.LeftFooter.Text + ", ";
    footer += "가운데:" + _page.CenterFooter.Text + ", ";
    footer += "오른쪽:" + _page.RightFooter.Text;
    break;
    }
   return true;
   }
  
  public void drink (TDivi _di) {
   TDivi _dd = _di.prow ("페이지 레이아웃");
   _dd.knQuota = 5;
   _dd.kb_shareQuo = true;
   _dd.prow ("인쇄영역").ko_divi = printArea;
   _dd.prow ("페이지 번호 표시").ko_divi = footer;
   }
  }
 }
