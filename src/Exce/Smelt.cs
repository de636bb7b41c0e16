/*
 * A block of cells that share one cell property, chosen by xViscera at construction, with the
 * collected values kept in caValu. Two Smelts are equal when their value lists are equal.
 */
using System;
using WELTERIX;
using Microsoft.Office.Interop.Excel;
namespace WELTERIX.Exce
{
[Serializable]
public class Smelt:WBlock
{
public VCell cell;
public xeViscera xViscera=xeViscera.formula;
public CArray caValu=new CArray();
public override bool Equals(object obj)
	{
	Smelt exO=obj as Smelt;
	if(exO==null)
		return false;
	return  caValu.Equals(exO.caValu);
	}
public static object gValuCell(VCell _vce,xeViscera _xViscera)
	{
	if(_vce==null)
		return null;
	if(_xViscera==xeViscera.conditi ||
	_xViscera==xeViscera.valida)
		return _vce.ca_cell;
	if(_xViscera==xeViscera.numbeForma)
		return _vce.sNumbeForma;
	if(_xViscera==xeViscera.fillColo)
		{
		// 16777215 is the VCell default fill, so a cell left at the default yields null instead of
		// a color.
		if(_vce.nFillColo_cell==16777215)
			return null;
		return tatf.gColor(_vce.nFillColo_cell);
		}
	if(_xViscera==xeViscera.alignme)
		return _vce.sAlign_cell;
	if(_xViscera==xeViscera.fontEffec)
		return _vce.sFontEffec_cell;
	return _vce.sFormula_cell;
	}
public Smelt(xeViscera _xViscera)
	{
	xViscera=_xViscera;
	if(xViscera!=xeViscera.formula)
		caValu.kb_lump=true;
	caValu.kb_useNull=true;
	}
public void setCell(VCell _cell,
bool _bCrit)
	{
	if(_cell==null)
		return;
	// Only criterion cells grow the block: the first one sets its bounds, and later ones merge
	// into them.
	if(_bCrit==true)
		{
		if(cell==null)
			s0_block(_cell.r_Posi);
		else
			Merge_block(_cell.r_Posi);
		}
	cell=_cell;
	// Formula mode stores the raw cell value, and other modes store the property that gValuCell
	// picks.
	if(xViscera==xeViscera.formula)
		{
		caValu.yAdd_carray(cell.m_ob_cell);
		return;
		}
	caValu.yAdd_carray(gValuCell(cell,xViscera));
	}

}
}
