/*
 * Supplies VAxis and ZChartTitle through the factory overrides and fills chart nodes in eat_chart.
 * After drin_chart succeeds, eat_chart builds one TDivi group under VLand.bob holding chart type,
 * data range, title, qserie rules, axis format, chart area, legend and, for a chart with no
 * worksheet, the new sheet's name.
 */
using System;
using System.Windows.Forms;


using Excel = Microsoft.Office.Interop.Excel;
using WELTERIX.Exce;

namespace WELTERIX.Exce.rendabex
{
    [Serializable]
    public class VChart : WELTERIX.Exce.VChart
    {
        public override ZAxis NewAxis()
        {
            return new VAxis();
        }

        public override WChartTitle NewChartTitle()
        {
            return new ZChartTitle();
        }

        public override bool eat_chart(Excel._Chart _ch, string _sSheet, Excel._Worksheet _ws, WELTERIX.Exce.VLand _la)
        {
            // When drin_chart fails, nothing below runs and the caller gets false.
            if (!drin_chart(_ch, _la))
                return false;
            TDivi di_p;
            // Under korcham2 the group comes from ggDivi(3, 1, ...) with quota 10; any other
            // setting uses ggDivi(3, 0, ...) with quota 15.
            if (tat.xSupervise == xeSupervise.korcham2)
            {
                di_p = VLand.bob.ggDivi(3, 1, "차트");
                di_p.knQuota = 10;
            }
            else
            {
                di_p = VLand.bob.ggDivi(3, 0, "차트");
                di_p.knQuota = 15;
            }
            di_p.kb_shareQuo = true;

            TDivi di_ka = di_p.ggmDaug(0, "종류");
            di_ka.ko_divi = qserie.carType_qserie;

            di_ka = di_p.ggmDaug(1, "데이터 범위 및 계열 이름");
            di_ka.ko_divi = qserie.sAreaData;

            di_ka = di_p.prow("제목");
            TDivi di_ta = di_ka.ggmDaug(0, "차트 제목");
            this.chartTitle.drin_chartTi(di_ta);

            qserie.rin_rule(di_p);

            di_ka = di_p.prow("축 서식");
            TDivi di_tax;
            if (axisValue != null)
            {
                di_tax = di_ka.prow("값");
                axisValue.rin_axis(di_tax);
            }

            if (axisCategory != null)
            {
                di_tax = di_ka.prow("카테고리");
                axisCategory.rin_axis(di_tax);
            }
            // The axis format node is made before knowing whether either axis exists; if neither
            // added a child, ram_divi is empty and the node is taken out of di_p.
            if (di_ka.ram_divi.Count < 1)
                di_p.yRemove(di_ka);

            di_ka = di_p.prow("차트 영역");
            this.areaChart.rin_areaCha(di_ka);

            if (!this.legend.kb_failEat)
            {
                di_ka = di_p.prow("범례");
                this.legend.drin_legend(di_ka);
            }

            // A null _ws adds a node recording _sSheet as the sheet name.
            if (_ws == null)
            {
                di_ka = di_p.prow("새로운 시트");
                di_ta = di_ka.prow("시트 이름");
                di_ta.ko_divi = _sSheet;
            }
            return true;
        }
    }
}
