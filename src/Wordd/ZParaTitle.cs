/*
 * Collects a heading paragraph and the content paragraphs after it, then writes their text and
 * formatting into numbered items through bob.ggDivi. A caller first hands over the heading with
 * eat_zparaTitle or eatLea_zparaTitle, which sets nStep_zparaTitie to 1. It then feeds later
 * paragraphs to eat2_zparaTitle, which appends their text to qscri_zparaTitle and keeps the first
 * two as paulConte and paul1. A short paragraph, or enough empty ones, ends collection by setting
 * the step to 3 and returning false. rin_zparaTitle then writes everything under branch 1, and
 * rinLea_zparaTitle writes it under branch 2; eatTude_zparaTitle copies the collected state from
 * another instance.
 */
using System;
using System.Collections.Generic;

using System.Windows.Forms;

using Word = Microsoft.Office.Interop.Word;
using Microsoft.Office.Interop.Word;


using static WELTERIX.VLand;

namespace WELTERIX.Wordd {
	[Serializable]
	public class ZParaTitle {

		/// <summary>
		/// Set to 1 when a heading is taken and to 3 when eat2_zparaTitle stops collecting.
		/// </summary>
		public int nStep_zparaTitie;
		QScri qscri_zparaTitle = new QScri();
		/// <summary>
		/// Counts the paragraphs eat2_zparaTitle accepts, plus the empty ones seen after text has
		/// started; more than 2 ends collection on an empty paragraph.
		/// </summary>
		int nCounMain;
		public int nLenPrev = 10;
		/// <summary>
		/// Null until eat2_zparaTitle has stored a first content paragraph, so the Qa calls in the
		/// rin methods can receive null.
		/// </summary>
		private Word.Range rangeConte {
			get {
				if( paulConte == null ) {
					return null;
				}
				return paulConte.range_paul;
			}
		}
		private Word.Range Range1 {
			get {
				if( paul1 == null ) {
					return null;
				}
				return paul1.range_paul;
			}
		}

		private VPaul paulConte;
		private VPaul paul1;
		public VPaul paulHead;

		/// <summary>
		/// Takes each paragraph reference through gmSpouse_paul and the text through cook_qscri; a
		/// null reference in the source leaves this instance's field unchanged. The step and
		/// counter are not copied.
		/// </summary>
		public void eatTude_zparaTitle( ZParaTitle _mRit ) {
			if( _mRit.paulHead != null ) {
				paulHead = _mRit.paulHead.gmSpouse_paul();
			}
			if( _mRit.paulConte != null ) {
				paulConte = _mRit.paulConte.gmSpouse_paul();
			}
			if( _mRit.paul1 != null ) {
				paul1 = _mRit.paul1.gmSpouse_paul();
			}
			qscri_zparaTitle.cook_qscri( _mRit.qscri_zparaTitle );
		}

		public bool eat_zparaTitle(VPaul _pa ) {
			paulHead = _pa;
			nStep_zparaTitie = 1;
			return true;
		}


		public bool eatLea_zparaTitle(VPaul _pa ) {
			paulHead = _pa;
			nStep_zparaTitie = 1;
			return true;
		}

		/// <summary>
		/// Returns true to keep collecting and false once collection ends. For example, an empty
		/// paragraph before any text returns true uncounted. With one content paragraph stored
		/// (counter 1), one empty gives 2 and continues, and a second empty gives 3 and ends. A
		/// 25-character paragraph becomes paulConte the first time, paul1 the second time, and
		/// after that only adds its text.
		/// </summary>
		public bool eat2_zparaTitle(VPaul _pa, bool _bLeader ) {
			Word.Range range = _pa.range_paul;
			int n = _pa.s_paul.Length;
			bool bChk = false;
			if( n < 1 ) {
				if( qscri_zparaTitle.s_qscri == null ) {
					return true;
				}
				nCounMain++;
				if( nCounMain > 2 ) {
					bChk = true;
				}
				else {
					return true;
				}
			}
			// A paragraph of 1 to 9 characters ends collection at once and is not added.
			if( !bChk && n < 10 ) {
				bChk = true;
			}
			if( bChk ) {
				if( _bLeader ) {
					eat3Lea_zparaTitle();
				}
				else {
					eat3_zparaTitle();
				}
				return false;
			}
			if( paulConte == null ) {
				paulConte = _pa;
			}
			else if( paul1 == null ) {
				paul1 = _pa;
			}
			qscri_zparaTitle.yAdd_qscri( _pa.scri_paul );
			nCounMain++;
			return true;
		}
		public void eat3_zparaTitle() {
			nStep_zparaTitie = 3;
		}
		public void eat3Lea_zparaTitle() {
			nStep_zparaTitie = 3;
		}

