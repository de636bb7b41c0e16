/*
 * Builds the top of the grading tree for a presentation. It creates the root "전체 구성" and writes
 * page setup under "설정". It then walks the slides, handing index 5 to VFigureSlide and the others
 * to VSlide. Layout shapes and placeholders from titled slides are gathered into VMaster, which
 * writes them under "슬라이드 마스터" at the end.
 */
using System;
using ppt = Microsoft.Office.Interop.PowerPoint;
using Microsoft.Office.Core;
using Microsoft.Office.Interop.PowerPoint;
using ece = WELTERIX.VLand;

namespace WELTERIX.Powe.itq {
[Serializable]
public class VLand : WELTERIX.Powe.VLand {
public VMaster master_land;
public UOffice kOffice {
	get {return (UOffice)Offic; }
	set {Offic = value;  }
	}

public VLand kLand {
	get { return (VLand)ece.land; }
	}
public VLand kBob {
	get { return (VLand)ece.bob ; }
	}
public override bool Eat_Root() {
	vbEat_Root();									// 슬라이드의 시간, 사운드등 관리
	TDivi	di0 = ece.bob.ggDivi( new object[] {0, "전체 구성" } );
	ece.bob.ggDivi( new object[] {5, "슬라이드 5, 차트" } );
	TDivi	z1 = di0.ggmDaug( 0, "설정" );
	z1.knQuota = 10;
	z1.ggmDaug( 0, "슬라이드의 크기" ).ko_divi = kOffice.x_presen.PageSetup.SlideSize;
	z1.ggmDaug( 1, "시작 번호" ).ko_divi = kOffice.x_presen.PageSetup.FirstSlideNumber;
	int	nInde = 0;
	master_land = new VMaster();
	foreach( _Slide sl in kOffice.x_presen.Slides ) {
		// The loop breaks once past index 5, so at most six slides are read.
		if( nInde > 5 )
			break;
		if( sl.Shapes.HasTitle == MsoTriState.msoTrue ) {
			// Gathering runs for every titled slide before eat_Master at the end consumes the
			// results.
			master_land.eatTitle26( sl.CustomLayout.Shapes, nInde ) ;	// 슬라이드마스터도 여기 들어간다
			master_land.eatPlaceHolder( sl.Shapes, nInde );
			}
		if( nInde == 5 )
			new VFigureSlide ( sl, nInde, kRooc_Root == null ? true : false, this );
		else
			new VSlide( sl, nInde ) ;
		nInde ++ ;
		}
	z1 = di0.ggmDaug( 1, "슬라이드 마스터" );
	master_land.eat_Master( z1, kOffice.x_presen.SlideMaster );
	return true ;
	}
}
}
