/*
 * Collects VPaul sentences and merges their scripts into one combined script, scri_megazi.
 * eat_megazi keeps only non-empty sentences. s0scri_megazi joins their units and text.
 * cook0_megazi compares a criterion's script against this one. eatSearch offers a script to the
 * first of two ZSearch slots that is not yet full.
 */
using System;
using System.Collections;//for ArrayList
using System.Collections.Generic;

namespace WELTERIX
{
	[Serializable()]//deep-copy
	public class UMegazi
	{
		public UScri scri_megazi;
		public VLand land_mega;
		public ArrayList raSentence = new ArrayList();
		public ZSearch zsearch1   = new ZSearch();
		public ZSearch zsearch2   = new ZSearch();

        public UMegazi() 
		{
			u0_megazi();
		}
        public UMegazi(VLand _land)
		{
			land_mega = _land;
		    u0_megazi();
		}

		private void u0_megazi()
		{
			scri_megazi = NewScri();
		}
		
		/// <summary>
		/// u0_megazi calls this during construction, so an override runs before the derived class's
		/// constructor body.
		/// </summary>
		public virtual UScri NewScri()	{return new UScriIdeo();}
		
		public void urSpouScri()
		{
			foreach (VPaul sen in raSentence)
				sen.scri_paul.urSpou_scri();
		}
		public virtual void cook0_megazi(UMegazi _mCrit)//À¯´ÏÄÚµå-È­ÀÏ, Á¤´äÆÄÀÏ°ú ºñ±³Ã³¸®
		{
			if (_mCrit != null)
			{
				_mCrit.scri_megazi.CompLetter(scri_megazi);
				_mCrit.urSpouScri();
			}
		}

	
		public void eat_megazi(VPaul _sen)
		{
			if (_sen.s_paul.Length < 1) return;
			raSentence.Add(_sen);
		}
		public void s0scri_megazi()
		{
			foreach(VPaul sen in raSentence)
				if(sen.scri_paul.raUnit.Count >= 1)
				{
					scri_megazi.raUnit.AddRange(sen.scri_paul.raUnit);
					// Each merged text is preceded by CRLF, so the combined text starts with a
					// line break.
					scri_megazi.s_scri += "\r\n" + sen.scri_paul.s_scri;
				}
			
			scri_megazi.u0eat_scri(!VLand.bob.kb_eatStud_root);
		}
		public void eatSearch(UScri _scri)
		{
			// Scripts shorter than 5 characters are ignored.
			if (_scri.s_scri.Length < 5)
				return;
			if(!zsearch1.gbAdult_search() && zsearch1.eat0_search(_scri))
				return;
			if (!zsearch2.gbAdult_search())
            {
                zsearch2.eat0_search(_scri);
                return;
            }
		}
	}//...class..	
}//...namespace..
