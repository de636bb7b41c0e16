/*
 * Collects macro-bearing shapes from a worksheet and writes each one's details as rows. eatt_macr
 * keeps one ZMacro for each shape whose eatt_macro returns true, in shape order.
 */
using System;
using System.Collections;
using Microsoft.Office.Core;
using Microsoft.Office.Interop.Excel;

namespace WELTERIX.Exce.rendabex {
 [Serializable]
 public class ZMacro : WELTERIX.Exce.ZMacro {
  public static ArrayList eatt_macr (_Worksheet _ws) {
   ArrayList _ra = new ArrayList ();
   foreach (Shape _sh in _ws.Shapes) {
    ZMacro _zm = new ZMacro ();
    if (_zm.eatt_macro (_sh)) {
     _ra.Add (_zm);
     }
    }
   return _ra;
   }
  
  // 문자열로 정리함
  public void ring_macro (TDivi _di) {
   TDivi _dd;
   _dd = _di.prow ("이름");
   _dd.knQuota = 1;
   _dd.ko_divi = caOnAction;
   _dd = _di.prow ("도형");
   _dd.knQuota = 4;
   _dd.prow ("도형명").ko_divi = caType_macro;
   _dd.prow ("위치").ko_divi = caLocation; // 좌상단 위치와 크기
   _dd.prow ("크기").ko_divi = caSize_macro;
   // Text, alignment and font rows appear only for shapes with at least one text entry.
   if (caText_box.Count > 0) {
    _dd.prow ("텍스트 입력").ko_divi = caText_box;
    _dd.prow ("맞춤").ko_divi = twoAlign_box;
    _dd.prow ("글꼴").ko_divi = ufont_box.ca_font ();
    }
   }
  }
 }
