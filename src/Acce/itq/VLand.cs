/*
 * Narrows the inherited office object to UOffice. The getter's explicit cast throws if Offic holds
 * some other type.
 */
using WELTERIX;

namespace WELTERIX.Acce.itq
{
    [System.Serializable]
    public class VLand : WELTERIX.Acce.VLand
    {
        new public UOffice kOffice
        {
            get
            {
                return (UOffice)this.Offic;
            }
            set
            {
                this.Offic = value;
            }
        }

        public VLand()
        {
        }
    }

}
