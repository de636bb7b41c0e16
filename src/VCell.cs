/*
 * Reads one PowerPoint table cell: its text, alignment and font go through textRomeCell, and
 * alignment and font are also appended to the owning VTable's shared lists, one entry per call.
 */
using System;
using WELTERIX;

namespace WELTERIX
{

	namespace Powe
	{
		// Class VCell

		[Serializable]
		public class VCell : WELTERIX.VCell
		{
			public CArray caFill_cell;
			public VTextRomeCell textRomeCell = new VTextRomeCell();

			public VCell()
			{

			}


			public void eatRome_cell( Microsoft.Office.Interop.PowerPoint.Cell _ce, VTable _table )
			{
				textRomeCell.eat_textRomeCell( _ce.Shape.TextFrame );
				_table.carAlign_table.yAdd_carray( textRomeCell.xAlignment );
				_table.caFont.yAdd_carray( textRomeCell.sFont );
				// Fill uses the colored gcaFill overload, so white solid fills come back as empty
				// lists.
				caFill_cell  =  Qa.gcaFill( _ce.Shape );
			}



		}


	}

}
