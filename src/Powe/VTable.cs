/*
 * Reads a PowerPoint table into a grid of VCell objects and turns its properties into scoring
 * nodes. eat_table walks the COM cells and folds each merged area into one VCell by comparing each
 * cell's shape with the cell above and to the left. cook_table then keeps only the top-left slot
 * of each merged area, and the remaining cells are loaded into rows to gather merge, fill and text
 * summaries. eatRome_table calls eat_table first, reads border dash styles and outer border
 * weights, and releases the COM cell grid. It then writes node values for merges, content, fonts,
 * alignment against the root land's table, style, shadow and borders.
 */
using System;

using PP = Microsoft.Office.Interop.PowerPoint;
using Core = Microsoft.Office.Core;
using WELTERIX;
using WELTERIX.Powe;
using System.Windows.Input;
using System.Windows;
using MouseEventArgs = System.Windows.Forms.MouseEventArgs;

namespace WELTERIX.Powe
{
    [Serializable]
    public class VTable : WELTERIX.VTable
    {
        /// <summary>
        /// Plain text of the table built by u0sText_table: each cell's text followed by a space,
        /// each row ended by a newline.
        /// </summary>
        public string sText_table;

        public int nRowDesti, nColDesti;

        /// <summary>
        /// caDashInHorz holds the dash style names of the bottom borders of all rows but the last;
        /// caDashInVert holds the right borders of all columns but the last.
        /// </summary>
        public CArray caDashInHorz = new CArray(true);
        public CArray caDashInVert = new CArray(true);
        /// <summary>
        /// Collects weights above 1 from the four outer edges: left of the first column, right of
        /// the last column, top of the first row and bottom of the last row.
        /// </summary>
        public CArray caWeighOut = new CArray(true);
        public CArray carAlign_table = new CArray(true);

        public CArray caFont = new CArray();
        /// <summary>
        /// eat_table adds one merge description per VCell here, taken from gsMerge_cell.
        /// </summary>
        public CArray carMerge = new CArray();

        /// <summary>
        /// eat_table sizes this fill grid to the table's columns by rows and passes it each VCell's
        /// fill array.
        /// </summary>
        public QTetri qtetrFill = new QTetri();

        public VTable()
        {
            caFont.kb_lumpPrev = true;
        }

        /// <summary>
        /// The text is appended to whatever sText_table already holds; a row with cells "A" and "B"
        /// adds "A B \n".
        /// </summary>
        public void u0sText_table()
        {
            foreach (VRow rowo in qRow)
            {
                foreach (VCell ce in rowo.qCell)
                {
                    sText_table += ce.textRomeCell.sText + " ";
                }
                sText_table += "\n";
            }
        }

        // 표를 가져온다
        public void eat_table(PP.Table _ta)
        {
            // The COM collections are 1-based, so the loops below run from 0 and add 1 when
            // indexing _ta.
            nLenRow_table = _ta.Rows.Count; // 와이
            nLenCol_table = _ta.Columns.Count; // 엑스
            // tat.aaxCell keeps the COM cells for the whole read; aaCell at first maps every slot
            // to a VCell, and slots of one merged area share it.
            tat.aaxCell = Array.CreateInstance(typeof(PP.Cell), nLenRow_table, nLenCol_table);
            aaCell = Array.CreateInstance(typeof(VCell), nLenRow_table, nLenCol_table);

            for (int ny = 0; ny < nLenRow_table; ny++)
            {
                PP.Row rowo = _ta.Rows[ny + 1];
                VRow rowi = new VRow();
                qRow.Add(rowi);
                for (int nx = 0; nx < nLenCol_table; nx++)
                {
                    PP.Cell cell = rowo.Cells[nx + 1];
                    tat.aaxCell.SetValue(cell, ny, nx);

                    VCell ce = null;
                    // A slot whose Shape equals the shape of the slot above is treated as part of
                    // the same merged cell and reuses that VCell.
                    if (ny > 0)
                    {
                        int nRowm = ny - 1;
                        PP.Cell celo_m = (PP.Cell)tat.aaxCell.GetValue(nRowm, nx);
                        if (cell.Shape == celo_m.Shape) { ce = (VCell)aaCell.GetValue(nRowm, nx); }
                    }

                    // The left neighbour is tried only when there is no match above; for a merge
                    // over row 0, columns 0–1, slot (0,1) has no row above and takes the VCell
                    // from (0,0).
                    if (ce == null && nx > 0)
                    {
                        int colm = nx - 1;
                        PP.Cell celo_m = (PP.Cell)tat.aaxCell.GetValue(ny, colm);
                        if (cell.Shape == celo_m.Shape) { ce = (VCell)aaCell.GetValue(ny, colm); }
                    }

                    // A new VCell records its top-left slot; a reused one records the farthest row
                    // and column reached in nRow1_cell and nCol1_cell, which grow as the scan
                    // moves right and down.
                    if (ce == null)
                    {
                        ce = new VCell();
                        ce.nRow_cell = ny; ce.nCol_cell = nx;
                    }
                    else
                    {
                        if (ny != ce.nRow_cell) { ce.nRow1_cell = ny; }
                        if (nx != ce.nCol_cell) { ce.nCol1_cell = nx; }
                    }
                    aaCell.SetValue(ce, ny, nx);
                }
            }
            // cook_table has to run before the second pass so that each merged area is loaded and
            // listed only once.
            cook_table();// VCell을 정리

            for (int ny = 0; ny < nLenRow_table; ny++)
            {
                VRow rowi = (VRow)qRow[ny];
                for (int nx = 0; nx < nLenCol_table; nx++)
                {
                    VCell ce = (VCell)aaCell.GetValue(ny, nx);
                    if (ce != null)
                    {
                        PP.Cell cell = (PP.Cell)tat.aaxCell.GetValue(ny, nx);
                        // eatRome_cell receives the COM cell of the area's top-left slot together
                        // with this table.
                        ce.eatRome_cell(cell, this);

                        rowi.qCell.Add(ce);
                    }
                }
            }

            // Merge and fill summaries are gathered only after every row's qCell list is complete.
            qtetrFill.widt = (short)nLenCol_table;
            qtetrFill.heig = (short)nLenRow_table;
            foreach (VRow ro in qRow)
            {
                foreach (VCell ce in ro.qCell)
                {
                    carMerge.yAdd_carray(ce.gsMerge_cell());

                    qtetrFill.yAdd_tetri(ce.caFill_cell, ce);
                }
            }

            u0sText_table();
        }

