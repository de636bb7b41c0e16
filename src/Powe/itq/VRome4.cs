/*
 * Reads slide 4. Table shapes become a VTable, and only the last one is kept in vtable. Autoshapes
 * are collected, then drinkLurid and spore write them under the slide-4 node with weight 40.
 */
using System;
using Microsoft.Office.Core;
using ppt = Microsoft.Office.Interop.PowerPoint;

namespace WELTERIX.Powe.itq {
[Serializable]
public class VRome4 : Fuddle {
public VTable vtable;
public void eat_vrome4( ppt.Shapes _shs ) { // 3.06.23
	TDivi	di = WELTERIX.VLand.bob.ggDivi(  new object[] { 4, "슬라이드 4, 표" } );

	foreach( ppt.Shape sh in _shs ) {
			
		// HasTable can throw for some shapes; the error is swallowed and the autoshape check still
		// runs.
		try  {
			if( sh.HasTable == MsoTriState.msoTrue ) {
				vtable = new VTable(sh.Table, di);
				vtable.eatShape_table(sh);
				continue;
				}
			}
		catch {}
		try  {// 4.0.1.6
			if( sh.Type == MsoShapeType.msoAutoShape )
				arShape_vrome.Add( sh );
			}
		catch {}
		} 
	drinkLurid();
	exult.name	= "슬라이드4";
	spore( di, 40 );
	}// _vrome4

/// <summary>
/// Hands new figures the table read above, so their position is judged against it; with no table,
/// vtable is null and no position labels arise.
/// </summary>
public override ZFigureAu NewFigure() {
	return new VFigurePos() {
		vtable_fipo = vtable
		};
}
}// class
}
