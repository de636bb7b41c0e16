/*
 * Captures a worksheet's data-consolidation settings into five cards. Eat_consolidation reads them
 * from the sheet, and Digest registers them with the base rule, so the cards carry values only
 * after Eat_consolidation has returned true.
 */
using System;
using System.Collections;
using Excel = Microsoft.Office.Interop.Excel;

namespace WELTERIX.Exce {
	[Serializable]							//상태정보
	public class VConsolidation:WRule {
		ArrayList arrConsolidationSources;
		TCard sConsolidationSources = new TCard("참조영역");
		TCard oeConsolidationFuntion= new TCard("함수");
		TCard bLabelTop				= new TCard("Top Label");
		TCard bLabelLeft			= new TCard("Left Label");
		TCard bLinkData				= new TCard("Link Data");
		public VConsolidation() {
			s_rule = "데이터 통합";
		}
		/// <summary>
		/// Registers the five cards in a fixed order, then passes the same flag to the base Digest.
		/// </summary>
		public override void Digest(bool _bAbso) {
			AddCard( sConsolidationSources );
			AddCard( oeConsolidationFuntion );
			AddCard( bLabelTop );
			AddCard( bLabelLeft );
			AddCard( bLinkData );
			base.Digest( _bAbso );
		}
		public bool Eat_consolidation(Excel._Worksheet _ws, WRule _rule) {
			// With no consolidation sources, nothing is read and the cards keep their earlier
			// values.
			if ( _ws.ConsolidationSources == null ) return false;
			eat_rule( _rule );
			arrConsolidationSources = new ArrayList((Array)_ws.ConsolidationSources);
			string sSources="";
			// Source references are joined with no separator, so "A" and "B" become "AB".
			foreach (string s in arrConsolidationSources)
				sSources += s;
			sConsolidationSources.ko_Card  = sSources;
			oeConsolidationFuntion.ko_Card = _ws.ConsolidationFunction;	//eXlConsolidationFunction
			Array aCO       = (Array)_ws.ConsolidationOptions;
			// Indices 1 to 3 treat the option array as 1-based: top-row labels, left-column
			// labels, then links to source data.
			bLabelTop.ko_Card  = (bool)aCO.GetValue(1);
			bLabelLeft.ko_Card = (bool)aCO.GetValue(2);
			bLinkData.ko_Card  = (bool)aCO.GetValue(3);
			return true;
		}
	}
}
