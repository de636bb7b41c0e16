/*
 * ZProoneTable and ZProoneTable1 are the slot types for the table title and subtitle. Their
 * constructors and rin_proseo only forward to ZProseOne0.
 */
using Scri;

using WELTERIX;
using WELTERIX.Hang;
using WELTERIX.Hang.munsPu;

namespace WELTERIX.Hang.munsPu
{
    [System.Serializable]
    public class ZProoneTable : ZProseOne0
    {
		public ZProoneTable( USentence _sente ) : base( _sente )
		{}
		
		
    	public override void rin_proseo(TDivi _di)
    	{
    		base.rin_proseo(_di);
    	}
    }
    
    [System.Serializable]
    public class ZProoneTable1 : ZProseOne0
    {
		public ZProoneTable1( USentence _sente ) : base( _sente )
		{}
		
		
    	public override void rin_proseo(TDivi _di)
    	{
    		base.rin_proseo(_di);
    	}
    }
}
