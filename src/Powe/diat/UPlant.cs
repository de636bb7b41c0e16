/*
 * Overrides the figure factory so this plant creates VFigure instances instead of the base figure
 * type.
 */
using System;

using Microsoft.Office.Interop.PowerPoint;
using WELTERIX;
using WELTERIX.Powe;
using WELTERIX.Powe.diat;
 
namespace WELTERIX.Powe.diat
{
	[Serializable]  public class UPlant: WELTERIX.Powe.UPlant
	{
		public override ZFigureAu NewFigure()
		{ return new VFigure();
		}
	}//class UPlant
}//namespace EF.Powe.diat
