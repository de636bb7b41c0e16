/*
 * VProse2 is a numbered-paragraph block. eat_prose0 keeps a second paragraph as senteSecond, and
 * eatTude_prose maps the reference's senteSecond to its spouse. rin_prose2 writes under group 3/9:
 * the text, then first-level numbering (format, left margin, alignment, width, start number), then
 * second-level numbering (the same rows without a start number), then line spacing. VProse3 writes
 * only its text under group 3/11.
 */
using System;
using System.Windows.Forms;
using Scri;
namespace WELTERIX.Hang.itq {
[Serializable]
public class VProse2 : VProse0 {

USentence senteSecond; 

public VProse2() {}
public VProse2( USentence _sente ) : base( _sente ) { }
public override void eat9_prose() { nStep_prose0 = 1; }
public override void eatTude_prose( VProse _mRit ) {
VProse2 me1 = (VProse2) _mRit;
// The base step runs before the null check. A reference that is not a VProse2 makes the cast
// throw.
base.eatTude_prose( _mRit ); if( me1 == null ) return;

if( me1.senteSecond == null ) return;
senteSecond = me1.senteSecond.gmSpouse_sente();
}
public override void eat_prose0( USentence _sente ) {
// Checked before the base call. A paragraph is stored only when sente_prose0 is already set and no
// second paragraph has been stored, so only the first later paragraph is kept.
if( sente_prose0 != null && senteSecond == null ) senteSecond = _sente;
base.eat_prose0( _sente );
}


public void rin_prose2() {
if( sente_prose0 == null ) return;

TDivi ddProse = VLand.bob.ggDivi( 3, 9, "문단번호" ); 

/// 본문
TDivi dd = ddProse.ggmDaug( 0, "내용" );
dd.knQuota = 10;
dd.nScript = 1;
dd.ko_divi = qscri_prose.s_qscri;

TDivi dd1 = ddProse.ggmDaug( 1, "문단번호" );


/// 첫 수준
TDivi di = dd1.ggmDaug( 0, "첫째 수준" );
di.knQuota = 5;
TDivi dit = di.ggmDaug( 0, "모양" );

VNumbering num1 = sente_prose0.qparashap.gNumbering();
// The first-level rows beyond 모양 are added only when the paragraph has numbering.
if( num1 != null ) {
dit.ko_divi = num1.wnumbe1.sNumFormat;
dit = di.prow( "왼쪽 여백" );
dit.ko_divi = sente_prose0.qparashap.gValu( "m_nMarginLeft" );
dit = di.prow( "정렬" );
dit.ko_divi = num1.wnumbe1.Alignment;
dit = di.prow( "너비" );
dit.ko_divi = num1.wnumbe1.WidthAdjust;
dit = di.prow( "시작 번호" );
dit.ko_divi = num1.sStart_numbering;
}
/// 첫 수준


/// 둘 수준 

di = dd1.prow( "둘째 수준" ); 
di.knQuota = 5;
dit = di.prow( "모양" );

// The second level needs both a stored second paragraph and numbering. Its 모양 row exists even when
// empty.
if( senteSecond != null && num1 != null ) {
dit.ko_divi = num1.wnumbe2.sNumFormat;
dit = di.prow( "왼쪽 여백" );
dit.ko_divi = senteSecond.qparashap.gValu( "m_nMarginLeft" );
dit = di.prow( "정렬" );
dit.ko_divi = num1.wnumbe2.Alignment;
dit = di.prow( "너비" );
dit.ko_divi = num1.wnumbe2.WidthAdjust;
}
/// 둘 수준 


/// 줄간격
TDivi dh = ddProse.ggmDaug( 2, "줄간격" );
dh.knQuota = 5;
dh.ko_divi = sente_prose0.qparashap.gValu( "m_nGapVertPara_Pash" );

}
}


[Serializable]
public class VProse3 : VProse0 {

public VProse3() {}
public VProse3( USentence _sente ) : base( _sente ) { }
public override void eat9_prose() { nStep_prose0 = 1; }


public void rin_prose3() {

TDivi ddProse = VLand.bob.ggDivi( 3, 11, "표 아래 문" ); 

/// 본문
TDivi dd = ddProse.ggmDaug( 0, "내용" );
dd.knQuota = 10;
dd.nScript = 1;
dd.ko_divi = qscri_prose.s_qscri; 

}
}


}
