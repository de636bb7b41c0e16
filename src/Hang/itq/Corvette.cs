/*
 * Gathers the text of one or more sentences into a single UScri, joined with CRLF. Built with a
 * null sentence it stays unset, so the first karma call sets the text instead of appending. After
 * that, sentences with empty text are skipped.
 */
using System;
using Scri;

using WELTERIX;
using WELTERIX.Hang;

namespace WELTERIX.Hang.itq
{
	[System.Serializable]
	public class Corvette
	{
		private UScri scri=new UScri();
		public int nStep;
		public int nPosP;
		public bool hasAte;
		
		public Corvette( USentence _sente )
		{
			if( _sente == null )
				return;
			hasAte = true;
			scri.s_scri = _sente.s_paul;
		}
		
		public void karma( USentence _sente ) 
		{
			if( hasAte ) {
				if( _sente.s_paul.Length< 1 ) {
					return;
				}
				scri.s_scri += "\r\n" + _sente.s_paul;
				
			}
			else {
				hasAte = true;
				scri.s_scri = _sente.s_paul;
			}
		}
	}
}
