/*
 * Collects the subtotal groups of a block and builds a text summary of the group column, each
 * function and its calculated columns. gsSubTotal reads the block found from a seed and returns
 * that summary, or null when no block is found.
 */
using System;

namespace WELTERIX.Exce
{
[Serializable]
public class QSubtotal:System.Collections.ArrayList
{
public string sSummary;
public VColumn column_qsubtot;
public void cook_qsubtot()
	{
	foreach(VSubtotal subto in this)
		{
		if(column_qsubtot==null &&
		subto.column_subtotal!=null)
			column_qsubtot=subto.column_subtotal;
		}
	}
public void s0sSummary()
	{
	foreach(VSubtotal subto in  this)
		{
		if(column_qsubtot==null &&
		subto.column_subtotal!=null)
			{
			column_qsubtot=subto.column_subtotal;
			// The grouping line is written only once, when the first group column is found, ahead
			// of that group's function line.
			sSummary+="그룹화 할 항목: "+
			column_qsubtot.carSortSubtotal.ToString()+"\n";
			}
		sSummary+="함수: "+
		subto.sFunction;
		sSummary+=", 계산 항목: "+
		subto.carColuCalc.ToString()+"\n";
		}
	}
public static string gsSubTotal(string _sSeed,
Microsoft.Office.Interop.Excel._Worksheet _ws)
	{
	WBlock block1=Qa.gBlockFrSeed(_sSeed,_ws);
	if(block1==null)
		return null;
	Microsoft.Office.Interop.Excel.Range rng2=_ws.Range[
	block1.posiLeto.s_Posi,
	block1.posiRibo.s_Posi];
	VBloSubto blosubtotal0=new VBloSubto();
	blosubtotal0.EatPeel_bloc(rng2);

	blosubtotal0.qSubtotal.s0sSummary();

	return blosubtotal0.qSubtotal.sSummary;
	}
}
}
