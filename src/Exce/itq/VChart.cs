/*
 * Extends the base chart reader for this workbook layout. It supplies VAxis and ZChartTitle
 * through the factory overrides. In eat_chart it fills TDivi group 3 with rows for chart type,
 * data range, sheet name, area and title formatting, legend, data rules, both value axes and one
 * text shape. The base drin_chart must succeed first; if it fails, nothing is written and false is
 * returned.
 */
using System;
using Microsoft.Office.Interop.Excel;

namespace WELTERIX.Exce.itq {
 [Serializable]
 public class VChart : WELTERIX.Exce.VChart {
  public QBoxText qboxText = new QBoxText ();
  public string sSheet_chart;

  public override ZAxis NewAxis () {
   return new VAxis ();
   }

  public override WChartTitle NewChartTitle () {
   return new ZChartTitle ();
   }
  
  public override bool eat_chart (_Chart _ch, string _sSheet, _Worksheet _ws, WELTERIX.Exce.VLand _la) {
   // True when no worksheet is passed; the value is recorded as "새로운 시트".
   bool _b0 = _ws == null;
   if (!drin_chart (_ch, _la)) {
    return false;
    }
   VLand land0 = (VLand) WELTERIX.VLand.land;
   if (_sSheet == null) {
    _sSheet = _ch.Name;
    }
   TDivi _div0 = WELTERIX.VLand.bob.ggDivi (3, "[제 4 작업] 그래프"); // 고정임
   // 차트 종류
   TDivi _d = _div0.prow ("차트의 종류");
   _d.knQuota = 10;
   _d.ko_divi = qserie.carType_qserie;
   // 데이터 범위
   _d = _div0.prow ("데이터 범위");
   _d.knQuota = 10;
   _d.ko_divi = qserie.sAreaData;
   _d = _div0.prow ("시트 이름");
   _d.knQuota = 10;
   TDivi _d1 = _d.prow ("새로운 시트");
   _d1.ko_divi = _b0;
   _d1 = _d.prow ("이름");
   _d1.ko_divi = _sSheet;
   sSheet_chart = _sSheet;
   // 영역 서식
   _d = _div0.prow ("영역 서식");
   _d1 = _d.prow ("차트 영역");
   _d1.knQuota = 5;
   areaChart.rin_areaCha (_d1);
   // 그림 영역
   _d1 = _d.prow ("그림 영역");
   _d1.knQuota = 5;
   _d1.ko_divi = Qaa.gcaFillChart (_ch.PlotArea.Fill);
   // 제목 서식
   _d = _div0.prow ("제목 서식");
   chartTitle.drin_chartTi (_d);
   // 범례
   _d = _div0.prow ("범례");
   _d.knQuota = 10;
   // When the legend read failed, the row is still created but left unfilled.
   if (!legend.kb_failEat) {
    legend.drin_legend (_d);
    }
   // 데이터 행 또는 열, 레이블을 첫번째 행 또는 열
   qserie.nQuota_rule = 10;
   qserie.rin_rule (_div0);
   // 축 서식
   _d = _div0.prow ("축 서식");
   _d.knQuota = 10;
   _d.eAbnor = TDivi.eAbnorma.tolerant;
   // 첫번째 값 x축
   if (axisValue != null) {
    _d1 = _d.prow ("첫번째 값");
    _d1.knQuota = -5;
    axisValue.rin_axis (_d1);
    }
   // 두번째 값 y축
   if (axis2valu != null) {
    _d1 = _d.prow ("두번째 값");
    _d1.knQuota = -5;
    axis2valu.rin_axis (_d1);
    }
   
   // 도형
   _d = _div0.prow ("도형");
   _d.knQuota = 10;
   // 기본 설명
   qboxText.eat_qboxte (_ch.Shapes);
   if (qboxText.wbox0 == null && _ws != null) { // 시트에 있을 수도 있으므로
    qboxText.eat_qboxte (_ws.Shapes);
    }
   if (qboxText.wbox0 != null) {
    _d1 = _d.prow ("내용");
    _d1.eAbnor = TDivi.eAbnorma.text;
    _d1.ko_divi = qboxText.wbox0.s_wbox;
    _d1 = _d.prow ("글꼴");
    qboxText.wbox0.font_wbox.sDivi_font (_d1);
    _d1 = _d.prow ("모양");
    _d1.ko_divi = qboxText.wbox0.sType_wbox;
    }
   return true;
   }
  }
 }
