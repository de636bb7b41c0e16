/*
 * Stores what is read from a grouped PowerPoint shape and writes it out later. eat_group records
 * the member count, the width and height converted through tatf.gnMeter, and the animation
 * settings. drink_group then puts s_gourp and the stored size into child TDivi nodes 0 and 1 of
 * the node it is given.
 */
using System;

using PowerPoint=Microsoft.Office.Interop.PowerPoint;

using Office=Microsoft.Office.Core;

namespace WELTERIX.Powe
{
    [Serializable]
    public class VGroup
    {
        private TSize size_group = new TSize(0);
        public ZAnimation animation_group = new ZAnimation();

        public int nCoun_gourp;

        public string s_gourp;

        public void eat_group(PowerPoint.Shape _sh) {
            nCoun_gourp = _sh.GroupItems.Count;

            size_group.oWidth = tatf.gnMeter(_sh.Width);
            size_group.oHeight = tatf.gnMeter(_sh.Height);

            animation_group.eat_anima(_sh.AnimationSettings);
        }

        public void drink_group(TDivi _di) {
            TDivi d=_di.ggmDaug(0, "모두 포함");

            d.kb_Man_divi=true;
            d.ko_divi = s_gourp;

            TDivi d2=_di.ggmDaug(1, "크기");
            d2.ko_divi = size_group;

        }
    }

}
