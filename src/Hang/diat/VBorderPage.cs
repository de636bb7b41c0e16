/*
 * Reads a page border fill and its HeaderInside attribute from a section node's PAGEBORDERFILL
 * child, then writes them as rows under a given TDivi node.
 */
using System;
using System.Xml;
using Scri;

namespace WELTERIX.Hang.diat {
[Serializable]
public class VBorderPage {
byte nStep_borderPage;
 
 string sHeaderInside; 

/// 테두리, 배경
VBorderfill border_borderPage;

public void eat_borderPage( XmlNode _no ) {
// A step of 100 marks a finished read. A call that finds no BorderFill only bumps the counter, so
// a later section can still supply it.
if( nStep_borderPage == 100 ) return;
nStep_borderPage ++;

XmlNode no1 = _no[ "PAGEBORDERFILL" ]; 

string s1 = Qa.gsAttri( no1, "BorderFill" );
if( s1 == null ) return;

border_borderPage = new VBorderfill( s1 ); 

sHeaderInside = Qa.gsAttri( no1, "HeaderInside" ); 

nStep_borderPage = 100;
}


public void rin_borderPage( TDivi _di ) {
TDivi ddPa1 = _di.prow( "테두리 설정" ); 

if( border_borderPage != null ) {

ddPa1.ko_divi = border_borderPage.rect_border; 

// The header-inside row is added only when the border's rect is not null by gbNull_rect.
if( ! border_borderPage.rect_border.gbNull_rect() ) {
ddPa1 = _di.prow( "머리말 포함 여부" );

ddPa1.ko_divi = sHeaderInside;
}
}

}
}
}
