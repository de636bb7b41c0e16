/*
 * Keeps in wbox0 the first shape whose WBox reading gives a non-null s_wbox, tagged with
 * Qa.gsTypeShape; when no shape matches, wbox0 is left as it was.
 */
using System;
using Microsoft.Office.Interop.Excel;

namespace WELTERIX.Exce.itq {
 [Serializable]
 public class QBoxText {
  public WBox wbox0, wbox1;
  public QBoxText () {
   }
  
  public void eat_qboxte (Shapes _shs) {
   foreach (Shape _sh in _shs) {
    wbox1 = new WBox ();
    wbox1.eat_wbox (_sh);
    if (wbox1.s_wbox != null) {
     wbox1.sType_wbox = Qa.gsTypeShape (_sh);
     wbox0 = wbox1;
     break;
     }
    }
   }
  }
 }
