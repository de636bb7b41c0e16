/*
 * Reads Access forms, controls, table fields, indexes and query definitions through the Access and
 * DAO interop and copies their settings into serializable snapshot objects. Each snapshot also
 * files itself into shared lists, either on the VLand its parent points to or on Flax.zz.
 * VForm.Eat_form reads form-level settings and then creates one VControl per control, and each
 * VControl decides which VLand lists it joins. VField records table fields under the key
 * "table:field:", so its table must be set before ksName is read. VQuery sorts query definitions
 * into two lists by a leading "~".
 */
using System;
using System.Windows.Forms;

using Microsoft.Office.Interop.Access;
using Microsoft.Office.Interop.Access.Dao;

namespace WELTERIX.Acce
{
    /// <summary>
    /// Snapshot of one form or report control. Eat_control reaches lists through vform and
    /// vform.land_vform, so the parent passed to the constructor must be non-null and have
    /// land_vform set.
    /// </summary>
    [Serializable]
    public class VControl
    {
        public CArray func;

        /// <summary>
        /// foCondi and FoCondi are set only for text boxes, and for combo boxes on forms, that have
        /// at least one format condition; otherwise they stay null.
        /// </summary>
        public string foCondi;
        public string FoCondi;

            /// <summary>
            /// <param name="_fo">parent</param>
            /// </summary>
            public VControl(VForm _fo)
            {
                vform = _fo;
            }
        public string sName;
        public string wack;

        public VForm vform;

