/*
 * Records a Word picture's insertion, size and layout as items, under branch 1,5 normally or
 * branch 3,0 when the leader flag is set. Any picture 300 points wide or more is flagged with
 * bDelet and nothing is written. For floating shapes the position is also recorded, and the
 * non-leader path adds border, wrap distances and wrap type. Inline shapes get only the insert
 * flag and the size.
 */
using System;

using System.Windows.Forms;


using Microsoft.Office.Interop.Word;

using static WELTERIX.VLand;


namespace WELTERIX.Wordd {
	[Serializable]
	public class ZPicture {
		/// <summary>
		/// True when the width check rejected the picture; in that case no items were written.
		/// </summary>
		public bool bDelet;
		public ZPicture( Microsoft.Office.Interop.Word.Shape _sh, bool _bLeader ) {
			
			if( !_bLeader ) {
				if (_sh.Width >= 300 )
				{
					bDelet = true;
					return;
				}
				bob.ggDivi( 1, 5, "이미지 삽입" );
				TDivi li = bob.ggDivi( 1, 5, 0, "이미지 삽입" );
				li.knQuota = 5;
				li.ko_divi = "Ok";
				li = bob.ggDivi( 1, 5, 1, "이미지 크기 지정" );
				li.knQuota = 5;
				li.ko_divi = tatf.gsSizeTetragon( tatf.gnMeter(_sh.Width), tatf.gnMeter(_sh.Height) );

				string s = null;
				float lx;
				// Values below -999990 are read as position codes: -999998 gives Left, -999995
				// gives Middle, and any other gives Right. Otherwise Left is an offset in points,
				// so 120 gives Middle, 200 gives Right and 50 gives Left.
				lx = _sh.Left;
				if( lx < -999990 ) {
					if( lx == -999998 ) {
						s = "Left";
					}
					else if( lx == -999995 ) {
						s = "Middle";
					}
					else {
						s = "Right";
					}
				}
				else if( lx > 180 ) {
					s = "Right";
				}
				else if( lx < 90 ) {
					s = "Left";
				}
				else {
					s = "Middle";
				}

				// Border colour, line style and weight are written as siblings after the size
				// item.
				TDivi lx2 = li.ggmSister( "테두리" );
				TDivi mm = lx2.prow( "선색/종류" );
				mm.knQuota = 10;
				TDivi m1 = mm.prow( "선색" );
				m1.ko_divi = tatf.gColor( _sh.Line.ForeColor.RGB );
				m1 = mm.prow( "종류" );
				m1.ko_divi = _sh.Line.Style;
				mm = lx2.prow( "두께" );
				mm.knQuota = 5;
				mm.ko_divi = _sh.Line.Weight;
				lx2 = lx2.ggmSister( "위치, 여백" );
				lx2.knQuota = 10;
				mm = lx2.prow( "위치" );
				mm.ko_divi = s;
				mm = lx2.prow( "여백" );
				// Wrap distances go in left, top, right, bottom order and are written under "여백"
				// by rin_rect.
				TRect tr = new TRect( _sh.WrapFormat.DistanceLeft, _sh.WrapFormat.DistanceTop, _sh.WrapFormat.DistanceRight, _sh.WrapFormat.DistanceBottom );
				tr.rin_rect( mm );

				TDivi l3 = lx2.ggmSister( "서식" );
				l3.knQuota = 5;
				l3.ko_divi = Qa.gxWrapType( _sh.WrapFormat.Type );
			}
			else {
				// The leader path records only position and wrap type, with larger quotas.
				if (_sh.Width >= 300 )
				{
					bDelet = true;
					return;
				}
				TDivi li = bob.ggDivi( 3, 0, 0, "이미지 삽입" );
				li.knQuota = 8;
				li.ko_divi = "Ok";
				li = bob.ggDivi( 3, 0, 1, "이미지 크기 지정" );
				li.knQuota = 8;
				li.ko_divi = tatf.gsSizeTetragon( tatf.gnMeter(_sh.Width), tatf.gnMeter(_sh.Height));
				
				
				string s = null;
				float lx;
				lx = _sh.Left;
				if( lx < -999990 ) {
					if( lx == -999998 ) {
						s = "Left";
					}
					else if( lx == -999995 ) {
						s = "Middle";
					}
					else {
						s = "Right";
					}
				}
				else if( lx > 180 ) {
					s = "Right";
				}
				else if( lx < 90 ) {
					s = "Left";
				}
				else {
					s = "Middle";
				}

				bob.ggDivi( 3, 0, 2, "이미지 위치, 서식" );
				TDivi mi = bob.ggDivi( 3, 0, 2, 0, "위치" );
				mi.knQuota = 4;
				mi.ko_divi = s;
				TDivi mj = bob.ggDivi( 3, 0, 2, 1, "서식" );
				mj.knQuota = 4;
				mj.ko_divi = Qa.gxWrapType( _sh.WrapFormat.Type );
			}
		}
		/// <summary>
		/// Inline pictures have no floating position, so only insertion and size are written.
		/// </summary>
		public ZPicture( Microsoft.Office.Interop.Word.InlineShape _sh, bool _bLeader ) {
			if( _bLeader ) {
				if( _sh.Width >= 300 ) {
					bDelet = true;
					return;
				}

				TDivi li = bob.ggDivi( 3, 0, 0, "이미지 삽입" );
				li.knQuota = 8;
				li.ko_divi = "Ok";
				li = bob.ggDivi( 3, 0, 1, "이미지 크기 지정" );
				li.knQuota = 8;
				li.ko_divi = tatf.gsSizeTetragon( tatf.gnMeter(_sh.Width), tatf.gnMeter(_sh.Height) );
			}
			else {
				if( _sh.Width >= 300 ) {
					bDelet = true;
					return;
				}
				TDivi li = bob.ggDivi( 1, 5, 0, "이미지 삽입" );
				li.knQuota = 10;
				li.ko_divi = "Ok";
				li = bob.ggDivi( 1, 5, 1, "이미지 크기 지정" );
				li.knQuota = 10;
				li.ko_divi = tatf.gsSizeTetragon( tatf.gnMeter(_sh.Width), tatf.gnMeter(_sh.Height) );

			}
		}
	}
}
