/*
 * Reads an advanced-filter layout from a worksheet's defined names and turns it into text. Names
 * containing Criteria or Extract fill the two blocks. The extract area's values go into sExtract0.
 * sExtract gets the first cell below the criteria area's top row, then " : " and the extract rows
 * below its top row.
 */
using Microsoft.Office.Interop.Excel;
using System;

namespace WELTERIX.Exce
{
	// Token: 0x02000026 RID: 38
	[Serializable]
	public class VFilterHigh
	{
		// Token: 0x040000C9 RID: 201
		public WBlock blocCriteria = new WBlock();

		// Token: 0x040000CA RID: 202
		public WBlock blocExtract = new WBlock();

		// Token: 0x040000CB RID: 203
		public string sExtract0;

		// Token: 0x040000CC RID: 204
		public string sExtract;

		// Token: 0x06000155 RID: 341 RVA: 0x0000D050 File Offset: 0x0000B250
		public bool Eat_filterHigh(_Worksheet _ws)
		{
			Names names = _ws.Names;
			// With fewer than three worksheet names, it returns false before any block is filled.
			if (names.Count < 3)
			{
				return false;
			}
			foreach (Name name in names)
			{
				// Names containing FilterDatabase are skipped even if they also contain Criteria
				// or Extract; a later matching name overwrites an earlier block.
				if (!name.Name.Contains("FilterDatabase"))
				{
					if (name.Name.Contains("Criteria"))
					{
						blocCriteria.s0_block(name.RefersTo.ToString());
						// Moving the top-left down one row makes the range read into sExtract
						// start one row below the criteria area's first row.
						blocCriteria.posiLeto.m_nRow++;
						blocCriteria.posiLeto.s0_Posi();
					}
					else if (name.Name.Contains("Extract"))
					{
						blocExtract.s0_block(name.RefersTo.ToString());
					}
				}
			}
			if (!blocExtract.kbValid_bloc)
			{
				return false;
			}
			Microsoft.Office.Interop.Excel.Range range = _ws.Range[blocExtract.posiLeto.s_Posi, blocExtract.posiRibo.s_Posi];
			// sExtract0 keeps the named extract range as first parsed, before the next line
			// replaces the block.
			sExtract0 = Qa.gsMatrixZz(range.Value2, false, 0, 0, 0);
			this.blocExtract = Qa.gBlockFrSeed(blocExtract.posiLeto.s_Posi, _ws);
			range = _ws.Range[blocCriteria.posiLeto.s_Posi, blocCriteria.posiLeto.s_Posi];
			sExtract = Qaa.gString(range.Value2);
			// If the rebuilt block spans B10 to D20, this starts at B11, so B11:D20 is appended
			// after " : ".
			WPosi wPosi = new WPosi(blocExtract.posiLeto.m_nRow + 1, blocExtract.posiLeto.m_nCol);
			range = _ws.Range[wPosi.s_Posi, blocExtract.posiRibo.s_Posi];
			sExtract += " : " + Qa.gsMatrixZz(range.Value2, false, 0, 0, 0);
			return true;
		}

		// Token: 0x06000156 RID: 342 RVA: 0x00015FB4 File Offset: 0x000141B4
		public virtual void rin_filterHigh(TDivi _di0)
		{
		}
	}
}
