/*
 * A Word land whose constructor turns on kb_hunmin_land after the base constructor runs.
 */
using System;

namespace WELTERIX.Jung
{
	[Serializable]
	public class VLand : Wordd.VLand
	{
		public VLand() : base()
		{
			kb_hunmin_land = true;
		}
	}
}
