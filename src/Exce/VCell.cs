/*
 * Holds one worksheet cell's position, raw value, formula text and display properties, which
 * Smelt.gValuCell reads by property kind. The Excel Range handle is not serialized, and the fill
 * starts at 16777215, which gValuCell treats as no fill.
 */
using System;
using Microsoft.Office.Interop.Excel;
namespace WELTERIX.Exce
{
[Serializable]
public class VCell
{
[ NonSerialized()]
public Microsoft.Office.Interop.Excel.Range xRan;
public object m_ob_cell;
public string sFormula_cell;
public CArray ca_cell;
public string sNumbeForma;
public string sAlign_cell;
public string sFontEffec_cell;
private  System.Collections.BitArray egg_cell=
new System.Collections.BitArray(8);

public WPosi r_Posi=new WPosi();
public int nFillColo_cell=16777215;
public VCell()
{

}
public VCell(int _nRow,int _nCol):this()
{
r_Posi.s0_Posi(_nRow,_nCol);
}
}
}
