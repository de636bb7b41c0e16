/*
 * Splits the sentences of raSentence into the parts of an official document and publishes each
 * part. cookCrit walks the sentences once and gives each to the first empty slot whose rule fits.
 * The rules use a first-character font size over 15, the leading text and centre alignment as
 * clues. The body and the 시행 block keep absorbing sentences until a closing one arrives.
 * cook_megazi copies slots from a criterion magazine, and rin_megazi writes every slot under a
 * fixed named node of divi0_Land.
 */
using System;
using Scri;
using WELTERIX.Hang;
using WELTERIX.Hang.munsPu;

namespace WELTERIX.Hang.munsPu
{
	[System.Serializable] 
    public class VMegazi : WELTERIX.Hang.VMegazi
    {
		private ZProseOne0 zproone0;
		private ZProseOne0 zprooneReci;
		private ZProseOne0 zprooneTitl;
		private ZProseOne1 zproone1;
		private ZProoneRecie zproRecie;
		private ZProseOne0 zproonePoli;
		private ZProoneTable zproTable;
		private ZProoneTable1 zproTable1;
		private ZProseOne0 zprooneEnd;
		
		private ZProseMain zprosMain;
		private ZProsePhone zprosPhone;
		
		public override void cookCrit()
		{
			foreach( USentence soneCurr in raSentence ) {
				int xLen = soneCurr.s_paul.Length;
				int paiul = soneCurr.knLengPure;
				// Sentences shorter than two characters are skipped entirely.
				if( xLen < 2 )
					continue;
				
				// The first stage fills the header, the 수신 and 제목 lines and the body; a first
				// character over size 15 fills the header only while it is empty.
				if( zproone0 == null && soneCurr.qcharshap[0].m_nSzFont>15 ) {
					zproone0 = new ZProseOne0(soneCurr);
					continue;
				}
				else if( zprooneReci==null && soneCurr.s_paul.StartsWith("수신") ){
					zprooneReci = new ZProseOne0(soneCurr);
					continue;
				}
				else if( zprooneTitl==null && soneCurr.s_paul.StartsWith("제목") ){
					zprooneTitl = new ZProseOne0(soneCurr);
					continue;
				}
				else if( zprosMain == null ) {
					if( soneCurr.s_paul.StartsWith("  ") ) {
						zprosMain = new ZProseMain(soneCurr);
						continue;
					}
				}
				else if( zprosMain.nStep_prose0 == 0 ) {
					if( soneCurr.qcharshap[0].m_nSzFont>15 ) {
						zprosMain.eat9_prose();
					}
					else {
						zprosMain.eat_prose0(soneCurr);
						continue;
					}
				}
				// The second stage fills slots in order: a large-font sentence becomes zproone1,
				// and the next two sentences reaching here become zproRecie and zproonePoli.
				if( zproone1==null && soneCurr.qcharshap[0].m_nSzFont>15 ) {
					zproone1 = new ZProseOne1(soneCurr);
					continue;
				}
				else if( zproRecie==null && zproone1!=null ) {
					zproRecie = new ZProoneRecie(soneCurr);
					continue;
				}
				else if( zproonePoli == null && zproRecie != null ) {
					zproonePoli = new ZProseOne0(soneCurr);
					continue;
				}
				else if( zprosPhone == null ) {
					if( zproone1 != null ) {
						zprosPhone = new ZProsePhone(soneCurr);
						continue;
					}
				}
				else if( zprosPhone.nStep_prose0 == 0 ) {
					if( soneCurr.qparashap.gAlign() == "Center" ) {
						zprosPhone.eat9_prose();
					}
					else {
						zprosPhone.eat_prose0(soneCurr);
						continue;
					}
				}
				
				// Once zproone1 exists, the first two centred sentences that reach here become the
				// table title and subtitle. A sentence starting with two spaces and 끝 becomes the
				// end line, and a sentence matching none of these is dropped.
				if( zproTable == null && zproone1 != null && soneCurr.qparashap.gAlign() == "Center" ) {
					zproTable = new ZProoneTable(soneCurr);
				}
				else if( zproTable1 == null && zproone1 != null && soneCurr.qparashap.gAlign() == "Center" ) {
					zproTable1 = new ZProoneTable1(soneCurr);
				}
				else if( zprooneEnd==null && soneCurr.s_paul.StartsWith("  끝") ) {
					zprooneEnd = new ZProseOne0(soneCurr);
				}
			}
		}
		
