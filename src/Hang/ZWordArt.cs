/*
 * Reads a word-art object from the document XML and publishes its text, shape, font, colour and
 * size into the grading tree. eat_zwordArt reads the whole object. eatOle_zwordArt reads only the
 * shape, and flags kb_suspect when the size differs from the root land's word art in both width
 * and height. rin_zwordArt and rinLea_zwordArt write to fixed paths under 2,0 and 3,1.
 * rinDe_zwordArt writes the same values under a node the caller supplies.
 */
using System;
using System.Xml;
using Scri;

using WELTERIX;
using WELTERIX.Hang;

namespace WELTERIX.Hang
{
    [Serializable]
    public class ZWordArt : URule
    {
		private ZShapeobject shao_zwordArt = new ZShapeobject();
		private string sText_zwordArt;
		private string sTextShape;
		private string sFontName;
		private string sAlign_zwordArt;
		private VFill caFontColor;
		
		/// <summary>
		/// Treated as the same when the other object is null or when either the width or the height
		/// matches; only a change in both gives false. Example: widths 100 and 100 with heights 50
		/// and 60 give true.
		/// </summary>
		private bool gbSame_zwordArt( ZWordArt _m )
		{
			if( _m == null )
				return true;
			if( shao_zwordArt.tsize_shao.oWidth == _m.shao_zwordArt.tsize_shao.oWidth )
				return true;
			if( shao_zwordArt.tsize_shao.oHeight == _m.shao_zwordArt.tsize_shao.oHeight )
				return true;
			return false;
		}
		
        public void eat_zwordArt(XmlNode nod, VLand _land)
        {
        	
        	// A word art found while nPageCurr is not 2 is still read, but a note is appended to
        	// sPageBreak2.
        	if( _land.nPageCurr != 2 ) {
        		_land.sPageBreak2 += "워드아트 페이지 위치 틀림, ";
        	}
        	
        	sText_zwordArt = Qa.gsAttri( nod,"Text" );
        	XmlNode noShao = nod["SHAPEOBJECT"];
			shao_zwordArt.eat_shao( noShao );
        	XmlNode noText = nod["TEXTARTSHAPE"];
        	sFontName = Qa.gsAttri( noText,"FontName" );
        	sTextShape = Qa.gsAttri( noText,"TextShape" );
        	sAlign_zwordArt = Qa.gsAttri( noText,"Align" );
        	
        	// DRAWINGOBJECT must be present, because the XmlNode indexer returns null for a
        	// missing child and indexing that null throws.
        	XmlNode noBrush = nod["DRAWINGOBJECT"]["FILLBRUSH"];
        	caFontColor = Qa.gcaFillbrush( noBrush );
        }
        
        public bool eatOle_zwordArt(XmlNode nod, VLand _land)
        {
        	XmlNode noShao = nod["SHAPEOBJECT"];
			shao_zwordArt.eat_shao( noShao );
			// Without a root land no comparison is made and kb_suspect keeps its value.
			if( _land.kRooc_Root != null ) {
				VLand landOrix = (VLand)_land.kRooc_Root;
				if( !gbSame_zwordArt( landOrix.zwordArt ) ) {
					kb_suspect = true;
				}
			}
			return true;
        }
        
        
        public void rinDe_zwordArt(TDivi _di)
        {
        	_di.prow("스타일").ko_divi = sTextShape;
        	TDivi diTitl = _di.prow("제목 입력");
        	diTitl.nScript = 1;
        	diTitl.ko_divi = sText_zwordArt;
        	_di.prow("크기").ko_divi = shao_zwordArt.tsize_shao;
        	_di.prow("색").ko_divi = caFontColor;
        	_di.prow("글자처럼 취급").ko_divi = shao_zwordArt.kb_TreatAsChar;
        	_di.prow("글꼴").ko_divi = sFontName;
        }
        
        public void rin_zwordArt()
        {
        	VLand landXx = (VLand)Qa.landCurr;
            TDivi diTitl = null;
            TDivi diRoni = VLand.bob.ggDivi( 2,0,"표제목 작성" );
            
            diTitl = VLand.bob.ggDivi( 2,0,1,"워드아트" );
            diTitl.knQuota = 8;
            // In a land with kb_HunminHang, the word-art node gets kkbMan_divi; its value is the
            // fixed string Ok.
            if( landXx.kb_HunminHang ) {
                diTitl.kkbMan_divi = true;
            }
            diTitl.ko_divi = "Ok";
	        diTitl = VLand.bob.ggDivi( 2,0,2,"제목 입력" );
	        diTitl.knQuota = 10;
	        diTitl.x9Abno = TDivi.xe9Abnor.specialCharac;
	        diTitl.nScript = 1;
	        diTitl.ko_divi = sText_zwordArt;
	        VLand.bob.ggDivi( 2,0,3,"글자서식" ).knQuota = 4;
	        diTitl = VLand.bob.ggDivi( 2,0,3,0,"글자체" );
	        diTitl.ko_divi = sFontName;
	        diTitl = VLand.bob.ggDivi( 2,0,3,1,"색" );
	        diTitl.ko_divi = caFontColor;
	        VLand.bob.ggDivi( 2,0,4,"모양, 크기" );
	        diTitl = VLand.bob.ggDivi( 2,0,4,0,"전체 모양" );
	        diTitl.knQuota = 8;
	        diTitl.ko_divi = sTextShape;
	        diTitl = VLand.bob.ggDivi( 2,0,4,1,"크기" );
	        diTitl.knQuota = 8;
	        // The size node is always created but gets a value only when tsize_shao passes
	        // gbValid_tsize.
	        if( shao_zwordArt.tsize_shao.gbValid_tsize() ) {
	        	diTitl.ko_divi = shao_zwordArt.tsize_shao;
	        }
        }
        
        public void rinLea_zwordArt()
        {
            VLand landXx = (VLand)Qa.landCurr;
            TDivi diZone = VLand.bob.ggDivi( 3,1,0,"워드아트" );
            TDivi diTitl = null;
            diZone.knQuota = 10;
            if( landXx.kb_HunminHang ) {
                diZone.kkbMan_divi = true;
            }
            diZone.ko_divi = "Ok";
	        diTitl = VLand.bob.ggDivi( 3,1,1,"제목 입력" );
	        diTitl.knQuota = 8;
	        diTitl.x9Abno = TDivi.xe9Abnor.specialCharac;
	        diTitl.nScript = 1;
	        diTitl.ko_divi = sText_zwordArt;
	        VLand.bob.ggDivi( 3,1,2,"글자서식" );
	        diTitl = VLand.bob.ggDivi( 3,1,2,0,"글자체" );
	        diTitl.knQuota = 2;
	        diTitl.ko_divi = sFontName;
	        diTitl = VLand.bob.ggDivi( 3,1,2,1,"글자색" );
	        diTitl.knQuota = 2;
	        diTitl.ko_divi = caFontColor;
	        diTitl = VLand.bob.ggDivi( 3,1,3,"크기" );
	        diTitl.knQuota = 10;
	        if( shao_zwordArt.tsize_shao.gbValid_tsize() ) {
	        	diTitl.ko_divi = shao_zwordArt.tsize_shao;
	        }
        }
    }
}
