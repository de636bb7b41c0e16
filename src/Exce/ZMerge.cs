/*
 * Fills fixed title divisions for a merged seed cell. It writes the cell's value, its merge block
 * and its horizontal alignment, then the font rows. The font comes from a block that was recorded
 * earlier when a comparison object is given.
 */
using System;
using Core = Microsoft.Office.Core;
using Excel = Microsoft.Office.Interop.Excel;

namespace WELTERIX.Exce {
	[Serializable]
	public class ZMerge {
		/// <summary>
		/// _mC is tested only for null.
		/// </summary>
		public void eat_merge( Excel._Worksheet _ws, string _sSeed, ZMerge _mC) {
			TDivi di		= VLand.bob.ggDivi(0,1,"제목 입력");
			TDivi di0		= VLand.bob.ggDivi(0,1,0, "표 제목 입력");
			di0.knQuota     = 2;
			di0.nScript     = 1;
			TDivi di1;
			Excel.Range rn	= _ws.Range[_sSeed];
			di0.ko_divi		= rn.Value2;
			TDivi di2		= VLand.bob.ggDivi(0,1,1, "병합, 셀 맞춤");
			di2.knQuota     = 2;
			TDivi di00		= VLand.bob.ggDivi(0,1,1,0, "병합");
			WBlock  rg		= Qa.gBlocMerge( rn );
			di00.ko_divi	= rg;
			TDivi di11      = VLand.bob.ggDivi(0,1,1,1, "셀 맞춤");
			di11.ko_divi	= Qa.gsEnumHoriAlign( rn );
			// Without _mC, the merge block is stored as the division's destination. With _mC, that
			// stored block is read back and its range supplies the font.
			if (_mC == null)
				di.kkoDest_divi = rg;
			else {
				rg = (WBlock)di.oDest_divi;
				// If no block was stored, the seed range itself supplies the font.
				if (rg != null)
					rn = rg.gxRangePure( _ws );
			}
			di1			    = VLand.bob.ggDivi(0,1,2,"글자서식");
			di1.knQuota     = 3;
			if (rn != null)
				rinFont( di1, rn.Font );
		}

		/// <summary>
		/// Writes three rows: font name, size and effects.
		/// </summary>
		public static void rinFont(TDivi _di, Excel.Font _fo) {
			_di.prow("글자체").ko_divi  = UFont.gsFontName(_fo) ;
			_di.prow("글자크기").ko_divi= UFont.goFontSize(_fo);
			_di.prow("글자유형").ko_divi= UFont.gcaFontEffec(_fo);
		}
	}
}
