/*
 * A PowerPoint UOffice whose constructor sets kb_Crit, which makes open failures show a message.
 */
using System.Windows.Forms;
using Mso  = Microsoft.Office.Core;

namespace WELTERIX
{
using PowerPoint = Microsoft.Office.Interop.PowerPoint;
	namespace Powe
	{

		public class UCrit : UOffice
		{
			public UCrit()
			{
				kb_Crit  =  true;
			}


			

		}
		
	}

}
