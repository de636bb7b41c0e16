/*
 * Extends the base PowerPoint chart reader: after the base capture, karma writes font, legend,
 * axis and series entries under the given TDivi node.
 */
using System;
using Microsoft.Office.Interop.PowerPoint;
using WELTERIX;
using WELTERIX.Powe;
using WELTERIX.Powe.diat;

 
namespace WELTERIX.Powe.diat
{
	[Serializable]  public class VChart: WELTERIX.Powe.VChart
	{
		public override void karma(Microsoft.Office.Interop.PowerPoint.Chart _ch, TDivi _di)
		{
			_karma(_ch);
			// Callers that test bHasAte use this flag to skip any later chart on the same slide.
			bHasAte = true;

            TDivi div0 = _di.prow("글꼴");
            // A failure while reading the chart-area font is ignored, and the legend and axes are
            // still written.
            try{Qa.sDiviFont(div0,_ch.ChartArea.Font);}catch{}

            div0 = _di.prow("범례");
            // The legend node is filled only when the legend capture did not fail.
            if(!legend.kb_failEat)
                legend.drin_legend(div0);

            div0 = _di.prow("축 서식");
            TDivi wDiviSub;
            if(axisCategory != null)
            {
                wDiviSub = div0.prow("카테고리");
                axisCategory.rin_axis(wDiviSub);
            }
            if(axisValue != null)
            {
                wDiviSub = div0.prow("값");
                axisValue.rin_axis(wDiviSub);
            }
            qserie.rinPoDiat(_di);
        }//public override void karma(Microsoft.Office.Interop.PowerPoint.Chart _ch, TDivi _di)
	}//class VChart
}//namespace EF.Powe.diat
