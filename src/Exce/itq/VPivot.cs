/*
 * Provides another set of pivot, subtotal and chart-title writers for the same TDivi tree, each
 * with its own weights. VPivot reads the label text of the pivot's column and row ranges during
 * eat_pivot. drink_pivit then writes columns, rows, data, position and options as separate
 * sections.
 */
using System;
using Microsoft.Office.Interop.Excel;

#pragma warning disable 219
namespace WELTERIX.Exce.itq {
  [Serializable]
  public class VPivot:WELTERIX.Exce.VPivot
  { public string sDataColu;
    public string sDataRow;
    //---------------------------------------------------------------------------------------
    public override void eat_pivot(PivotTable _pi)
    { base.eat_pivot(_pi);
      bMergeLabels  = _pi.MergeLabels;
      try
      { this.sDataColu=Qa.gsMatrixZz(_pi.ColumnRange.Value2,false,1,0,0); 
        // The two calls differ only in the source range and the final argument.
        this.sDataRow =Qa.gsMatrixZz(_pi.RowRange.Value2   ,false,1,0,1);
      }
      catch
      {
      }
    }               //eat_pivot
    //---------------------------------------------------------------------------------------
    public override void drink_pivit(TDivi _di0)
    { TDivi di=_di0.prow("열");
      di.knQuota=10;
      di.ggmDaug(0, "이름").ko_divi=wFieldCol.caName_field;
      di.prow("내용-그룹화").ko_divi=this.sDataColu;
      //
      di=_di0.prow("행");
      di.knQuota=10;
      di.ggmDaug(0, "이름").ko_divi=wFieldRow.caName_field;
      di.prow("내용").ko_divi=this.sDataRow;              
      //
      di=_di0.prow("데이타");
      di.knQuota=15;
      di.prow("이름").ko_divi  =caData_pivot;
      //
      di=_di0.prow("위치");
      di.knQuota=10;
      di.ko_divi  =posi_pivot.s_Posi;
      //     
      di=_di0.prow("레이블 병합");
      di.knQuota=10;
      di.ko_divi  =this.bMergeLabels;
      //
      di=_di0.prow("빈셀 표시");
      di.knQuota=10;
      di.ko_divi  =sNullString;
      //
      di=_di0.prow("행의 총합계 보이기");
      di.knQuota=5;
      di.ko_divi  =oRowGrand;
       
      di=_di0.prow("셀 서식");
      di.knQuota=5;
      // Number format is written only when flesh_pivot exists.
      if(this.flesh_pivot!=null)
      { this.flesh_pivot.sDivi_flesh(di, xeViscera.numbeForma);
      }
      
    }            //drink_pivit
    //-----------------------------------------------------------------------------------------
  }              //class VPivot
  //--------------------------------------------------------------------------------
  [Serializable]
  public class ZBloSubto:WELTERIX.Exce.VBloSubto
  { public override void rin_bloSubt(TDivi _di0, params short[] _param)
    { base.rin_bloSubt(_di0, 10, 10, 40, 15);  //ZBloSubto
    }
  }
  //--------------------------------------------------------------------------------
  /// <summary>
  /// 차트 제목 파헤치기 
  /// </summary>
  /// ZChartTitle
  [Serializable]
  public class ZChartTitle:WELTERIX.Exce.WChartTitle
  {
    public override void drin_chartTi(WELTERIX.TDivi _di)
    { 
      // The whole title node is weighted 20 with kb_shareQuo set, and each child is weighted 5.
      _di.knQuota=20;
      _di.kb_shareQuo=true;

      TDivi di=_di.prow("내용");
      di.knQuota=5;
      di.eAbnor=WELTERIX.TDivi.eAbnorma.text;
      di.ko_divi=this.s_chartTi;
      //
      di=_di.prow("글꼴");
      di.knQuota=5;
      this.ufont_chartTi.sDivi_font(di);
      //
      di=_di.prow(" ");
      di.knQuota=5;
      di.prow("테두리").ko_divi=this.xLine_chartTi;
      if(this.sShadow_chartTi!=null)
      { di.prow("그림자").ko_divi=this.sShadow_chartTi;
      }
      // Fill is written only when it holds at least one entry.
      if(this.caFill_charTi!=null && this.caFill_charTi.Count>0)
      { di.prow("채우기").ko_divi=this.caFill_charTi;
      }
    }
  }
  //------------------------------------------
  /// <summary>
  /// 작업 추출 1  
  /// </summary>
  [Serializable]
  public class ZWork1
  { //---------------------------------------------------
  }
}
#pragma warning restore 219
