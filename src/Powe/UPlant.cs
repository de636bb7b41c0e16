/*
 * Adapts the base plant to PowerPoint; NewFigure is virtual, so a subclass can supply another
 * ZFigureAu.
 */
using Mso = Microsoft.Office.Core;
using System.Windows.Forms;
using System.IO;
using Fat = System.IO.Path;

using WELTERIX;

namespace WELTERIX
{
using PowerPoint = Microsoft.Office.Interop.PowerPoint;
	namespace Powe
	{
		public class UPlant :  WELTERIX.UPlant
		{
			public virtual ZFigureAu NewFigure()
			{
				return  new ZFigureAu();
			}

			
			
			



		}
		
	}
}
