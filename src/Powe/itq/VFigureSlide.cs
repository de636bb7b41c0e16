/*
 * Reading slide 6 amounts to passing its shapes to a new VRome6; the index, flag and land
 * arguments go unused.
 */
using Microsoft.Office.Core;
using ppt = Microsoft.Office.Interop.PowerPoint;

namespace WELTERIX.Powe.itq {
public class VFigureSlide {
	public VFigureSlide( ppt._Slide _sl, int _nInde, bool _bCrit, VLand _land ) {
		VRome6	vr6 = new VRome6();
		vr6.eat_vrome6( _sl.Shapes );

		}// _slide

	}// class
}
