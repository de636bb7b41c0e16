/*
 * Reads text-bearing shapes from a worksheet and writes what it found into a TDivi tree.
 * eat_boxText visits every shape. Text effects and auto shapes have their type, text, font, fill,
 * shadow, block and live shape recorded, and they set kb_eated_box. Pictures only raise
 * bHasPicture. Each later matching shape overwrites the scalar fields, so the last one wins.
 * rin_boxText only copies those fields into rows under "제목" and "그림복사", so it must run after
 * eat_boxText.
 */
using System;
using Microsoft.Office.Core;
using Microsoft.Office.Interop.Excel;

namespace WELTERIX.Exce.itq {
 [Serializable]
 public class VBoxText : ZFigur {
  /// <summary>
  /// The live Excel shape is excluded from serialization, so it is null in a deserialized copy.
  /// </summary>
  [NonSerialized]
  public Shape xShape_vbox; // 복원된 개체
  public Object sType_box;
  public Object oShadow_box;
  public CArray caFill_box;
  bool bHasPicture;
  public WBlock bloc_box;

  public bool kb_eated_box {
   get { return egg_box[0]; }
   set { egg_box[0] = value;}
   }
  
  public virtual void eat_boxText (_Worksheet ws) {
   foreach (Shape _sh in ws.Shapes) {
    MsoShapeType _et_0 = _sh.Type;
    bool _b_0 = false;
    if (_et_0 == MsoShapeType.msoTextEffect) {
     sType_box = "워드아트";
     _b_0 = true;
     } else if (_et_0 == MsoShapeType.msoAutoShape) {
     // Auto shapes whose name begins with "WordArt" take the same WordArt path as text effects.
     if (_sh.Name.StartsWith ("WordArt")) {
      sType_box = "워드아트";
      } else {
      sType_box = tatf.gsAutoShape (_sh.AutoShapeType);
      }
     _b_0 = true;
     } else if (_et_0 == MsoShapeType.msoPicture) {
     bHasPicture = true;
     }
    if (_b_0) {
     if ((string) sType_box == "워드아트") {
      TextEffectFormat _te = null;
      _te = _sh.TextEffect;
      twoAlign_box.oWidth = tatf.gsEnum (_te.Alignment);
      caText_box.yAdd_carray (_te.Text);
      ufont_box.eat_font (_te);
      caFill_box = Qa.gcaFill (_sh);
      } else {
      eat_zfigur (_sh);
      caFill_box = Qa.gcaFill (_sh);
      }
     oShadow_box = _sh.Shadow.Type;
     bloc_box = Qa.gBlockShape (_sh);
     xShape_vbox = _sh;
     kb_eated_box = true;
     }
    }
   }
  
  public virtual void rin_boxText (TDivi div0) {
   TDivi div1 = div0.prow ("제목");
   TDivi div = div1.prow ("모양");
   div.knQuota = 5;
   div.prow ("타입").ko_divi = sType_box;
   div.prow ("그림자").ko_divi = oShadow_box;
   div = div1.prow ("내용");
   div.knQuota = 5;
   div.nScript = 1;
   div.ko_divi = caText_box;
   div = div1.prow ("글꼴");
   div.knQuota = 5;
   ufont_box.sDivi_font (div);
   div.prow ("채우기").ko_divi = caFill_box;
   TDivi div2 = div0.prow ("그림복사");
   div2.knQuota = 10;
   div2.ko_divi = bHasPicture;
   }
  
  System.Collections.BitArray egg_box = new System.Collections.BitArray (16);
  }
 }
