/*
 * Office wrapper that keeps the inherited kb_Crit setting, so unlike UCrit it does not itself
 * switch axHwp to axHwpCtrl1.
 */
namespace WELTERIX.Hang
{
    public class UStud : UOffice
    {
        public UStud() : base()
        {
        }
    }
}
