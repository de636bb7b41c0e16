/*
 * Records header-footer flags as bits of a 16-bit array: bit 0 comes from DisplayOnTitleSlide and
 * bit 1 from slide-number visibility.
 */
using System;
using System.Collections;

using PP = Microsoft.Office.Interop.PowerPoint;
using Core = Microsoft.Office.Core;

namespace WELTERIX.Powe
{
    [Serializable]
    public class ZHeaFooters
    {
        /// <summary>
        /// 제목 슬라이드 제외
        /// </summary>
        public bool kb_DisplayOnTitle
        {
            get { return egg_heafoos[0]; }
            set { egg_heafoos[0] = value; }
        }
        /// <summary>
        /// 슬라이드 번호
        /// </summary>
        public bool kb_showNumber
        {
            get { return egg_heafoos[1]; }
            set { egg_heafoos[1] = value; }
        }

        private BitArray egg_heafoos = new BitArray(16);

        public ZHeaFooters() { }

        /// <summary>
        /// This method only ever sets flags to true, so calls for several header-footer sets
        /// combine like a logical OR.
        /// </summary>
        public void eat_heafoos(PP.HeadersFooters _hes, int _nInde)
        {
            if (_hes.DisplayOnTitleSlide == Core.MsoTriState.msoTrue)
            { kb_DisplayOnTitle = true; }

            if (_hes.SlideNumber.Visible == Core.MsoTriState.msoTrue)
            { kb_showNumber = true; }
        }
    }
}