    	/// <summary>
    	/// Runs cook0_megazi first. Then, for every slot the criterion has, it builds an empty
    	/// object of the same type and copies the criterion's slot into it. Slots the criterion
    	/// lacks keep their current value, and with a null criterion only cook0_megazi and
    	/// rin_megazi run.
    	/// </summary>
    	public override void cook_megazi(WELTERIX.Hang.VMegazi _mCrit)
    	{
    		cook0_megazi( _mCrit );
    		
    		if( _mCrit != null ) {
	    		VMegazi megaKat = (VMegazi)_mCrit;
	    		if( megaKat.zproone0 != null ) {
	    			zproone0 = new ZProseOne0(null);
	    			zproone0.eatTude_proseo(megaKat.zproone0);
	    		}
	    		if( megaKat.zprooneReci != null ) {
	    			zprooneReci = new ZProseOne0(null);
	    			zprooneReci.eatTude_proseo(megaKat.zprooneReci);
	    		}
	    		if( megaKat.zprooneTitl != null ) {
	    			zprooneTitl = new ZProseOne0(null);
	    			zprooneTitl.eatTude_proseo(megaKat.zprooneTitl);
	    		}
	    		if( megaKat.zprosMain != null ) {
	    			zprosMain = new ZProseMain(null);
	    			zprosMain.eatTude_prose( megaKat.zprosMain ) ;
	    		}
	    		if( megaKat.zproone1 != null ) {
	    			zproone1 = new ZProseOne1(null);
	    			zproone1.eatTude_proseo(megaKat.zproone1);
	    		}
	    		if( megaKat.zproRecie != null ) {
	    			zproRecie = new ZProoneRecie(null);
	    			zproRecie.eatTude_proseo(megaKat.zproRecie);
	    		}
	    		if( megaKat.zproonePoli != null ) {
	    			zproonePoli = new ZProseOne0(null);
	    			zproonePoli.eatTude_proseo(megaKat.zproonePoli);
	    		}
	    		if( megaKat.zprosPhone != null ) {
	    			zprosPhone = new ZProsePhone(null);
	    			zprosPhone.eatTude_prose( megaKat.zprosPhone ) ;
	    		}
	    		if( megaKat.zproTable != null ) {
	    			zproTable = new ZProoneTable(null);
	    			zproTable.eatTude_proseo(megaKat.zproTable);
	    		}
	    		if( megaKat.zproTable1 != null ) {
	    			zproTable1 = new ZProoneTable1(null);
	    			zproTable1.eatTude_proseo(megaKat.zproTable1);
	    		}
	    		if( megaKat.zprooneEnd != null ) {
	    			zprooneEnd = new ZProseOne0(null);
	    			zprooneEnd.eatTude_proseo(megaKat.zprooneEnd);
	    		}
    		}
			rin_megazi();
    	}
    	
    	/// <summary>
    	/// Creates eleven named nodes under divi0_Land with quotas adding up to 80, and fills a
    	/// node only when its slot was found; an empty slot still leaves its node and quota.
    	/// </summary>
    	private void rin_megazi()
    	{
    		TDiviRoot divNi = VLand.bob.divi0_Land;
    		TDivi diProseOne = VLand.bob.divi0_Land.prow( "행정기관명" );
    		diProseOne.knQuota = 10;
    		if( zproone0 != null ) {
    			zproone0.rin_proseo( diProseOne );
    		}
    		diProseOne = divNi.prow( "수신자1" );
    		diProseOne.knQuota = 5;
    		if( zprooneReci != null ) {
    			zprooneReci.rin_proseo( diProseOne );
    		}
			diProseOne = divNi.prow( "제목" );
			diProseOne.knQuota = 5;
    		if( zprooneTitl != null ) {
    			zprooneTitl.rin_proseo( diProseOne );
    		}
    		
			TDivi diMain = divNi.prow("본문");
			diMain.knQuota = 15;
    		if( zprosMain != null ) {
    			zprosMain.rin_prose( diMain );
    		}
    		
			diProseOne = divNi.prow( "발신명의란" );
			diProseOne.knQuota = 10;
			if( zproone1!= null ) {
				zproone1.rin_proseo(diProseOne);
			}
			diProseOne = divNi.prow( "수신자2" );
			diProseOne.knQuota = 5;
			if( zproRecie != null ) {
				zproRecie.rin_proseo(diProseOne);
			}
			diProseOne = divNi.prow( "정책결제선" );
			diProseOne.knQuota = 10;
			if( zproonePoli!= null ) {
				zproonePoli.rin_proseo(diProseOne);
			}
			diProseOne = divNi.prow( "시행" );
			diProseOne.knQuota = 5;
    		if( zprosPhone != null ) {
    			zprosPhone.rin_prose( diProseOne );
    		}
    		
			diProseOne = divNi.prow( "표 주제목" );
			diProseOne.knQuota = 5;
			if( zproTable!= null ) {
				zproTable.rin_proseo(diProseOne);
			}
			
			diProseOne = divNi.prow( "표 부제목" );
			diProseOne.knQuota = 5;
			if( zproTable1!= null ) {
				zproTable1.rin_proseo(diProseOne);
			}
			
			diProseOne = divNi.prow( "끝" );
			diProseOne.knQuota = 5;
			if( zprooneEnd!= null ) {
				zprooneEnd.rin_proseo(diProseOne);
			}
    	}
    }
}
