/*
 * Writes an already-eaten table's fill, text, font and alignment data under a TDivi node as four
 * children with fixed quotas. eat_table must have run first so these fields hold data.
 */
using System;
using System.Windows.Forms;
using WELTERIX;




namespace WELTERIX.Powe.diat
{
	[Serializable]  public class VTable: WELTERIX.Powe.VTable
	{
		public void drin_table(TDivi _di)
		{            
			TDivi exu_tab = _di.prow("채우기");
			exu_tab.knQuota = 5;
			qtetrFill.rin_tetri(exu_tab);

            exu_tab = _di.prow("텍스트");
            exu_tab.knQuota = 5;   exu_tab.nScript = 1;
            exu_tab.ko_divi = sText_table;

            exu_tab = _di.prow("글꼴");
            exu_tab.knQuota = 3;
            exu_tab.ko_divi = caFont;

            exu_tab = _di.prow("맞춤");
            exu_tab.knQuota = 3;
            exu_tab.ko_divi = carAlign_table;
		}//public void drin_table(TDivi _di)
		
	}//class VTable 

}//namespace EF.Powe.diat
