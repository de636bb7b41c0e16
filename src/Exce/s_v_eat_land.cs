/*
 * Reads an Excel workbook through Office Interop and turns its sheets, pivot tables, scenarios,
 * subtotal blocks, charts and macro text into items created through bob.ggDivi. VLand.Eat_Root
 * walks the worksheets and classifies each one by fragments of its name. It picks one main sheet,
 * searches for a chart, and finally stores the labels it collected as the sheet-order item. When
 * kRooc_Root is set, the pass reuses the root's main sheet and the blocks the root stored in each
 * item's oDest_divi. VRow, VColumn and VSubtotal parse SUBTOTAL formulas and column contents, and
 * UuCodeModule splits procedure text into VCodeModule entries.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using Excel = Microsoft.Office.Interop.Excel;
using stan = WELTERIX.VLand;
using Missing = System.Reflection.Missing;

namespace WELTERIX.Exce
{
    // 한 엑셀 파일을 대표하는 것
    [Serializable] public class VLand : stan
    {
        public VChart chart_land;	//	그림
        public VWorksheet vshe0_land;	//	공부할 시트 또는 데이터
        /// <summary>
        /// Labels of the recognized sheets, added in worksheet order; Eat_Root stores the whole
        /// list as the answer of the sheet-order item.
        /// </summary>
        public CArray caNameSheet = new CArray(true);    // UTell2030-03-16T0704 피벗테이블 차트 시트 순서

        /// <summary>
        /// Views the base Offic as UOffice; the getter throws InvalidCastException if Offic holds
        /// another type.
        /// </summary>
        public UOffice kOffice { get { return (UOffice)Offic;} set { Offic = value;}}
        /// <summary>
        /// Every chart search creates its chart through this method, so an override changes the
        /// VChart type used in both Eat_Root versions.
        /// </summary>
        public virtual VChart NewChart() {
            return new VChart();}
        /// <summary>
        /// Tries each embedded chart on the sheet and keeps the first one whose eat_chart returns
        /// true; a rejected candidate is reset to null, so afterwards chart_land is either accepted
        /// or null.
        /// </summary>
        private void EatChart(Excel._Worksheet ws, VLand _lac) {
            foreach (Excel.ChartObject chart in (Excel.ChartObjects)ws.ChartObjects(Missing.Value)) {
                chart_land = NewChart();
                chart_land.oxShape_chart = chart;
                if (chart_land.eat_chart(chart.Chart, ws.Name, ws, _lac)) {break;}
                chart_land = null;
            }
        }
        /// <summary>
        /// Does nothing if a chart is already held. Otherwise it searches in this order: charts
        /// embedded as shapes on chart sheets, then the chart sheet itself, then embedded charts on
        /// ordinary worksheets. It stops at the first one that eat_chart accepts.
        /// </summary>
        public void eatChart() {
            VLand lac = (VLand)kRooc_Root;
            if (chart_land == null) {
                foreach (Excel._Chart wc in kOffice.x_workb.Charts) {
                    // 수동으로 삽입 또는 붙여넣은 차트
                    foreach (Excel.Shape shap in wc.Shapes) {
                        // Only chart shapes are tried; their ChartObject is reached through
                        // OLEFormat.Object.
                        if (shap.Type == Microsoft.Office.Core.MsoShapeType.msoChart) {
                            Excel.ChartObject cc = (Excel.ChartObject)shap.OLEFormat.Object;
                            chart_land = NewChart();
                            if (chart_land.eat_chart(cc.Chart, wc.Name, null, lac)) {break;}
                            chart_land = null;
                        }
                    }
                    // A shape on this chart sheet was accepted, so later chart sheets are not
                    // examined.
                    if (chart_land != null) {break;}
                    if (chart_land == null) {
                        chart_land = NewChart();
                        bool f = false;
                        // An exception thrown while reading the chart sheet counts as a rejection,
                        // and the search moves on.
                        try {
                            f = chart_land.eat_chart(wc, wc.Name, null, lac);}
                        catch {}
                        if (f) {break;}
                        chart_land = null;
                    }
                }
            }
            if (chart_land == null) {
                foreach (Excel._Worksheet ws in kOffice.x_workb.Worksheets) {
                    EatChart(ws, lac);
                    if (chart_land != null) {return;}
                }
            }
        }

        /// <summary>
        /// Returns false without reading anything when a root exists but has no main sheet. The
        /// root pass locates blocks by seed cells and stores them in the items. Later passes find
        /// the main sheet by the name in the first item's sDest_divi and read back the stored
        /// blocks.
        /// </summary>
        public override bool Eat_Root() {   // UTell2030-03-16T0704 피벗테이블 차트 시트 순서
            bool tb_isRoot = kRooc_Root == null;
            VLand root = (VLand)kRooc_Root;
            VWorksheet ark = null;
            if (root != null) {
                ark = root.vshe0_land;
                if (ark == null) {return false;}
            }
            vbEat_Root();
            bob.ggDivi(2, 2, "피벗테이블 작성");
            // Counts every worksheet, including the ones skipped below.
            nCounPage = (short)kOffice.x_workb.Worksheets.Count;
            foreach (Excel._Worksheet ws in kOffice.x_workb.Worksheets) {
                string name_sheet = ws.Name;
                if (name_sheet.EndsWith("예시")) {continue;}
                // Only the first qualifying sheet becomes the main sheet, and `continue` keeps
                // that sheet out of every other classification below.
                if (vshe0_land == null) {
                    if (tb_isRoot) {
                        if (ws.AutoFilter != null) {
                            vshe0_land = new VWorksheet();
                            vshe0_land.eatRome_vshe(ws, null);
                            continue;
                        }
                    }
                    else {
                        TDivi div = bob.Gdivi(0);
                        if (name_sheet == div.sDest_divi) {
                            vshe0_land = new VWorksheet();
                            vshe0_land.eatRome_vshe(ws, ark);
                            continue;
                        }
                    }
                }
                // The first sheet whose name contains "목" fills the goal-seek and scenario items.
                // The step is skipped when bob.gbEatedDivi(3, 0) reports true.
                if (name_sheet.Contains("목") && !bob.gbEatedDivi(3, 0)) {
                    caNameSheet.yAdd_carray("목표값");
                    bob.ggDivi(3, "데이터 분석 기능 사용하기");
                    TDivi div = bob.ggDivi(3, 0, "목표값 찾기");
                    div.knQuota = 15;
                    div.eAbnor = TDivi.eAbnorma.text;
                    WBlock bl = null;
                    //	목표값 찾기
                    if (tb_isRoot) {
                        // On the root pass the block is found from seed B3 and kept in the item,
                        // so later passes read the same range from their own sheet.
                        bl = Qa.gBlockFrSeed1("B3", ws);
                        div.oDest_divi = bl;
                    }
                    else {
                        bl = (WBlock)div.oDest_divi;
                    }
                    div.ko_divi = Qa.gsValueBloc(bl, ws, true);
                    //	vScenario
                    div = bob.ggDivi(3, 1, "시나리오 작성");
                    div.knQuota = 15;
                    div.eAbnor = TDivi.eAbnorma.text;
                    // The scenario item text comes from all scenarios on this sheet.
                    div.ko_divi = VScenario.gsScenario((Excel.Scenarios)ws.Scenarios(Missing.Value));
                    continue;
                }
                // Sheets containing "데" are handled while item (2, 3) is not yet eaten. A name
                // that also contains "수식" only adds a label and fills no items.
                if (name_sheet.Contains("데") && !bob.gbEatedDivi(2, 3)) {
                    if (name_sheet.Contains("수식")) {
                        caNameSheet.yAdd_carray("수식 데이터");
                        continue;
                    }
                    caNameSheet.yAdd_carray("데이터");
                    TDivi div = bob.ggDivi(2, 3, "정렬 및 부분합 작성");
                    div.knQuota = 20;
                    //	VSubtotal
                    VBloSubto bloSubt = new VBloSubto();
                    // The subtotal block is read starting at B24; rin_bloSubt receives a new array
                    // of four zeros.
                    bloSubt.eatSubtot("B24", ws);
                    bloSubt.rin_bloSubt(div, new short[4]);
                    //	텍스트 나누기
                    div = bob.ggDivi(2, 4, "텍스트 나누기");
                    div.knQuota = 15;
                    //	WBlock 내용
                    WBlock bl = null;
                    if (tb_isRoot) {
                        // Same pattern as the goal-seek block: seed K2 on the root pass, and the
                        // stored block on later passes.
                        bl = Qa.gBlockFrSeed("K2", ws);
                        div.oDest_divi = bl;
                    }
                    else {
                        bl = (WBlock)div.oDest_divi;
                    }
                    div.prow("내용").ko_divi = Qa.gsValueBloc(bl, ws, false);	//	VBlock와 CArray를 이용해 대입
                    
                    //	열 개수
                    TDivi di = div.prow("열너비 같게");
                    // The answer for "열너비 같게" is only the number of entries that gcaWidth_bloc
                    // returns.
                    CArray ca = bl.gcaWidth_bloc(ws);
                    di.ko_divi = ca.Count;
                    
                    continue;
                }
                // The first sheet that has any pivot table fills the pivot item and the sheet-name
                // item. A sheet without pivot tables falls through to the name checks below.
                if (!bob.gbEatedDivi(2, 2, 0)) {
                    // 피벗 테이블이 있으면
                    Excel.PivotTables pivots = (Excel.PivotTables)ws.PivotTables(Missing.Value);
                    if (pivots.Count > 0) {
                        caNameSheet.yAdd_carray("피벗테이블");
                        //	피벗 테이블 1
                        TDivi div = bob.ggDivi(2, 2, 0, "피벗테이블");
                        div.knQuota = 20;

                        VPivot pivot = new VPivot();
                        pivot.eat_pivot(pivots);
                        pivot.drink_pivit(div);
                        //	시트명
                        div = bob.ggDivi(2, 2, 1, "시트명 입력");
                        div.knQuota = 3;
                        div.nScript = 1;
                        div.eAbnor = TDivi.eAbnorma.text;
                        // The expected answer is the sheet's own name, checked as text.
                        div.ko_divi = name_sheet;
                        continue;
                    }
                }
                // Sheets that were not consumed above still get a label when the name contains
                // "피벗" or "요약". Any other sheet is left out of the order list.
                if (name_sheet.Contains("피벗")) {
                    caNameSheet.yAdd_carray("피벗테이블");
                }
                else if (name_sheet.Contains("요약")) {
                    caNameSheet.yAdd_carray("시나리오 요약");
                }
            }
            // Fallback when no sheet qualified: kb_Mutant is set and the first sheet with an
            // AutoFilter is taken, this time including "예시" sheets and ignoring the root's sheet
            // name.
            if (vshe0_land == null) {
                kb_Mutant = true;
                foreach (Excel._Worksheet ws in kOffice.x_workb.Worksheets) {
                    if (ws.AutoFilter != null) {
                        vshe0_land = new VWorksheet();
                        vshe0_land.eatRome_vshe(ws, ark);
                        break;
                    }
                }
            }
            if (vshe0_land == null) {
                if (kOffice.x_workb.Worksheets.Count > 0) {
                    // Interop collections are 1-based, so index 1 is the first worksheet.
                    Excel._Worksheet ws = (Excel._Worksheet)kOffice.x_workb.Worksheets[1];
                    vshe0_land = new VWorksheet();
                    vshe0_land.eatRome_vshe(ws, ark);
                }
            }
            // The chart search runs after the main sheet is chosen, and the sheet-order item is
            // added last, so caNameSheet is complete when it is stored.
            eatChart();
            TDivi de = bob.ggDivi(3, 2, "시트순서 지정");
            de.eAbnor = TDivi.eAbnorma.text;
            de.knQuota = 2;
            de.ko_divi = caNameSheet;
            return true;
        }
    }
    // 하나의 코드모듈 구분이 함수나 매크로, 그외 일 수 있고 여러개일 수 있다
    [Serializable] public class UuCodeModule : WRule {
        /// <summary>
        /// Slot 0 of raRule_rule holds the declaration part, made of "Dim" lines outside any
        /// procedure. Eat_uCodeModule sets it to null when no such line exists.
        /// </summary>
        VCodeModule codeModuleDeclare {get{return (VCodeModule)raRule_rule[0];} set{raRule_rule[0] = value;}}
        /// <summary>
        /// The first QRule holds the parsed procedures; its ruleMold_qrule is duplicated to create
        /// each new one.
        /// </summary>
        public QRule raCodeModule {get{return (QRule)raqRule[0];}}
        public UuCodeModule() {
            s_rule = "코드 모듈";
            AddRule(new VCodeModule());
            AddQrul(new VCodeModule());
            codeModuleDeclare.s_rule = "선언부분";
        }
        /// <summary>
        /// Splitting on both '\n' and '\r' leaves empty pieces for CRLF text; the trim check drops
        /// them, along with lines starting with an apostrophe. For example, "Sub A()\r\nx =
        /// 1\r\nEnd Sub" yields one procedure with koId "Sub A()" and code "x = 1". Returns true
        /// only if at least one procedure was added.
        /// </summary>
        public bool Eat_uCodeModule(string _s, WRule _rule) {
            eat_rule(_rule);
            ArrayList ar = new ArrayList();
            String[] strary = _s.Split(new char[]{'\n','\r'});
            foreach (string s in strary) {
                string trim = s.Trim();
                if (trim.Length >= 1) {
                    if (trim[0] != '\'') {
                        ar.Add(trim);
                    }
                }
            }
            // Text made only of blank or apostrophe lines gives false, and the declaration slot is
            // left untouched.
            if (ar.Count < 1) {return false;}
            VCodeModule codeModule = null;
            bool ch = false;
            foreach (string s in ar) {
                //	코드모듈
                //	프로시져?
                if (codeModule == null) {
                    // The length guard keeps Substring(0, 3) in range. The "Dim" match is
                    // case-sensitive and applies only between procedures; a "Dim" inside a
                    // procedure stays in its body.
                    if (s.Length > 2) {
                        if (s.Substring(0, 3) == "Dim") {
                            if (codeModuleDeclare != null) {
                                codeModuleDeclare.sarCode.Add(s);
                            }
                            continue;
                        }
                    }
                    //	New
                    if (raCodeModule != null) {
                        // Any other line outside a procedure opens a new procedure, and that
                        // header line becomes its koId instead of a code line.
                        codeModule = (VCodeModule)tatf.Duplicate(raCodeModule.ruleMold_qrule);
                        codeModule.koId = s;
                    }
                    continue;
                }
                //	코드 묶어서 코드 카드에 넣기
                if (raCodeModule != null) {
                    //	End
                    if (s == "End Sub" || s == "End Function") {
                        // A procedure with no body lines is dropped. Lines after the last header
                        // that never reach an End line are never stored.
                        if (codeModule.sarCode.Count > 0) {
                            codeModule.u0_codeModule(this);
                            raCodeModule.Ad_qrule(codeModule);
                            ch = true;
                        }
                        codeModule = null;
                        continue;
                    }
                    //	코드 라인 넣기
                    codeModule.sarCode.Add(s);
                }
            }
            // Declaration lines are joined into the card only when some were found; otherwise the
            // slot is cleared.
            if (codeModuleDeclare != null) {
                if (codeModuleDeclare.sarCode.Count > 0) {
                    codeModuleDeclare.u0_codeModule(this);
                }
                else {
                    codeModuleDeclare = null;
                }
            }
            return ch;
        }
        /// <summary>
        /// Copies each procedure's code text into a fresh entry of one of the two targets. Ids
        /// starting with "Sub " go to _1uMacro, and every other id, such as "Function F()" or
        /// "Private Sub P()", goes to _1uFunction. A null target just skips those procedures.
        /// </summary>
        public void g3Macro(UuCodeModule _1uMacro, UuCodeModule _1uFunction) {
            foreach (VCodeModule codeModule in raCodeModule) {
                string sId = codeModule.koId.ToString();
                // The length check keeps Substring(0, 4) in range for ids shorter than four
                // characters.
                if (sId.Length > 3) {
                    if (sId.Substring(0, 4) == "Sub ") {    // 매크로
                        if (_1uMacro != null) {
                            VCodeModule codeModule_ = (VCodeModule)tatf.Duplicate(_1uMacro.raCodeModule.ruleMold_qrule);
                            codeModule_.sCode.ko_Card = codeModule.sCode.ob_Card;
                            codeModule_.eat_rule(_1uMacro);
                            _1uMacro.raCodeModule.Ad_qrule(codeModule_);
                        }
                        continue;
                    }
                }
                // function
                if (_1uFunction != null) {
                    VCodeModule codeModule_ = (VCodeModule)tatf.Duplicate(_1uFunction.raCodeModule.ruleMold_qrule);
                    codeModule_.sCode.ko_Card = codeModule.sCode.ob_Card;
                    codeModule_.eat_rule(_1uFunction);
                    _1uFunction.raCodeModule.Ad_qrule(codeModule_);
                }
            }
        }
    }
    // 엑셀의 한 시트 파일을 대표하는 것
    [Serializable] public class VLandLeader : VLand {
		/// <summary>
		/// A shorter pass than VLand.Eat_Root. The first chart sheet is taken whatever
		/// eatLeader_chart reports, the main sheet is the first sheet with an AutoFilter (else the
		/// first worksheet), and failing a chart sheet, the first embedded chart found is used.
		/// Returns false only when a root exists without a main sheet.
		/// </summary>
		public override bool Eat_Root() {
            VLandLeader vLandLeader = (VLandLeader)kRooc_Root;
            VWorksheet vStudySheet = null;
            if (vLandLeader != null) {
                vStudySheet = vLandLeader.vshe0_land;
                if (vStudySheet == null) {return false;}
            }
            vbEat_Root();
            // 배열 차트
            if (chart_land == null) {
                foreach (Excel._Chart wc in kOffice.x_workb.Charts) {
                    chart_land = NewChart();
                    chart_land.eatLeader_chart(wc, null, null, vLandLeader);
                    break;
                }
            }
            // WorkSheets를 넘기며 자동 필터가 등록된 것을 걸른다
            nCounPage = (short)kOffice.x_workb.Worksheets.Count;
            // The loop still visits the remaining sheets after the main sheet is set, but it
            // changes nothing for them.
            foreach (Excel._Worksheet ws in kOffice.x_workb.Worksheets) {
                if (ws.Name.EndsWith("예시")) {continue;}
                if (vshe0_land == null) {
                    if (ws.AutoFilter != null) {
                        vshe0_land = new VWorksheet();
                        vshe0_land.eatLeader_vshe(ws, vStudySheet);}
                }
            }
            if (vshe0_land == null) {
                if (kOffice.x_workb.Worksheets.Count > 0) {
                    Excel._Worksheet ws = (Excel._Worksheet)kOffice.x_workb.Worksheets[1];
                    vshe0_land = new VWorksheet();
                    vshe0_land.eatLeader_vshe(ws, vStudySheet);
                }
            }
            if (chart_land == null) {
                // WorkSheet 배열 차트
                foreach (Excel._Worksheet ws in kOffice.x_workb.Worksheets) {
                    foreach (Excel.ChartObject chart in (Excel.ChartObjects)ws.ChartObjects(Missing.Value)) {
                        chart_land = NewChart();
                        chart_land.eatLeader_chart(chart.Chart, ws.Name, ws, vLandLeader);
                        break;
                    }
                    if (chart_land != null) {break;}
                }
            }
            return true;
        }
    }
    // 행row, 1개의 행 정보	// UTell2030-03-18T0204 행성분_비움,째,부분합
    [Serializable] class VRow : WRule {
        public VRow.TSubtotal tsubtotal; //	부분합(첫번째 행에)
        public VBloSubto rBloc_row;     // 비어있거나 색과 가운데 합치기가 모두 동일한 블럭
        public ArrayList raCell_row = new ArrayList();	//	<VCell>
        
        public VRow() {s_rule = "행 Row";}
        public int knInde_row {get {return ((VCell)(raCell_row[0])).r_Posi.m_nRow;}}
        public VCell kcell0_row {get {return (VCell)raCell_row[0];}}
        /// <summary>
        /// Walks cells that hold a value. The last plain cell before the first SUBTOTAL formula
        /// marks the head column. The first SUBTOTAL fixes the function and start row, and every
        /// SUBTOTAL cell adds its column. A plain cell after a subtotal replaces the head column.
        /// Columns are looked up by the same index n in rBloc_row.raColumn.
        /// </summary>
        public void Cook_row() {
            int nHead = -1;
            for (int n = 0, count = raCell_row.Count; n < count; n++) {
                VCell cell = (VCell)raCell_row[n];
                if (cell.m_ob_cell != null) {
                    string formula = cell.sFormula_cell;
                    if (formula != null) {    // UTell2030-03-18T0204 행성분_비움,째,부분합
                        // 부분합
                        if (formula.Length > 10) {
                            // The match is case-sensitive, and the formula must be longer than 10
                            // characters, so "=SUBTOTAL(" alone is ignored.
                            if (formula.Substring(0, 10).Equals("=SUBTOTAL(")) {
                                if (tsubtotal == null) {
                                    tsubtotal = new TSubtotal();
                                    string sArgs = formula.Substring(10);;
                                    int nPos = sArgs.IndexOf(',');
                                    // Stored zero-based: "=SUBTOTAL(9,C3:C7)" leaves "9,C3:C7)",
                                    // the comma is at 1, and nFunction becomes 8. Text that is not
                                    // an integer throws FormatException.
                                    tsubtotal.nFunction = int.Parse(sArgs.Substring(0, nPos)) - 1;
                                    // Skipping the comma, the column letters and any '$' turns
                                    // "C3:C7)" into "3:C7)", so the text before ':' (or before ')'
                                    // for a single cell) parses as start row 3.
                                    sArgs = sArgs.Substring(nPos + 1).TrimStart("$ABCDEFGHIJKLMNOPQRSTUVWXYZ".ToCharArray());
                                    nPos = sArgs.IndexOf(':');
                                    if (nPos < 0) {
                                        nPos = sArgs.IndexOf(')');
                                    }
                                    // If neither ':' nor ')' is found, nStart_subtot stays 0.
                                    if (nPos >= 0) {
                                        tsubtotal.nStart_subtot = int.Parse(sArgs.Substring(0, nPos));
                                    }
                                    // 부분합 머리
                                    if (nHead >= 0) {
                                        tsubtotal.column_subtot = (VColumn)rBloc_row.raColumn[nHead];
                                    }
                                }
                                VColumn column = (VColumn)rBloc_row.raColumn[n];
                                tsubtotal.raColumn_subtot.Add(column);
                            }
                        }
                    } else if (tsubtotal == null) {
                        nHead = n;
                    } else {
                        tsubtotal.column_subtot = (VColumn)rBloc_row.raColumn[n];
                    }
                }
            }
        }
        [Serializable] public class TSubtotal {
            public int nFunction;
            public int nStart_subtot;
            public int nEnd_subtot;
            public VColumn column_subtot;
            public ArrayList raColumn_subtot = new ArrayList();
        }
    }
    [Serializable] public class VSort {
        public string sDirection;
        /// <summary>
        /// Only 1 means descending; every other value, 0 included, gives ascending.
        /// </summary>
        public void Cook_Sort(int _n) {
            if (_n == 1) {sDirection = "내림차순";}
            else {sDirection = "오름차순";}
		}
    }
    // 매크로
    [Serializable] public class VCodeModule : WRule {
        public ArrayList sarCode = new ArrayList();
        /// <summary>
        /// Field initializers run before the constructor body, so sCode already exists when AddCard
        /// registers it.
        /// </summary>
        public VCodeModule() {s_rule = "프로시저"; AddCard(sCode);}
        public TCard sCode = new TCard("코드내용");
        /// <summary>
        /// Joins the lines with "\n" and no trailing newline: ["a", "b"] gives "a\nb", and an empty
        /// list gives "".
        /// </summary>
        public void u0_codeModule(VRule _ru) {
            eat_rule(_ru);
            string sum = "";
            for (int n = 0, count = sarCode.Count; n < count; n++) {
                string line = (string)sarCode[n];
                sum += line;
                if (n < count - 1) {sum += "\n";}
            }
            sCode.ko_Card = sum;
        }
    }
    [Serializable] public class VColumn {
        public string sId_column;   // 고유번호
        public string sTitl_column; // 제목
        /// <summary>
        /// SortedList keeps cells ordered by key, and its indexer looks up by key, not by position.
        /// </summary>
        public SortedList haCell_Column = new SortedList();    // VCell
        public CArray carSortSubtotal = new CArray();
        private int nRowHead = -1;
        public VColumn() {
            carSortSubtotal.kb_trimText = true;
            carSortSubtotal.kb_lumpPrev = true;
        }
        /// <summary>
        /// Runs only once: if a title already exists it returns false. The first cell in key order
        /// becomes the title, and the rest go to carSortSubtotal. The cast throws
        /// InvalidCastException when that first value is not a string.
        /// </summary>
        public bool Cook_column(int _nRowHead) {    // 제목 조리기	// UTell2030-03-18T0204
            if (sTitl_column != null) {return false;}
            nRowHead = _nRowHead;
            foreach (VCell cell in haCell_Column.Values) {
                if (sTitl_column == null) {sTitl_column = (string)cell.m_ob_cell;} else {carSortSubtotal.yAdd_carray(cell.m_ob_cell);}}
            return true;
        }
        public VCell kcell0_column {get {return (VCell)haCell_Column[0];}}
        public int knInde_column {get {return ((VCell)(haCell_Column[0])).r_Posi.m_nCol;}}
        public object koHead_Column {get {return ((VCell)haCell_Column[0]).m_ob_cell;}}
        /// <summary>
        /// Falls back to sId_column when key _n has no cell or the cell is empty.
        /// </summary>
        public string gsName_column(int _n) {
            VCell cell = (VCell)haCell_Column[_n];
            if (cell == null) {return sId_column;}
            if (cell.m_ob_cell == null) {return sId_column;}
            return cell.m_ob_cell.ToString();
        }
        /// <summary>
        /// Returns flags: 3 when all values are equal or fewer than 5 cells are given, 2 when
        /// values never decrease, 1 when they never increase, 0 when mixed. For 1, 2, 2, 5 only
        /// increases occur, so 3 &amp; 2 gives 2.
        /// </summary>
        public int gnSort(ICollection _co) {
            int nSort = 3;
            if (_co.Count < 5) {return 3;}
            string ra1 = null;
            int nNumber = 0;
            foreach (VCell cell in _co) {
                // The header is skipped: with no head row known, the first cell is skipped;
                // otherwise every cell at or above nRowHead is skipped.
                if (nRowHead < 0) {
                    if (nNumber++ == 0) {continue;}
                } else if (nRowHead >= cell.r_Posi.m_nRow) {continue;}
                string sValue = "";
                if (cell.m_ob_cell != null) {sValue = cell.m_ob_cell.ToString();}
                if (ra1 != null) {
                    int compare;
                    double dValue, dPrev;
                    // Values are compared as numbers when both parse as double, otherwise by
                    // culture-sensitive string comparison, so "10" versus "9" is numeric but "10a"
                    // versus "9" is not.
                    if (double.TryParse(sValue, out dValue) && double.TryParse(ra1, out dPrev)) {compare = dValue.CompareTo(dPrev);}
                    else {compare = sValue.CompareTo(ra1);}
                    if (compare > 0) {nSort &= 2;} else if (compare < 0) {nSort &= 1;}
                }
                // Once both directions have been seen, no later cell can change the result.
                if (nSort == 0) {return nSort;}
                ra1 = sValue;
            }
            return nSort;
        }
    }
    // 1개의 부분합
    [Serializable] public class VSubtotal {
        public int nFunction;     // 함수번호	// Zero-based
        public int nRowHead;       // 첫 행번호	// Zero-based
        public string sFunction;   // 함수이름
        
        public VColumn column_subtotal; // 부분합 머리
        public ArrayList raRow_subtotal = new ArrayList();    // <VRow>
        private TCard bBelowTotal = new TCard("데이터 아래에 요약 표시");
        public CArray carColuCalc = new CArray(); // 합계 계산 열
        /// <summary>
        /// Looked up by the zero-based nFunction, so only function numbers 1 to 12 map to an entry.
        /// </summary>
        private static string[] casSubtotalFunction = {"Average", "Count", "Count numerical values only", "Maximum", "Minimum", "Multiply (곱하기)", "표본표준편차 Standard deviation, based on a sample", "표준편차 Standard deviation, based on the whole population", "Sum", "No subtotal function specified", "표본분산 Variation, based on a sample", "분산 Variation, based on the whole population"};

        /// <summary>
        /// Expects a non-empty raRow_subtotal whose first and last rows both have a parsed
        /// tsubtotal.
        /// </summary>
        public void Cook_subtotal() {
            VRow rowFirst = (VRow)raRow_subtotal[0];
            VRow rowLast = (VRow)raRow_subtotal[raRow_subtotal.Count - 1];
            // The below-data flag is true only when the first and last subtotal rows report the
            // same start row.
            if (rowFirst.tsubtotal.nStart_subtot == rowLast.tsubtotal.nStart_subtot) { // UTell2030-03-18T0204
                bBelowTotal.ko_Card = true;
            } else {
                bBelowTotal.ko_Card = false;
            }
            // SUBTOTAL(9, …) gives nFunction 8, which reads "Sum" here.
            sFunction = casSubtotalFunction[rowFirst.tsubtotal.nFunction];
            column_subtotal = rowFirst.tsubtotal.column_subtot;
            // Converts the 1-based start row to zero-based: start row 3 gives 2. That row supplies
            // the calculated column names when it is above 0; otherwise the column ids are used.
            nRowHead = rowFirst.tsubtotal.nStart_subtot - 1;
            foreach (VColumn column in rowFirst.tsubtotal.raColumn_subtot) {
                if (nRowHead > 0) {
                    carColuCalc.yAdd_carray(column.gsName_column(nRowHead));
                } else {
                    carColuCalc.yAdd_carray(column.sId_column);
                }
            }
            // The head column's title and sort values are built from the same head row.
            if (column_subtotal != null) {
                column_subtotal.Cook_column(nRowHead);
            }
		}
	}
}
