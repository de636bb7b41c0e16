using System;
using System.Globalization;
using System.Xml;

using Microsoft.Office.Interop.Word;

using static WELTERIX.VLand;

namespace WELTERIX.Wordd {
	[Serializable]
	public class ZWordArt : VJeun {
		// Anchor position in the document; WordArt read from the XML keeps 0, and VLand.posWordArt
		// then decides the page.
		public int nStart_zwordArt;
		TColor caColor_zwordArt;
		string sSize_zwordArt;

		public new VPaul paul_jeun {
			get { return (VPaul)base.paul_jeun; }
			set { base.paul_jeun = value; }
		}

		public ZWordArt() { }

		/// <summary>
		/// Inline WordArt is graded at once. A picture that is not WordArt throws when its text effect
		/// is read, and the caller then drops it.
		/// </summary>
		public ZWordArt( InlineShape _inl, TextEffectFormat _te, bool _bLeader ) {
			paul_jeun = new VPaul( _te, _inl );
			VLand yl = land as VLand;
			cook_zwordArt( yl != null && yl.kb_hunmin_land, _bLeader );
		}

		/// <summary>
		/// Takes one run of a text box in the document XML, given by its first child. The run's text
		/// is appended; the first font, size, colour and box size found are kept.
		/// </summary>
		public void feed( XmlNode _nod ) {
			if( _nod == null ) {
				return;
			}
			XmlNode yro = _nod.ParentNode;
			foreach( XmlNode yno in yro.ChildNodes ) {
				if( yno.Name == "w:t" ) {
					paul_jeun.kPlus_s_paul = yno.InnerText;
				}
				else if( yno.Name == "w:rPr" ) {
					feedProp( yno );
				}
			}
			if( sSize_zwordArt == null ) {
				feedBox( yro );
			}
		}

		void feedProp( XmlNode _rpr ) {
			XmlNode yno = tatf.gNodeChil( _rpr, "w:rFonts" );
			if( yno != null && paul_jeun.sFontName == null ) {
				paul_jeun.sFontName = gsAttri( yno, "w:eastAsia" ) ?? gsAttri( yno, "w:ascii" ) ?? gsAttri( yno, "w:hAnsi" );
			}
			yno = tatf.gNodeChil( _rpr, "w:sz" );
			float f;
			if( yno != null && paul_jeun.oFontSize == null
				&& float.TryParse( gsAttri( yno, "w:val" ), NumberStyles.Float, CultureInfo.InvariantCulture, out f ) ) {
				paul_jeun.oFontSize = f / 2;	// w:sz is in half points
			}
			if( caColor_zwordArt != null ) {
				return;
			}
			// The WordArt fill wins over the run colour. The hex RRGGBB is turned into Word's BGR
			// number so that it compares with Fill.ForeColor.RGB of a WordArt shape.
			string s = null;
			yno = tatf.gNodeChil( _rpr, "w14:textFill" );
			if( yno != null ) yno = tatf.gNodeChil( yno, "w14:solidFill" );
			if( yno != null ) yno = tatf.gNodeChil( yno, "w14:srgbClr" );
			if( yno != null ) s = gsAttri( yno, "w14:val" );
			if( s == null ) {
				yno = tatf.gNodeChil( _rpr, "w:color" );
				if( yno != null ) s = gsAttri( yno, "w:val" );
			}
			int n;
			if( s != null && int.TryParse( s, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out n ) ) {
				caColor_zwordArt = tatf.gColor( ( n & 0xFF ) << 16 | n & 0xFF00 | n >> 16 & 0xFF );
			}
		}

