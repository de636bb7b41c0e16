/*
 * Reads a block of worksheet cells through Excel interop and groups runs of cells that share a
 * property value, one group list per property kind. eat_flesh (or eatBasic/eatFormula) fills
 * aayyCell from the range, with the bits of bita choosing which cell properties are read.
 * cook_flesh then walks the cells row by row and builds Smelt groups into haQblock. The sDivi
 * methods later turn those groups into TDivi output. s0va_block must run first to allocate
 * aayyCell.
 */
using System;
using System.Collections;
using System.Windows.Forms;

using Excel = Microsoft.Office.Interop.Excel;

namespace WELTERIX.Exce {
	/// <summary>
	/// 描述一个区域单元格64*64， row col = 4096
	/// </summary>
	[Serializable]
	public class VFleshBloc : WBlock {
		/// <summary>
		/// 第0位 ateBasicAlready
		/// </summary>
		public System.Collections.BitArray bita = new System.Collections.BitArray(16);
		/// <summary>
		/// 单元格12字段，类型值实体，起2层hasha作用。 key xeViscera
		/// </summary>
		public System.Collections.Hashtable haQblock = new System.Collections.Hashtable();
		/// <summary>
		/// 多个单元一个实体
		/// </summary>
		public CArray caMerge = new CArray();
		/// <summary>
		/// 单元格12个字段
		/// </summary>
		[NonSerialized]
		public VCell[,] aayyCell;
		public void s0va_block() {
			aayyCell = new VCell[knHeigh_block, knWidth_block];
		}
		#region 从后台返回区域对象数据
		/// <summary>
		/// 类型值对象数据
		/// </summary>
		/// <param name="_xvis"></param>
		/// <returns></returns>
		public Qsmelt gqBlocOne(xeViscera _xvis) {
			// Returns null both when the kind was never grouped and when its list is empty, so
			// callers need only one null check.
			Qsmelt oOne = (Qsmelt)haQblock[_xvis];
			if (oOne == null) {return null;}
			if (oOne.Count < 1) {return null;}
			return oOne;
		}
		public void sDiviMerge(TDivi _di) {
			// Marks the TDivi row keyed by each merged area's text as "ok".
			foreach (WBlock m in caMerge) {
				_di.prow(m.ToString()).ko_divi = "ok";
			}
		}
		public bool sDivi_flesh(TDivi _di, xeViscera _xvis) {
			// Returns true and sets ko_divi to 0 when there is nothing for this kind; otherwise it
			// fills ko_divi and returns false.
			Qsmelt oOne = gqBlocOne(_xvis);
			if (oOne == null) {
				_di.ko_divi = 0;
				return true;
			}
			sDivi_flesh(_di, oOne, _xvis);
			return false;
		}
		public void sDivi_flesh(TDivi _di, Qsmelt qone, xeViscera _xvis) {
			CArray ca = new CArray();
			ca.kb_proliferate = ca.kb_tAnswer = true;
			// Builds one TAnswer per group, named by the group's text.
			foreach (Smelt m in qone) {
				TAnswer u = new TAnswer();
				u.sName_answe = m.ToString();
				if (_xvis == xeViscera.formula) {
					if (m.cell != null) {
						u.ob_answe = m.cell.sFormula_cell;
						CArray cc = new CArray(m.caValu);
						cc.yAddRange(m.caValu);
						// In formula mode the value list gets an "=" entry only when the group's
						// cell actually holds a formula.
						if (m.cell.sFormula_cell != null) {
							cc.yAdd_carray("=");
						}
						u.obYolk_answe = cc;
					}
				} else {
					u.ob_answe = m.caValu;
				}
				ca.Add(u);
			}
			_di.ko_divi = ca;
		}
		/// <summary>
		/// //类型条件格式公式
		/// </summary>
		/// <param name="_di"></param>
		public void sDiviCondi_flesh(TDivi _di) {
			Qsmelt oOne = (Qsmelt)haQblock[xeViscera.conditi];
			if (oOne == null) {			return;		}
			if (oOne.Count < 1) {		return;		}
			// Only the first conditional-format group is reported.
			Smelt o = (Smelt)oOne[0];
			// The destination is set only when the global kb_eatStud_root flag is off.
			if (!WELTERIX.VLand.bob.kb_eatStud_root) {
				_di.oDest_divi = o.ToString();
			}
			_di.ko_divi = o.caValu;
		}
		#endregion
		private void vEndAdd() {
			foreach (xeViscera xe in haQblock.Keys) {
				vEndAdd(xe);
			}
		}
		private void vEndAdd(xeViscera _xvis) {
			Qsmelt qsme = (Qsmelt)haQblock[_xvis];
			if (qsme == null) {
				return;
			}
			// Flushes the pending run ('ball') into its list and clears it, so the next matching
			// cell starts a new group instead of joining this one.
			if (qsme.ball != null) {
				qsme.yAdd_qsme(qsme.ball, _xvis);
				qsme.ball = null;
			}
			
		}
		private void aMerge(VCell _vce) {
			///合并单元格信息在一个实体区域中
			int nQ = caMerge.Count;
			int n;
			WBlock rr = null;
			// Searches the recorded merged areas from newest to oldest. A cell is recorded only if
			// it lies in none of them and Excel reports it as merged, so each merge area is added
			// once. xRan must already be set by eat_flesh.
			for (n = nQ - 1; n >= 0; n--) {
				WBlock ry = (WBlock)caMerge[n];
				if (ry.gbIn_block(_vce.r_Posi)) {
					rr = ry;
					break;
				}
			}
			if (rr == null) {
				if ((bool)_vce.xRan.MergeCells) {
					rr = new WBlock();
					rr.s0_block(_vce.xRan.MergeArea);
					caMerge.Add(rr);
				}
			}
		}
		public void cookMerge() {
			///合并单元格信息在一个实体区域中
			int ii;
			int iR = knHeigh_block;
			int jj;
			int jC = knWidth_block;
				for (ii = 0; ii < iR; ii++) {
					for (jj = 0; jj < jC; jj++) {
						VCell vv = aayyCell[ii, jj];
						if (vv == null) {
							continue;
						}
						aMerge(vv);
					}
				}
		}
		/// <summary>
		/// Consecutive cells in a row with equal values for a kind join one Smelt; a differing
		/// value, a null value or an empty cell closes the run. For example, fill colours 5, 5, 7
		/// yield a group of two cells, and the third cell's group is closed at the row end.
		/// </summary>
		public void cook_flesh(VFleshBloc _m) {
			///_m为合并区域
			_m = null;
			int ii;
			int iR = knHeigh_block;
			int jj;
			int jC = knWidth_block;
			if (_m == null) {
				for (ii = 0; ii < iR; ii++) {
					for (jj = 0; jj < jC; jj++) {
						VCell vv = aayyCell[ii, jj];
						if (vv == null) {
							// An empty slot ends every open run, so groups never bridge a gap.
							vEndAdd();
							continue;
						}
						if (bita[2]) {
							bool ok = false;
							// A missing number format or one starting with "General" ends the
							// number-format run instead of adding the cell.
							if(vv.sNumbeForma==null) {
								ok = true;
							} else if(vv.sNumbeForma.StartsWith("General")) {
								ok = true;
							}
							if (ok) {
								vEndAdd(xeViscera.numbeForma);
							}else {
								aVcell(vv, xeViscera.numbeForma);
							}
							
						}
						if (bita[3]) {
							_aVcell(vv, xeViscera.conditi);
						} else if (bita[7]) {
							_aVcell(vv, xeViscera.valida);
						}
						if (bita[1]) {
							_aVcell(vv, xeViscera.formula);
						}
						if (bita[4]) {
							_aVcell(vv, xeViscera.fillColo);
						}
						if (bita[5]) {
							_aVcell(vv, xeViscera.alignme);
						}
						if (bita[6]) {
							_aVcell(vv, xeViscera.fontEffec);
						}
					}
					// Closes all runs at the end of each row, so a group never spans two rows.
					vEndAdd();
				}
				return;
			}
			foreach (xeViscera xe in _m.haQblock.Keys) {
				Qsmelt qyMerge = (Qsmelt)_m.haQblock[xe];
				Qsmelt qovenquor = new Qsmelt();
				haQblock.Add(xe, qovenquor);
				foreach (Smelt mav in qyMerge) {
					Smelt mil = new Smelt(xe);
					for (jj = mav.posiLeto.m_nCol; jj <= mav.posiRibo.m_nCol; jj++) {
						for (ii = mav.posiLeto.m_nRow; ii <= mav.posiRibo.m_nRow; ii++ ) {
							int ii2 = ii - posiLeto.m_nRow;
							if(ii2>=knHeigh_block) {
								continue;
							}
							int jj2 = jj - posiLeto.m_nCol;
							if (jj2 >= knWidth_block) {
								continue;
							}
							VCell vv = aayyCell[ii2, jj2];//原始
							if(vv==null) {
								continue;
							}
							mil.setCell(vv, false);//fom mav
						}
					}
					qovenquor.yAdd_qsme(mil, xe);
				}
			}
		}
		private bool kb_ateBasic {
			get {				return bita[0];			}
			set {				bita[0] = value;			}
		}
		private void aVcell(VCell _vce, xeViscera _xViscera) {
			Qsmelt qsme = (Qsmelt)haQblock[_xViscera];
			if (qsme == null) {
				qsme = new Qsmelt();
				haQblock.Add(_xViscera, qsme);//key = xeViscera
			}
			// Opens a new pending group when none exists for this kind.
			if (qsme.ball == null) {
				qsme.ball = new Smelt(_xViscera);
				qsme.ball.xViscera = _xViscera;
			}
			if (qsme.ball.cell == null) {
				qsme.ball.setCell(_vce, true);
			} else {
				// Equal values extend the current run; a different value flushes the run and
				// starts a new one with this cell.
				if (Qaa.gEqual(Smelt.gValuCell(_vce, _xViscera), Smelt.gValuCell(qsme.ball.cell, _xViscera))) {
					qsme.ball.setCell(_vce, true);
				} else {
					vEndAdd(_xViscera);
					qsme.ball = new Smelt(_xViscera);
					qsme.ball.setCell(_vce, true);
				}
			}
		}
		private void _aVcell(VCell _cel, xeViscera _xvis) {
			// A cell with no value for this kind ends the current run rather than starting one.
			if (Smelt.gValuCell(_cel, _xvis) == null) {
				vEndAdd( _xvis);
				return;
			}
			aVcell(_cel, _xvis);
		}
		#region 基本
		public void eatBasic(Excel.Range _ra) {
			// Runs only once per block; the flag is set before the read, so a null Value2 also
			// counts as done.
			if (kb_ateBasic) {				return;			}
			kb_ateBasic = true;
			Object[,] objava = _ra.Value2 as Object[,];
			if (objava == null) {				return;			}
			int ii;
			int iR = objava.GetLength(0);
			int jj;
			int jC = objava.GetLength(1);
			for (ii = 0; ii < iR; ii++) {
				for (jj = 0; jj < jC; jj++) {
					VCell vv = new VCell(ii + posiLeto.m_nRow, jj + posiLeto.m_nCol);
					// Excel returns Value2 as a 1-based array, hence the +1 on both indexes, while
					// aayyCell is 0-based.
					vv.m_ob_cell = objava[ii + 1, jj + 1];
					aayyCell[ii, jj] = vv;
					
				}
			}
		}
		#endregion
		/// <summary>
		/// Scratch state for gsFormula: lurid is the formula text, Lurid its length, lUrid the scan
		/// index and bleat the start of the current word. lurid must be set before the call.
		/// </summary>
		private static string lurid;
		private static int Lurid;
		private static int lUrid;
		private static int bleat;
		//
		private static string gsFormula() {
			// Collects each run of characters accepted by tatf.gbLanguage that is followed
			// directly by '(', each name followed by ", ". Scanning starts at index 1, skipping
			// the leading '='.
			string afo = "";
			Lurid = lurid.Length;
			lUrid = 0;
			bool kb_word = false;
			while (true) {
				lUrid++;
				if (lUrid >= Lurid) {
					return afo;
				}
				if (kb_word) {
					if (lurid[lUrid] == '(') {
						afo += lurid.Substring(bleat, lUrid - bleat) + ", ";
						kb_word = false;
					} else if (!tatf.gbLanguage(lurid[lUrid])) {
						kb_word = false;
					}
				} else if (tatf.gbLanguage(lurid[lUrid])) {
					bleat = lUrid;
					kb_word = true;
				}
			}
		}
		/// <summary>
		/// 局面反射 公式（9个 value2),
		/// value基础]
		/// </summary>
		/// <param name="_ra"></param>
		public void eatFormula(Excel.Range _ra) {
			// Sets the formula bit, then makes sure the values are loaded before formulas are
			// attached to them.
			bita[1] = true;
			eatBasic(_ra);
			Object[,] object2 = _ra.Formula as Object[,];
			if (object2 == null) { return; }

			int ii;
			int iR = object2.GetLength(0);
			int jj;
			int jC = object2.GetLength(1);
			for (ii = 0; ii < iR; ii++) {
				for (jj = 0; jj < jC; jj++) {
					lurid = object2[ii + 1, jj + 1].ToString();
					VCell vv = aayyCell[ii, jj];
					// Only text starting with "=" is a formula; plain constants leave
					// sFormula_cell unset.
					if (vv == null || !lurid.StartsWith("=")) {
						continue;
					}
					vv.sFormula_cell = gsFormula();
				}
			}
		}
		private CArray gcaFormatCondition(Excel.Range _range) {
			// The result holds the operator, Formula1, Formula2, font effects, font colour and
			// fill colour of the first condition only. A failing Formula1 or any outer interop
			// error returns null; a failing operator or Formula2 is just skipped.
			if (_range.FormatConditions.Count < 1) {
				return null;
			}
			try {
				CArray ary = new CArray();
				foreach (Excel.FormatCondition fc in _range.FormatConditions) {
					string p_Formula1 = null;
					try {
						ary.yAdd_carray((Excel.XlFormatConditionOperator)fc.Operator);
					} catch {
					}
					#region 
						try {
							p_Formula1 = fc.Formula1;
							ary.yAdd_carray(p_Formula1);
						} catch {
							return null;
						}
					#endregion

					#region 2
					string p_Formula2 = null;
					try {
						p_Formula2 = fc.Formula2;
						ary.yAdd_carray(p_Formula2);
					} catch {
					}
					#endregion

					ary.yAdd_carray(UFont.gcaFontEffec(fc.Font));
					ary.yAdd_carray( tatf.gColor(fc.Font.Color));
					ary.yAdd_carray( tatf.gColor(fc.Interior.Color)) ;
					return ary;
				}
			} catch {
			}
			return null;
		}
		private CArray gcaValida(Excel.Validation _vv) {
			// Returns null when there is no input title. If a later property throws, the entries
			// added so far are returned.
			if (_vv.InputTitle == null) {
				return null;}
			CArray ary = new CArray();
			ary.kb_proliferate = true;
			try {
				ary.Add(_vv.InputTitle + ", " + _vv.InputMessage);
				ary.Add(_vv.Formula1 + ", " + _vv.Formula2 + ", " + _vv.Operator.ToString());
				ary.Add(_vv.ErrorTitle + ", " + _vv.ErrorMessage);
			} catch {
			}
			return ary;
		}

