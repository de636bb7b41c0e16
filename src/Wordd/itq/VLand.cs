using System;

namespace WELTERIX.Wordd.itq
{
	/// <summary> The Word land that the ITQ exam body gets. </summary>
	[Serializable]
	public class VLand : Wordd.VLand
	{
	}
}
