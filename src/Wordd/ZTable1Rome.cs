/*
 * Records a Word table as branch 2,2 items: its row and column counts, its start and end
 * positions, the font of the whole table, the numeric cell contents and the caption of the current
 * page, if it has one.
 */
using System;


using System.Windows.Forms;

using Word = Microsoft.Office.Interop.Word;


using static WELTERIX.VLand;


namespace WELTERIX.Wordd {
	[Serializable]
	public class ZTable1Rome {
		public string sText_ztable1;
		public Int16 nStart_ztable;
		public Int16 nEnd_ztable;
		public void eat_ztable1( Word.Table _ta ) {
			VLand moa = ((VLand)(VLand.land));
			int r = _ta.Rows.Count;
			int c= _ta.Columns.Count;

			nStart_ztable = ( Int16 )_ta.Range.Start;
			nEnd_ztable = ( Int16 )_ta.Range.End;
			bob.ggDivi( 2, 2, "표2 및 차트 작성" );
			TDivi li = bob.ggDivi( 2, 2, 0, "표 작성" );
			li.knQuota = 8;
			string s = "행:" + r.ToString() + ", 열:" + c.ToString();
			li.ko_divi = s;

			li = li.ggmSister( "표 전체 글자서식" );
			li.knQuota = 4;
			li.prow( "글자체" ).ko_divi = Qa.gsFontName( _ta.Range );
			li.prow( "글자크기" ).ko_divi = Qa.goFontSize( _ta.Range );
			li = li.ggmSister( "표 수식" );
			li.knQuota = 3;
			li.eAbnor = TDivi.eAbnorma.text;
			// Cell text is read only on the first call. Range.Text is split on '\a', Word's
			// cell-end character, and pieces for which gsNumericPure returns null are dropped. On
			// later calls this item's value is left unset.
			if( sText_ztable1 == null ) {
				sText_ztable1 = _ta.Range.Text;
				string[] ss = sText_ztable1.Split( '\a' );
				UArray ua = new UArray();
				foreach( string s2 in ss ) {
					string s3 = tatf.gsNumericPure( s2 );
					if( s3 != null )
						ua.Add( s3 );
				}
				li.ko_divi = ua;
			}
			li = li.ggmSister( "캡션" );
			li.knQuota = 5;
			// The caption comes from the shared VLand instance, not from the table itself.
			if( moa.vmegazi.pauCaption1 != null ) {
				li.ko_divi = moa.vmegazi.pauCaption1.s_paul;
			}
		}
	}
}
