/*
 * Makes this magazine create VScri scripts and runs the typing count in cook_vmegaz. With no
 * criterion it only totals this script's strokes and shows them. With a criterion, the criterion's
 * script compares itself to this one and then shows the result.
 */
using System;
using Scri;
using WELTERIX;
using WELTERIX.Hang;
using WELTERIX.Hang.muns;

namespace WELTERIX.Hang.muns
{
    [System.Serializable]
    public class VMegazi : UMegazi
    {
        private VLand kland_mega {
            get { return (VLand)land_mega; }
        }
        
        public override UScri NewScri()
        {
        	return new VScri();
        }
        
        public VScri scri_mega {
        	get { return (VScri)scri_megazi; }
        }
        
        public void cook_vmegaz( UMegazi _mCrit )
        {
        	VMegazi mega = (VMegazi)_mCrit;
        	if( _mCrit == null ) {
	        	scri_mega.s0nTtaa();
	        	scri_mega.uEye_vscri( null );
	        	return;
        	}
        	
        	// wiel_vscri fills the counters that uEye_vscri prints, so it has to run first.
        	mega.scri_mega.wiel_vscri( scri_mega );
        	mega.scri_mega.uEye_vscri( scri_mega );
        }
    }
}
