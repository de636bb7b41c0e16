/*
 * Keeps a list of Smelt blocks in which a new block merges into the latest stored block that
 * gbNeighborBottom pairs with it and that has an equal cell value; otherwise the new block is
 * appended.
 */
using System;
using WELTERIX;
using System.Windows.Forms;
namespace WELTERIX.Exce
{
[Serializable]
public class Qsmelt:CArray
{
public Smelt ball;

public Qsmelt()
{
kb_proliferate=true;
kb_sharePoint=true;
}

public void yAdd_qsme(Smelt _smel,xeViscera _xvis)
	{
	Smelt smelt0=null;
	for(int n=Count-1;n>=0;n--)
		{
		Smelt exO=(Smelt)this[n];
		if( exO.gbNeighborBottom(_smel)==false)
			continue;
		if( Qaa.gEqual( Smelt.gValuCell(exO.cell,_xvis),
		Smelt.gValuCell(_smel.cell,_xvis))==false)
			continue;
		smelt0=exO;
		break;
		}
	if(smelt0==null)
		{
		base.yAdd_carray(_smel);
		return;
		}
	smelt0.caValu.yAddRange(_smel.caValu);
	smelt0.Merge_block(_smel);
	}

}
}
