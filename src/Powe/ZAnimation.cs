/*
 * Holds one shape's animation entry effect and order and writes them out as a rule node.
 */
using System;

using PP = Microsoft.Office.Interop.PowerPoint;

using TDiviTree = System.Collections.Generic.LinkedList<WELTERIX.TDivi>;
using Core = Microsoft.Office.Core;

namespace WELTERIX.Powe
{
    [Serializable]
    public class ZAnimation : URule
    {
        public int nAnimationOrder;

        public string sEntryEffect;
        public string sShape_anima;

        public ZAnimation() { s_rule = "애니메이션"; }

        /// <summary>
        /// Returns null when the shape is not animated or when its entry effect cannot be read.
        /// </summary>
        public static object goAnimationSettings(PP.AnimationSettings _an)
        {
            if (_an.Animate != Core.MsoTriState.msoTrue) { return null; }
            try
            {
                return _an.EntryEffect;
            }
            catch { return null; }
        }

        public void eat_anima(PP.AnimationSettings _an)
        {
            if (_an.Animate != Core.MsoTriState.msoTrue)
            {
                // kb_failEat marks a shape without animation, and no effect or order is stored for
                // it.
                kb_failEat = true; return;
            }
            sEntryEffect = tatf.gsEnum(_an.EntryEffect);
            nAnimationOrder = _an.AnimationOrder;
        }

        public override void rin_rule(TDivi _di)
        {
            // The rule label is replaced by the animation order, so the node is named "2" rather
            // than the constructor's label; effect and target become children of div_ after
            // rin0_rule runs.
            s_rule = nAnimationOrder.ToString();
            rin0_rule(_di);
            div_.prow("효과").ko_divi = sEntryEffect;
            div_.prow("대상").ko_divi = sShape_anima;
        }

        public void rin_anima(TDivi _di)
        {

        }
    }
}