		/// <summary>
		/// Returns early without a heading. A heading of one character or less skips the title and
		/// symbol items.
		/// </summary>
		public void rin_zparaTitle() {
			if( paulHead == null ) return;
			TDivi li;
			Word.Range range = paulHead.range_paul;

			string s = paulHead.s_paul.Trim();
			int h = s.Length;
			char c1;
			char c2;
			char c3 = '\0';
			int m1;
			int m2;
			if( h > 1 ) {
				c1 = s[0];
				c2 = s[h - 1];
				m1 = tatf.gnTypeChar( c1 );
				m2 = tatf.gnTypeChar( c2 );
				
				// Characters that tatf.gnTypeChar classes as 100 count as markers. For "*Title*",
				// with '*' so classed, c3 and c1 become '*' and s becomes "Title". With only a
				// trailing marker, c3 stays '\0' and c1 takes the trailing character.
				if( m1 == 100 ) {
					if( c1 == c2 ) {
						c3 = c1;
					}
				}
				else {
					c1 = '\0';
					if( m2 == 100 ) {
						c1 = c2;
					}
				}
				if( m2 == 100 ) {
					s = s.Remove( h - 1 );
				}
				if( m1 == 100 ) {
					s = s.Remove( 0, 1 );
				}
				s = s.Trim();
				
				// Group item 1,2 is requested before its child 1,2,0 is filled.
				li = bob.ggDivi( 1, 2, "소제목 입력" );
				li = bob.ggDivi( 1, 2, 0, "소제목 입력" );
				li.knQuota = 4;
				li.nScript = 1;
				li.ko_divi = s;
				li = bob.ggDivi( 1, 2, 1, "기호문자 입력" );
				li.knQuota = 4;
				li.ksDest_divi = c1.ToString();
				// When kb_eatStud_root is set and c1 differs from the first character of
				// sDest_divi, the trailing character is written under "한쪽" instead.
				if( bob.kb_eatStud_root && c1 != li.sDest_divi[0] ) {
					c1 = c2;
				}
				TDivi lia = bob.ggDivi( 1, 2, 1, 0, "양쪽모두" );
				lia.x9Abno = TDivi.xe9Abnor.specialCharac;
				lia.ko_divi = c3;
				lia = bob.ggDivi( 1, 2, 1, 1, "한쪽" );
				lia.x9Abno = TDivi.xe9Abnor.specialCharac;
				lia.ko_divi = c1;
				
			}

			// Written whether or not the heading was long enough for the title items.
			li = bob.ggDivi( 1, 2, 2, "글자서식" );
			li.knQuota = 8;
			bob.ggDivi( 1, 2, 2, 0, "글자체" ).ko_divi = paulHead.sFontName;
			bob.ggDivi( 1, 2, 2, 1, "글자크기" ).ko_divi = paulHead.oFontSize;
			Word::Font f1 = range.Font;
			bob.ggDivi( 1, 2, 2, 2, "글자색" ).ko_divi = Qa.gsFontColor( range );

			// Shading comes from the font's foreground pattern colour index, turned into text by
			// Qa.gsColorWord.
			object n1 = f1.Shading.ForegroundPatternColorIndex;
			string s1 = Qa.gsColorWord( n1, false );
			bob.ggDivi( 1, 2, 2, 3, "음영" ).ko_divi = s1;
						

			bob.ggDivi( 1, 3, "소제목 내용 입력" );
			TDivi l = bob.ggDivi( 1, 3, 0, "내용입력" );
			l.knQuota = 16;
			l.nScript = 1;
			l.ko_divi = qscri_zparaTitle.s_qscri;
			TDivi mii = bob.ggDivi( 1, 3, 1, "글자서식" );
			mii.knQuota = 8;
			TDivi mi = bob.ggDivi( 1, 3, 1, 0, "글자체" );
			// Each CArray holds the first content paragraph's value, then the second's. Font name
			// and size are added even for null ranges, while list type and space-after are added
			// only for ranges that exist.
			CArray pp = new CArray();
			pp.yAdd_carray( Qa.gsFontName( rangeConte ) );
			pp.yAdd_carray( Qa.gsFontName( Range1 ) );
			mi.ko_divi = pp;
			TDivi mj = bob.ggDivi( 1, 3, 1, 1, "글자크기" );
			pp = new CArray();
			pp.yAdd_carray( Qa.goFontSize( rangeConte ) );
			pp.yAdd_carray( Qa.goFontSize( Range1 ) );
			mj.ko_divi = pp;
			TDivi ml = mii.prow( "글머리 기호" );
			// The list-type array is filled and assigned to the bullet item.
			pp = new CArray();
			if( rangeConte != null ) {
				pp.yAdd_carray( rangeConte.ListFormat.ListType );
			}
			if( Range1 != null ) {
				pp.yAdd_carray( Range1.ListFormat.ListType );
			}
			ml.ko_divi = pp;
			TDivi mk = mii.prow( "문단아래 간격" );
			pp = new CArray();
			if( rangeConte != null ) {
				pp.yAdd_carray( rangeConte.ParagraphFormat.SpaceAfter );
			}
			if( Range1 != null ) {
				pp.yAdd_carray( Range1.ParagraphFormat.SpaceAfter );
			}
			mk.ko_divi = pp;
			
		}
		
