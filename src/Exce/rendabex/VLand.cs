/*
 * Reads an Excel workbook through kOffice and turns its sheets into TDivi nodes under VLand.bob,
 * in four sections made with ggDivi(0..3, ...). Eat_Root is the entry point: it calls vbEat_Root,
 * stores the sheet count and, under korcham2, hands over to EatCatago2; otherwise it reads VBA
 * code with EatVb, calls eatChart and walks the sheets, routing each by substrings of its name.
 * kRooc_Root, when set, is the land read from the criterion workbook, and its feature fields
 * (fleshCondi, fleshFormu, pivot_rendabex and others) are passed to this land's objects for
 * comparison. Several of those fields also guard their feature: it is read only while the field is
 * null, and a failed read sets it back to null so a later sheet can try.
 */
using System;
using System.Collections;
using Excel = Microsoft.Office.Interop.Excel;

using WELTERIX;
using WELTERIX.Exce.diat;

namespace WELTERIX.Exce.rendabex
{
    [Serializable]
    public class VLand : WELTERIX.Exce.VLand
    {

        public UuCodeModule uCodeMacro = new UuCodeModule();
        public UuCodeModule uCodeFunction = new UuCodeModule();

        /// <summary>
        /// Maps each examined sheet's CodeName to its Name; Eat_Root fills it with Hashtable.Add,
        /// which throws on a key already present.
        /// </summary>
        public System.Collections.Hashtable ha_vsheCode = new System.Collections.Hashtable();
        /// <summary>
        /// 표준모듈
        /// </summary>
        public QFunction qMacro = new QFunction();
        /// <summary>
        /// 폼 모듈
        /// </summary>
        public QFunction qForm = new QFunction();



        private VScenari vscenar;
        /// <summary>
        /// camera is assigned for every shape tried in EatCatago2, so it ends null when no shape
        /// yields a VCamera; a comparison land reads the root's value to decide whether to search
        /// at all.
        /// </summary>
        private VCamera camera;
        private ZMacro zmacro;
        private ZFleshMacro fleshMacro;
        private VFilterHigh vfilterHigh;
        /// <summary>
        /// These public results are what another land reads through its kRooc_Root when it compares
        /// against this one.
        /// </summary>
        public VPivot pivot_rendabex;
        public VFleshGory2 fleshGory2;
        public VFleshBloc fleshCondi;
        public VFleshBloc fleshTable;
        public VFleshBloc fleshValida;
        public VFleshFormu fleshFormu;
        public VFleshBloc ValiFlesh;
        public qPage qpage;
        public string userFunc;

        private ZScenaBloc zscenaBloc;
        /// <summary>
        /// The getter casts Offic, so a value of another type raises InvalidCastException; null
        /// passes through.
        /// </summary>
        public UOffice kOffice
        {
            get { return (UOffice)this.Offic; }
            set { this.Offic = value; }
        }

        /// <summary>
        /// Returns the VChart of this namespace, whose eat_chart fills the chart group.
        /// </summary>
        public override WELTERIX.Exce.VChart NewChart()
        {
            return new WELTERIX.Exce.rendabex.VChart();
        }

        public VLand()
        {
        }