        /// <summary>
        /// The checks run in a fixed order: title suffix, then TextBox, then the "cmd" prefix, then
        /// ComboBox. A text box whose name starts with "cmd" is therefore handled as a text box and
        /// never reaches the button branch. Every path returns true.
        /// </summary>
        public bool Eat_control(_Control _co, bool _bReport)
        {
            Microsoft.Office.Interop.Access.Properties ps = _co.Properties;
            Microsoft.Office.Interop.Access.Dao.Property p = (Microsoft.Office.Interop.Access.Dao.Property)ps["Name"];
            sName = p.Value.ToString();

            //* title
            if (sName.EndsWith("제목"))
            {
                //       1
                Microsoft.Office.Interop.Access.Dao.Property up = (Microsoft.Office.Interop.Access.Dao.Property)ps["Caption"];
                // Each title adds three entries in a row (name, caption, font size), so
                // caTitle_vform grows in triples.
                vform.caTitle_vform.yAdd_carray(sName);
                vform.caTitle_vform.yAdd_carray(up.Value);

                p = (Microsoft.Office.Interop.Access.Dao.Property)ps["FontSize"];
                vform.caTitle_vform.yAdd_carray(p.Value);
                return true;  // groupName으로 인식되서 이 루틴 빠져야.
            }

            //* textbox, combobox, listbox 등 '일꾼 필드'를 갖는 컨트롤
            if (_co is Microsoft.Office.Interop.Access.TextBox)
            {
                //      2
                var text = _co as Microsoft.Office.Interop.Access.TextBox;
                // Only the first condition, index 0, is recorded, even when the control has
                // several.
                if (text.FormatConditions.Count > 0)
                {
                    FormatCondition cond = text.FormatConditions[0];
                    foCondi = cond.Expression1 + " : " + cond.Expression2;
                    FoCondi = string.Format("글자색 {0:X}, 배경색 {1:X}, 굵게 ", cond.ForeColor, cond.BackColor)
                        + cond.FontBold.ToString() + ", 기울게 " + cond.FontItalic.ToString() + ", 밑줄 " + cond.FontUnderline.ToString();
                    // The control joins afoCondit for both forms and reports.
                    vform.land_vform.afoCondit.Add(this);
                }

                p = (Microsoft.Office.Interop.Access.Dao.Property)ps["ControlSource"];
                wack = p.Value.ToString();
                // An empty ControlSource ends the method here, so an unbound text box is never
                // classified and never reaches the Locked or TabStop lists.
                if (wack.Length < 1)
                {
                    return true;  // 터지는 놈. table_Project4와 frm_vIssuRecoMan 사이의 오류 같은데.
                }
                // A source starting with "=" is an expression and anything else is treated as a
                // bound field. Together with _bReport this picks one of four lists. For example,
                // "=Sum([Qty])" on a form goes to txtCode, and "Qty" on a report goes to
                // FieldBound.
                if (wack.StartsWith("="))
                {
                    if (_bReport)
                    {
                        vform.land_vform.TxtCode.Add(this);
                    }
                    else
                    {
                        vform.land_vform.txtCode.Add(this);
                    }
                }
                else
                {
                    if (_bReport)
                    {
                        vform.land_vform.FieldBound.Add(this);
                    }
                    else
                    {
                        vform.land_vform.fielBound.Add(this);
                    }
                }

                // Locked and TabStop are read only for forms.
                if (!_bReport)
                {
                    //* locked, tabstop
                    p = (Microsoft.Office.Interop.Access.Dao.Property)ps["Locked"];
                    if (((bool)p.Value))
                    {
                        //   7
                        vform.caLocked_vform.yAdd_carray(sName);
                    }
                    p = (Microsoft.Office.Interop.Access.Dao.Property)ps["TabStop"];
                    // Names are recorded when TabStop is false, the opposite sense of the Locked
                    // test above.
                    if (!((bool)p.Value))
                    {
                        //   8
                        vform.caTabStop.yAdd_carray(sName);
                    }
                }
                return true;
            }

            // command button
            if (sName.StartsWith("cmd", StringComparison.CurrentCultureIgnoreCase))
            {
                p = (Microsoft.Office.Interop.Access.Dao.Property)ps["OnClick"];  // 엄밀하게는 [이벤트 프로시저]만이다.
                wack = p.Value.ToString();
                if (wack.Length > 0)
                {
                    // Because of the null check, only the first "cmd" control whose OnClick starts
                    // with "[Event" is kept, and later ones are ignored.
                    if (wack.StartsWith("[Event") && (vform.land_vform.cmdOnClick == null))
                    {
                        vform.land_vform.cmdOnClick = this;
                    }
                }
                return true;
            }

            // On reports, combo boxes are skipped entirely.
            if (_bReport == false)
            {
                if (_co is Microsoft.Office.Interop.Access.ComboBox)
                {
                    var cb = _co as Microsoft.Office.Interop.Access.ComboBox;
                    if (cb.FormatConditions.Count > 0)
                    {
                        FormatCondition cond = cb.FormatConditions[0];
                        foCondi = cond.Expression1 + " : " + cond.Expression2;
                        FoCondi = string.Format("글자색 {0:X}, 배경색 {1:X}, 굵게 ", cond.ForeColor, cond.BackColor)
                            + cond.FontBold.ToString() + ", 기울게 " + cond.FontItalic.ToString() + ", 밑줄 " + cond.FontUnderline.ToString();
                        vform.land_vform.afoCondit.Add(this);
                    }
                }
            }
            // Controls of any other type end here with only sName set.
            return true;
        }


    }

    /// <summary>
    /// Pairs a VField with one text value, a format or input mask. ToString appends the value to
    /// the field's key, so table "Orders", field "Qty" and wack "0.00" give "Orders:Qty:0.00".
    /// </summary>
    [Serializable]
    public class JField
    {
        public string wack;

        public VField jj;

        public JField(VField _mm)
        {
            jj = _mm;
        }

        public override string ToString()
        {
            return jj.ksName + wack;
        }
        /// <summary>
        /// Equality looks only at the wrapped field, so two JFields for the same field with
        /// different wack values compare equal.
        /// </summary>
        public override bool Equals(object obj)
        {
            JField mp = obj as JField;
            if (mp == null)
            {
                return false;
            }
            if (!jj.Equals(mp.jj))
            {
                return false;
            }
            return true;
        }

    }

    /// <summary>
    /// Snapshot of one table field or index. Any value derived from it is keyed by ksName.
    /// </summary>
    [Serializable]
    public class VField
    {
        public VTable table_field;

        public VField(VTable _ta)
        {
            table_field = _ta;
        }

        public bool made;  //* Excel에서 new_ 필드 만들라고 신호

