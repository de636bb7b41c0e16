/*
 * Slot type for the sender line; its output is that of ZProseOne0.
 */
using Scri;

using WELTERIX;
using WELTERIX.Hang;
using WELTERIX.Hang.munsPu;

namespace WELTERIX.Hang.munsPu
{
	[System.Serializable] 
    public class ZProseOne1 : ZProseOne0
    {
		public ZProseOne1( USentence _sente ) : base( _sente )
		{}
		
		
    	public override void rin_proseo(TDivi _di)
    	{
    		base.rin_proseo(_di);
    	}
    }
}
