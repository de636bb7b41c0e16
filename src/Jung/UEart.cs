using System;

namespace WELTERIX.Jung
{
	/// <summary>
	/// Hunminjeongeum (.gul) documents are opened through Word and graded by the Word land in its
	/// Hunminjeongeum mode.
	/// </summary>
	public class UEart : Wordd.UEart
	{
		public override WELTERIX.VLand NewLand(bool _bCrit)
		{
			return new VLand();
		}
	}
}
