/*
 * A grid of VCell objects kept in the two-dimensional aaCell, indexed (row, column) and read only
 * within nLenRow_table by nLenCol_table. cook_table flags cells by their nRow1_cell and nCol1_cell
 * values. u0caLine gathers cell border lines into named groups, one per horizontal and vertical
 * boundary, then copies each group's s_lineTabl into caLineRow and caLineCol.
 */
using System;
using System.Collections;

namespace WELTERIX
{
[Serializable()]
public abstract class VTable
{
	public		int				nLenRow_table	;
	public		int				nLenCol_table	;
	public		System.Array	aaCell			;

	public		ArrayList		qRow			= new System.Collections.ArrayList();
	public		ArrayList		raLinetaRow		= new System.Collections.ArrayList();
	public		ArrayList		raLinetaCol		= new System.Collections.ArrayList();
	public		CArray			caLineRow		= new CArray();
	public		CArray			caLineCol		= new CArray();
	public VTable()
	{
	}
	public virtual	void			cook_table()
	{	
		for(int i=0; i< nLenRow_table; i++)
		for(int j=0; j< nLenCol_table; j++)
		{	VCell cell = (VCell)aaCell.GetValue(i,j);
			if( cell == null) continue;
			// Null slots are skipped; a cell whose nRow1_cell is zero or less gets kbHasRight, and
			// the second pass does the same with nCol1_cell and kbHasBottom.
			if( cell.nRow1_cell <= 0)	cell.kbHasRight = true;
		}
		for(int j=0; j< nLenCol_table; j++)
		for(int i=0; i< nLenRow_table; i++)
		{	VCell cell = (VCell)aaCell.GetValue(i,j);
			if( cell == null) continue;
			if( cell.nCol1_cell <= 0)	cell.kbHasBottom = true;
		}
	}
	/// <summary>
	/// There is one more row group than there are rows: for 3 rows the groups are 위쪽 from the top
	/// edges of row 0, then bottom edges in 1행, 2행 and 아래쪽. Columns follow the same pattern, and
	/// every list is appended to without being cleared first.
	/// </summary>
	public		void			u0caLine()
	{	QLineTabl lTable = null;
		//가로-----------
		for(int i=0; i< nLenRow_table; i++)
		{	if( i==0)//위쪽
			{	lTable = new QLineTabl("위쪽"); raLinetaRow.Add(lTable);
				for(int j=0; j< nLenCol_table; j++)
				{	VCell ce = (VCell)aaCell.GetValue(i,j);
					if( ce == null) continue;
					if( ce.rectLine == null) continue;
					lTable.yAdd_lineTa( ce.rectLine.oTop);
				}//for
				lTable.s0_lineTalb();
			}//if
			if( i == nLenRow_table - 1)	lTable = new QLineTabl("아래쪽");//아래쪽
			else						lTable = new QLineTabl((i+1).ToString() + "행");
			raLinetaRow.Add(lTable);
			for(int j=0; j< nLenCol_table; j++)
			{	VCell ce = (VCell)aaCell.GetValue(i,j);
				if( ce == null) continue;
				if( ce.rectLine == null) continue;
				// A cell whose nRow1_cell is above zero gives no bottom edge to this boundary.
				if( ce.nRow1_cell > 0) continue;
				lTable.yAdd_lineTa( ce.rectLine.oBottom);
			}//for
			lTable.s0_lineTalb();
		}//for
		//세로--------
		for(int j=0; j< nLenCol_table; j++)
		{	if( j==0)//왼쪽
			{	lTable = new QLineTabl("왼쪽"); raLinetaCol.Add(lTable);
				for(int i=0; i< nLenRow_table; i++)
				{	VCell ce = (VCell)aaCell.GetValue(i,j);
					if( ce == null) continue;
					if( ce.rectLine == null) continue;
					lTable.yAdd_lineTa( ce.rectLine.oLeft);
				}//for
				lTable.s0_lineTalb();
			}//if
			if( j == nLenCol_table - 1)	lTable = new QLineTabl("오른쪽");//오른쪽
			else						lTable = new QLineTabl((j+1).ToString() + "열");
			raLinetaCol.Add(lTable	);
			for(int i=0; i< nLenRow_table; i++)
			{	VCell ce = (VCell)aaCell.GetValue(i,j);
				if( ce == null) continue;
				if( ce.rectLine == null) continue;
				if( ce.nCol1_cell > 0) continue;
				lTable.yAdd_lineTa( ce.rectLine.oRight);
			}//for
			lTable.s0_lineTalb();
		}//for
		foreach( QLineTabl ql in raLinetaCol)	caLineCol.yAdd_carray( ql.s_lineTabl);
		foreach( QLineTabl ql in raLinetaRow)	caLineRow.yAdd_carray( ql.s_lineTabl);
	}
} //class

} //namespace
