/*
 * Office wrapper whose constructor sets kb_Crit, which makes UOffice.axHwp use axHwpCtrl1.
 */
namespace WELTERIX.Hang
{
    public class UCrit : UOffice
    {
        public UCrit() : base()
        {
            kb_Crit = true;
        }
    }
}