        /// <summary>
        /// 2019.1 수준
        /// </summary>
        /// <param name="_bCrit">기준 통합문서인지</param>
        /// <returns></returns>
        private bool EatCatago2(bool _bCrit)
        {
            // vla_crit is null when this land is the criterion workbook; vla_eva then falls back
            // to this, so the camera test below reads the root's camera when comparing and this
            // land's own otherwise.
            VLand vla_crit = (VLand)this.kRooc_Root;
            VLand vla_eva = vla_crit;
            if (vla_eva == null)
                vla_eva = this;

            // The section 1 node is not kept here; the function group later comes from ggDivi(1,
            // 0, ...).
            VLand.bob.ggDivi(1, "문제2, 계산작업");
            TDivi di_p, di_1, di_ta;
            TDivi di_bun = VLand.bob.ggDivi(2, "문제3, 분석작업");
            TDivi di_kita = VLand.bob.ggDivi(3, "문제4, 기타작업");
            di_bun.knQuota = 20;
            di_bun.kb_shareQuo = true;

            this.eatChart();
            Excel._Worksheet wsOne = null;
            // Asking Worksheets for a name that is missing throws; the empty catch leaves wsOne
            // null, and the whole scenario part is skipped.
            try
            {
                wsOne = (Excel._Worksheet)this.kOffice.x_workb.Worksheets["시나리오 요약"];
            }
            catch { }
            if (wsOne != null)
            {
                this.zscenaBloc = new ZScenaBloc();
                this.zscenaBloc.eat_scenab(wsOne);

                di_p = di_bun.gmDaugContain("시나리오", "시나리오");
                di_p.kb_certify = true;
                di_p.kb_shareQuo = true;
                this.zscenaBloc.divi_scenab = di_p;
            }

            foreach (Excel._Worksheet _s in this.kOffice.x_workb.Worksheets)
            {
                string s_sheNa = _s.Name;
                // The name is added only while raNameSheet holds exactly one entry, so this check
                // adds at most one name, and entry [1] is what the analysis branch later compares
                // against.
                if (this.zscenaBloc != null && this.zscenaBloc.raNameSheet.Count == 1)
                {
                    this.zscenaBloc.raNameSheet.Add(s_sheNa);
                }
                if (s_sheNa.Contains("기본"))
                {
                    VLand.bob.ggDivi(0, "문제1, 기본작업");
                    // Contains("1") is tested before "2", so a name holding both digits is read as
                    // 기본작업-1.
                    if (s_sheNa.Contains("1"))
                    {
                        di_p = VLand.bob.ggDivi(0, 0, "기본작업-1, 자료 입력");
                        WBlock.rinBulk(di_p, "B3", 5, _bCrit, _s);
                        continue;
                    }
                    if (s_sheNa.Contains("2"))
                    {
                        VFleshGory2 fgory2 = null;
                        if (vla_crit != null)
                            fgory2 = vla_crit.fleshGory2;
                        // fleshGory2 is replaced for each such sheet and compared with the root's
                        // fleshGory2, null when there is no root.
                        fleshGory2 = new VFleshGory2();
                        fleshGory2.eat_fleshGory2(_s, fgory2);
                        continue;
                    }

                    // Any other 기본 sheet tries conditional format, advanced filter, camera and
                    // table values in that order; each success moves on to the next sheet, so
                    // later checks run only when earlier ones found nothing.
                    di_p = VLand.bob.ggDivi(0, 2, "기본작업-3");
                    di_p.knQuota = 5;
                    VFleshBloc vfle = null;
                    if (vla_crit != null)
                        vfle = vla_crit.fleshCondi;

                    // Unlike in Eat_Root, fleshCondi stays set here even when no conditional
                    // format is found.
                    fleshCondi = new VFleshBloc();
                    fleshCondi.s0_block(_s.UsedRange);
                    fleshCondi.s0va_block();
                    fleshCondi.bita[3] = true;
                    fleshCondi.eat_flesh(_s);
                    fleshCondi.cook_flesh(vfle);
                    if (fleshCondi.gqBlocOne(xeViscera.conditi) != null)
                    {
                        di_ta = di_p.prow("조건부 서식");
                        fleshCondi.sDiviCondi_flesh(di_ta);
                        continue;
                    }

                    // The filter is tried only while vfilterHigh is null; a failed attempt clears
                    // it so a later sheet can try again.
                    if (vfilterHigh == null)
                    {
                        vfilterHigh = new VFilterHigh();
                        if (vfilterHigh.Eat_filterHigh(_s))
                        {
                            di_ta = di_p.prow("고급필터");
                            di_ta.knQuota = 10;
                            vfilterHigh.rin_filterHigh(di_ta);
                            continue;
                        }
                        vfilterHigh = null;
                    }

                    // The camera search is skipped for a comparison land whose root found no
                    // camera; only the first shape that yields a VCamera is recorded.
                    if (vla_crit == null || vla_crit.camera != null)
                    {
                        //카메라
                        foreach (Excel.Shape _s0 in _s.Shapes)
                        {
                            camera = VCamera.eatt(_s0);
                            if (camera != null)
                            {
                                di_ta = di_p.prow("카메라");
                                camera.rin_camera(di_ta);
                                break;
                            }
                        }
                        // Example: comparing, the root has a camera and this sheet has none;
                        // vla_eva.camera is the root's, so the sheet still ends here and no table
                        // values are read.
                        if (vla_eva.camera != null)
                            continue;
                    }

                    //테이블 값
                    di_ta = di_p.prow("테이블 값");
                    WBlock.rinBulk(di_ta, "B4", 0, _bCrit, _s);
                }
                else
                {
                    // Sheets without 기본 in their name try, in order, formulas, a pivot table, then
                    // the scenario, analysis and macro checks.
                    if (fleshFormu == null)
                    {
                        //계산
                        di_p = VLand.bob.ggDivi(1, 0, "함수");
                        di_p.knQuota = 40;
                        di_p.kb_shareQuo = true;
                        fleshFormu = new VFleshFormu();
                        fleshFormu.s0_block(_s.UsedRange);
                        fleshFormu.s0va_block();
                        // Success finishes the sheet; on failure fleshFormu is cleared so another
                        // sheet may hold the formulas.
                        if (fleshFormu.eat_fleshFormu(di_p, _s, vla_crit))
                            continue;
                        fleshFormu = null;
                    }

                    if (this.pivot_rendabex == null)
                    {
                        // PivotTables with Missing.Value returns the sheet's whole collection;
                        // only the first sheet with any pivot table is read.
                        Excel.PivotTables obCounPivot = _s.PivotTables(System.Reflection.Missing.Value);
                        if (obCounPivot.Count > 0)
                        {
                            di_p = di_bun.gmDaugContain(s_sheNa + "  피벗테이블", "피벗테이블");
                            // kb_certify marks the node so uBUNSUC keeps it when trimming the
                            // analysis section.
                            di_p.kb_certify = true;
                            di_p.kb_shareQuo = true;
                            this.pivot_rendabex = new VPivot();
                            this.pivot_rendabex.eat_pivot(obCounPivot);

                            VPivot vpiv0 = null;
                            if (vla_crit != null)
                                vpiv0 = vla_crit.pivot_rendabex;
                            this.pivot_rendabex.eatNumbeForma(_s, vpiv0);
                            this.pivot_rendabex.drink_pivit(di_p);
                            continue;
                        }
                    }


                    // With no scenario summary sheet such sheets are skipped; otherwise a name
                    // starting with 시나리오 요약 is added to raNameSheet, and the sheet still goes on
                    // to the 분석 check below.
                    if (s_sheNa.Contains("시나"))
                    {
                        if (this.zscenaBloc == null)
                            continue;
                        if (s_sheNa.StartsWith("시나리오 요약"))
                            this.zscenaBloc.raNameSheet.Add(s_sheNa);
                    }
                    if (s_sheNa.Contains("분석"))
                    {
                        // A subtotal found through column_qsubtot becomes a certified node;
                        // otherwise the sheet's values may be stored as plain text.
                        VBloSubto vbloSu = new VBloSubto();
                        vbloSu.eatSubtot(null, _s);
                        if (vbloSu.qSubtotal.column_qsubtot != null)
                        {
                            di_p = di_bun.gmDaugContain(s_sheNa + "  부분합", "부분합");
                            di_p.kb_certify = true;
                            di_p.kb_shareQuo = true;
                            vbloSu.rin_bloSubt(di_p, new short[] { 0, 0, 0, 0 });
                        }
                        else
                        {
                            bool bRost = false;
                            // bRost is always true with a root; without one it holds only while
                            // di_bun has fewer than two children.
                            if (vla_crit == null)
                            {
                                if (di_bun.ram_divi.Count < 2)
                                    bRost = true;
                            }
                            else
                                bRost = true;
                            // Without a root, the sheet is also skipped when it is raNameSheet[1]
                            // of a two-entry scenario list. Example: criterion workbook, di_bun
                            // holding only the scenario node, sheet not in that slot: its
                            // UsedRange values are stored as a matrix string with nBig_divi 100.
                            if (bRost
                                && (vla_crit != null || this.zscenaBloc == null
                                || this.zscenaBloc.raNameSheet.Count != 2 || s_sheNa != (string)this.zscenaBloc.raNameSheet[1]))
                            {
                                di_p = di_bun.prow(s_sheNa);
                                di_1 = di_p;
                                di_1.ko_divi = Qa.gsMatrix(_s.UsedRange.Value2, false);
                                di_p.nBig_divi = 100;
                            }
                        }
                    }
                    else
                    {
                        // Remaining sheets are checked for a macro once; a failed read clears
                        // zmacro for later sheets.
                        if (this.zmacro == null)
                        {
                            this.zmacro = new ZMacro();
                            if (this.zmacro.eat_macro(_s))
                            {
                                ZFleshMacro fleFly = null;
                                if (vla_crit != null)
                                    fleFly = vla_crit.fleshMacro;
                                di_p = di_kita.ggmDaug(0, "매크로");
                                di_ta = di_p.prow("도형");
                                di_ta.knQuota = 5;
                                zmacro.ring_macro(di_ta);

                                di_ta = di_p.prow("결과");
                                this.fleshMacro = new ZFleshMacro();
                                di_ta.knQuota = 5;
                                this.fleshMacro.eatt_zflesh7(_s, di_ta, fleFly);
                            }
                            else
                                this.zmacro = null;
                        }
                    }
                }

            }
            // rin_scenab runs after the loop, once raNameSheet has every name the loop adds.
            if (this.zscenaBloc != null)
                this.zscenaBloc.rin_scenab();

            // Only the criterion workbook trims the analysis section.
            if (vla_crit == null)
                this.uBUNSUC(di_bun);

            return true;
        }

