/*
 * Appends font names, sizes and effects from a QCharshape to the three lists inherited from the
 * base UFont. Names and sizes are read by field name, so renaming those VCharshape fields breaks
 * this only at run time.
 */
using System;
using System.Windows;

using Scri;
using WELTERIX;

namespace WELTERIX.Hang
{
    [Serializable()]
    public class UFont : WELTERIX.UFont
    {
        public void eat_ufont(QCharshape _vca)
        {
            caName_font.yAdd_carray(_vca.gsValu("m_sFont_chash"));
            caSize_font.yAdd_carray(_vca.gsValu("m_nSzFont"));
            caEffe_font.yAdd_carray(_vca.gFontEffe());
        }
    }
}
