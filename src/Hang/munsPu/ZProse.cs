/*
 * Publishes a multi-sentence block, such as the body or the 시행 block, under the node it is given.
 * The 내용 node is created first with nBig_divi 150 and nScript 1, and the method stops there when
 * sente_prose0 is null. Otherwise the content comes from qscri_prose, and font, alignment and line
 * spacing come from sente_prose0.
 */
using Scri;

using WELTERIX;
using WELTERIX.Hang;
using WELTERIX.Hang.munsPu;

namespace WELTERIX.Hang.munsPu
{
	[System.Serializable] 
    public class ZProse : VProse
    {
		public ZProse( USentence _sente ) : base( _sente )
		{}
		
    	public override void rin_prose(TDivi _di)
    	{
    		
    		TDivi diText = _di.prow( "내용" );
    		diText.nBig_divi = 150;
    		diText.nScript = 1;
    		if( sente_prose0==null )
    			return;
    		diText.ko_divi = qscri_prose.s_qscri;
    		diText = _di.prow( "글꼴" );
    		diText.ko_divi = sente_prose0.qcharshap.gFont();
    		diText = _di.prow( "정렬" );
    		diText.ko_divi = sente_prose0.qparashap.gAlign();
    		
    		diText = _di.prow( "줄간격" );
    		diText.ko_divi = sente_prose0.qparashap.gValu("m_nGapVertPara_Pash");
    	}
    }
}
