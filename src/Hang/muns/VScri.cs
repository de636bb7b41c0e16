/*
 * Scores a typed script against a criterion script. s0nTtaa totals strokes and splits units into
 * words at spaces. wiel_vscri is called on the criterion with the student script, and counts
 * wrong, spacing, extra and missing units and lost words. uEye_vscri turns the counts into the
 * text shown in tat.form1.labelTotal. No shown code resets the counters, so repeated calls add to
 * earlier counts.
 */
using System;
using Scri;

namespace WELTERIX.Hang.muns
{
    [System.Serializable]
    public class VScri : UScri
    {
    	public int nTtaa;
    	
    	public int nMissTa;
    	public int nLumpTa;
    	public int nWrongTa;
    	
    	public int nSpaceTa;
    	public int nLostMo;
    	
    	public System.Collections.ArrayList raUword = new System.Collections.ArrayList();
    	
    	/// <summary>
    	/// Criterion unit paired with the last matched student unit; the missing-count pass stops
    	/// at it.
    	/// </summary>
    	private UUnit unitLastMatc;
    	public string sEye_scri;
    	
    	
        /// <summary>
        /// Student units with a partner count as wrong or as a spacing error, and those whose
        /// mSpouse is null count as extra.
        /// </summary>
        public void wiel_vscri( VScri _mStud )
        {
        	_mStud.s0nTtaa();
        	gnWrong_scri( _mStud );
        	
        	int i;
        	int nLenCrit = _mStud.raUnit.Count;
        	for( i=0;i<nLenCrit; i++ ) {
        		UUnit critCurr = (UUnit)_mStud.raUnit[i];
        		if( critCurr.mSpous!=null ) {
	        		unitLastMatc = critCurr.mSpous;
	        		if( critCurr.kb_Wrong_unit ) {
	        			nWrongTa ++;
	        		}
	        		else if( critCurr.kb_wrongSpace ) {
	        			nSpaceTa ++;
	        		}
        		}
        	}
        	
			for( i=0;i<nLenCrit; i++ ) {
				if( ((UUnit)_mStud.raUnit[i]).mSpouse == null ) {
					nLumpTa ++;
				}
			}
			// Units of this script without a partner count as missing only up to unitLastMatc, so
			// text after the last match is not counted.
			foreach( UUnit unitCurr in raUnit ) {
				if( unitCurr.mSpous == null ) {
					nMissTa ++;
				}
				if( unitCurr == unitLastMatc )
					break;
			}
			
			nLenCrit = raUnit.Count;
			// A word is marked wrong when any of its units is red, and the number of wrong words
			// in raUword becomes nLostMo.
			for( i=0;i<nLenCrit;i++ ) {
				UUnit unitCurr = (UUnit)raUnit[i];
				if( !unitCurr.uword_unit.kb_wrong_uword && unitCurr.gbRed_unit() ) {
				 	unitCurr.uword_unit.kb_wrong_uword = true;
				}
			}
			foreach( object oCurr in raUword ) {
				UWord uwordCurr = (UWord)oCurr;
				if( uwordCurr.kb_wrong_uword ) {
					nLostMo ++;
				}
			}
        }
        
        public void uEye_vscri(VScri _mStud)
        {
        	if( _mStud != null ) {
	        	sEye_scri = "총 타수:" + nTtaa.ToString()
								+"\n타수:" + _mStud.nTtaa.ToString()
								+"\n오자:" + nWrongTa.ToString()
								+"\n탈자:" + nMissTa.ToString()
								+"\n첨자:" + nLumpTa.ToString()
								+"\n띄어쓰기:" + nSpaceTa.ToString();
				// Each lost word costs 20 strokes: 300 strokes with 2 lost words lose 40, leaving
				// 260.
				int nTtaaLosMoon = nLostMo*20;
				int nTtaaGam = _mStud.nTtaa-nTtaaLosMoon;
				sEye_scri += "\n\n감점 오타수:" + nLostMo.ToString() + "\n감타수:" + nTtaaLosMoon
										+ "\n정타수:" + nTtaaGam;
        	}
			else {
	        	sEye_scri = "총 타수:" + nTtaa.ToString();
			}
			tat.form1.labelTotal.Text = sEye_scri;
        }
        
        /// <summary>
        /// Adds each unit's gnTtaa_unit to nTtaa, plus one for a preceding space, and groups the
        /// units into UWord entries. Example: units worth 3 and 2 strokes, the second with a space
        /// before it, give 3 + 2 + 1 = 6 and two words. Neither nTtaa nor raUword is cleared first.
        /// </summary>
        public void s0nTtaa()
        {
        	int i;
        	int nLenMunct = raUnit.Count;
        	UWord uwordLast = null;
        	for( i=0; i<nLenMunct; i++ ) {
				UUnit unitCurr = (UUnit)raUnit[i];
				unitCurr.s0korlet();
				nTtaa += unitCurr.gnTtaa_unit;
				if( unitCurr.nySpace > 0 ) {
					nTtaa ++;
				}
				// A unit with a space before it starts a new UWord.
				if( uwordLast == null || unitCurr.nySpace > 0 ) {
					uwordLast = new UWord();
					raUword.Add( uwordLast );
				}
				uwordLast.rUnit_uword( unitCurr );
        	}
        }
    }
}
