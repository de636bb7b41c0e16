/*
 * A cell span whose start and end rows and columns begin equal; gbAjacent grows a neighbouring
 * span by one step.
 */
using System;
namespace WELTERIX.Wordd
{
	[Serializable()]
	public	class	TCell
	{
		public short			nRow_tcel ;
		public short			nCol_tcel ;
		public short			nRow1_tcel;
		public short			nCol1_tcel;
		public TCell(int _nRow, int _nCol)
		{		nRow_tcel = (short)_nRow;
				nCol_tcel = (short)_nCol;
				nRow1_tcel= nRow_tcel;
				nCol1_tcel= nCol_tcel;
		}
		/// <summary>
		/// Extends _m0, not this: a span in column 1 ending at row 3, met by this cell at row 4 in
		/// column 1, grows to end at row 4. A match on the same row extends the end column instead.
		/// </summary>
		public bool gbAjacent(TCell _m0 )
		{
			if( _m0.nCol_tcel == nCol_tcel && _m0.nRow1_tcel+1 == nRow_tcel)
			{	_m0.nRow1_tcel = nRow_tcel;	
				return true;
			}
			if( _m0.nRow_tcel == nRow_tcel && _m0.nCol1_tcel+1 == nCol_tcel)
			{	_m0.nCol1_tcel = nCol_tcel;	
				return true;
			}
			return false;
		}
		public override string ToString()
		{
			return "행 " + nRow_tcel.ToString() + "~"+ nRow1_tcel.ToString()
				 + "  열 " + nCol_tcel.ToString() + "~"+ nCol1_tcel.ToString()
				;
		}
	}
}
