/*
 * List of VFigure items that cook_wfigur flattens into one CArray per property: size, ratio, text,
 * font, alignment and line style. The constructor sets all six arrays to proliferate. The size and
 * text arrays also share points, and the text array trims its entries.
 */
using System;
using System.Collections;
using Scri;
namespace WELTERIX.Hang.itq {
[Serializable]
public class WFigure : ArrayList {

public CArray caSize_wfigure = new CArray();

public CArray caRatio_wfigure= new CArray( true );

public CArray caText_wfigure = new CArray();

public CArray caFont_wfigure = new CArray( true );

public CArray caAlign_wfigure = new CArray( true );

public CArray caStyleLine = new CArray( true );

public WFigure() {
caSize_wfigure.kb_proliferate = true; caSize_wfigure.kb_sharePoint = true;
caRatio_wfigure.kb_proliferate = true;

caText_wfigure.kb_proliferate = true; caText_wfigure.kb_sharePoint = true;
caText_wfigure.kb_trimText = true;

caFont_wfigure.kb_proliferate = true;
caAlign_wfigure.kb_proliferate = true; caStyleLine.kb_proliferate = true;
}
public void cook_wfigur() {
foreach( VFigure vfigu1 in this ) {
bool kbsize1 = true;

// A BoxText figure whose line style contains Dot or Dash adds no size. For example, style "Dash"
// is skipped, while any other figure adds its size.
if( vfigu1.sType == "BoxText" ) {
/// line in Box 
if( vfigu1.vlineshape.sStyle_linepe.Contains( "Dot" ) ) kbsize1 = false;
if( vfigu1.vlineshape.sStyle_linepe.Contains( "Dash" ) ) kbsize1 = false;

}

if( kbsize1 )
caSize_wfigure.yAdd_carray( vfigu1.shao_figur.tsize_shao );

caRatio_wfigure.yAdd_carray( vfigu1.sRatio_figure ); 

// Text, font, alignment and line style are added only for figures that have a paragraph. These
// four arrays can therefore hold fewer entries than the ratio array.
if( vfigu1.sente_figure != null ) {
caText_wfigure.yAdd_carray( vfigu1.sente_figure.s_paul ); 
caFont_wfigure.yAdd_carray( vfigu1.sente_figure.qcharshap.gFont() );
caAlign_wfigure.yAdd_carray( vfigu1.sente_figure.qparashap.gAlign() );
caStyleLine.yAdd_carray( vfigu1.vlineshape.sStyle_linepe );
}
}



}
}
}
