/*
 * Two paragraph writers. VProseOne2 writes a table title's text and font to group 3/10. VProseOne3
 * adds a 기관명 서식 row to group 3 with text, font, char effects and alignment; the effects are ratio
 * and spacing, read by field name through gsValu. Each writes nothing when no paragraph is set.
 */
using System;
using Scri;
namespace WELTERIX.Hang.itq {
[Serializable]
public class VProseOne2 : WELTERIX.Hang.VProseOne {

public VProseOne2( USentence _sen ) : base( _sen ) { }
public override void drink_proseo() {
if( sente_proseo == null ) return;

TDivi d = VLand.bob.ggDivi( 3, 10, "표 제목" );
TDivi d1 = d.ggmDaug( 0, "내용" );
d1.knQuota = 5;
d1.nScript = 1;
d1.ko_divi = sente_proseo.s_paul;


TDivi d2 = d.ggmDaug( 1, "글꼴" );
d2.knQuota = 5;
d2.ko_divi = sente_proseo.qcharshap.gFont();
}
}


[Serializable]
public class VProseOne3 : WELTERIX.Hang.VProseOne {

public VProseOne3( USentence _sen ) : base( _sen ) { }
public override void drink_proseo() {
if( sente_proseo == null ) return;

TDivi d = VLand .bob.Gdivi( 3 ).prow( "기관명 서식" ); 
TDivi d1 = d.ggmDaug( 0, "내용" );
d1.knQuota = 3; 
d1.nScript = 1;
d1.ko_divi = sente_proseo.s_paul;


TDivi d2 = d.ggmDaug( 1, "글꼴" );
d2.knQuota = 3;
d2.ko_divi = sente_proseo.qcharshap.gFont();

/// 글자 효과	
TDivi d3 = d.ggmDaug( 2, "글자 효과" );
d3.knQuota = 4; 

TDivi d31 = d3.ggmDaug( 0, "장평" );
d31.ko_divi = sente_proseo.qcharshap.gsValu( "m_sRatio_chash" );

TDivi d32 = d3.ggmDaug( 1, "자간" );
d32.ko_divi = sente_proseo.qcharshap.gsValu( "m_sCharspacing" );


TDivi d4 = d.ggmDaug( 3, "정렬" );
d4.knQuota = 5;
d4.ko_divi = sente_proseo.qparashap.gAlign();

}
}
}
