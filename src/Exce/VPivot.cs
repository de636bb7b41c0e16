/*
 * Reads Excel pivot tables, shapes and chart titles through the Office interop API into
 * serializable holder objects, and writes collected values into TDivi child nodes.
 * VPivot.eat_pivot reads the first pivot table's null string, first page field caption, top-left
 * cell, column and row field names and data field values, and drink_pivit hands those lists to
 * three child nodes. eatNumbeForma returns at once while posi_pivot.s_Posi is null, and eat_pivot
 * is the shown caller of s0_Posi. WBox and WChartTitle pull text and font from one shape or chart,
 * swallowing interop exceptions so unreadable parts leave fields null.
 */
using System;
using System.Reflection;
using Microsoft.Office.Interop.Excel;

namespace WELTERIX.Exce
{
    [Serializable]
    public class VPivot
    {
        public WField wFieldRow = new WField();
        public WField wFieldCol = new WField();
        public CArray caData_pivot = new CArray();

        public CArray caNumberFormat = new CArray();
        public bool bMergeLabels;
        public string sNullString;
        public string pageField;

        public WPosi posi_pivot = new WPosi();
        public object oRowGrand;
        public object columnGrand;

        public VFleshBloc flesh_pivot;

        /// <summary>
        /// Only the first pivot table is read, because the loop returns after one pass; an empty
        /// collection leaves every field untouched.
        /// </summary>
        public void eat_pivot(PivotTables _pis)
        {
            foreach (PivotTable pi in _pis)
            {
                eat_pivot(pi);
                return;
            }
        }

        public virtual void eat_pivot(PivotTable pi)
        {
            sNullString = pi.NullString;

            PivotFields pFFiels = null;
            try
            {
                // If reading column fields throws, the method returns here with only sNullString
                // set.
                pFFiels = (PivotFields)pi.get_ColumnFields(Missing.Value);
            }
            catch
            {
                return;
            }
            // Only the first page field's caption is kept; with no page fields pageField keeps its
            // earlier value.
            foreach (PivotField wField in (PivotFields)pi.get_PageFields(Missing.Value))
            {
                pageField = wField.Caption;
                break;
            }
            // Records the row and column of the top-left cell of TableRange1.
            posi_pivot.s0_Posi(pi.TableRange1.Row, pi.TableRange1.Column);
            wFieldCol.eat_field(pFFiels);
            PivotFields rFields = (PivotFields)pi.get_RowFields(Missing.Value);
            wFieldRow.eat_field(rFields);
            foreach (PivotField datfield in (PivotFields)pi.get_DataFields(Missing.Value))
            {
                // Adds each data field's Value in data-field order.
                caData_pivot.yAdd_carray(datfield.Value);
            }
            oRowGrand = pi.RowGrand;
            columnGrand = pi.ColumnGrand;
        }

        [Serializable]
        public class WField
        {
            public CArray caName_field = new CArray();

            public void eat_field(PivotFields _pis)
            {
                foreach (PivotField pis in _pis)
                {
                    // Adds each field's Name in collection order.
                    caName_field.yAdd_carray(pis.Name);
                }

            }
        }

        public virtual void drink_pivit(TDivi _di0)
        {
            // Child nodes 0, 1 and 2 receive the column names, row names and data values
            // respectively.
            _di0.ggmDaug(0, "열").ko_divi = wFieldCol.caName_field;
            _di0.ggmDaug(1, "행").ko_divi = wFieldRow.caName_field;
            _di0.ggmDaug(2, "데이타").ko_divi = caData_pivot;
        }


        /// <summary>
        /// _mC is an optional earlier VPivot whose flesh_pivot is passed to cook_flesh; a null _mC
        /// passes null.
        /// </summary>
        public void eatNumbeForma(_Worksheet _ws, VPivot _mC)
        {
            if (posi_pivot.s_Posi == null)
            {
                return;
            }
            WBlock block = Qa.gBlockFrSeed1(posi_pivot.s_Posi, _ws);
            flesh_pivot = new VFleshBloc();
            flesh_pivot.s0_block(block);
            flesh_pivot.s0va_block();
            flesh_pivot.bita[2] = true;
            flesh_pivot.bita[4] = true;
            flesh_pivot.bita[5] = true;
            flesh_pivot.eat_flesh(_ws);

            VFleshBloc ClonFlesh = null;
            if (_mC != null)
            {
                ClonFlesh = _mC.flesh_pivot;
            }

            flesh_pivot.cook_flesh(ClonFlesh);
        }
    }

