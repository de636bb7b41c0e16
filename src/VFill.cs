/*
 * A fill is white only when it holds exactly one colour and that colour is white.
 */
using System;

namespace WELTERIX
{
    [Serializable()]
    public class VFill : UArray
    {
        public bool gbWhite_fill()
        {
            if (Count != 1) return false;
            TColor co = (TColor)this[0];
            return co.gbWhite_colo();
        }
    }
}
