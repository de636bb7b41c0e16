/*
 * Reads slide 6. Visible shapes are scanned: groups are recorded as VGroup with their items added
 * to arShape_vrome, and autoshapes are added directly. After the shapes are written under the
 * slide-6 node with weight 70, it adds "그룹" (weight 10) with one item count per group and "애니메이션"
 * (weight 20) with each group's animation.
 */
using System;
using System.Collections;
using Microsoft.Office.Core;
using Microsoft.Office.Interop.PowerPoint;
using ppt = Microsoft.Office.Interop.PowerPoint;

namespace WELTERIX.Powe.itq {
[Serializable]
public class VRome6 : Fuddle {
private ArrayList qvgroup = new ArrayList();
public void eat_vrome6( ppt.Shapes _shs ) {
	int	nI, nC;
	TDivi	di ;
	CArray	carr1, carr2;
	for( nC = _shs.Count, nI = 0 ; nI < nC ; nI++ ) {
		Shape	sh	= null;
		// The Shapes collection is 1-based, hence nI + 1; a failed fetch skips the shape.
		try { sh = _shs[ nI + 1 ]; }
		catch { continue ; }
		// Hidden shapes, and shapes whose visibility cannot be read, are skipped.
		try { if( sh.Visible != MsoTriState.msoTrue ) continue ; }
		catch { continue ; }
		switch( sh.Type ) {
			case MsoShapeType.msoGroup :	// 여기서 sh는 그룹을 말함
				VGroup	vGr	= new VGroup( sh );
				qvgroup.Add( vGr );
				foreach( Shape d1 in sh.GroupItems )
					arShape_vrome.Add( d1 );
						// 그룹내에서 서브그룹은 없어서 간단하게 처리함
				break	;
			case MsoShapeType.msoAutoShape	:
				arShape_vrome.Add( sh );
				break	;
			default	:
				break	;
			}
		}// / for
	di = WELTERIX.VLand.bob.ggDivi( new object[] {6, "슬라이드 6, 도형"} );
	drinkLurid( );
	exult.name	= "슬라이드6";
	spore( di, 70 );
		#region : 그룹
	carr1 = new CArray();
	carr1.kb_sort_carr	= true;
	carr1.kb_itemGreater= true;
	carr2 = new CArray();
	carr2.kb_tRule			= true;
	carr2.kb_proliferate	= true;
	carr2.kb_sharePoint		= true;
	// One entry per group in qvgroup order: counts go to carr1 and animations to carr2.
	foreach( VGroup vgr in qvgroup ) {
		carr1.yAdd_carray( vgr.nCoun_group );
		carr2.yAdd_carray( vgr.zanimation );
		}
	TDivi	diGroup	= di.prow("그룹");
	diGroup.knQuota		= 10;
	diGroup.ko_divi		= carr1;
	TDivi	diAnima	= di.prow( "애니메이션" );
	diAnima.knQuota	= 20;
	diAnima.ko_divi	= carr2;
	#endregion
	} // eat_vrome6
} // class
}
