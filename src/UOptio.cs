/*
 * Holds option flags in a 16-bit BitArray. Only bit 0 is exposed; setting it through s1bFurlGrid
 * redraws the student grid, but only on a real change.
 */
using System;
using System.Collections;

namespace WELTERIX
{
	[Serializable()]
	public class UOptio
	{
		//-------- BitArray
		BitArray egg_optio = new BitArray(16);
		public UOptio()
		{
		}
		public bool kb_FurlGrid
		{
			get {return (bool)egg_optio[0];}
			set {egg_optio[0] = value;}
		}
		public void s1bFurlGrid(bool _b)
		{
			if (_b == kb_FurlGrid) return;
			kb_FurlGrid = _b;
			tat.gridStu.vWiel_gridPess();
		}
	}//...class
}//....namespace
