/*
 * A UScri variant that treats characters of tatf.gnTypeChar type 10 as ideographs. u0eat_scri
 * gathers each run of them into caIdeograp, flags the neighbouring units, then removes those
 * characters from raUnit before renumbering. CompLetter carries the boundary flags to the paired
 * script and marks the span between them there as kb_ideograph. ToString shows a 40-character
 * preview, or a prompt once s1bWrong has flagged an error.
 */
using System;

namespace WELTERIX
{
    [Serializable()]
    public class UScriIdeo : UScri
    {
        string s_scriIdeo;
        public bool bWrong_scriIdeo;
        public CArray caIdeograp = new CArray();

        public UScriIdeo()
        {
            caIdeograp.kb_proliferate = true;
        }
        override public string ToString()
        {
            if (tat.xSupervise == xeSupervise.prometric) return base.ToString();
            if (bWrong_scriIdeo) return "틀린 내용을 보려면 클릭하세요..";
            // The preview is cached on first use, so text appended later is not shown.
            if (s_scriIdeo == null)
            {
                if (s_scri.Length > 40) s_scriIdeo = s_scri.Substring(0, 40);
                else s_scriIdeo = s_scri;
            }
            return s_scriIdeo;
        }
        /// <summary>
        /// For units A, X, Y, B where X and Y are type 10, with _bCrit set, A gets kb_beforIdeogra,
        /// "XY" is added to caIdeograp, and B gets kb_afterIdeogra. A run that ends the text is
        /// added after the loop.
        /// </summary>
        override public void u0eat_scri(bool _bCrit)
        {
            UUnit unPrev = null;
            string sIdeo = null;
            foreach (UUnit un in raUnit)
            {
                if (tatf.gnTypeChar(un.ch_unit) == 10)
                {
                    un.kb_ideograph = true;
                    // The previous unit is flagged even when it is an ideograph itself. Such units
                    // are removed afterwards anyway.
                    if (_bCrit && unPrev != null) unPrev.kb_beforIdeogra = true;
                    sIdeo += un.ch_unit.ToString();
                }
                else if (unPrev != null && unPrev.kb_ideograph)
                {
                    caIdeograp.yAdd_carray(sIdeo);
                    sIdeo = null;
                    if (_bCrit) un.kb_afterIdeogra = true;
                }
                unPrev = un;
            }
            if (sIdeo != null) caIdeograp.yAdd_carray(sIdeo);
            deleIdeogra();
            base.u0eat_scri(_bCrit);
        }
        private void deleIdeogra()
        {
            // Iterating backwards keeps the indices that are not yet visited valid while items are
            // removed.
            for (int i = raUnit.Count - 1; i >= 0; i--)
            {
                if (((UUnit)raUnit[i]).kb_ideograph) raUnit.RemoveAt(i);
            }
        }
        override public void CompLetter(Scri.UScri _m)
        {
            base.CompLetter(_m);
            // After the base pairing, before and after flags are copied to the paired units. A
            // before mark whose closing unit has no partner is withdrawn. In the paired script,
            // units between an open before mark and the next after mark are marked as ideographs.
            // An after unit that is also a before unit opens a new span.
            if (_m.raUnit.Count < 1) return;
            UUnit unBefore = null;
            foreach (UUnit un in raUnit)
            {
                if (unBefore == null)
                {
                    if (un.kb_beforIdeogra && un.mSpouse != null)
                    {
                        unBefore = (UUnit)un.mSpouse;
                        unBefore.kb_beforIdeogra = true;
                    }
                }
                else if (un.kb_afterIdeogra)
                {
                    if (un.mSpouse != null)
                    {
                        un.mSpouse.kb_afterIdeogra = true;
                        unBefore = null;
                    }
                    else
                    {
                        unBefore.kb_beforIdeogra = false;
                        unBefore = null;
                    }
                    if (un.kb_beforIdeogra && un.mSpouse != null)
                    {
                        unBefore = (UUnit)un.mSpouse;
                        unBefore.kb_beforIdeogra = true;
                    }
                }
            }
            UUnit unOpen = null;
            foreach (UUnit un in _m.raUnit)
            {
                if (unOpen == null)
                {
                    if (un.kb_beforIdeogra) unOpen = un;
                }
                else if (un.kb_afterIdeogra) unOpen = un.kb_beforIdeogra ? un : null;
                else un.kb_ideograph = true;
            }
        }
        override public void s1bWrong()
        {
            bWrong_scriIdeo = true;
        }
    }
}
