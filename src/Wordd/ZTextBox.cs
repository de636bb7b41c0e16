/*
 * Wraps a text-box paragraph and writes its text and formatting as items, under branch 1,0 through
 * cook_textBox or branch 2,0 through cookLea_textBox. The VPaul-only constructor writes nothing
 * and sets the Ok flag only for paragraphs outside a canvas. The Shape constructor always sets the
 * flag, builds a VPaul from the frame's text range and the shape, and then writes. The
 * VPaul-with-leader constructor writes but leaves the flag false, so "Ok" is not recorded.
 */
using System;

using System.Windows.Forms;

using static WELTERIX.VLand;

using Microsoft.Office.Interop.Word;

namespace WELTERIX.Wordd {
	[Serializable]
	public class ZTextBox: VJeun {
		/// <summary>
		/// Bit 0 holds kb_Ok_textBox.
		/// </summary>
		System.Collections.BitArray egg_textBox = new System.Collections.BitArray( 16 );
		public bool kb_Ok_textBox {
			get { return egg_textBox[0];}
			set { egg_textBox[0]=value; }
		}
		/// <summary>
		/// Hides the base property with a VPaul-typed view; the value is stored in the base.
		/// </summary>
		public new VPaul paul_jeun{
			get { return (VPaul)base.paul_jeun; }
			set { base.paul_jeun = value; }
		}
		public ZTextBox( VPaul _yshape ) {
			paul_jeun = _yshape;
			if( _yshape.kb_inCanvas == false ) {
				kb_Ok_textBox = true;
			}
        }
        
		public ZTextBox( Microsoft.Office.Interop.Word.Shape sh, bool _bLeader ) {
			kb_Ok_textBox = true;
			Microsoft.Office.Interop.Word.Range rr = sh.TextFrame.TextRange;
			paul_jeun = new VPaul( rr,sh );
			if( _bLeader ) {
				cookLea_textBox();
			}
			else {
				cook_textBox();
			}
		}
		
		public ZTextBox( VPaul _pa, bool _bLeader ) {
			paul_jeun = _pa;
			if( _bLeader ) {
				cookLea_textBox();
			}
			else {
				cook_textBox();
			}
		}


		public void cook_textBox() {

			bob.ggDivi( 1, 0, "제목 작성" );
            
			TDivi li = bob.ggDivi( 1, 0, 0, "텍스트 상자" );
			li.knQuota = 2;
			if( kb_Ok_textBox ) {
				li.ko_divi = "Ok";
			}
			// Only the text-box item is written when there is no paragraph; cookLea_textBox
			// expects paul_jeun to be set.
			if( paul_jeun == null ) {
				return;
			}

			li = bob.ggDivi( 1, 0, 1, "제목 입력" );
			li.knQuota = 2;
			li.nScript = 1;
			li.ko_divi = paul_jeun.s_paul;
            
			TDivi mx = bob.ggDivi( 1, 0, 2, "글자서식" );
			mx.knQuota = 6;
			li = mx.prow( "글자체" );
			li.ko_divi = paul_jeun.sFontName;
			li = mx.prow( "글자크기" );
			li.ko_divi = paul_jeun.oFontSize;
			li = mx.prow( "내부색, 글자색" );
			TDivi l = li.prow( "내부색" );
			// Fill and border values need shape_paul, which is present when the VPaul was built
			// from a shape.
			if( paul_jeun.shape_paul != null ) {
				l.ko_divi = tatf.gColor( paul_jeun.shape_paul.Fill.ForeColor.RGB );
			}

			Microsoft.Office.Interop.Word.Range rr = paul_jeun.range_paul;
			if( rr != null ) {
				l = li.prow( "글자색" );
				l.ko_divi = Qa.gsFontColor( rr );
			}

			// Scaling and alignment are written only when a text range exists.
			mx = mx.ggmSister( "장평체/정렬/테두리" );
			mx.knQuota = 6;
			if( rr != null ) {
				li = mx.prow( "장평체" );
				li.ko_divi = Qa.gsFontScaling( rr );
				li = mx.prow( "정렬" );
				li.ko_divi = rr.ParagraphFormat.Alignment;
			}
			if( paul_jeun.shape_paul != null ) {
				li = mx.prow( "테두리 선" );
				l = li.ggmDaug( 0, "색" );
				l.ko_divi = tatf.gColor( paul_jeun.shape_paul.Line.ForeColor.RGB );
				l = li.ggmDaug( 1, "두께" );
				l.ko_divi = paul_jeun.shape_paul.Line.Weight;
			}
		}
		
		public			void			cookLea_textBox(){
			
			TDivi li = bob.ggDivi( 2, 0, 0, "텍스트 상자" );
			li.knQuota = 4;
			if( kb_Ok_textBox ) {
				li.ko_divi = "Ok";
			}

			li = bob.ggDivi( 2, 0, 1, "제목 입력" );
			li.knQuota = 4;
			li.nScript = 1;
			li.ko_divi = paul_jeun.s_paul;
            
			bob.ggDivi( 2, 0, 2, "글자서식" );
			li = bob.ggDivi( 2, 0, 2, 0, "글자체" );
			li.knQuota = 2;
			li.ko_divi = paul_jeun.sFontName;
			li = bob.ggDivi( 2, 0, 2, 1, "글자크기" );
			li.knQuota = 2;
			li.ko_divi = paul_jeun.oFontSize;
			li = bob.ggDivi( 2, 0, 2, 2, "글자색" );
			li.knQuota = 2;

			if( paul_jeun.range_paul != null ) {
				li.ko_divi = Qa.gsFontColor( paul_jeun.range_paul );
			}
			li = bob.ggDivi( 2, 0, 2, 3, "내부색" );
			li.knQuota = 2;
			if( paul_jeun.shape_paul != null ) {
				li.ko_divi = tatf.gColor( paul_jeun.shape_paul.Fill.ForeColor.RGB );
			}
		}
		
	}
}
