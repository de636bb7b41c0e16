/*
 * Slot type for the 시행 block; its output is that of ZProse.
 */
using Scri;

using WELTERIX;
using WELTERIX.Hang;
using WELTERIX.Hang.munsPu;

namespace WELTERIX.Hang.munsPu
{
	[System.Serializable] 
    public class ZProsePhone : ZProse
    {
		public ZProsePhone( USentence _sen ) : base( _sen )
		{}
		
    	public override void rin_prose(TDivi _di)
    	{
    		base.rin_prose(_di);
    	}
    }
}