        /// <summary>
        /// Trims _di's children to two: each pass removes the first child without kb_certify, and
        /// trimming stops when every remaining child is certified. With exactly two left and the
        /// first named 시나리오, it is renamed 분석작업-2 and moved second when the other child's label
        /// contains "1", and renamed 분석작업-1 otherwise.
        /// </summary>
        private void uBUNSUC(TDivi _di)
        {
            while (_di.ram_divi.Count > 2)
            {
                bool bRemo = false;
                foreach (TDivi di_0 in _di.ram_divi)
                {
                    if (!di_0.kb_certify)
                    {
                        // The break right after Remove stops the foreach before it would go on
                        // over a changed ArrayList; the while loop then starts a fresh pass.
                        _di.ram_divi.Remove(di_0);
                        bRemo = true;
                        break;
                    }
                }
                if (!bRemo)
                    break;
            }
            if (_di.ram_divi.Count == 2)
            {
                TDivi d_bef = (TDivi)_di.ram_divi[0];
                TDivi d_te = (TDivi)_di.ram_divi[1];
                if (d_bef.s0_divi == "시나리오")
                {
                    if (d_te.s0_divi.Contains("1"))
                    {
                        // Example: [시나리오, "분석작업-1  피벗테이블"] becomes [pivot node, scenario node],
                        // the scenario then labelled as the second task.
                        _di.ram_divi[1] = _di.ram_divi[0];
                        _di.ram_divi[0] = d_te;
                        d_bef.s0_divi = "분석작업-2  시나리오";
                    }
                    else
                        d_bef.s0_divi = "분석작업-1  시나리오";
                }

            }
        }

