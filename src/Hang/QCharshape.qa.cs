/*
 * Turns the character shapes of a run of text into combined strings or arrays, with one entry per
 * shape in list order. gsValu, gColo, gColoBack and gFont all reuse the one static buffer jjj.
 * Each clears it first and reads it back with ToString, so each result must be taken before the
 * next such call.
 */
using System;
using System.Collections.Generic;
using Scri;

namespace WELTERIX.Hang
{
    [Serializable()]
    public class QCharshape : List<VCharshape>
    {
        public string gsValu(string _s)
        {
            jjj.Clear();
            foreach (VCharshape va in this)
            {
                // Looks the field up by name through reflection, so the name must match a public
                // instance field of VCharshape exactly. For any other name GetField returns null
                // and the next line throws.
                System.Reflection.FieldInfo qq = va.GetType().GetField(_s);
                jjj.aLumpPrev(qq.GetValue(va));
            }
            return jjj.ToString();
        }

        public string gColo()
        {
            jjj.Clear();
            foreach (VCharshape va in this)
            {
                jjj.aLumpPrev(tatf.gColor(va.m_nColo_chash));
            }
            return jjj.ToString();
        }

        public string gColoBack()
        {
            jjj.Clear();
            foreach (VCharshape va in this)
            {
                jjj.aLumpPrev(tatf.gColor(va.m_nColoBack_chash));
            }
            return jjj.ToString();
        }

        /// <summary>
        /// Adds four entries per shape: shadow, bold, italic and emphasis mark. Shadow carries its
        /// type text, while the other three carry only Y or N.
        /// </summary>
        public CArray gFontEffe()
        {
            CArray ca = new CArray();
            ca.kb_lump = true;

            foreach (VCharshape va in this)
            {
                if (va.m_sShadow == null) ca.yAdd_carray("그림자:N"); else ca.yAdd_carray("그림자:" + va.m_sShadow);
                if (va.m_bBold) ca.yAdd_carray("굵게:Y"); else ca.yAdd_carray("굵게:N");
                if (va.m_bItalic) ca.yAdd_carray("기울임:Y"); else ca.yAdd_carray("기울임:N");
                if (va.sSymMark == null) ca.yAdd_carray("강조점:N"); else ca.yAdd_carray("강조점:Y");
            }

            return ca;
        }

        public string gFont()
        {
            jjj.Clear();
            foreach (VCharshape va in this)
            {
                // Gives name, size and then the effects string, which itself begins with a colon.
                // For example, size 10 and bold give "name:10::진하게", and a shape with no effects
                // ends in a bare colon.
                string sRe = va.m_sFont_chash + ":" + va.m_nSzFont.ToString() + ":" + va.gsFontEffe_chash();
                jjj.aLumpPrev(sRe);
            }
            return jjj.ToString();
        }

        /// <summary>
        /// Shared by every instance and every call, so two lists cannot build their results at the
        /// same time.
        /// </summary>
        static CArray jjj = new CArray();
    }
}
