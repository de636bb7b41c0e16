/*
 * Reads one workbook ("land") into the shared TDivi tree. Eat_Root runs the base reader and the
 * chart reader. It then sorts each worksheet into task 1, 2 or 3 by whether its name contains "1",
 * "2" or "3", tested in that order, and finally lists all sheet names. The first land (no
 * kRooc_Root) picks cell blocks from fixed seed cells and stores them on the rows. Later lands
 * reuse those blocks and reach earlier-land data through kRooc_Root.
 */
using System;
using System.Collections;
using System.Reflection;
using Microsoft.Office.Interop.Excel;

namespace WELTERIX.Exce.itq {
 [Serializable]
 public class VLand : WELTERIX.Exce.VLand {
  public VFleshBloc blocCellItq;
  public VFleshBloc blocFillFilter;
  public VPivot vpivot;
  WBlock blHigh;
  
  public override WELTERIX.Exce.VChart NewChart () {
   return new VChart ();
   }
  
  void sDiviWidthA (TDivi _di, _Worksheet _ws) {
   TDivi _d;
   _d = _di.prow ("A열 너비");
   _d.knQuota = 5;
   _d.ko_divi = Qa.gsWidthCol ("A", _ws);
   }
  
  static int[] aanDestiMock = { 5, 8, 15, 17, 19 };
  static int[] aanDestiReal = { };
  static ArrayList raGoal;
  /// <summary>
  /// Builds the goal list once. Each number becomes a two-digit label, so 5 gives "모의고사 05";
  /// aanDestiReal is empty, so only mock labels are added.
  /// </summary>
  static void u0raGoal () {
   if (raGoal != null) {
    return;
    }
   raGoal = new ArrayList ();
   foreach (int _nd in aanDestiMock) {
    string _s = string.Format ("모의고사 {0:00}", _nd);
    raGoal.Add (_s);
    }
   foreach (int _nd in aanDestiReal) {
    string _s = string.Format ("유형문제 {0:00}", _nd);
    raGoal.Add (_s);
    }
   }

