/*
 * Page base with an index and a do-nothing overridable wiel_page.
 */
using System;

using System.Data;//for DataSet
using Microsoft.Office.Interop.Excel;

namespace WELTERIX
{
	[Serializable()]
	public class UPage
	{
		public int nInde_page;
		
		public virtual void wiel_page(){}
	}//..class
}
