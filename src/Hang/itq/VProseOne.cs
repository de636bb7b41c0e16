/*
 * Writes one body-title paragraph to group 3/6. It writes the text as a script row, then the font,
 * alignment and bookmark as children 0 to 3. A 덧말 row is added only when the paragraph has one.
 * Nothing is written when no paragraph is set.
 */
using System;
using System.Windows.Forms;
using Scri;
namespace WELTERIX.Hang.itq {
[Serializable]
public class VProseOne : WELTERIX.Hang.VProseOne {

public VProseOne( USentence _sente ) : base( _sente ) { }
public override void drink_proseo() {
if( sente_proseo == null ) return;

TDivi di = VLand.bob.ggDivi( 3, 6, "본문 제목" );
di.knQuota = 15;
di.kb_shareQuo = true;

TDivi dit0 = di.ggmDaug( 0, "내용" );
dit0.nScript = 1;
dit0.ko_divi = sente_proseo.s_paul;

TDivi dit = di.ggmDaug( 1, "글꼴" );
dit.ko_divi = sente_proseo.qcharshap.gFont();

TDivi dit1 = di.ggmDaug( 2, "정렬" );
dit1.ko_divi = sente_proseo.qparashap.gAlign();

TDivi dit2 = di.ggmDaug( 3, "책갈피" );
dit2.ko_divi = sente_proseo.sBookmark;


if( sente_proseo.sDutmal != null )
di.prow( "덧말" ).ko_divi = sente_proseo.sDutmal;

}
}
}
