/*
 * Prose block whose eat9 step only sets the step to 1. rin_prose1 writes its text as a script row
 * under group 3/7, with quota 30 when new and 20 otherwise.
 */
using System;
using System.Windows.Forms;
using Scri;
namespace WELTERIX.Hang.itq {
[Serializable]
public class VProse1 : VProse0 {
public VProse1() {
}
public VProse1( USentence _sente ) : base( _sente ) { }
public override void eat9_prose() { nStep_prose0 = 1; }
public void rin_prose1( bool _bNew ) {

TDivi dd = VLand.bob.ggDivi( 3, 7, "본문" ).ggmDaug( 0, "내용" );
if( _bNew ) 
	dd.knQuota = 30;
else dd.knQuota = 20;
dd.nScript = 1;
dd.ko_divi = qscri_prose.s_qscri;
}
}
}
