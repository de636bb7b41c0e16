/*
 * Records where a figure sits relative to a table's rectangle. After base reading succeeds, the
 * shape's centre point is compared with each table edge and one label is added per edge it lies
 * outside. drink_figure writes those labels under "위치" before the base output.
 */
using Microsoft.Office.Core;
using WELTERIX.Powe;
using ppt = Microsoft.Office.Interop.PowerPoint;

namespace WELTERIX.Powe.itq {
// 4.0.1.6
// 도형의 위치를 표 기준으로 판단
public class VFigurePos : ZFigureAu {
public float fXPos_fipo;
public float fYPos_fipo;
public VTable	vtable_fipo;
private CArray caPos_fipo = new CArray( true );

public override bool eat_figure( ppt.Shape _sh ) {
	if( base.eat_figure( _sh ) == false )
		return false;
	// Centre point; e.g. Left 100 and Width 50 give x = 125.
	fXPos_fipo = _sh.Left + _sh.Width  / 2;
	fYPos_fipo = _sh.Top  + _sh.Height / 2;
	if( vtable_fipo != null ) {
		float fLeft		= (float)vtable_fipo.trect_table.oLeft		;
		float fRight	= (float)vtable_fipo.trect_table.oRight	;
		float fTop		= (float)vtable_fipo.trect_table.oTop		;
		float fBottom	= (float)vtable_fipo.trect_table.oBottom	;
		// A centre can be outside two edges at once, giving two labels; inside the table gives
		// none, and then no "위치" row is written.
		if( fXPos_fipo < fLeft )
			caPos_fipo.yAdd_carray( "표 왼쪽" );
		if( fXPos_fipo > fRight )
			caPos_fipo.yAdd_carray( "표 오른쪽" );
		if( fYPos_fipo < fTop )
			caPos_fipo.yAdd_carray( "표 위쪽" );
		if( fYPos_fipo > fBottom )
			caPos_fipo.yAdd_carray( "표 아래쪽" );
		
		}
	return true ;
	}

public override void drink_figure( TDivi _di ) {
	if( caPos_fipo.Count > 0 )
		_di.prow("위치").ko_divi = caPos_fipo;
	base.drink_figure( _di );
	}
}
}
