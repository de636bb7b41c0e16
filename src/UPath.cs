/*
 * Splits a lowercased path into parts. sBrif2_path is the name after the last backslash, and
 * sBrif1_path drops the first _nLenRoot characters. gsBody_path strips only the last extension, so
 * C:\D\A.Tar.GZ gives a.tar.
 */
using System;

namespace WELTERIX
{
	[Serializable()]
	public class UPath
	{
		public string sFull_path; 	public  string sBrif1_path;	 public  string sBrif2_path;

		public UPath(string _s, short _nLenRoot)	  //ÆÄÀÏ »ùÇÃ¿¡¼­ ±×¸£³É »ç¿ë
		{
			u0_path(_s);
			sBrif1_path		=  sFull_path.Substring(_nLenRoot);
		}

		public UPath()
		{
		}
		public void u0_path(string _s)
		{
			sFull_path		= _s.ToLower();
			int iL			= sFull_path.LastIndexOf('\\') ;
			sBrif2_path		=  sFull_path.Substring(iL + 1);
		}

		public override string ToString()
		{
			return sBrif2_path;
		}
		public string gsBody_path()
		{
			int i =  sBrif2_path.LastIndexOf('.');
			if (i < 0) return sBrif2_path;
			return  sBrif2_path.Substring(0, i);
		}
	}//END_CLASS
}//...namespace