		/// <summary>
		/// The box size comes from the style of the enclosing VML shape; only sizes given in points
		/// are read.
		/// </summary>
		void feedBox( XmlNode _ro ) {
			XmlNode yno = _ro.ParentNode;
			while( yno != null && yno.Name != "v:shape" ) {
				yno = yno.ParentNode;
			}
			string s = yno == null ? null : gsAttri( yno, "style" );
			if( s == null ) {
				return;
			}
			float fw = 0, fh = 0;
			foreach( string sp in s.Split( ';' ) ) {
				string[] kv = sp.Split( ':' );
				if( kv.Length != 2 || !kv[1].Trim().EndsWith( "pt" ) ) {
					continue;
				}
				float f;
				if( !float.TryParse( kv[1].Trim().Replace( "pt", "" ), NumberStyles.Float, CultureInfo.InvariantCulture, out f ) ) {
					continue;
				}
				if( kv[0].Trim() == "width" ) fw = f;
				else if( kv[0].Trim() == "height" ) fh = f;
			}
			if( fw > 0 && fh > 0 ) {
				sSize_zwordArt = tatf.gsSizeTetragon( tatf.gnMeter( fw ), tatf.gnMeter( fh ) );
			}
		}

		static string gsAttri( XmlNode _nod, string _s ) {
			XmlAttribute ya = _nod.Attributes == null ? null : _nod.Attributes[_s];
			return ya == null ? null : ya.Value;
		}

		/// <summary>
		/// Grades WordArt fed from the XML. The line breaks the reader put between paragraphs are
		/// trimmed from the ends first.
		/// </summary>
		public void cook() {
			if( paul_jeun.s_paul != null ) {
				paul_jeun.s_paul = paul_jeun.s_paul.Trim();
				if( paul_jeun.s_paul.Length < 1 ) {
					paul_jeun.s_paul = null;
				}
			}
			VLand yl = land as VLand;
			cook_zwordArt( yl != null && yl.kb_hunmin_land, yl != null && yl.kb_leaders_land );
		}

		/// <summary>
		/// Position, colour and size are read from the shape or inline shape when paul_jeun has one;
		/// WordArt fed from the XML keeps what feed found. Hunmin leaves the presence item to manual
		/// grading.
		/// </summary>
		public void cook_zwordArt( bool _bHunmin, bool _bLeader ) {
			Shape ysha = paul_jeun.shape_paul;
			InlineShape yinl = paul_jeun.inshape_paul;
			if( ysha != null ) {
				nStart_zwordArt = ysha.Anchor.Start;
				caColor_zwordArt = tatf.gColor( ysha.Fill.ForeColor.RGB );
				sSize_zwordArt = tatf.gsSizeTetragon( tatf.gnMeter( ysha.Width ), tatf.gnMeter( ysha.Height ) );
			}
			else if( yinl != null ) {
				nStart_zwordArt = yinl.Range.Start;
				sSize_zwordArt = tatf.gsSizeTetragon( tatf.gnMeter( yinl.Width ), tatf.gnMeter( yinl.Height ) );
			}

			// Same places as the Hangul WordArt: under (2,0) after the page break, or task 3-2 for
			// leaders.
			TDivi zone = _bLeader ? bob.ggDivi( 3, 1 ) : bob.ggDivi( 2, 0, "표제목 작성" );
			int n = _bLeader ? 0 : 1;
			TDivi li = zone.ggmDaug( n, "워드아트" );
			li.knQuota = (short)( _bLeader ? 10 : 8 );
			if( _bHunmin ) {
				li.kkbMan_divi = true;
			}
			li.ko_divi = "Ok";

			li = zone.ggmDaug( n + 1, "제목 입력" );
			li.knQuota = (short)( _bLeader ? 8 : 10 );
			li.nScript = 1;
			li.ko_divi = paul_jeun.s_paul;

			TDivi mx = zone.ggmDaug( n + 2, "글자서식" );
			mx.knQuota = (short)( _bLeader ? 6 : 4 );
			mx.ggmDaug( 0, "글자체" ).ko_divi = paul_jeun.sFontName;
			mx.ggmDaug( 1, "글자크기" ).ko_divi = paul_jeun.oFontSize;
			if( caColor_zwordArt != null ) {
				mx.ggmDaug( 2, "글자색" ).ko_divi = caColor_zwordArt;
			}

			li = zone.ggmDaug( n + 3, "크기" );
			li.knQuota = (short)( _bLeader ? 10 : 8 );
			if( sSize_zwordArt != null ) {
				li.ko_divi = sSize_zwordArt;
			}
		}
	}
}