		/// <summary>
		/// Same marker stripping as rin_zparaTitle, but under branch 2 and with its own quotas; it
		/// expects paulHead to be set.
		/// </summary>
		public void rinLea_zparaTitle() {
			TDivi li=null;
			string s = paulHead.s_paul.Trim();
			int h = s.Length;
			char c1;
			char c2;
			char c3 = '\0';
			int m1;
			int m2;
			if( h > 1 ) {
				c1 = s[0];
				c2 = s[h-1];
				m1 = tatf.gnTypeChar( c1 );
				m2 = tatf.gnTypeChar( c2 );
				if( m1 == 100 ) {
					if( c1 == c2 ) {
						c3 = c1;
					}
				}
				else {
					c1='\0';
					if( m2 == 100 ) {
						c1 = c2;
					}
				}
				if( m2 == 100 ) {
					s = s.Remove( h - 1 );
				}
				if( m1 == 100 ) {
					s = s.Remove( 0, 1 );
				}
				s = s.Trim();
				
				TDivi l = bob.ggDivi( 2, 2, 0, "소제목 입력" );
				l.knQuota = 2;
				l.nScript = 1;
				l.ko_divi = s;
			
				li = bob.ggDivi( 2, 2, 1, "기호문자 입력" );
				li.knQuota = 6;
				li.ksDest_divi = c1.ToString();
				if( bob.kb_eatStud_root && c1 != li.sDest_divi[0] ) {
					c1 = c2;
				}
				TDivi lia = bob.ggDivi( 2, 2, 1, 0, "양쪽모두" );
				lia.x9Abno = TDivi.xe9Abnor.specialCharac;
				lia.ko_divi = c3;
				lia = bob.ggDivi( 2, 2, 1, 1, "한쪽" );
				lia.x9Abno = TDivi.xe9Abnor.specialCharac;
				lia.ko_divi = c1;
				
			}

			bob.ggDivi( 2, 2, 2, "글자서식" );
			TDivi mi = bob.ggDivi( 2, 2, 2, 0, "글자체" );
			mi.knQuota = 2;
			mi.ko_divi = paulHead.sFontName;
			TDivi mj = bob.ggDivi( 2, 2, 2, 1, "글자크기" );
			mj.knQuota = 2;
			mj.ko_divi = paulHead.oFontSize;

			TDivi ll = bob.ggDivi( 2, 3, 0, "내용입력" );
			ll.knQuota = 14;
			ll.nScript = 1;
			ll.ko_divi = qscri_zparaTitle.s_qscri;
			// Content formatting is written only when a first content paragraph exists, and a
			// second entry is added only when paul1 exists.
			if( rangeConte != null ) {
				bob.ggDivi( 2, 3, 1, "글자서식" );
				TDivi m3 = bob.ggDivi( 2, 3, 1, 0, "글자체" );
				m3.knQuota = 2;
				CArray pp = new CArray();
				pp.yAdd_carray( Qa.gsFontName( rangeConte ) );
				if( Range1 != null ) {
					pp.yAdd_carray( Qa.gsFontName( Range1 ) );
				}
				m3.ko_divi = pp;
				TDivi m4 = bob.ggDivi( 2, 3, 1, 1, "글자크기" );
				m4.knQuota = 2;
				pp = new CArray();
				pp.yAdd_carray( Qa.goFontSize( rangeConte ) );
				if( Range1 != null ) {
					pp.yAdd_carray( Qa.goFontSize( Range1 ) );
				}
				m4.ko_divi = pp;
				TDivi m5 = bob.ggDivi( 2, 3, 1, 2, "글자색" );
				m5.knQuota = 2;
				pp = new CArray();
				pp.yAdd_carray( Qa.gsFontColor( rangeConte ) );
				if( Range1 != null ) {
					pp.yAdd_carray( Qa.gsFontColor( Range1 ) );
				}
				m5.ko_divi = pp;
				
			}
		}
		
	}
}
