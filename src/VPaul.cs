/*
 * A paragraph with a page number and its UScri. Appending through kPlus_s_paul extends both the
 * text and the script's units.
 */
using System;
using System.Windows.Forms;

namespace WELTERIX
{
    [Serializable()]
    public class VPaul
    {
        public string s_paul;
        public int nPage_paul;
        public UScri scri_paul = new UScri();
		/// <summary>
		/// -2 means the length is not computed yet. It is computed on the first read and not
		/// refreshed after later appends.
		/// </summary>
		int nLenPure = -2;
		
		public int knLengPure{ get {
				// s_paul is passed by reference, so the call can change it.
				if ( nLenPure == -2 ) nLenPure = tatf.gnLenPure(ref s_paul);
				return nLenPure; } }
        public VPaul()
        {
            scri_paul.paul_scri = this;
        }
        public String kPlus_s_paul
        {
            set
            {
                s_paul += value;
                scri_paul.u0_scri(value);
            }
        }
    }
}