    [Serializable]
    public class WblockChart : WBlock
    {

        /// <summary>
        /// Matches another WblockChart with equal left and right edges whose top and bottom each
        /// differ by at most one; for example tops 5 and 6 match, but 5 and 7 do not.
        /// </summary>
        public override bool Equals(object obj)
        {
            WblockChart wc = obj as WblockChart;
            if (wc == null)
            {
                return false;
            }
            if (knLeft_bloc != wc.knLeft_bloc)
            {
                return false;
            }
            if (knRigh_bloc != wc.knRigh_bloc)
            {
                return false;
            }
            int k = knTop_bloc - wc.knTop_bloc;
            if (k > 1 || k < -1)
            {
                return false;
            }
            k = knBott_bloc - wc.knBott_bloc;
            if (k > 1 || k < -1)
            {
                return false;
            }
            return true;
        }
    }

    /// <summary>
    /// Shape의 가장 공통적인 부분.
    /// </summary>
    [Serializable]
    public class WBox
    {
        public string sPos_wbox;
        public string sType_wbox;
        public string s_wbox;

        public UFont font_wbox = new UFont();

        public int nWrong_wbox = -1;

        /// <summary>
        /// Reads TextEffect text and font first; if that property throws or is null, falls back to
        /// the TextFrame characters, and a failure there is swallowed. Text is trimmed and
        /// whitespace-only text becomes null, so "  Hi " gives "Hi" and "   " gives null.
        /// </summary>
        public void eat_wbox(Shape _sh)
        {
            string s0 = null;
            TextEffectFormat wTextEffect = null;
            try
            {
                wTextEffect = _sh.TextEffect;
            }
            catch
            {

            }
            if (wTextEffect != null)
            {
                s0 = wTextEffect.Text;
                font_wbox.eat_font(wTextEffect);
            }
            else
            {
                try
                {
                    Characters wCh = _sh.TextFrame.Characters(Missing.Value, Missing.Value);
                    s0 = wCh.Text;
                    font_wbox.eat_font(wCh.Font);
                }
                catch
                {
                }
            }
            if (s0 != null)
            {
                s0 = s0.Trim();
                if (s0.Length < 1)
                {
                    s0 = null;
                }
            }
            s_wbox = s0;
        }
    }

    [Serializable]
    public class WChartTitle
    {
        public string s_chartTi;
        public string sShadow_chartTi;

        public object xLine_chartTi;
        public CArray caFill_charTi = new CArray();
        public UFont ufont_chartTi = new UFont();
        /// <summary>
        /// Returns with nothing set when the chart has no title or HasTitle throws; if Formula
        /// throws, font, fill, line style and shadow are not read.
        /// </summary>
        public void eat_chartTi(_Chart _ch)
        {

            try
            {
                if (!_ch.HasTitle)
                {
                    return;
                }
            }
            catch
            {
                return;
            }
            ChartTitle wch_t = _ch.ChartTitle;
            try
            {
                s_chartTi = wch_t.Formula;
            }
            catch
            {
                return;
            }
            ufont_chartTi.eat_font(wch_t.Font);
            caFill_charTi = Qaa.gcaFillChart(wch_t.Fill);
            // The border line style is cast to XlLineStyle and stored boxed in an object field.
            xLine_chartTi = (XlLineStyle)wch_t.Border.LineStyle;
            if (wch_t.Shadow)
            {
                sShadow_chartTi = "그림자";
            }
        }


        /// <summary>
        /// Child 0 gets the title text marked as text; child 1 is created only when the shadow
        /// label was set by eat_chartTi.
        /// </summary>
        public virtual void drin_chartTi(TDivi _di)
        {
            TDivi dr = _di.ggmDaug(0, "내용");
            dr.eAbnor = TDivi.eAbnorma.text;
            dr.ko_divi = s_chartTi;
            if (sShadow_chartTi != null)
            {
                _di.ggmDaug(1, "그림자").ko_divi = sShadow_chartTi;
            }

        }
    }
}
