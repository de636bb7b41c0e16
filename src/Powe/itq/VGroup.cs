/*
 * Captures one group shape's item count and its animation settings, read through ZAnimation, at
 * construction; VRome6 keeps one per group.
 */
using System;
using Microsoft.Office.Core;
using Microsoft.Office.Interop.PowerPoint;
using ppt = Microsoft.Office.Interop.PowerPoint;

namespace WELTERIX.Powe.itq {
[Serializable]
public class VGroup {
public int nCoun_group;
public ZAnimation zanimation;

public VGroup( ppt.Shape _sh ) {
	nCoun_group = _sh.GroupItems.Count;
	zanimation = new ZAnimation();
	zanimation.eat_anima( _sh.AnimationSettings );
		}
	}// class
}
