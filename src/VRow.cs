/*
 * Serializable abstract base whose only state is the untyped cell list qCell.
 */
using System;
using System.Collections;

namespace WELTERIX
{
	[Serializable()]
	public abstract class VRow
	{
		public	ArrayList		qCell = new System.Collections.ArrayList();
		public VRow()
		{
		}
	}
}
