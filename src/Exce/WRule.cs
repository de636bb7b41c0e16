/*
 * WRule adds a worksheet link and a cell to VRule and finds the worksheet that governs a rule by
 * climbing its parent chain.
 */
using System;
using System.Windows.Forms;
using Microsoft.Office.Interop.Excel;

namespace WELTERIX.Exce
{
    [Serializable]
    public class WRule : VRule
    {
        public WRule() { }

        //engage
        public VWorksheet vshe_rule;
        public VCell cell_rule;   //VCell 이거 다 버릴 수 있다...

        public override void Navi_rule()
        {
        }
        public VWorksheet g2vshe()
        {
            // Returns this rule when it is itself a VWorksheet, otherwise its vshe_rule when set,
            // otherwise repeats on mMoth_rule; returns null once the chain ends.
            WRule r22 = this;
            do
            {
                if (r22 is VWorksheet)
                    return (VWorksheet)r22;
                if (r22.vshe_rule != null)
                    return r22.vshe_rule;

                r22 = (WRule)r22.mMoth_rule;
            } while (r22 != null);

            return null;
        }
        public WRule g2Sheet()
        {
            WRule r22 = this;
            do
            {
                if (r22 is VWorksheet)
                    return r22;
                if (r22.vshe_rule != null)
                    return r22.vshe_rule;

                r22 = (WRule)r22.mMoth_rule;
            } while (r22 != null);

            return null;
        }
    }
}