		/// <summary>
		/// 全局 value2，也需要 cellByCell
		/// </summary>
		/// <param name="_ws"></param>
		public void eat_flesh(Excel._Worksheet _ws) {
			// The block range is fetched from the worksheet once and reused.
			if (xRange_bloc == null) {
				xRange_bloc = _ws.Range[posiLeto.s_Posi, posiRibo.s_Posi];
			}
			eatBasic(xRange_bloc);
			int ii;
			int iR = knHeigh_block;
			int jj;
			int jC = knWidth_block;
			for (ii = 0; ii < iR; ii++) {
				for (jj = 0; jj < jC; jj++) {
					VCell vv = aayyCell[ii, jj];
					if (vv == null) {					continue;				}
					// Each cell gets its own single-cell Range, kept in xRan for the later merge
					// pass.
					Excel.Range xRan = _ws.Range[vv.r_Posi.s_Posi, System.Reflection.Missing.Value];
					vv.xRan = xRan;
					if (bita[5]) {
						Excel.XlHAlign ha = (Excel.XlHAlign)xRan.HorizontalAlignment;
						if (ha != Excel.XlHAlign.xlHAlignGeneral) {
							vv.sAlign_cell = tatf.gsEnum(ha);
						}
					}
					if (bita[6]) {
						CArray ary = UFont.gcaFontEffec(xRan.Font);
						if (ary.Count > 0) {
							vv.sFontEffec_cell = ary.ToString();
						}
					}
					if (bita[4]) {
						// Interop gives the colour as a double, so it is unboxed as double before
						// the cast to int.
						vv.nFillColo_cell = (int)(double)xRan.Interior.Color;
					}
					// Conditional format, validation and number format are read only for cells
					// that hold a value.
					if (vv.m_ob_cell != null) {
						if (bita[3]) {
							vv.ca_cell = gcaFormatCondition(xRan);
						} else if (bita[7]) {
							vv.ca_cell = gcaValida(xRan.Validation);
						}
						if (bita[2]) {
							try {
								vv.sNumbeForma = xRan.NumberFormat.ToString();
							} catch { }
						}
					}
				}
			}
		}
	}
}
