/*
 * Collects one slide's transition effect and advance setting per call into two arrays that accept
 * null entries.
 */
using System;


using PP = Microsoft.Office.Interop.PowerPoint;
using Drawing6 = System.Drawing;
using System.Windows;
using Drawing = System.Drawing;
using Core = Microsoft.Office.Core;

namespace WELTERIX.Powe
{
    [Serializable]
    public class WSlideShowTransition
    {
        public object oSpeed_transi;

        public CArray caEntryEffect = new CArray(true);
        public CArray caAdvanceTime = new CArray(true);

        public WSlideShowTransition()
        {
            caEntryEffect.kb_useNull = true;
            caAdvanceTime.kb_useNull = true;
        }

        public bool eat_wslideShowTransition(PP.SlideShowTransition _tr)
        {// 슬라이드 전환
            object oEntryEffect = null;
            string sAdvanceOnClick = null;

            // If reading the effect fails, oEntryEffect stays null, which does not equal
            // ppEffectNone, so the advance settings are still read.
            try
            {
                oEntryEffect = _tr.EntryEffect;// 현재 슬라이드 화면 전환 기본 효과
                oSpeed_transi = _tr.Speed;// 전환 속도
            }
            catch { }

            // The advance text is the time followed by "-OnClick" when both apply: 3 seconds plus
            // click gives "3-OnClick", click alone gives "-OnClick", and no effect leaves it null.
            if (!PP.PpEntryEffect.ppEffectNone.Equals(oEntryEffect))
            {
                if (_tr.AdvanceOnTime == Core.MsoTriState.msoTrue)
                {
                    sAdvanceOnClick = _tr.AdvanceTime.ToString();
                }

                if (_tr.AdvanceOnClick == Core.MsoTriState.msoTrue)
                {
                    sAdvanceOnClick += "-OnClick";
                }
            }

            caEntryEffect.yAdd_carray(oEntryEffect);
            caAdvanceTime.yAdd_carray(sAdvanceOnClick);

            return true;
        }
    } // class WSlideShowTransition 슬라이드 전환
}// namespace WELTERIX