        public override bool Eat_Root()
        {
            this.vbEat_Root();

            VLand vla_crit = (VLand)this.kRooc_Root;
            this.nCounPage = (short)this.kOffice.x_workb.Worksheets.Count;

            // Under korcham2 everything below, EatVb included, is skipped; the argument is true
            // when there is no root, that is, for the criterion workbook.
            if (tat.xSupervise == xeSupervise.korcham2)
                return this.EatCatago2(this.kRooc_Root == null);

            TDivi di_p;
            TDivi di_ka0 = VLand.bob.ggDivi(0, "문제1, 기본작업");
            TDivi di_ka1 = VLand.bob.ggDivi(1, "문제2, 계산작업");
            TDivi di_ka2 = VLand.bob.ggDivi(2, "문제3, 분석작업");
            TDivi di_ka3 = VLand.bob.ggDivi(3, "문제4, 기타작업");

            // EatVb runs before the loop so qMacro is filled when a macro sheet writes it; qForm
            // is written after the loop.
            this.EatVb();
            this.eatChart();

            foreach (Excel._Worksheet _s in this.kOffice.x_workb.Worksheets)
            {
                string s_sheNa = _s.Name;
                string s_CodeO = _s.CodeName;

                // Only sheets whose CodeName has at least one character are mapped and examined.
                if (s_CodeO.Length >= 1)
                {
                    ha_vsheCode.Add(s_CodeO, s_sheNa);
                    // Sheets are routed by the first matching substring, 본, 산, 석 or none; a name
                    // containing two of them takes the earliest branch.
                    if (s_sheNa.Contains("본"))
                    {
                        // A 본 sheet ending in 2 only supplies the page setup, read once; the
                        // continue keeps the filter and conditional format checks away from it.
                        if (s_sheNa.EndsWith("2"))
                        {
                            //용지
                            if (qpage == null)
                            {
                                qpage = new qPage();
                                if (!qpage.eat_qpage(_s.PageSetup))
                                    qpage = null;
                            }
                            continue;
                        }
                        if (vfilterHigh == null)
                        {
                            // The node and quota are added before the attempt, so they stay when
                            // Eat_filterHigh fails; only vfilterHigh is reset.
                            di_p = di_ka0.prow("고급필터");
                            di_p.knQuota = 10;
                            vfilterHigh = new VFilterHigh();
                            if (vfilterHigh.Eat_filterHigh(_s))
                                vfilterHigh.rin_filterHigh(di_p);
                            else
                                vfilterHigh = null;
                        }

                        //조건부 서식
                        if (fleshCondi == null)
                        {
                            di_p = di_ka0.prow("조건부 서식");
                            di_p.knQuota = 10;
                            WBlock cb_base = null;
                            VFleshBloc vfle = null;
                            if (vla_crit != null)
                                vfle = vla_crit.fleshCondi;
                            // When comparing, the area comes from the root's fleshCondi; without
                            // one, from a block seeded at B3.
                            if (vfle != null)
                                cb_base = vfle;
                            if (cb_base == null)
                                cb_base = Qa.gBlockFrSeed1("B3", _s);

                            fleshCondi = new VFleshBloc();
                            fleshCondi.s0_block(cb_base);
                            fleshCondi.s0va_block();
                            fleshCondi.bita[3] = true;
                            fleshCondi.eat_flesh(_s);
                            fleshCondi.cook_flesh(vfle);
                            // A conditional format found is written into the node; otherwise
                            // fleshCondi is cleared so a later 본 sheet can try, while the node
                            // stays.
                            if (fleshCondi.gqBlocOne(xeViscera.conditi) != null)
                                fleshCondi.sDiviCondi_flesh(di_p);
                            else
                                fleshCondi = null;
                        }
                    }
                    else if (s_sheNa.Contains("산"))
                    {
                        if (fleshFormu == null)
                        {
                            di_p = di_ka1.prow("함수");
                            di_p.knQuota = 20;
                            di_p.kb_shareQuo = true;
                            fleshFormu = new VFleshFormu();
                            fleshFormu.s0_block(_s.UsedRange);
                            fleshFormu.s0va_block();
                            if (!fleshFormu.eat_fleshFormu(di_p, _s, vla_crit))
                                fleshFormu = null;
                        }
                    }
                    else if (s_sheNa.Contains("석"))
                    {
                        // A 석 sheet ending in 2 gives validation, read once, and the filter; any
                        // other 석 sheet is checked for a pivot table.
                        if (s_sheNa.EndsWith("2"))
                        {
                            if (this.ValiFlesh == null)
                            {
                                VFleshBloc vfle = null;
                                if (vla_crit != null)
                                    vfle = vla_crit.ValiFlesh;

                                this.ValiFlesh = new VFleshBloc();
                                this.ValiFlesh.bita[7] = true;
                                this.ValiFlesh.s0_block(_s.UsedRange);
                                this.ValiFlesh.s0va_block();
                                this.ValiFlesh.eat_flesh(_s);
                                this.ValiFlesh.cook_flesh(vfle);
                                di_p = di_ka2.prow("유효성 검사");
                                di_p.knQuota = 5;
                                this.ValiFlesh.sDivi_flesh(di_p, xeViscera.valida);
                            }
                            //필터값
                            int column = _s.UsedRange.Column;

                            string s_Filt = null;
                            if (_s.FilterMode)
                            {
                                foreach (Excel.Filter _fil in _s.AutoFilter.Filters)
                                {
                                    if (_fil.On)
                                    {
                                        // If reading Criteria1, Operator or Criteria2 throws, the
                                        // catch stops the loop and s_Filt keeps the parts read so
                                        // far, null when Criteria1 failed.
                                        try
                                        {
                                            s_Filt = _fil.Criteria1;
                                            s_Filt += ", " + _fil.Operator.ToString();
                                            s_Filt += ", " + _fil.Criteria2;
                                            break;
                                        }
                                        catch { break; }
                                    }
                                    column += 1;
                                }
                            }
                            di_p = di_ka2.prow("필터");
                            di_p.knQuota = 5;
                            // The filter node is added in any case; its column and condition
                            // children only when an active filter was read.
                            if (s_Filt != null)
                            {
                                TDivi di_w = di_p.prow("열");
                                // 65 is the character code of 'A', so the stored character is 'A'
                                // moved on by column; column 3 gives 'D'.
                                column = 65 + column;
                                di_w.ko_divi = (char)column;
                                di_w = di_p.prow("조건");
                                di_w.ko_divi = s_Filt;
                            }
                        }
                        else
                        {
                            Excel.PivotTables obCounPivot = _s.PivotTables(System.Reflection.Missing.Value);
                            if (obCounPivot.Count > 0)
                            {
                                if (this.pivot_rendabex == null)
                                {
                                    this.pivot_rendabex = new VPivot();
                                    this.pivot_rendabex.eat_pivot(obCounPivot);
                                    VPivot vpiv0 = null;
                                    if (vla_crit != null)
                                        vpiv0 = vla_crit.pivot_rendabex;
                                    this.pivot_rendabex.eatNumbeForma(_s, vpiv0);
                                    di_p = di_ka2.prow("피벗 테이블");
                                    di_p.knQuota = 10;
                                    di_p.kb_shareQuo = true;
                                    this.pivot_rendabex.drink_pivit(di_p);
                                }
                            }
                        }
                    }
                    else
                    {
                        //마지막 sheet2가 마지막 칸임.
                        if (s_sheNa.EndsWith("2"))
                        {
                            // Runs for every other sheet whose name ends in 2; the shape is read
                            // only until one ZMacro read succeeds, and the content node is filled
                            // whenever qMacro has entries.
                            TDivi di_root = di_ka3.prow("매크로");
                            if (zmacro == null)
                            {
                                zmacro = new ZMacro();
                                if (zmacro.eat_macro(_s))
                                {
                                    di_p = di_root.prow("도형");
                                    zmacro.ring_macro(di_p);
                                }
                                else
                                    zmacro = null;
                            }
                            di_p = di_root.prow("내용");
                            di_p.knQuota = 5;
                            di_p.kb_shareQuo = true;
                            if (this.qMacro.Count > 0)
                                this.qMacro.rin_qfunc(di_p);
                        }
                    }
                }
            }

            // The form procedure node is always added, and filled only when EatVb collected form
            // module code.
            di_p = di_ka3.prow("폼 프로시저");
            di_p.knQuota = 10;
            di_p.kb_shareQuo = true;
            if (this.qForm.Count > 0)
                this.qForm.rin_qfunc(di_p);

            // Without a page setup read, section 0 gets an empty 보호 node with quota 5 instead.
            if (this.qpage != null)
                this.qpage.drink(di_ka0);
            else
            {
                di_p = di_ka0.prow("보호");
                di_p.knQuota = 5;
            }
            return true;
        }

