/*
 * Records a chart area's font, fill, shadow, rounded corners and border. It then writes them as
 * rows of a division. Only values that were captured, or that are true, get a row, apart from the
 * font.
 */
using System;
using Core = Microsoft.Office.Core;
using Excel = Microsoft.Office.Interop.Excel;

namespace WELTERIX.Exce {
	[Serializable]
	public class ZAreaChart {
		UFont font_areaCha = new UFont();
		CArray caFill_areaCha;
		bool bShadow_areaCha;
		bool bRoundedCorners;
		string sBorder;
		TColor oloBorder;
		public void eat_areaCha(Excel.ChartArea _ca) {
			// Any failure while reading stops capture silently, and fields not yet reached keep
			// their defaults.
			try {
				font_areaCha.eat_font(_ca.Font);
				caFill_areaCha = Qaa.gcaFillChart(_ca.Fill);
				bShadow_areaCha = _ca.Shadow;
				bRoundedCorners = _ca.RoundedCorners;
				sBorder			= Qa.gsBorder(_ca.Border);
				// A null border style skips the colour read, and rin_areaCha then writes no border
				// row.
				if (sBorder == null) return;
				oloBorder		= tatf.gColor(_ca.Border.Color);
			} catch {
			}
		}
		public void rin_areaCha(TDivi _di) {
			_di.prow("글꼴").ko_divi	= font_areaCha.ca_font();
			if (caFill_areaCha != null)
				_di.prow("채우기").ko_divi	= caFill_areaCha;
			if (bShadow_areaCha)
				_di.prow("그림자").ko_divi  = bShadow_areaCha;
			if (bRoundedCorners)
				_di.prow("둥근 모서리").ko_divi	= bRoundedCorners;
			// The border row holds the style first and the colour second.
			if (sBorder != null) {
				CArray ca  = new CArray();
				ca.Add(sBorder);
				ca.Add(oloBorder);
				_di.prow("테두리").ko_divi	= ca;
			}
		}
	}
}
