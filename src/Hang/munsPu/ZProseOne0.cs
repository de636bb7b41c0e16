/*
 * Publishes one sentence under the given node: its text, font, alignment and line spacing from
 * m_nGapVertPara_Pash. When sente_proseo is null, no child node is made.
 */
using Scri;

using WELTERIX;
using WELTERIX.Hang;
using WELTERIX.Hang.munsPu;

namespace WELTERIX.Hang.munsPu
{
    [System.Serializable]
    public class ZProseOne0 : VProseOne
    {
		public ZProseOne0( USentence _sente ) : base( _sente )
		{}
		
		
    	public override void rin_proseo(TDivi _di)
    	{
    		if( sente_proseo==null )
    			return;
    		TDivi diText = _di.prow( "내용" );
    		diText.nScript = 1;
    		diText.ko_divi = sente_proseo.s_paul;
    		_di.prow( "글꼴" ).ko_divi = sente_proseo.qcharshap.gFont();
    		_di.prow( "정렬" ).ko_divi = sente_proseo.qparashap.gAlign();
    		_di.prow( "줄간격" ).ko_divi = sente_proseo.qparashap.gValu("m_nGapVertPara_Pash");
    	}
    }
}