  public override bool Eat_Root () {
   bool _b_0 = kRooc_Root == null; // 첫번째 마당
   VLand land = (VLand) kRooc_Root;
   vbEat_Root ();
   eatChart ();
   TDivi _d;
   foreach (_Worksheet _ws in kOffice.x_workb.Worksheets) {
    string _s = _ws.Name;
    if (_s.Contains ("1")) { // 제 1 작업
     caNameSheet.yAdd_carray (_s);
     TDivi _di = WELTERIX.VLand.bob.ggDivi (0, "[제 1 작업] 표 서식 작성 및 값 계산");
     sDiviWidthA (_di, _ws);
     // 도형 그림 및 텍스트 상자
     VBoxText _vbox = new VBoxText ();
     _vbox.eat_boxText (_ws);
     _vbox.rin_boxText (_di);
     // 셀 영역
     WBlock _wb_block = null;
     // Only the first land takes the block grown from B8. Later lands read the block stored on
     // this row, and a missing block makes the method return false.
     if (_b_0) {
      _di.oDest_divi = Qa.gBlockFrSeed ("B8", _ws);
      }
     _wb_block = (WBlock) _di.oDest_divi;
     if (_wb_block == null) {
      return false;
      }
     
     blocCellItq = new VFleshBloc ();
     blocCellItq.s0_block (_wb_block);
     blocCellItq.s0va_block ();
     blocCellItq.eat_blocc (_ws, _di, land);
     } else if (_s.Contains ("2")) { // 제 2 작업
     caNameSheet.yAdd_carray (_s);
     TDivi _di = WELTERIX.VLand.bob.Gdivi (1);// 제 2 작업
     sDiviWidthA (_di, _ws);
     // 자동필터
     CArray _ca = Qa.gCarAutoFilter (_ws.AutoFilter);
     if (_ca != null) {
      _d = _di.prow ("자동필터");
      // The autofilter is recorded only when its row has a mom, and then the rest of this sheet is
      // skipped; otherwise the advanced-filter rows are read as well.
      if (_d.mom != null) {
       _d.knQuota = 75;
       _d.ko_divi = _ca;
       continue;
       }
      }
     // 고급필터
     _d = _di.prow ("고급필터");
     VFilterHigh _vfi = new VFilterHigh ();
     _vfi.Eat_filterHigh (_ws);
     _vfi.rin_filterHigh (_d);
     // 목표값 찾기. 시트에서 하나만 있지만 검색하는 방법도 있다
     if (_b_0) {
      blHigh = Qa.gBlockFrSeed ("C20", _ws);
      Range _rg = _ws.Range[blHigh.posiLeto.s_Posi, blHigh.posiRibo.s_Posi];
      // A list object at the block grown from C20 selects the table-style variant. Otherwise
      // blHigh is cleared, so later lands take the goal-seek branch below and read the C4 block
      // stored on that row.
      if (_rg.ListObject != null) { // 목표값 찾기가 없을 수도 있다
       _di.s0_divi = "[제 2 작업] 필터 및 서식";
       _d = _di.prow ("표 서식");
       _d.oDest_divi = blHigh;
       _d.knQuota = 25;
       _d.ko_divi = _rg.ListObject.TableStyle.NameLocal; // 서식
       } else {
       _di.s0_divi = "[제 2 작업] 목표값 찾기 및 필터";
       blHigh = null;
       _d = _di.prow ("목표값 찾기");
       _d.knQuota = 25;
       _d.eAbnor = TDivi.eAbnorma.text; // 예 아니오가 아니고. 예외적이 있을수도 있다
       WBlock _bl = null;
       _bl = Qa.gBlockFrSeed ("C4", _ws); // 구분
       _d.oDest_divi = _bl;
       _d.ko_divi = Qa.gsValueBloc (_bl, _ws, true);
       }
      } else if (land.blHigh != null) { // 첫번째 마당에서의 정보를 가져와야 한다
      _d = _di.prow ("표 서식"); // 중복이 되도록. 이전꺼와 현재가 함께 있는 것을 찾는다
      Range _rg = _ws.Range[land.blHigh.posiLeto.s_Posi, land.blHigh.posiRibo.s_Posi];
      if (_rg.ListObject != null) {
       _d.ko_divi = _rg.ListObject.TableStyle.NameLocal; // 서식
       }
      } else {
      _d = _di.prow ("목표값 찾기");
      WBlock _bl = (WBlock) _d.oDest_divi;
      if (_bl != null) {
       _d.ko_divi = Qa.gsValueBloc (_bl, _ws, true);
       }
      }
     } else if (_s.Contains ("3")) { // 제 3 작업
     caNameSheet.yAdd_carray (_s);
     TDivi _di = WELTERIX.VLand.bob.Gdivi (2);// 제 3 작업
     sDiviWidthA (_di, _ws);
     // 피벗테이블
     PivotTables _pis = (PivotTables) _ws.PivotTables (Missing.Value);
     if (_pis.Count > 0) { // 피벗 테이블이 있는지 확인
      if (_b_0) {
       _di.s0_divi = "[제 3 작업] 피벗 테이블";
       }
      _d = _di.prow ("피벗 테이블");
      vpivot = new VPivot ();
      vpivot.eat_pivot (_pis);
      // The earlier land's pivot, or null on the first land, is passed as the reference for number
      // formats.
      VPivot vpivot_0 = null;
      if (land != null) {
       vpivot_0 = land.vpivot;
       }
      vpivot.eatNumbeForma (_ws, vpivot_0);
      vpivot.drink_pivit (_d);
      } else {
      if (_b_0) {
       _di.s0_divi = "[제 3 작업] 정렬 및 부분합";
       }
      _d = _di.prow ("부분 합");
      ZBloSubto _bsb = new ZBloSubto ();
      short[] _saa = new short[0];
      _bsb.eatSubtot (null, _ws);
      _bsb.rin_bloSubt (_d, _saa);
      }
     }
    }
   // The chart sheet name is added after all task sheets, taken from sSheet_chart.
   VChart _chaa = (VChart) chart_land;
   if (_chaa != null) {
    caNameSheet.yAdd_carray (_chaa.sSheet_chart);
    }
   TDivi _div = WELTERIX.VLand.bob.ggDivi (4, "기본 작업");
   _d = _div.prow ("시트 이름");
   _d.knQuota = -10;
   _d.ko_divi = caNameSheet;
   return true;
   }
  }
 }