        /// <summary>
        /// eat_table runs first because the merge list, text and rows it fills feed the nodes
        /// written here; _land.kRooc_Root decides both the base score and whether alignment is
        /// compared.
        /// </summary>
        public void eatRome_table(PP.Table _ta, VLand _land)
        {
            TDivi div1 = VLand.bob.Gdivi(1, 2);

            eat_table(_ta);

            // 셀 병합
            TDivi divCellMerge = div1.ggmDaug(2, "표 작성");
            divCellMerge.knQuota = 3;
            divCellMerge.ko_divi = "Ok";
            TDivi div;

            for (int nCol = 0; nCol < nLenCol_table; nCol++)
            {
                PP.Column col = _ta.Columns[nCol + 1];
                // Dash styles are read only for inner vertical borders, since the last column's
                // right border is an outer edge; border reads that throw are skipped by the empty
                // catch.
                if (nCol < nLenCol_table - 1)
                {
                    foreach (PP.Cell ce in col.Cells)
                    {
                        try
                        {
                            Core.MsoLineDashStyle sh = ce.Borders[PP.PpBorderType.ppBorderRight].DashStyle;
                            caDashInVert.yAdd_carray(Qa.gsLineDash(sh));
                        }
                        catch { }
                    }
                }

                // Outer weights are kept only when above 1, so a table with 1-point outer borders
                // adds nothing to caWeighOut.
                if (nCol == 0)
                {
                    try
                    {
                        float gho = col.Cells.Borders[PP.PpBorderType.ppBorderLeft].Weight;
                        if (gho > 1) { caWeighOut.yAdd_carray(gho); }
                    }
                    catch { }
                }
                if (nCol == nLenCol_table - 1)
                {
                    try
                    {
                        float gho = col.Cells.Borders[PP.PpBorderType.ppBorderRight].Weight;
                        if (gho > 1) { caWeighOut.yAdd_carray(gho); }
                    }
                    catch { }
                }
            }
            for (int nRow = 0; nRow < nLenRow_table; nRow++)
            {
                PP.Row row = _ta.Rows[nRow + 1];
                if (nRow < nLenRow_table - 1)
                {
                    foreach (PP.Cell ce in row.Cells)
                    {
                        try
                        {
                            Core.MsoLineDashStyle sh = ce.Borders[PP.PpBorderType.ppBorderBottom].DashStyle;
                            caDashInHorz.yAdd_carray(Qa.gsLineDash(sh));
                        }
                        catch { }
                    }
                }

                if (nRow == 0)
                {
                    try
                    {
                        float gho = row.Cells.Borders[PP.PpBorderType.ppBorderTop].Weight;
                        if (gho > 1) { caWeighOut.yAdd_carray(gho); }
                    }
                    catch { }
                }
                if (nRow == nLenRow_table - 1)
                {
                    try
                    {
                        float gho = row.Cells.Borders[PP.PpBorderType.ppBorderBottom].Weight;
                        if (gho > 1) { caWeighOut.yAdd_carray(gho); }
                    }
                    catch { }
                }
            }

            // The COM cell grid is dropped once every border read is done; later steps use only
            // aaCell.
            tat.aaxCell = null;

            TDivi div3 = WELTERIX.VLand.bob.ggDivi(new object[] { 1, 2, 3, "셀 병합" });
            div3.eAbnor = TDivi.eAbnorma.arrayMatc;
            int nCount = carMerge.Count;
            for (int i = 0; i < nCount; i++)
            {
                string sCount = (string)carMerge[i];
                // Each merge description becomes child i of the merge node, with quota 2.
                TDivi divi = VLand.bob.Gdivi(1, 2, 3, i);
                divi.knQuota = 2;
                divi.ko_divi = sCount;
            }
            // Without a root land, fewer than 5 merges earn the remainder as base score: 2 merges
            // give (5 - 2) * 2 = 6. With a root land, the base node is marked Ok without changing
            // its quota.
            if (_land.kRooc_Root == null)
            {
                if (nCount < 5)
                {
                    div = div3.prow("기본점수");
                    div.knQuota = (short)((5 - nCount) * 2);
                    div.ko_divi = "Ok";
                }
            }
            else
            {
                div = div3.prow("기본점수");
                div.ko_divi = "Ok";
            }

            // 내용 입력
            TDivi div4 = div1.ggmDaug(4, "내용 입력");

            TDivi div5 = div4.ggmDaug(0, "내용");
            div5.knQuota = 5;
            div5.nScript = 1;
            div5.ko_divi = sText_table;

            TDivi div6 = div4.prow("글꼴");
            div6.knQuota = 2;
            div6.ko_divi = caFont;

            // kbPrev stays true unless a cell of the root land's table has a vertical anchor other
            // than bottom, or an alignment other than left, that this table's cell in the same
            // slot does not match.
            bool kbPrev = true;
            if (_land.kRooc_Root != null)
            {
                VTable prev = ((VLand)_land.kRooc_Root).tablePowe;
                // When the root land has no table, the method ends here, so the alignment, style,
                // shadow and border nodes are not written.
                if (prev == null) {return;}
                for (int nRow = 0;nRow < prev.nLenRow_table; nRow ++)
                {
                    for (int nCol = 0;nCol < prev.nLenCol_table; nCol ++)
                    {
                        VCell ce = (VCell)prev.aaCell.GetValue(nRow,nCol);
                        if (ce != null)
                        {
                            VCell cePr = null;
						    // Slots outside this table's bounds throw from GetValue and are
						    // skipped; slots emptied by cook_table hold null and are skipped as
						    // well.
						    try {
                                cePr = (VCell)aaCell.GetValue(nRow,nCol);
						    } catch {
							    continue;
						    }
						    if (cePr != null)
						    {
							    if (ce.textRomeCell.xVerticalAnchor != Core.MsoVerticalAnchor.msoAnchorBottom)
							    {
								    if (cePr.textRomeCell.xVerticalAnchor != ce.textRomeCell.xVerticalAnchor)
								    {
									    // break leaves only the column loop; the check after that
									    // loop stops the row loop.
									    kbPrev = false;break;
								    }
							    }
							
							    if (ce.textRomeCell.xAlignment != PP.PpParagraphAlignment.ppAlignLeft)
							    {
								    if (cePr.textRomeCell.xAlignment != ce.textRomeCell.xAlignment)
								    {
									    kbPrev = false;break;
								    }
							    }
						    }
                        }
                    }
                    if (!kbPrev) {break;}
                }
            }
            // 셀 서식-맞춤
            TDivi div7 = div1.ggmDaug(5, "셀 서식-맞춤");
            div7.knQuota = 4;
            div7.ko_divi = kbPrev;

            // 표 스타일
            TDivi div2 = div1.ggmDaug(6, "표 스타일");
            div2.knQuota = 2;
            // If the style name cannot be read, the node keeps no value.
            try
            {
                div2.ko_divi = _ta.Style.Name;
            }

            catch { }

            // 그림자
            div2 = div1.prow("표 그림자");
            div2.knQuota = 2;
            try
            {
                // The value joins the enum names of the shadow style and the shadow type with ",
                // ".
                div2.ko_divi = _ta.Background.Shadow.Style.ToString() + ", " + _ta.Background.Shadow.Type.ToString();
            }
            catch { }

            TDivi div8 = div1.prow("셀 서식-테두리");
            div8.knQuota = 4;

            TDivi div9 = div8.ggmDaug(0, "가로선");
            div9.ko_divi = caDashInHorz;

            TDivi div0 = div8.ggmDaug(1, "세로선");
            div0.ko_divi = caDashInVert;

            div = div8.ggmDaug(2, "두께");
            div.kb_Man_divi = true;
            div.ko_divi = caWeighOut;
        }

        /// <summary>
        /// Clears every slot of a merged area except its top-left one. For a 2×2 merge starting at
        /// (0,0), slot (0,1) fails the column test and slots (1,0) and (1,1) fail the row test, so
        /// only (0,0) keeps the VCell. The base cook_table then runs on the thinned grid.
        /// </summary>
        public override void cook_table()
        {
            for (int ny = 0; ny < nLenRow_table; ny++)
            {
                for (int nx = 0; nx < nLenCol_table; nx++)
                {
                    VCell ce = (VCell)aaCell.GetValue(ny, nx);
                    if (ny > 0 && ce.nRow_cell != ny) { aaCell.SetValue(null, ny, nx); }
                    else if (nx > 0 && ce.nCol_cell != nx) { aaCell.SetValue(null, ny, nx); }
                }
            }

            base.cook_table();
        }
    }
}
