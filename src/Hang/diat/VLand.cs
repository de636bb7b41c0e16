/*
 * Fills the answer tree of three TDivi groups, 0, 1 and 2, from a parsed document and passes every
 * paragraph to vmegazi. eatTextIn keeps the first table that passes its audit, the first picture
 * or container, the first OLE chart, and every COLDEF. eatSecdef feeds the page border reader.
 * eatBody builds groups 1 and 2. cook_root later feeds table text and footnotes to vmegazi and
 * builds group 0. cook_root must run after eatBody, because cook_megazi writes rows into m_Di1 and
 * m_Di2 without a null check.
 */
using System;
using System.Xml;
using System.Windows.Forms;
using Scri;
namespace WELTERIX.Hang.diat {
[Serializable]
public class VLand : WELTERIX.Hang.VLand {

ZColdef zcoldef = new ZColdef(); 

VTable0 table0; 


/// 테두리, 배경
VBorderPage vborderPage = new VBorderPage(); 

public VMegazi vmegazi;

/// <summary>
/// The back link lets VMegazi.cook_megazi reach m_Di0, m_Di1 and m_Di2.
/// </summary>
public VLand() { vmegazi = new VMegazi(); vmegazi.land_megazi = this; }
public override void eatBody( XmlNode _node ) {
eatBody0( _node );

/// 글맵시
m_Di1 = VLand.bob.ggDivi( 1, "문제1" );

TDivi dd11 = m_Di1.prow( "글맵시" );
dd11.knQuota = 12;
dd11.kb_shareQuo = true;

// The row is created even when no word art was read, and is then left without content.
if( zwordArt != null )
zwordArt.rinDe_zwordArt( dd11 );


/// 머리말
TDivi dd12 = m_Di1.prow( "머리말" ); 
dd12.knQuota = 3;
dd12.kb_shareQuo = true;

ZHeader heada1 = zheader.km1_header;

if( heada1 != null )
heada1.rin_header( dd12 );


/// 쪽번호
TDivi dd13 = m_Di1.prow( "쪽 번호" ); 
dd13.knQuota = 3;

vpageNumbe.drinItq_pagenum( dd13 );


/// 2문제 
m_Di2 = VLand.bob.ggDivi( 2, "문제2" );


/// 글상자
TDivi dd21 = m_Di2.prow( "글상자" );
dd21.knQuota = 20;
dd21.kb_shareQuo = true;

if( vrectangle != null )
vrectangle.rinDe_rectan( dd21 );


/// 다단
TDivi dd3 = m_Di2.prow( "다단" );
dd3.knQuota = 2;
dd3.kb_shareQuo = true;
zcoldef.rin_coldef( dd3 );


/// 각주
TDivi dd4 = m_Di2.prow( "각주" );
dd4.knQuota = 5;
dd4.kb_shareQuo = true;

footnote.rinDe_footnote( dd4 );


/// 이미지
TDivi dd5 = m_Di2.prow( "이미지" ); 
dd5.knQuota = 5;
dd5.kb_shareQuo = true; 

if( zpicture != null )
zpicture.rinDe_zpictu( dd5 ); 


/// 표
TDivi dd6 = m_Di2.prow( "표" );

if( table0 != null )
table0.rin_table( dd6 );



/// 차트
TDivi dd7 = m_Di2.prow( "차트" );

if( vchart != null )
vchart.rinDe_vchart( dd7 );



/// 테두리
TDivi dd8 = m_Di2.prow( "테두리" ); 
dd8.knQuota = 6;
dd8.kb_shareQuo = true; 
vborderPage.rin_borderPage( dd8 ); 


/// 머리말
TDivi dd91 = m_Di2.prow( "머리말" );
dd91.knQuota = 5;
dd91.kb_shareQuo = true;

ZHeader heada2 = zheader.km2_header;

if( heada2 != null )
heada2.rin_header( dd91 );


}
public byte nStep_land;

public TDivi m_Di0, m_Di1, m_Di2;
public override void eatTextIn( XmlNode nod, USentence _sente ) {
if( ! eatTextIn0( nod, _sente ) ) return;



string ss = nod.Name; 

if( ss == "TABLE" ) {  
// Only the first table is kept. When the audit fails, table0 is reset to null so that a later
// TABLE node can take its place.
if( table0 == null ) {
table0 = new VTable0(); 

table0.eat_table( nod );

if( ! table0.audit_table() ) {
table0 = null; return;
}
}

}
else if( ss == "PICTURE" || ss == "CONTAINER" ) {
if( zpicture == null ) {
zpicture = new ZPicture( nod ); return;
}

}
else if( ss == "OLE" ) {
if( vchart == null )
vchart = new VChart( nod );
}
else if( ss == "COLDEF" ) zcoldef.eat_coldef( nod ); 

}


public override void eatParagCrit( USentence _sente ) {
// When the column definition has ksCount2, each paragraph gets nPage_paul 1. VMegazi and QHadiFont
// treat nPage_paul > 0 as the second part, for caption search and qhadiFont1.
if( zcoldef.ksCount2 != null )
_sente.nPage_paul = 1;

 // The base shapes come from the first paragraph whose first char shape is neither bold, italic
 // nor underlined. Once set, they never change.
 if( vmegazi.chashaBase == null ) { 
// chashaBase 지정되지 않았으면 
VCharshape c1 = _sente.qcharshap[ 0 ]; 

if( ! c1.m_bBold && ! c1.m_bItalic && ! c1.kbUnderline ) {
// Bold, Italic, Underline 이 아니면 
vmegazi.chashaBase = c1; 
vmegazi.pashaBase = _sente.qparashap[ 0 ];
} 

} 


vmegazi.karma( _sente );

} 

public override void eatParagStud( USentence _sente ) {
// Student paragraphs take the same path as reference paragraphs.
eatParagCrit( _sente );
}

public override void eatSecdef( XmlNode _node ) {
base.eatSecdef( _node );

vborderPage.eat_borderPage( _node );
}


public override void cook_root( WELTERIX.VLand _rooCrit ) {
if( vrectangle != null ) vmegazi.karma( vrectangle.sente_rectan );


if( table0 != null ) {
USentence sente2 = new USentence();
sente2.kPlus_s_paul = table0.sText_table;

vmegazi.karma( sente2 );
 
}

foreach( USentence sente1 in footnote.aaUsent ) 
vmegazi.karma( sente1 ); 


vmegazi.s0scri_megazi(); 


// A null _rooCrit leaves mCrit1 null, so cook_megazi takes its reference branch. A root that is
// not this VLand type makes the cast throw.
VLand land2 = (VLand) _rooCrit; 
VMegazi mCrit1 = null; 
WPaper paper1 = null; 

if( land2 != null ) { 
mCrit1 = land2.vmegazi; paper1 = land2.wpaper;
}



/// 기본 
m_Di0 = VLand .bob.ggDivi( 0, "기본" ); 
TDivi ddPa1 = m_Di0.prow( "용지설정" );
ddPa1.knQuota = 4; 
wpaper.swink( ddPa1, paper1 ); 

// Runs after group 0 exists and after every sentence has been passed to karma and s0scri_megazi.
vmegazi.cook_megazi( mCrit1 );

ddPa1 = m_Di0.prow( "총 글자 오타" );
ddPa1.eAbnor = TDivi.eAbnorma.tolerant;
ddPa1.kb_valueClause = true;
ddPa1.knQuota = 40; 

TDivi ddPa11 = m_Di0.prow( "내용" );
ddPa11.knQuota = -40;
ddPa11.nScript = 2; 
ddPa11.ko_divi = vmegazi.scri_megazi;

}
}
}
