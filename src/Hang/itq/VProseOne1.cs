/*
 * Writes a subheading paragraph under group 3/8: text, font, and one row holding text colour and
 * shading colour as its two children. Nothing is written without a paragraph.
 */
using System;
using System.Windows.Forms;
using Scri;
namespace WELTERIX.Hang.itq {
[Serializable]
public class VProseOne1 : WELTERIX.Hang.VProseOne {

public VProseOne1( USentence _sente ) : base( _sente ) { }
public override void drink_proseo() {
if( sente_proseo == null ) return;


TDivi d = VLand.bob.ggDivi( 3, 8, "소 제목" );
TDivi d1 = d.ggmDaug( 0, "내용" );
d1.knQuota = 2;
d1.nScript = 1;
d1.ko_divi = sente_proseo.s_paul;


TDivi d2 = d.ggmDaug( 1, "글꼴" );
d2.knQuota = 3;
d2.ko_divi = sente_proseo.qcharshap.gFont();


TDivi d3 = d.ggmDaug( 2, "글자색, 음영색" );
d3.knQuota = 5;


TDivi d31 = d3.ggmDaug( 0, "글자색" );
d31.ko_divi = sente_proseo.qcharshap.gColo();

TDivi d32 = d3.ggmDaug( 1, "음영색" );
d32.ko_divi = sente_proseo.qcharshap.gColoBack();

}
}
}
