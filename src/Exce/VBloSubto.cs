/*
 * Reads a worksheet range into a grid of VCell values and formulas, then finds subtotal rows and
 * groups them by function into qSubtotal. EatPeel_bloc fills the grid and bounds, copies in
 * formulas through eatCellFormula, and calls Cook_bloc. Cook_bloc builds row and column views,
 * pulls out the rows that Cook_row marks as subtotals and groups them. eatSubtot adds column and
 * row outline levels, and rin_bloSubt writes the results into a TDivi tree.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Microsoft.Office.Interop.Excel;
using System.Collections;
namespace WELTERIX.Exce
{
[Serializable]
public class VBloSubto:WBlock
{
[NonSerialized()]
public VCell[,] aayyCell;
public CArray caOutline=new CArray();
public CArray caOutlineRow=new CArray();
public ArrayList raColumn=new 
ArrayList( );

public QSubtotal qSubtotal=new QSubtotal();
/// <summary>
/// Rows keyed by knInde_row; being sorted, GetValueList returns them in key order.
/// </summary>
SortedList haRow=new
SortedList();
public VBloSubto():base()
{
caOutline.kb_useAbsent=true;
caOutlineRow.kb_useAbsent=true;
}
public bool  EatPeel_bloc(Microsoft.Office.Interop.Excel.Range
_range)
{
// Range.Row and Column are 1-based, so the margins turn 1-based array indices into sheet
// positions; e.g. a range starting at row 3 gives margin 2, so array row 1 is sheet row 3.
int nRowMargin=_range.Row-1;
int nColuMargin=_range.Column-1;
int nHeigh=0;
int nWidth=0;
object rawValues=_range.Value2;
// A multi-cell range returns a 1-based object[,] from Value2, and a single cell returns a scalar.
if(rawValues is ICollection)
	{
	object[,] arrCell=(object[,])rawValues;
	nHeigh=arrCell.GetLength(0);
	nWidth=arrCell.GetLength(1);
	s0_block(nRowMargin+1,nColuMargin+1,
	nRowMargin+nHeigh, nColuMargin+nWidth);
	s0va_block();
	for(int nRow0=1;nRow0<=nHeigh;nRow0++)
		{
		for( int q=1;q<=nWidth;q++)
			{
			VCell ce=new VCell();
			ce.r_Posi.s0_Posi(nRow0+nRowMargin,q+nColuMargin);
			ce.m_ob_cell=arrCell[nRow0,q];
			aayyCell[nRow0-1,q-1]=ce;
			}
		}
	}
else
	{
	nHeigh=1;
	nWidth=1;
	s0_block(nRowMargin+1,nColuMargin+1,
	nRowMargin+nHeigh, nColuMargin+nWidth);
	s0va_block();

	VCell ce=new VCell();
	ce.r_Posi.s0_Posi(1+nRowMargin,1+nColuMargin);
	ce.m_ob_cell=rawValues;
	aayyCell[0,0]=ce;
	}

if(nHeigh>0)
	{
	posiLeto.s0_Posi(nRowMargin+1,nColuMargin+1);
	posiRibo.s0_Posi(nRowMargin+nHeigh,nColuMargin+nWidth);
	}

// Only formula text that starts with = is copied onto the matching cells.
rawValues=_range.Formula;

eatCellFormula(rawValues);
Cook_bloc();
return true;
}
public void eatCellFormula(object _ob)
	{
	int nHeigh=0;
	int nWidth=0;
if(_ob==null)
	return;
	if(_ob is ICollection)
		{
		object[,] arrCell=(object[,])_ob;
		nHeigh=arrCell.GetLength(0);
		nWidth=arrCell.GetLength(1);
		for(int nRow0=1;nRow0<=nHeigh;nRow0++)
			{
			for( int q=1;q<=nWidth;q++)
				{
				string s3=arrCell[nRow0,q].ToString();
				if(s3.StartsWith("="))
					gCell_bloc(nRow0,q).sFormula_cell=s3;
				}
			}
		return;
		}
	string s0=_ob.ToString();
	if(s0.StartsWith("=")==false)
		return;
	nHeigh=1;
	nWidth=1;
	gCell_bloc(1,1).sFormula_cell=s0;
	}


 public void Cook_bloc(   )
{
qSubtotal.Clear();
int nWidth=knWidth_block;
int nHeigh=knHeigh_block;
// Blocks of fewer than five rows are not scanned for subtotals.
if(nHeigh<5)
	return;
for(int q=0;q<nHeigh;q++)
	{
	VRow moven=new VRow(  );
	for(int x=0;x<nWidth;x++)
		{
		VCell cell=aayyCell[q,x];

		moven.raCell_row.Add(cell);

		}
	haRow.Add(moven.knInde_row,moven);
	moven.rBloc_row=this;
	}
for(int q=0;q<nWidth;q++)
	{
VColumn coluz=new VColumn(  );
	for(int x=0;x<nHeigh;x++)
		{
		VCell cell=aayyCell[x,q];
		coluz.haCell_Column.Add(cell.r_Posi.m_nRow,cell);
		if(x==0)
			{		
			// Turns the column number into a letter by its offset from 'A'; e.g. column 3 gives
			// code 67, which is 'C'.
			char c0=(char)(cell.r_Posi.m_nCol-1+65);
			coluz.sId_column=c0.ToString();
			}

		}
	raColumn.Add(coluz);
	}
ArrayList records1=new ArrayList(  );
for(int x=0;x<nHeigh;x++)
	{
	// Removing a subtotal row shifts later rows down, so x and nHeigh are both decremented to read
	// the same index again against the shorter lists.
	VRow move0=(VRow)haRow.GetValueList()[x];
	move0.Cook_row();
	if(move0.tsubtotal!=null)
		{
		records1.Add(  move0 );
		haRow.RemoveAt(x);
		for(int g=0;g<nWidth;g++)
			{
			VColumn colu0=(VColumn)raColumn[g];
			colu0.haCell_Column.RemoveAt(x);
			}
		x--;
		nHeigh--;
		}
	}
int nLevel=records1.Count;
for(int x=0;x<nLevel;x++)
	{
	VRow move0=(VRow)records1[x];
	// Subtotal rows with the same nFunction share one VSubtotal.
	VSubtotal subto=gSubtotal(move0.tsubtotal.nFunction);
	if(subto==null)
		{
		subto=new VSubtotal( );
		subto.nFunction=move0.tsubtotal.nFunction;
		qSubtotal.Add(subto);
		}
	subto.raRow_subtotal.Add(move0);
	}
foreach(VSubtotal subto0 in qSubtotal)
	subto0.Cook_subtotal();

// When no subtotal is found the column views are dropped, leaving raColumn empty.
if(qSubtotal.Count>0)
	return;

raColumn.Clear(   );
}
public VSubtotal gSubtotal(int _nFunction)
{
foreach(VSubtotal subto in qSubtotal)
	{
	if(subto.nFunction==_nFunction)
		return subto;
	}
return null;
}
public  VCell gCell_bloc(int _nRow,int _nCol)
{
// Takes a 1-based row and column within the block.
return aayyCell[_nRow-1,_nCol-1];

}

public void s0va_block( )
{
aayyCell=new VCell[knHeigh_block,knWidth_block];

}


public void eatSubtot(string _sSeed,
 Microsoft.Office.Interop.Excel._Worksheet _ws)
	{
	WBlock block1;
	Microsoft.Office.Interop.Excel.Range rng2;

	// With a seed, the block is found by Qa.gBlockFrSeed; without one, the sheet's used range is
	// taken.
	if(_sSeed!=null)
		{

	block1=Qa.gBlockFrSeed(_sSeed,_ws);
	if(block1==null)
		return;
	rng2=_ws.Range[block1.posiLeto.s_Posi,
	block1.posiRibo.s_Posi];

		}
	else
		{
		block1=new WBlock();
		rng2=_ws.UsedRange;
		block1.s0_block(rng2);
		}

	if(block1==null)
		return;
	EatPeel_bloc(rng2);
	for(int q=block1.posiLeto.m_nCol;
	q<=block1.posiRibo.m_nCol;q++)
		{
		string sCol="";
		// Builds base-26 letters with no zero digit; e.g. 28 gives (27%26)=1, 'B', then n=27/26=1,
		// giving 'A', so the result is "AB".
		for(int n=q;n>0;n=(n-1)/26)
			sCol=((char)(65+(n-1)%26)).ToString()+sCol;
		string s3=sCol+"1";
		Microsoft.Office.Interop.Excel.Range obj1=_ws.Range[s3,
	Missing.Value];
		double n1=0;
		try
		{
		// The outline level is read from row 1 of each column, and a failed read leaves 0.
		n1=(double)obj1.Columns.OutlineLevel;
		}
		catch
			{
			}

		caOutline.yAdd_carray(n1);
		}

	for(int q=block1.knTop_bloc;
	q<=knBott_bloc;
	q++)
		{
		// Row outline levels are read from column A of each row.
		string s3="A"+q.ToString();
		Microsoft.Office.Interop.Excel.Range obj1=_ws.Range[s3,
	Missing.Value];
		double n1=0;
		try
		{
		n1=(double)obj1.Rows.OutlineLevel;
		}
		catch
			{
			}

		caOutlineRow.yAdd_carray(n1);
		}
qSubtotal.cook_qsubtot();
	}


public virtual void rin_bloSubt(TDivi _di0,
 params short[] _param)
	{
// _param holds the quota for each branch in order, and the outline branch is added only when a
// group column is known and the fourth quota is above zero.
TDivi di1=_di0.prow("그룹화");
di1.knQuota=_param[0];
if(qSubtotal.column_qsubtot!=null)
	{
	di1.ko_divi=qSubtotal.column_qsubtot.sTitl_column;
	}

di1=_di0.prow("정렬");
di1.knQuota=_param[1];
if(qSubtotal.column_qsubtot!=null)
	{
	di1.ko_divi=qSubtotal.column_qsubtot.carSortSubtotal;
	}
di1=_di0.prow("함수, 계산 항목");
di1.knQuota=_param[2];
CArray ca1=new CArray();
ca1.kb_proliferate=true;
foreach(VSubtotal subto0 in qSubtotal)
	{
	string s2=subto0.sFunction+":"+
	subto0.carColuCalc.ToString();
	ca1.yAdd_carray(s2);
	}
di1.ko_divi=ca1;
if(qSubtotal.column_qsubtot!=null &&
(_param[3]>0))
	{
	di1=_di0.prow("윤곽");
	di1.knQuota=_param[3];
	di1.prow("행").ko_divi=caOutline;
	di1.prow("열").ko_divi=caOutlineRow;
	}


	}
}
}