        public string nAme;
        /// <summary>
        /// Needs a non-null table_field. The trailing colon lets values be appended directly, e.g.
        /// "Orders:Qty:" plus "&gt;0" gives "Orders:Qty:&gt;0".
        /// </summary>
        public string ksName
        {
            get
            {
                return table_field.sName_table + ":" + nAme + ":";
            }
        }

        public string validationRule;
        public string defaultValue;
        public bool required;
        public string format;
        public string inputMask;
        public string imeMode;
        public string caption;
        public short tYpe;

        /// <summary>
        /// Two fields are equal when their table names and nAme match. Every other property is
        /// ignored.
        /// </summary>
        public override bool Equals(object obj)
        {
            VField mf = obj as VField;
            if(mf == null)
            {
                return false;
            }
            if (table_field.sName_table != mf.table_field.sName_table)
            {
                return false;
            }
            if(nAme != mf.nAme)
            {
                return false;
            }
            return true;

        }

        /// <summary>
        /// nAme is set from the index name, so ksName here is built from the index name, not a
        /// field name. An index that is both unique and primary is added to both lists.
        /// </summary>
        public void eatIndex(Microsoft.Office.Interop.Access.Dao._Index _ind)
        {
            nAme = _ind.Name;
            if(_ind.Unique)
            {
                Flax.zz.caUnique.yAdd_carray(ksName);
            }
            if(_ind.Primary)
            {
                Flax.zz.caPrimary.yAdd_carray(ksName);
            }
        }
        /// <summary>
        /// nAme is assigned first because every ksName below depends on it.
        /// </summary>
        public void Eat_field(Microsoft.Office.Interop.Access.Dao._Field _fi)
        {
            nAme = _fi.Name;
            validationRule = _fi.ValidationRule;
            defaultValue = tat.gsdyna(_fi.DefaultValue);
            required = _fi.Required;
            tYpe = _fi.Type;
            // Only non-empty rules and defaults are recorded, each as the key followed by the
            // text.
            if (validationRule.Length > 0)
            {
                Flax.zz.caValidationRule.yAdd_carray(ksName + validationRule);
            }
            if (defaultValue.Length > 0)
            {
                Flax.zz.caDefaultValue.yAdd_carray(ksName + defaultValue);
            }
            if (required)
            {
                Flax.zz.caRequired.yAdd_carray(ksName);
            }
            // Every field is added to typeFiel, whatever its properties.
            Flax.zz.typeFiel.Add(this);
            Microsoft.Office.Interop.Access.Dao.Property p;
            // Format, InputMask, IMEMode and Caption are each read in their own try. When one
            // lookup throws, only that entry is skipped, the member keeps its earlier value, and
            // the later properties are still read. Format and InputMask are stored as JField
            // objects, while IMEMode and Caption are stored as key-plus-value strings.
            try
            {
                p = _fi.Properties["Format"];
                format = tat.gsdyna(p.Value);
                JField _j = new JField(this);
                _j.wack = format;
                Flax.zz.fmatField.Add(_j);
            }
            catch
            {

            }
            try
            {
                p = _fi.Properties["InputMask"];
                inputMask = tat.gsdyna(p.Value);
                JField _j = new JField(this);
                _j.wack = inputMask;
                Flax.zz.inputMask.Add(_j);
            }
            catch
            {

            }
            try
            {
                p = _fi.Properties["IMEMode"];
                imeMode = tat.gsdyna(p.Value);
                Flax.zz.rIMEMode.yAdd_carray(ksName + imeMode);
            }
            catch
            {

            }
            try
            {
                p = _fi.Properties["Caption"];
                caption = tat.gsdyna(p.Value);
                Flax.zz.caption.Add(ksName + caption);
            }
            catch
            {

            }
        }

    }

    [Serializable]
    public class VformaCon
    {
    }

    /// <summary>
    /// Snapshot of one form. Its four CArrays are filled by the VControls created in eatControls.
    /// The constructor sets kb_sort_carr on three of them but not on caTitle_vform.
    /// </summary>
    [Serializable]
    public class VForm
    {
        public CArray caOnClick = new CArray();
        public CArray caTabStop = new CArray();
        public CArray caLocked_vform = new CArray();
        public CArray caTitle_vform = new CArray();

        public string sName_vform;
        public string sRecordSource;