        /// <summary>
        /// 매크로 기능
        /// </summary>
        /// <returns></returns>
        public bool EatVb()
        {
            // Reading VBProject throws when Excel denies programmatic access to the VBA project;
            // the method then returns false with qMacro and qForm untouched.
            Microsoft.Vbe.Interop.VBProject VBPro = null;
            try
            {
                VBPro = this.kOffice.x_workb.VBProject;
            }
            catch { return false; }

            ArrayList abCode = new ArrayList();
            foreach (Microsoft.Vbe.Interop._VBComponent _v in VBPro.VBComponents)
            {
                Microsoft.Vbe.Interop.CodeModule vCodeMod = _v.CodeModule;
                int nLine = vCodeMod.CountOfLines;
                if (nLine >= 1)
                {
                    string sModu = vCodeMod[1, nLine];
                    Microsoft.Vbe.Interop.vbext_ComponentType eType = _v.Type;
                    // Document modules, ThisWorkbook included, contribute nothing, and other
                    // component types are ignored; only standard modules go to qMacro and form
                    // modules to qForm.
                    if (eType == Microsoft.Vbe.Interop.vbext_ComponentType.vbext_ct_Document)
                    {
                        if (_v.Name != "ThisWorkbook")
                            continue;
                    }
                    else if (eType == Microsoft.Vbe.Interop.vbext_ComponentType.vbext_ct_StdModule)
                    {
                        //표준모듈
                        this.qMacro.eat_qfunc(sModu);
                    }
                    else if (eType == Microsoft.Vbe.Interop.vbext_ComponentType.vbext_ct_MSForm)
                    {
                        //폼 모듈
                        this.qForm.eat_qfunc(sModu);
                    }
                }
            }
            // Returns true once the project could be read, even when no module had code.
            return true;
        }
    }
}
