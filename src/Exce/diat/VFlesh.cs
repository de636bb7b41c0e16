/*
 * Reads formatting and structure from the worksheets of an Excel workbook and writes it into a
 * TDivi tree as labelled child nodes that carry values in ko_divi and weights in knQuota.
 * VLand.Eat_Root is the entry point: it visits each worksheet and picks a handler by pivot-table
 * count and sheet name, such as subtotal, auto or advanced filter, macro shape, scenario, work
 * extraction or pivot table. Each handler first reads the sheet and then writes through its rin,
 * ring, drink or drin method. The VLand fields zmacro, vscena and zwork0 make each of those
 * handlers run once per Eat_Root, and results held by the kRooc_Root land are passed to later
 * extractions as references. Charts are handled after all sheets, through eatChart and the ZChart
 * that NewChart returns.
 */
using System;
using Microsoft.Office.Interop.Excel;

#pragma warning disable 219
namespace WELTERIX.Exce.diat {               
  /// <summary>
  /// Extracts the cell formatting of one block. eatt_flesh must run before drink on the same
  /// instance, because drink reads yran, which only eatt_flesh sets.
  /// </summary>
  [Serializable]
  public class VFlesh:VFleshBloc
  { public int               nHeightRow;      //
    /// <summary>
    /// Range from posiLeto to posiRibo. It is not serialized, so a deserialized instance has no
    /// range until eatt_flesh runs again.
    /// </summary>
    [NonSerialized]private Range                yran;           //
    //---------------------------------------------------------------------------------------
    /// <summary>
    /// Flesh 추출
    /// </summary>
    /// <param name="_ws">워크시트</param>
    /// <param name="_di">위치 TDivi</param>
    public void eatt_flesh(_Worksheet _ws, TDivi _di)
    { VLand land=((WELTERIX.Exce.VLand)WELTERIX.VLand.land).kRooc_Root as VLand;
      WBlock      wbloc=null;
      // With no such root, the block bounds are computed from seed cell C5 on this sheet. With a
      // root, oDest_divi must already hold a WBlock.
      if (land==null)
      { _di.oDest_divi =Qa.gBlockFrSeed("C5", _ws);//추출 경계 정하기
      }
      // If the destination is not a WBlock, nothing is extracted and no fields change.
      wbloc=_di.oDest_divi as WBlock;
      if (wbloc==null)
      { return ;
      }
      // Both block setups run before yran is built from posiLeto and posiRibo.
      s0_block(wbloc);//VBlock
      s0va_block();   //VBlock
      VFlesh          vFlesh0=null;
      // With a root land, its zwork0.flesh_work0 is the reference handed to cook_flesh, and the
      // method stops before reading the sheet if there is none. Without a root land, vFlesh0 stays
      // null.
      if (land!=null)
      { if (land.zwork0!=null)
        { vFlesh0 =land.zwork0.flesh_work0;
        }
        if (vFlesh0==null)
        { return ;
        }
      }
      yran = _ws.Range[posiLeto.s_Posi, posiRibo.s_Posi];
      // A failed height conversion is ignored, and nHeightRow keeps its previous value, which is 0
      // on a new object.
      try
      { nHeightRow=(int)((Convert.ToDouble(yran.Height)/knHeigh_block)+0.5);
      }
      catch
      {
      }
      eatFormula(yran);//VBlock
      //서식 정보 일부만
      bita[4] = true;   //
      bita[2] = true;   //
      bita[3] = true;   //
      bita[5] = true;   //
      bita[6] = true;   //
      // The order matters: read the sheet, then combine with the reference, then apply merges.
      eat_flesh(_ws);
      cook_flesh(vFlesh0);
      //
      cookMerge();//VBlock

    }//eatt_flesh
    //-----------------------------------------------------------------------------------------
    public void drink(TDivi _di)
    { 
      TDivi di0=_di.prow("서식");
      //
      TDivi di=di0.prow("셀 서식");
      //
      TDivi di_abnor=di.prow("테두리 지정");
      // Borders, merge, fill, font and number format each get weight 2.
      di_abnor.knQuota=2;
      Qa.sDiviBorder(di_abnor, this.yran.Borders);//Qa
      TDivi di_1=di_abnor.prow("맞춤");
      // When sDivi_flesh returns true, the alignment child is removed again from the border node.
      if(this.sDivi_flesh(di_1, xeViscera.alignme))
      { di_abnor.yRemove(di_1);
      }
      //
      di_abnor=di.prow("셀 병합");
      di_abnor.knQuota=2;
      this.sDiviMerge(di_abnor);
      
      di_abnor=di.prow("색 채우기");
      di_abnor.knQuota=2;
      this.sDivi_flesh(di_abnor, xeViscera.fillColo);
      //
      di_abnor=di.prow("글꼴 서식");
      di_abnor.knQuota=2;
      this.sDivi_flesh(di_abnor, xeViscera.fontEffec);
      //
      di_abnor=di.prow("표시형식");
      di_abnor.knQuota=2;
      this.sDivi_flesh(di_abnor, xeViscera.numbeForma);

      di=di0.prow("조건부 서식");
      // Conditional formatting gets weight 5.
      di.knQuota=5;
      this.sDiviCondi_flesh(di);

      di=di0.prow("함수");
      // Formulas get weight 20, with kb_shareQuo set, and are written last.
      di.knQuota=20;
      di.kb_shareQuo=true;
      this.sDivi_flesh(di, xeViscera.formula);
    }//drink
    //-----------------------------------------------------------------------------------------
  }//class VFlesh
  //-----------------------------------------------------------------------------
  /// <summary>
  /// 땅 파헤치기 
  /// </summary>
  [Serializable]
  public class VLand:WELTERIX.Exce.VLand
  { public ZFleshMacro          zflesh7         ;//작업 추출 2
    /// <summary>
    /// Set by the first sheet that is neither a chart nor a scenario sheet. A later run reads its
    /// flesh_work0 as the reference for VFlesh.
    /// </summary>
    public ZWork0               zwork0          ;//작업 추출 3 ZWork0
    /// <summary>
    /// Replaced on every pivot sheet, so only the last pivot sheet's object stays here.
    /// </summary>
    public ZPivot               zpivot          ;//피벗 테이블 ZPivot
    /// <summary>
    /// Filled once, and at most once per run. After the loop it is created empty if a scenario
    /// sheet was seen but no summary sheet.
    /// </summary>
    private VScenario           vscena          ;//시나리오 VScenario
    /// <summary>
    /// Non-null after the first successful macro read, so later sheets skip the macro branch.
    /// </summary>
    private ZMacro              zmacro           ;//매크로 ZMacro
    //----------------------------------------------------------------------------
    /// <summary>
    /// 땅 파헤치기 
    /// </summary>
    public override bool Eat_Root()
    { vbEat_Root();
      //

      VLand            landCurr=(VLand)kRooc_Root;
      TDivi            divi, di;
      bool             baseInall=false;
      // Sheets without pivot tables are tested by name in order: subtotal (부분), then filter (필터),
      // then macro. Sheets with any pivot table go only to the pivot branch. For example, a sheet
      // named 부분합 with no pivot runs the subtotal extraction.
      foreach(_Worksheet ws_each in kOffice.x_workb.Worksheets)
      { string     sName=ws_each.Name;
        PivotTables  pivotTa=(PivotTables)ws_each.PivotTables(System.Reflection.Missing.Value);
      //
        if (pivotTa.Count<=0)//피벗 테이블
        { if(sName.Contains("부분"))
          { divi=VLand.bob.ggDivi(1, "부분 합");
            ZBloSubto        zBloSubto=new ZBloSubto();
            zBloSubto.eatSubtot(null, ws_each);//VBloSubto
            zBloSubto.rin_bloSubt(divi);//ZBloSubto
          }
          else if (sName.Contains("필터"))//필터
          { if(Qa.gCarAutoFilter(ws_each.AutoFilter)!=null)//자동
            { divi=VLand.bob.ggDivi(2, "자동필터");
              // The auto filter gets weight 32.
              divi.knQuota=32;
              divi.ko_divi=Qa.gCarAutoFilter(ws_each.AutoFilter);//Qa
            }
            else//고급
            { divi=VLand.bob.ggDivi(2, "고급필터");
              ZFilterHigh         zFilterHigh0=new ZFilterHigh();
              zFilterHigh0.Eat_filterHigh(ws_each);//VFilterHigh+
              zFilterHigh0.rin_filterHigh(divi);//ZFilterHigh
            }
          }
          else if(zmacro==null)
          { zmacro=new ZMacro();
            if(zmacro.eat_macro(ws_each))
            { ZFleshMacro thatFlesh=null;
              // The previous root's macro flesh becomes the reference. When it is null,
              // ZFleshMacro finds the bounds from cell C5.
              if (landCurr!=null)
              { thatFlesh=landCurr.zflesh7;
              }
              this.zflesh7=new ZFleshMacro();
              divi =VLand.bob.divi0_Land.prow("매크로");
              //
              zmacro.ring_macro(divi);//ZMacro
              //
              di=divi.prow("조건");
              // Macro conditions get weight 11, with kb_shareQuo set.
              di.knQuota=11;
              di.kb_shareQuo=true;
              this.zflesh7.eatt_zflesh7(ws_each,di, thatFlesh);//wFleshTable0, ZFleshMacro
              // A successful macro sheet skips the scenario and work checks below.
              continue;
            }
            else
            { zmacro=null;
            }
          }

          // Every non-pivot sheet that did not continue reaches this point, including subtotal and
          // filter sheets. baseInall records that any scenario sheet exists.
          if(sName.Contains("시나리"))//시나리오
          { baseInall=true;
            // Only a scenario summary sheet is read with karma, and only the first one.
            if (sName.Contains("시나리오 요약"))//시나리오
            { if (vscena == null)
              { divi =VLand.bob.divi0_Land.prow("시나리오");
                vscena=new VScenario();
                vscena.karma(ws_each);//VScenario
                vscena.rinDi_scena(divi);//VScenario
              }
            }
          }
          else if(!sName.Contains("차트"))
          { //작업 1 추출
            if (zwork0==null)
            { zwork0=new ZWork0(ws_each);
            }
          }
        }
       else
        { divi =VLand.bob.divi0_Land.prow("피벗 테이블");
          di=divi.prow("시트 이름");
          di.knQuota=8;
          di.eAbnor=TDivi.eAbnorma.text ;
          di.ko_divi=sName;
          //
          zpivot=new ZPivot();
          //
          zpivot.eat_pivot(pivotTa);// VPivot
          ZPivot zpivot0=null;
          if(landCurr!=null)
          { zpivot0=landCurr.zpivot;
          }
          // The earlier root's pivot, or null, is passed along for number formats.
          zpivot.eatNumbeForma(ws_each, zpivot0);//VPivot   
          //
          zpivot.drink_pivit(divi);//ZPivot
        }
      }
      //
      if (baseInall)
      { if(this.vscena==null)
        { divi =VLand.bob.divi0_Land.prow("시나리오");
          this.vscena=new VScenario();
          vscena.rinDi_scena(divi);//VScenario
        }
      }
      //
      eatChart();
      return true;
    }//Eat_Root
    //-----------------------------------------------------------------------------------------
    /// <summary>
    /// 차트 새로 생성 
    /// </summary>
    public override WELTERIX.Exce.VChart NewChart()
    { return new ZChart();//차트 차헤치기
    }
    //-----------------------------------------------------------------------------------------
  }//class VLand
  //--------------------------------------------------------------------------------
  [Serializable]
  public class ZBloSubto:WELTERIX.Exce.VBloSubto
  { public override void rin_bloSubt(TDivi _di0, params short[] _param)//[4, 4, 16, 6])
    { base.rin_bloSubt(_di0, 4, 4, 16, 6);//ZBloSubto
    }
  }
  //--------------------------------------------------------------------------------
  [Serializable]
  public class ZBoxText:WELTERIX.Exce.itq.VBoxText
  { private CArray                 caLine_boxText      ;//도형 
    /// <summary>
    /// The line data is captured only when the base found a shape. Otherwise caLine_boxText stays
    /// as it was, which is null on a new object.
    /// </summary>
    public override void eat_boxText(_Worksheet ws)
    { base.eat_boxText(ws);//VBoxText
      if(this.xShape_vbox!=null)
      { this.caLine_boxText=Qa.gcaLine(this.xShape_vbox);//Qa
      }
    }
    //-----------------------------------------------------------------------
    public override void rin_boxText(TDivi _di)
    { TDivi di=_di.prow("내용");
      di.eAbnor=TDivi.eAbnorma.text;
      di.ko_divi=caText_box;
      //
      di=_di.prow("모양");
      di.ko_divi=sType_box;
      //
      di=_di.prow("위치");
      di.ko_divi=bloc_box;
      //
      di=_di.prow("채우기");
      di.ko_divi=caFill_box;
      // Line data is stored as a child of the fill node, not as a sibling.
      di.prow("선").ko_divi=this.caLine_boxText;
      //
      di=_di.prow("글꼴");
      ufont_box.sDivi_font(di);
      //
      di=_di.prow("맞춤(도형 서식)");
      di.ko_divi=twoAlign_box;

    }//rinDi_ZBoxText
  }//ZBoxText
  //--------------------------------------------------------------------------------
  /// <summary>
  /// VChart 말파헤치기
  /// </summary>
  [Serializable]
  public class ZChart:VChart
  { public override WChartTitle NewChartTitle()
    { return new ZChartTitle();
    }
    //-----------------------------------------------------------------------
    /// <summary>
    /// 차트 파헤치기 
    /// </summary>
    /// <param name="_ch">Chart</param>
    /// <param name="_sSheet">이름</param>
    /// <param name="_ws">작업시트</param>
    /// <param name="_lac">VLand</param> 
    public override bool eat_chart(_Chart _ch, string _sSheet, _Worksheet _ws, WELTERIX.Exce.VLand _lac)
    { if (!this.drin_chart(_ch, _lac))//VChart
      { return false;
      }
      TDivi di0_Land =WELTERIX.VLand.bob.divi0_Land;
      //
      TDivi di=di0_Land.prow("차트");

      TDivi  di_abnor=di.prow("차트 종류");
      // Chart type gets weight 3, and chart style sits under it as a child.
      di_abnor.knQuota=3;
      di_abnor.ko_divi=qserie.carType_qserie;
      TDivi di_1=di_abnor.prow("차트 스타일");
      // If reading ChartStyle fails, the style node is left without a value.
      try
      { di_1.ko_divi=_ch.ChartStyle;
      }
      catch
      {
      }
      //
      di_abnor=di.prow("데이터 범위");
      di_abnor.knQuota=3;
      di_abnor.ko_divi=qserie.sAreaData;
      //
      TDivi di_2=di.prow("차트 제목");
      chartTitle.drin_chartTi(di_2);//ZChartTitle
      //
      TDivi di_3=di.prow("범례");
      di_3.knQuota=2;
      this.legend.drin_legend(di_3);//VLegend
      //
      TDivi di_4=di.prow("차트 위치");
      di_4.knQuota=2;
      // The position is written only when the chart shape is a ChartObject.
      ChartObject chOb=this.oxShape_chart as ChartObject;
      if(chOb!=null)
      { di_4.ko_divi=Qa.gBlockShape(chOb);//Qa  
      }
      //
      TDivi di_5=di.prow("차트 영역");
      // The chart area gets weight 9, with kb_shareQuo set.
      di_5.knQuota=9;
      di_5.kb_shareQuo=true;
      areaChart.rin_areaCha(di_5);//VAreaChart
      //
      di_abnor=di.prow("그림 영역");
      di_abnor.knQuota=2;
      di_abnor.ko_divi=Qaa.gcaFillChart(_ch.PlotArea.Fill);//Qaa
      //
      qserie.nQuota_rule=4;
      qserie.rin_rule(di);
      //
      return true;  
    }
  }//class ZChart
  //--------------------------------------------------------------------------------
  /// <summary>
  /// VChartTitle
  /// </summary>
  [Serializable]
  public class ZChartTitle:WELTERIX.Exce.WChartTitle
  {
    /// <summary>
    /// Content gets weight 2 and format weight 3. The shadow node is added only when a shadow was
    /// read.
    /// </summary>
    public override void drin_chartTi(WELTERIX.TDivi _di)
    { TDivi di=_di.prow("내용");
      di.knQuota=2;
      di.eAbnor=WELTERIX.TDivi.eAbnorma.text;
      di.ko_divi=this.s_chartTi;
      //
      TDivi di_abnor=_di.prow("서식");
      di_abnor.knQuota=3;
      di=di_abnor.prow("글꼴");
      this.ufont_chartTi.sDivi_font(di);
      //
      di=di_abnor.prow("채우기");
      di.ko_divi= this.caFill_charTi;
      if (this.sShadow_chartTi!=null)
      { di=di_abnor.prow("그림자");
        di.ko_divi= this.sShadow_chartTi;
      }     
    }
  }
  //------------------------------------------
  /// <summary>
  /// 고급 필터 파헤치기 
  /// </summary>
  [Serializable]
  public class ZFilterHigh:VFilterHigh
  { public override void rin_filterHigh(TDivi _di0)
    { TDivi di=_di0.prow("조건 위치");
      di.knQuota=4;
      di.ko_divi=this.blocCriteria.posiLeto.s_Posi;
      TDivi di_1=_di0.prow("출력 위치");
      di_1.knQuota=3;
      di_1.ko_divi =this.blocExtract.posiLeto.s_Posi;
      //
      TDivi di_2=_di0.prow("테이터");
      di_2.knQuota=3;
      di_2.eAbnor=TDivi.eAbnorma.text;
      di_2.ko_divi=this.sExtract0;
      TDivi di_3=_di0.prow("조건");
      di_3.knQuota=20;
      di_3.eAbnor=TDivi.eAbnorma.text;
      di_3.ko_divi =this.sExtract;
    }
  }
  //-----------------------------------------------------------------------------------------
  [Serializable]
  public class ZFleshMacro:VFleshBloc
  { public void eatt_zflesh7(_Worksheet _ws, TDivi _di, ZFleshMacro _mC)
    { WBlock      wbloc=null;
      if(_mC==null)
      { _di.oDest_divi =Qa.gBlockFrSeed("C5", _ws);//추출 경계 정하기
      }
      wbloc=_di.oDest_divi as WBlock;
      if (wbloc==null)
      { return ;
      }
      s0_block(wbloc);//VBlock
      s0va_block();   //VBlock
      //서식 정보 일부만
      bita[4] = true;   //
      bita[2] = true;
      bita[5] = true;
      bita[6] = true;
      eat_flesh(_ws);
      cook_flesh(_mC);

      TDivi di=_di.prow("표시 형식");
      // Each format child is removed again when sDivi_flesh returns true for it.
      if(this.sDivi_flesh(di, xeViscera.numbeForma))//표시 형식
       { _di.yRemove(di);
       }
      di=_di.prow("맞춤");
      if(this.sDivi_flesh(di, xeViscera.alignme))//맞춤
      { _di.yRemove(di);
      }
      di=_di.prow("채우기");
      if(this.sDivi_flesh(di, xeViscera.fillColo))//채우기
      { _di.yRemove(di);
      }
      //
      di=_di.prow("글꼴효과");
      if(this.sDivi_flesh(di, xeViscera.fontEffec))//글꼴효과
      { _di.yRemove(di);
      }
      //
      di = _di.prow("테두리");
      //
      Qa.sDiviBorder(di, xRange_bloc.Borders);//Qa
    }
  }
  //-----------------------------------------------------------------------------------------
  [Serializable]
  public class ZMacro:WELTERIX.Exce.ZMacro
  { public CArray                caFill_macro;
    public CArray                caLine_macro;
    //------------------------------------------------------------------------fay fill
    public override bool eatt_macro(Shape sha)
    { bool                   baEat_ZMacro=base.eatt_macro(sha);//EF.Exce.ZMacro
      if(!baEat_ZMacro)
      { return false;
      }
      this.caFill_macro=Qa.gcaFill(sha);//Qa
      this.caLine_macro=Qa.gcaLine(sha);//Qa
      return true;
    }
    //-----------------------------------------------------------------------
    public void ring_macro(TDivi _di)
    { TDivi di=_di.prow("이름");
      di.knQuota=3;
      di.ko_divi=this.caOnAction;
      TDivi di_abnor=_di.prow("도형");
      di_abnor.knQuota=16;
      di_abnor.kb_shareQuo=true;
      TDivi di_1=di_abnor.prow("도형명");
      di_1.ko_divi=this.caType_macro;
      di_1=di_abnor.prow("위치");
      di_1.ko_divi=this.caLocation;
      di_1=di_abnor.prow("채우기");
      di_1.ko_divi=this.caFill_macro;
      di_1=di_abnor.prow("크기");
      di_1.ko_divi=this.caSize_macro;
      di_1=di_abnor.prow("테두리");
      di_1.ko_divi=this.caLine_macro;
      //
      di_1=di_abnor.prow("텍스트 입력");
      di_1.ko_divi=this.caText_box;
      //
      di_1=di_abnor.prow("맞춤");
      di_1.ko_divi=twoAlign_box;
      di_1=di_abnor.prow("글꼴");//di_1
      ufont_box.sDivi_font(di_1);//this.ufont_box
    }
  }
  //-----------------------------------------------------------------------------------------
  [Serializable]
  public class ZPivot:VPivot
  { public string sDataColu;
    //---------------------------------------------------------------------------------------
    public override void eat_pivot(PivotTable _pi)
    { bMergeLabels  = _pi.MergeLabels;
      base.eat_pivot(_pi);
      try
      { this.sDataColu=Qa.gsMatrixZz(_pi.ColumnRange.Value2,false,1,0,0); 
      }
      catch
      {
      }
    }               //eat_pivot
    //---------------------------------------------------------------------------------------
    public override void drink_pivit(TDivi _di0)
    { TDivi di=_di0.prow("계산");
      di.knQuota=10;
      //
      TDivi di_abnor=di.prow("열");
      di_abnor.ko_divi=wFieldCol.caName_field;
      di_abnor=di.prow("내용");
      di_abnor.ko_divi=this.sDataColu;
      //
      di_abnor=di.prow("행");
      di_abnor.ko_divi=wFieldRow.caName_field;
      //
      di_abnor=di.prow("데이타");
      di_abnor.ko_divi  =caData_pivot;
      //
      di=_di0.prow("옵션");
      // Options get weight 3: the empty-cell text and label merging.
      di.knQuota=3;
      di_abnor=di.prow("빈셀 표시");
      di_abnor.ko_divi  =sNullString;
      di_abnor=di.prow("레이블 병합");
      di_abnor.ko_divi  =bMergeLabels;
      //
      di=_di0.prow("셀 서식");
      di.knQuota=5;
      // Number format and alignment are written only when flesh_pivot was set.
      if(this.flesh_pivot!=null)
      { this.flesh_pivot.sDivi_flesh(di, xeViscera.numbeForma);
      }
      //
      di=_di0.prow("정렬");
      di.knQuota=4;
      if(this.flesh_pivot!=null)
      { this.flesh_pivot.sDivi_flesh(di, xeViscera.alignme);
      }
    }//drink_pivit
    //-----------------------------------------------------------------------------------------
  }//class ZPivot
}//itq
#pragma warning restore 219
