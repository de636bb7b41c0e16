/*
 * Slot type for the second recipient line; it publishes exactly what ZProseOne0 does.
 */
using Scri;

using WELTERIX;
using WELTERIX.Hang;
using WELTERIX.Hang.munsPu;

namespace WELTERIX.Hang.munsPu
{
    [System.Serializable]
    public class ZProoneRecie : ZProseOne0
    {
		public ZProoneRecie( USentence _sente ) : base( _sente )
		{}
		
		
    	public override void rin_proseo(TDivi _di)
    	{
    		base.rin_proseo(_di);
    	}
    }
}
