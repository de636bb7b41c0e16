using System;

using Microsoft.Office.Interop.PowerPoint;
using WELTERIX;
using WELTERIX.Powe;
using WELTERIX.Powe.itq;

namespace WELTERIX.Powe.itq
{
	[Serializable]  public class ZAnimation:WELTERIX.Powe.ZAnimation
	{
		/// <summary>
		/// The entry effect is the rule text and is also recorded with the play order.
		/// </summary>
		public override void rin_rule(TDivi _di)
		{
			s_rule = sEntryEffect;
			// The rule text must be set before the shared base step runs.
			rin0_rule(_di);
			
			div_.prow("효과").ko_divi = sEntryEffect;
			div_.prow("순서").ko_divi = nAnimationOrder;
		}//public override void rin_rule(TDivi _di)
	}//class ZAnimation
}//namespace EF.Powe.itq