        public VLand land_vform;
        public bool bAllowDeletion;
        public bool bRecordSelectors;
        public bool recoSele;  // record selector,  레코드 선택
        public bool dividLine; //* dividing line, 구분 항목
        public bool navigaButton; //* No, 탐색 단추
        public byte defaView;
        public int backColoHead;

        /// <summary>
        /// <param name="_la">부모</param>
        /// </summary>
        public VForm(VLand _la)
        {
            land_vform = _la;
            caOnClick.kb_sort_carr = true;
            caLocked_vform.kb_sort_carr = true;
            caTabStop.kb_sort_carr = true;
        }

        /// <summary>
        /// Each VControl is created here and not kept by the form. It survives only if Eat_control
        /// adds it to a VLand list, and its return value is ignored.
        /// </summary>
        public void eatControls(Controls _cos, bool _bReport)
        {
            foreach (_Control c in _cos)
            {
                VControl vos = new VControl(this);
                vos.Eat_control(c, _bReport);
            }
        }

        /// <summary>
        /// sName_vform is not set here but is used in the macro entry, so the caller must set it
        /// before calling. The order is: macro, registration in gaff, section color, view flags,
        /// controls, then record source.
        /// </summary>
        public void Eat_form(_Form _fo)
        {
            try
            {
                // If the property is missing or reading it fails, the catch skips the whole macro
                // step without any error.
                Microsoft.Office.Interop.Access.Dao.Property p = _fo.Properties["OnResizeEmMacro"];
                string macro = p.Value;
                if (macro != null)
                {
                    if (macro.Length > 0)
                    {
                        CArray ca = new CArray();
                        ca.Add(sName_vform);
                        ca.Add("Resize");
                        Hoot mc = new Hoot();
                        mc.jj = ca;
                        // The body starts just after "Begin" and drops the last five characters.
                        // For a 20-character macro with "Begin" at index 3, that is Substring(8,
                        // 7). Macros without "Begin" are not recorded.
                        int sn = macro.IndexOf("Begin");
                        if (sn >= 0)
                        {
                            macro = macro.Substring(sn + 5, macro.Length - (sn + 5) - 5);
                            mc.Jj = macro;
                            land_vform.macroFuction.Add(mc);
                        }
                    }
                }
            }
            catch
            {
            }
            // The form joins gaff whether or not the macro step succeeded.
            land_vform.gaff.Add(this);


            // If reading section 1 throws, sect stays null and the color step is skipped.
            _Section sect = null;
            try
            {
                sect = _fo[1];
            }
            catch
            {
            }
            if (sect != null)
            {
                backColoHead = sect.BackColor;
                // Only colors other than this constant are recorded in sectBackColo.
                if (backColoHead != -2147483633)
                {
                    land_vform.sectBackColo.Add(this);
                }
            }

            defaView = _fo.DefaultView;
            navigaButton = _fo.NavigationButtons;
            dividLine = _fo.DividingLines;   // 항목간 구분선
            recoSele = _fo.RecordSelectors;

            // Controls are read with _bReport false, so the form-only Locked, TabStop and combo
            // box rules apply.
            eatControls(_fo.Controls, false);
            bAllowDeletion = _fo.AllowDeletions;
            sRecordSource = _fo.RecordSource;
            // bRecordSelectors repeats the value already stored in recoSele.
            bRecordSelectors = _fo.RecordSelectors;
        }
    }

    [Serializable]
    public class VQuery
    {
        public string sName_query;
        public string s_query;
        public VLand land_query;

        public VQuery(VLand _la)
        {
            land_query = _la;
        }

        /// <summary>
        /// Names are trimmed before the test, so " ~tmp" counts as "~tmp". Such a query goes to
        /// qLackey and returns false, while every other query goes to qQuery and returns true.
        /// </summary>
        public bool Eat_query(_QueryDef _qu)
        {
            sName_query = _qu.Name.Trim();
            s_query = _qu.SQL.Trim();
            if (sName_query.StartsWith("~"))
            {
                land_query.qLackey.Add(this);

                return false;
            }

            land_query.qQuery.Add(this);

            return true;
        }
    }

    [Serializable]
    public class zMacro
    {
        public zMacro() { }
        public string name;
        public string valu;
    }

}
