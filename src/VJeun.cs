/*
 * Keeps the VPaul closest to a reference VJeun's paragraph. Closeness is measured with
 * Scri.UScri.gnWrong at limit 15, and the best distance is stored in nGap_paul. tryy_jeun takes a
 * candidate that is first or strictly closer, while gbReplace only tests whether it would be.
 */
using System;

namespace WELTERIX
{
    [Serializable()]
    public class VJeun
    {
        public VPaul paul_jeun;
        public int nGap_paul = 15;
        public void s0nGap_paul(VJeun _m)
        {
            if (_m == null) return;
            nGap_paul = Scri.UScri.gnWrong(_m.paul_jeun.s_paul, paul_jeun.s_paul, 15);
        }
        public void tryy_jeun(VPaul _paul, VJeun _m)
        {
            if (_m == null) return;
            int n = Scri.UScri.gnWrong(_m.paul_jeun.s_paul, _paul.s_paul, 15);
            if (paul_jeun == null)
            {
                paul_jeun = _paul;
                nGap_paul = n;
                return;
            }
            // On a tie the earlier paragraph is kept.
            if (n < nGap_paul)
            {
                paul_jeun = _paul;
                nGap_paul = n;
            }
        }
        public bool gbReplace(VPaul _paul, VJeun _mm)
        {
            if (_mm == null) return false;
            int n = Scri.UScri.gnWrong(_mm.paul_jeun.s_paul, _paul.s_paul, 15);
            return n < nGap_paul;
        }
    }
}
