/*
 * Gathers features of the paragraphs in raSentence and writes them as TDivi rows into the owning
 * VLand's groups. cookCrit scans the sentences once and keeps several things: the first scri, the
 * first two scris whose first unit has type code 100, centered paragraphs while fewer than three
 * are held, left-margin paragraphs, and the first centered paragraph with nPage_paul > 0 as the
 * caption. Without a reference (mCrit null), cook_megazi marks the special units to be skipped and
 * stores their chars. With a reference, it maps the reference's picks onto this document through
 * the mSpou_scri and mSpouse links. land_megazi must be set before cook_megazi runs.
 */
using System;
using System.Collections;
using Scri;
namespace WELTERIX.Hang.diat {
[Serializable]
public class VMegazi : WELTERIX.Hang.VMegazi {

UScri scri0_megazi;
UScri scriSpeci0, scriSpeci1;
public USentence senCaption; 

ArrayList raScriIndent = new ArrayList();

CHatadi hataAlign = new CHatadi();

CArray caUnitSpeci = new CArray();

QScriIndent qscriIndent = new QScriIndent();

/// 덩어리 - 글꼴, 글자 속성
QHadiFont qhadiFont = new QHadiFont();
 
/// 덩어리 - 표제목, 글꼴 크기
QHadiFont qhadiFont1 = new QHadiFont();


public new UScriIdeo scri_megazi { 
get { return (UScriIdeo) base.scri_megazi; }
}

public VLand land_megazi;

public VMegazi() { caUnitSpeci.kb_proliferate = true; }

public override void cookCrit() {
foreach( USentence sente11 in raSentence ) { 
UScri scri11 = sente11.scri_paul;
UUnit unit11 = (UUnit) scri11.unit0_scri;

if( scri0_megazi == null ) {
scri0_megazi = scri11;
}


int nUni = tatf.gnTypeChar( unit11.ch_unit );


/// special Scri
if( scriSpeci0 == null ) {
// The second special scri is only looked for after the first is found, so at most two are kept.
if( nUni == 100 ) scriSpeci0 = scri11;
}

else if( scriSpeci1 == null ) {
if( nUni == 100 ) scriSpeci1 = scri11;
}


if( hataAlign.hata.Count < 3
&& unit11.parasha_unit.m_sAlign_Pash == "Center" )
hataAlign.yAdd_hata( sente11, "Center" );


// Once the rule reports kb_ateAll_rule, the remaining paragraphs are no longer offered to it.
if( ! qscriIndent.kb_ateAll_rule )
qscriIndent.eatDe_qscri( scri11, null );


if( sente11.nPage_paul > 0 )
if( senCaption == null && unit11.parasha_unit.m_sAlign_Pash == "Center" )
senCaption = sente11;
}
}

public override void cook_megazi( WELTERIX.Hang.VMegazi _mCrit0 ) { 
cook0_megazi( _mCrit0 ); 
VMegazi mCrit1 = (VMegazi) _mCrit0;


if( mCrit1 == null ) {
// The reference adds up to three chars in a fixed order: the first and last units of scriSpeci0,
// then the first unit of scriSpeci1. Each of these units is flagged kb_skip_unit.
if( scriSpeci0 != null ) {
UUnit unit1 = (UUnit) scriSpeci0.unit0_scri;
unit1.kb_skip_unit = true;
caUnitSpeci.yAdd_carray( (object) unit1.ch_unit );

unit1 = (UUnit) scriSpeci0.gUnitLast();
unit1.kb_skip_unit = true;
caUnitSpeci.yAdd_carray( (object) unit1.ch_unit );
}

if( scriSpeci1 != null ) {
UUnit unit1 = (UUnit) scriSpeci1.unit0_scri;
unit1.kb_skip_unit = true;
caUnitSpeci.yAdd_carray( (object) unit1.ch_unit );
}
}

else {
if( mCrit1.scri0_megazi != null )
scri0_megazi = (UScri) mCrit1.scri0_megazi.mSpou_scri;
if( mCrit1.scriSpeci0 != null )
scriSpeci0 = (UScri) mCrit1.scriSpeci0.mSpou_scri; 
if( mCrit1.scriSpeci1 != null )
scriSpeci1 = (UScri) mCrit1.scriSpeci1.mSpou_scri; 


/// hataAlign
foreach( USentence sente1 in mCrit1.hataAlign.hata.Keys ) {
UScri scri1 = (UScri) sente1.scri_paul.mSpou_scri;

if( scri1 != null ) {
UUnit unit1 = (UUnit) scri1.unit0_scri;
mCrit1.hataAlign.yAdd1_hata( sente1, unit1.parasha_unit.m_sAlign_Pash );

}
}



/// QScriIndent
foreach( Object obj1 in mCrit1.qscriIndent.raqq ) {
UScri scri1 = (UScri) obj1;

foreach( UScri scri2 in scri1.raSpou_scri )
qscriIndent.eatDe_qscri( scri2, mCrit1.qscriIndent );
}

if( mCrit1.senCaption != null )
senCaption = mCrit1.senCaption.gmSpouse_sente();

/// scriSpeci0 
if( mCrit1.scriSpeci0 != null ) {

UUnit unit1 = mCrit1.scriSpeci0.unit0_scri.mSpouse as UUnit; 
// A missing spouse is stored as a space. This keeps the entries in the same count and order as the
// reference's caUnitSpeci.
char ch1 = unit1 == null ? ' ' : unit1.ch_unit; 

caUnitSpeci.yAdd_carray( (object) ch1 );

unit1 = mCrit1.scriSpeci0.gUnitLast().mSpouse as UUnit; 
ch1 = unit1 == null ? ' ' : unit1.ch_unit; 

caUnitSpeci.yAdd_carray( (object) ch1 );

}

/// scriSpeci1
if( mCrit1.scriSpeci1 != null ) {

UUnit unit1 = mCrit1.scriSpeci1.unit0_scri.mSpouse as UUnit; 
char ch1 = unit1 == null ? ' ' : unit1.ch_unit; 

caUnitSpeci.yAdd_carray( (object) ch1 );
}
}




////////
/// 글꼴, 글자 모양
QHadiFont haFont1 = null; 
if( mCrit1 != null )
haFont1 = mCrit1.qhadiFont; 

// Passing 0 selects the first-part paragraphs (nPage_paul 0). qhadiFont1 below uses 1 for the
// second part.
qhadiFont.u0_qhadiFont( this, haFont1, 0 );


// Returns before writing any row when group 0 has not been built.
if( land_megazi.m_Di0 == null ) return;

TDivi dd11 = land_megazi.m_Di0.prow( "기본설정" );
dd11.knQuota = 4;

TDivi dd1 = dd11.prow( "글꼴" );

// The base rows are filled only when VLand.eatParagCrit found a plain paragraph to use as the
// base.
if( scri0_megazi != null && chashaBase != null && pashaBase != null ) {

dd1.ko_divi = chashaBase.m_sFont_chash;

dd1 = dd11.prow( "글꼴 크기" );
dd1.ko_divi = chashaBase.m_nSzFont;

dd1 = dd11.prow( "정렬" );
dd1.ko_divi = pashaBase.m_sAlign_Pash;

dd1 = dd11.prow( "줄간격" );
dd1.ko_divi = pashaBase.m_nGapVertPara_Pash;
}



/// 특수문자, 정렬, 여백
TDivi dd22 = land_megazi.m_Di1.prow( "특수문자" );
dd22.knQuota = 6;

dd22.kb_shareQuo = true;
dd22.kb_skipSortStud = true;
dd22.ko_divi = caUnitSpeci;


TDivi dd23 = land_megazi.m_Di1.prow( "글꼴, 속성" );
dd23.knQuota = 22;
dd23.kb_shareGrand = true;

TDivi dd231 = dd23.prow( "가운데 정렬" );
hataAlign.give_hata( dd231 );


TDivi dd24 = dd23.prow( "문단 여백" ); 
qscriIndent.rinDe_qscri( dd24 );

qhadiFont.drink( dd23 );



/// 덩어리 - 글꼴, 글자 크기
QHadiFont haFont2 = null; 
if( mCrit1 != null )
haFont2 = mCrit1.qhadiFont1; 

qhadiFont1.u0_qhadiFont( this, haFont2, 1 );



/// 표제목, 표 제목 글꼴 크기
TDivi dd31 = land_megazi.m_Di2.prow( "표 제목" );
dd31.knQuota = 5;
dd31.kb_shareQuo = true;

// The caption rows exist only when cookCrit found a centered paragraph in the second part.
if( senCaption != null ) {
TDivi dd32 = dd31.prow( "폰트" ); 
dd32.ko_divi = senCaption.qcharshap.gFont();

dd32 = dd31.prow( "맞춤" );
dd32.ko_divi = senCaption.qparashap.gAlign();
}

/// 한자
TDivi dd4 = land_megazi.m_Di2.prow( "한자" );
dd4.knQuota = 10;
dd4.kb_shareQuo = true;
dd4.ko_divi = scri_megazi.caIdeograp;


/// 글꼴, 속성, 표 글꼴 크기
TDivi dd21 = land_megazi.m_Di2.prow( "글꼴, 속성, 크기" ); 
dd21.knQuota = 12;
dd21.kb_shareQuo = true;

TDivi dd211 = dd21.prow( "글꼴" );
dd211.kb_shareQuo = true;
qhadiFont1.hafoName.give_hata( dd211 );
}
}
}
