/*
 * Shows a TDivi tree as a flat DataGridView. Wiel_gridPess walks the tree depth-first from the
 * root, gives each non-furled division a CRowPess, and adds a thin separator after each level-1
 * subtree; CCellPess paints every cell indented by its division's level. CellEndEdit handlers
 * parse the typed value, store it on the row's TDivi, let the row recompute and refresh the total
 * label. yInit_gridPess must run before any rows or edits, because the handlers compare against
 * the columns it creates.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Windows.Forms;
using System.Drawing; // Single 구조체  
namespace WELTERIX
{
    public class CCellPess : DataGridViewTextBoxCell
    {
        CRowPess rowMoth_cell;
        /// <summary>
        /// Copied from the static CGridCri.bPiano when the cell is built, so it keeps the value the
        /// tree walk had reached at that moment.
        /// </summary>
        bool kb_Piano;

        public CCellPess(CRowPess _row)
        {
            rowMoth_cell = _row;
            kb_Piano = CGridCri.bPiano;
        }

        /// <summary>
        /// Fills a beige margin 16 pixels wide per level and, when the division has no quota, puts
        /// a 16x16 folder icon in the last 16 pixels of that margin. Example: a level-2 division
        /// gets a 32-pixel margin, the icon at offsets 16-31 and its text from offset 32.
        /// </summary>
        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex, DataGridViewElementStates cellState, object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            TDivi divi = rowMoth_cell.divi_rowPess;
            Rectangle recIndent = cellBounds;
            recIndent.Y -= 1;
            recIndent.Width = 16 * divi.nLeve_divi;
            SolidBrush brushIndent = new SolidBrush(Color.Beige);
            graphics.FillRectangle(brushIndent, recIndent);
            Pen penIndent = new Pen(Color.Beige, 1f);
            graphics.DrawRectangle(penIndent, recIndent);
            Point poIcon = recIndent.Location;
            poIcon.X += 16 * (divi.nLeve_divi - 1);
            Rectangle recIcon = new Rectangle(poIcon, new Size(16, 16));
            if (!divi.b_quotaHas)
            {
                graphics.DrawImage((Image)cc.resourc.GetObject("folder-open"), recIcon);
            }
            Rectangle recText = cellBounds;
            recText.X += 16 * divi.nLeve_divi;
            // Outside prometric mode the style color follows the level: 1 red, 2 blue, 3 fuchsia,
            // deeper levels black.
            if (tat.xSupervise != xeSupervise.prometric)
            {
                Color colFore = Color.Black;
                if (divi.nLeve_divi == 1)
                {
                    colFore = Color.Red;
                }
                else if (divi.nLeve_divi == 2)
                {
                    colFore = Color.Blue;
                }
                else if (divi.nLeve_divi == 3)
                {
                    colFore = Color.Fuchsia;
                }
                this.Style.ForeColor = colFore;
            }
            // Passing the shifted rectangle instead of cellBounds keeps the base text and
            // background off the margin just drawn.
            base.Paint(graphics, clipBounds, recText, rowIndex, cellState, value, formattedValue, errorText, cellStyle, advancedBorderStyle, paintParts);
        }
    }

    public class CGridCri : DataGridView // 일반
    {
        public Label label_grid;
        /// <summary>
        /// Bit 0 backs kb_UseMemo and bit 1 backs kb_StudyMode; both start false.
        /// </summary>
        BitArray egg_gridPess = new BitArray(16);



        public bool kb_UseMemo
        {
            get { return egg_gridPess[0]; }
            set { egg_gridPess[0] = value; }
        }
        public bool kb_StudyMode
        {
            get { return egg_gridPess[1]; }
            set { egg_gridPess[1] = value; }
        }

        /// <summary>
        /// Static, so every grid shares one alternating value; Wiel_gridPess resets it at the start
        /// of a walk and flips it at each level-2 division.
        /// </summary>
        public static bool bPiano;
        /// <summary>
        /// Root of the tree currently shown; set by the top-level call of Wiel_gridPess and read by
        /// uEyeTotal and vWiel_gridPess.
        /// </summary>
        public TDiviRoot divi0_gridPess;
        public DataGridViewTextBoxColumn ColuDivi;
        public DataGridViewTextBoxColumn ColuDest;
        public DataGridViewTextBoxColumn ColuSum1;
        public DataGridViewTextBoxColumn ColuSum2;
        public DataGridViewTextBoxColumn ColuQuota;
        public DataGridViewTextBoxColumn ColuAnswCrit;
        public DataGridViewTextBoxColumn ColuMemo;

        /// <summary>
        /// Creates columns division, target, sum 1, sum 2, quota and answer at indices 0 to 5, plus
        /// a memo column at 6 when kb_UseMemo is already true, so that flag must be set before the
        /// call.
        /// </summary>
        public virtual void yInit_gridPess()
        {
            ColuDivi = new DataGridViewTextBoxColumn();
            ColuDest = new DataGridViewTextBoxColumn();
            ColuSum1 = new DataGridViewTextBoxColumn();
            ColuSum2 = new DataGridViewTextBoxColumn();
            ColuQuota = new DataGridViewTextBoxColumn();
            ColuAnswCrit = new DataGridViewTextBoxColumn();
            ColuDivi.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            ColuDest.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            ColuSum1.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            ColuSum2.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            ColuQuota.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            ColuAnswCrit.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            this.Columns.AddRange(
                this.ColuDivi, this.ColuDest, this.ColuSum1, this.ColuSum2, this.ColuQuota,
                this.ColuAnswCrit);
            if (kb_UseMemo)
            {
                ColuMemo = new DataGridViewTextBoxColumn();
                this.Columns.Add(ColuMemo);
            }

            this.ColuDivi.HeaderText = "구분";
            this.ColuDivi.Name = "coluDivi";
            this.ColuSum1.ReadOnly = true;
            this.ColuSum2.ReadOnly = true;
            // In ina mode the headings name three point columns and the division text cannot be
            // edited; otherwise the division column stays editable.
            if (tat.xSupervise == xeSupervise.ina)
            {
                this.ColuDest.HeaderText = "범위";
                this.ColuSum1.HeaderText = "배점1";
                this.ColuSum2.HeaderText = "배점2";
                this.ColuQuota.HeaderText = "배점3";
                this.ColuDivi.ReadOnly = true;
            }
            else
            {
                this.ColuDest.HeaderText = "대상";
                this.ColuSum1.HeaderText = "합1";
                this.ColuSum2.HeaderText = "합2";
                this.ColuQuota.HeaderText = "배점";
            }
            
            ColuDivi.Width = 300;
            ColuDest.Width = 50;
            ColuSum1.Width = 30;
            ColuSum2.Width = 30;
            ColuQuota.Width = 30;
            ColuAnswCrit.Width = 400;
            ColuDest.MinimumWidth = 50;
            ColuSum1.MinimumWidth = 20;
            ColuSum2.MinimumWidth = 20;
            ColuQuota.MinimumWidth = 30;
            this.ColuDest.Name = "coluDest";
            this.ColuSum1.Name = "coluSum1";
            this.ColuSum2.Name = "coluSum2";
            this.ColuQuota.Name = "coluQuota";
            this.ColuAnswCrit.HeaderText = "정답";
            this.ColuAnswCrit.Name = "coluAnswCrit";
            if (kb_UseMemo)
            {
                this.ColuMemo.HeaderText = "메모";
                this.ColuMemo.Name = "ColuMemo";
                ColuMemo.Width = 80;
            }
            foreach (DataGridViewColumn coltEa in Columns)
            {
                coltEa.SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            CellEndEdit += new DataGridViewCellEventHandler(CGridPess_CellEndEdit);
            DataError += new DataGridViewDataErrorEventHandler(CGridPess_DataError);
            CellDoubleClick += new DataGridViewCellEventHandler(CGridPess_CellDoubleClick);
            CellClick += new DataGridViewCellEventHandler(CGridCri_CellClick);
            this.AllowUserToResizeRows = true;
        }
        public void yClear_gridPess()
        {
            Rows.Clear();
        }
        /// <summary>
        /// Handling DataError, even with an empty body, stops DataGridView from showing its default
        /// error dialog for bad cell values.
        /// </summary>
        private void CGridPess_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
        }
        public DataGridViewCell gCell_Grid(int nRow, int nCol)
        {
            return this.Rows[nRow].Cells[nCol];
        }
        /// <summary>
        /// Returns -100 as a no-value marker for null, for types other than string and short, and
        /// for text short.Parse rejects. For a string, "y" gives 1 and "n" gives 0, "12" gives 12,
        /// and "abc" or "40000" give -100.
        /// </summary>
        public short gnShort_gridPess(Object oV)
        {
            if (oV != null)
            {
                if (oV is string)
                {
                    string str = (string)CurrentCell.Value;
                    short nRet = -100;
                    if (str == null)
                    {
                        return nRet;
                    }
                    else
                    {
                        if (str == "y") { return 1; } else if (str == "n") { return 0; }
                        try
                        {
                            nRet = short.Parse(str);
                        }
                        catch { }
                        return nRet;
                    }
                }
                else if (oV is short)
                {
                    return (short)oV;
                }
            }
            return -100;
        }
        private void CGridPess_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
        }
        private void CGridCri_CellClick(object sender, DataGridViewCellEventArgs e)
        {
        }
        /// <summary>
        /// Writes an edited quota, target or memo value back to the row's division; edits in other
        /// columns change nothing here.
        /// </summary>
        public void CGridPess_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            CRowPess rowMoth = this.CurrentRow as CRowPess;
            // Only CRowPess rows carry a division; the separator rows added by Wiel_gridPess are
            // plain rows and end here.
            if (rowMoth == null)
            {
                return;
            }
            TDivi divi = rowMoth.divi_rowPess;
            if (e.ColumnIndex == ColuQuota.Index) // -1 header
            {
                Object oV = CurrentCell.Value;
                short nQuot = gnShort_gridPess(oV);
                // A blank or unparseable quota is stored as 0; for example, typing "x" stores 0
                // before the row and the total label are recomputed.
                if (nQuot == -100)
                {
                    nQuot = 0;
                }
                divi.s1nQuot_divi(nQuot);
                rowMoth.u1Quata_rowPess(true, true);
                uEyeTotal();
            }
            else if (e.ColumnIndex == ColuDest.Index) // -1 header
            {
                string sV = CurrentCell.Value as string;
                if (sV == null)
                {
                    return;
                }
                divi.sDest_divi = sV;
                tat.form1.buttonUpdaCrit.Enabled = true;
            }
            // Checked apart from the chain above; ColuMemo stays null when kb_UseMemo was false at
            // initialisation, and a cleared memo is stored as null.
            if (ColuMemo != null && e.ColumnIndex == ColuMemo.Index) 
            {
                string sV = CurrentCell.Value as string;
                divi.sMemo_divi = sV;
            }
        }

        /// <summary>
        /// Recursive walk from tree to rows. The top-level call (_bFirs true) resets bPiano,
        /// records the root and clears all rows; the root gets no row, so its children are built
        /// with a null parent row. Each deeper call builds one CRowPess, stores it in crow_divi,
        /// then recurses into ram_divi in order. Example: root children A (level 1, with child B)
        /// and C (level 1) visit A and B, add a separator, then visit C and add another.
        /// </summary>
        public void Wiel_gridPess(TDivi _divi, CRowPess _rowMoth, bool _bFirs, bool _bFurl)
        {
            CRowPess row = null;
            if (_bFirs)
            {
                bPiano = false;
                divi0_gridPess = (TDiviRoot)_divi;
                yClear_gridPess();
            }
            else
            {
                if (_divi.nLeve_divi == 2)
                {
                    // Flipped before the row is built, so anything reading bPiano while building
                    // this row sees a value that alternates between consecutive level-2 divisions.
                    bPiano = !bPiano;
                }
                bool bFur = false;
                // With furl on, a division not marked wrong is dropped together with its whole
                // subtree, and its crow_divi is cleared so uScroll_gridPess ignores it.
                if (_bFurl && !_divi.kb_wrong_divi)
                {
                    bFur = true;
                }
                if (bFur)
                {
                    _divi.crow_divi = null;
                    return;
                }
                row = new CRowPess(_divi, this, _rowMoth, kb_StudyMode, kb_UseMemo);
                _divi.crow_divi = row;
            }
            if (_divi == null)
            {
                return;
            }
            if (_divi.nBig_divi > 0)
            {
                row.Height = (int)_divi.nBig_divi;
            }
            foreach (TDivi diEach in _divi.ram_divi)
            {
                Wiel_gridPess(diEach, row, false, _bFurl);
                // After a level-1 child's whole subtree, a 1-pixel black row that cannot be
                // resized is appended as a divider.
                if (diEach.nLeve_divi == 1)
                {
                    DataGridViewRow rowE = new DataGridViewRow();
                    rowE.Height = 1;
                    rowE.Resizable = DataGridViewTriState.False;
                    this.Rows.Add(rowE);
                    foreach (Object coloit in rowE.Cells)
                    {
                        ((DataGridViewCell)coloit).Style.BackColor = Color.Black;
                    }
                }
            }
            if (_bFirs)
            {
                uEyeTotal();
            }
        }

        /// <summary>
        /// Rebuilds the grid from the stored root, furling only when the root is marked estimated
        /// and the kb_FurlGrid option is on; does nothing before a root has been set.
        /// </summary>
        public void vWiel_gridPess()
        {
            if (divi0_gridPess == null)
            {
                return;
            }
            bool bFur = false;
            if (divi0_gridPess.kb_Estimated)
            {
                if (tat.optio.kb_FurlGrid)
                {
                    bFur = true;
                }
            }
            Wiel_gridPess(divi0_gridPess, null, true, bFur);
        }

        /// <summary>
        /// Copies the root's ksTotal0 text into the optional label; with no label it does nothing,
        /// and it needs divi0_gridPess set first.
        /// </summary>
        public virtual void uEyeTotal()
        {
            if (label_grid == null)
            {
                return;
            }
            label_grid.Text = divi0_gridPess.ksTotal0; // 채점
        }

        /// <summary>
        /// Scrolls so the division's row is the first one shown; divisions without a row, such as
        /// furled ones, are ignored.
        /// </summary>
        public void uScroll_gridPess(TDivi _di)
        {
            if (_di.crow_divi == null)
            {
                return;
            }
            FirstDisplayedScrollingRowIndex = _di.crow_divi.Index;
        }
    }
    public class CGridStu : CGridCri /// 수업용
    {
        public DataGridViewTextBoxColumn ColuQuotaTake;
        public DataGridViewTextBoxColumn ColuAnswStud;

        public CGridStu()
        {
            
        }
        /// <summary>
        /// Sets grid appearance and turns the memo column off before building the columns, since
        /// yInit_gridPess reads kb_UseMemo.
        /// </summary>
        public void u0_gridCri()
        {
            AllowUserToAddRows = false;
            AllowUserToDeleteRows = false;
            AllowUserToResizeRows = true;
            Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            kb_UseMemo = false;
            Name = "gridPess";
            RowHeadersVisible = false;
            RowTemplate.Height = 23;
            yInit_gridPess();
        }
        /// <summary>
        /// After the base adds columns 0-5, inserting at 5 and then at 7 gives the order division,
        /// target, sum 1, sum 2, quota, taken score, answer, student answer. The base CellEndEdit
        /// handler stays subscribed and runs before the one added here.
        /// </summary>
        public override void yInit_gridPess()
        {
            kb_StudyMode = true;
            base.yInit_gridPess();
            ColuQuotaTake = new DataGridViewTextBoxColumn();
            ColuAnswStud = new DataGridViewTextBoxColumn();
            ColuQuotaTake.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            ColuAnswStud.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            this.Columns.Insert(5, ColuQuotaTake);
            this.Columns.Insert(7, ColuAnswStud);
            // In web mode the taken score cannot be typed and the student column gets a different
            // heading.
            if (tat.kbWeb)
            {
                ColuAnswStud.HeaderText = "오답 결과";
                ColuQuotaTake.ReadOnly = true;
            }
            else
            {
                ColuAnswStud.HeaderText = "자동채점";
            }
            ColuQuotaTake.Width = 40;
            ColuQuotaTake.MinimumWidth = 30;
            this.ColuQuotaTake.HeaderText = "득점";
            this.ColuQuotaTake.Name = "coluQuotaTake";
            this.ColuAnswStud.Width = 400;
            this.ColuAnswStud.Name = "coluAnswStud";
            ColuQuota.ReadOnly = true;
            ColuDest.ReadOnly = true;
            CellEndEdit += new DataGridViewCellEventHandler(CGridStu_CellEndEdit);
            CellDoubleClick += new DataGridViewCellEventHandler(CGridStu_CellDoubleClick);
            CellClick += new DataGridViewCellEventHandler(CGridStu_CellClick);
            AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
            uSize_gridStu();
            SizeChanged += new EventHandler(CGridStu_SizeChanged);
        }
        private void CGridStu_SizeChanged(object sender, EventArgs e)
        {
            uSize_gridStu();
        }
        public void uSize_gridStu()
        {
        }
        /// <summary>
        /// Clicking either answer column opens the division in fNaviga.zw only when the row has a
        /// division whose answer object is a UScri; every missing link returns quietly.
        /// </summary>
        private void CGridStu_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == ColuAnswCrit.Index || e.ColumnIndex == ColuAnswStud.Index)
            {
                CRowPess rowMoth = this.CurrentRow as CRowPess;
                if (rowMoth == null)
                {
                    return;
                }
                TDivi divi = rowMoth.divi_rowPess;
                if (divi.answe == null)
                {
                    return;
                }
                if (divi.answe.ob_answe == null)
                {
                    return;
                }
                if (divi.answe.ob_answe is UScri)
                {
                    fNaviga.zw.uShow_fnavi(divi);
                }
            }
        }
        /// <summary>
        /// Double-clicking the student-answer column passes the row's division to
        /// tat.r_E.kLanu.navi_land, returning early when either of those is null or the row has no
        /// division.
        /// </summary>
        private void CGridStu_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (tat.r_E == null)
            {
                return;
            }
            if (e.ColumnIndex == ColuAnswStud.Index)
            {
                if (tat.r_E.kLanu == null)
                {
                    return;
                }
                CRowPess rowMoth = this.CurrentRow as CRowPess;
                if (rowMoth == null)
                {
                    return;
                }
                TDivi divi = rowMoth.divi_rowPess;
                tat.r_E.kLanu.navi_land(divi);
            }
        }
        /// <summary>
        /// Does for the taken-score column what the base handler does for quota: unparseable input
        /// is stored as 0 through s1nQuot1, then the row and the total label are recomputed.
        /// </summary>
        private void CGridStu_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            CRowPess rowMoth = this.CurrentRow as CRowPess;
            if (rowMoth == null)
            {
                return;
            }
            TDivi divi = rowMoth.divi_rowPess;
            if (e.ColumnIndex == ColuQuotaTake.Index) // -1 header
            {
                Object oV = CurrentCell.Value;
                short nQuot = gnShort_gridPess(oV);
                if (nQuot == -100)
                {
                    nQuot = 0;
                }
                divi.s1nQuot1(nQuot);
                rowMoth.u1Quata1_rowPess();
                uEyeTotal();
            }
        }
    }
}
