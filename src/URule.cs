/*
 * A serializable rule that names a row by s_rule. rin_rule resolves that row in a TDivi through
 * prow, keeps it in div_, and overrides its quota when nQuota_rule is positive. The four flags
 * share bits 0–3 of egg_rule.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace WELTERIX
{
    [Serializable()]
    public class URule
    {
        public string s_rule;
        public bool kb_failEat { get { return egg_rule[0]; } set { egg_rule[0] = value; } }
        public bool kb_suspect { get { return egg_rule[1]; } set { egg_rule[1] = value; } }
        public bool kb_ateAll_rule { get { return egg_rule[2]; } set { egg_rule[2] = value; } }
        public bool kb_hasAte { get { return egg_rule[3]; } set { egg_rule[3] = value; } }
        public short nQuota_rule;
        public ArrayList ram_rule = new ArrayList();
        public TDivi div_;
        BitArray egg_rule = new BitArray(16);

        public URule()
        {
        }
        virtual public void rin_rule(TDivi _di)
        {
            rin0_rule(_di);
        }
        public void rin0_rule(TDivi _di)
        {
            div_ = _di.prow(s_rule);
            // A zero or negative nQuota_rule leaves the row's own quota as it is.
            if (nQuota_rule > 0) div_.knQuota = nQuota_rule;
        }
    }
}
