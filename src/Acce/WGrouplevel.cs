/*
 * Wraps an Access report group level as a rule with two cards, which are filled from the group
 * level's control source and sort order.
 */
using System;
using Microsoft.Office.Interop.Access;

namespace WELTERIX.Acce
{
    [Serializable]
    public class WGrouplevel : WRule
    {
        TCard sControlSource = new TCard("필드/식");
        TCard oSortOrder = new TCard("정렬순서" );

        
        public WGrouplevel()
        {
            s_rule = "정렬 및 그룹화";
            this.AddCard( sControlSource );
            this.AddCard( oSortOrder );
        }

        public override void Digest(bool _bAbso)
        {
            base.Digest(_bAbso);
        }

        public void Eat_grouplevel(GroupLevel _gr, WRule _rule)
        {
            // The base rule data is copied first, then the two card values.
            eat_rule(_rule);
            this.sControlSource.ko_Card = _gr.ControlSource;
            this.oSortOrder.ko_Card = _gr.SortOrder;
        }
    }
}
