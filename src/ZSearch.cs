/*
 * Parses answer-key text lines into a title, an answer taken from brackets and a lowercased URL.
 * eatTud_search rebuilds qscri_search from a criterion's lines and keeps only the lines that
 * eat0_search accepts.
 */
using System;

using Scri;
namespace WELTERIX
{
	[Serializable()]
	public class ZSearch
	{
		public QScri		qscri_search	= new QScri();
		public string		sTitile_search;
		public string		sAnswer_search;
		public string		sUrl_search;
		public ZSearch()
		{
		}

		public	void		eatTud_search	(ZSearch _mCri)
		{	QScri qscri0 = new QScri();
			qscri0.cook_qscri( _mCri.qscri_search);
			qscri_search = new QScri();
			foreach( UScri uscri in qscri0)
					eat0_search(uscri);
		}
		public	bool 		eat0_search	(UScri		_scri)
		{	bool bEat = eat0_search(((Scri.UScri0)_scri).s_scri);
			if( bEat)
			{	qscri_search.yAdd_qscri(_scri);
			}
			return bEat;
		}
		public	bool 		eat0_search	(string		_s)
		{	bool b = tat.kbLeaders;
			// A line without "정보" is rejected until a title exists; after that it fills the answer
			// first and then the URL, storing "" when no URL is found, which still makes
			// gbAdult_search true. A line containing it is always parsed. The brackets are () when
			// tat.kbLeaders is set and [] otherwise.
			if( _s .IndexOf( "정보") < 0)
			{	if( sTitile_search == null)			return false;
				if( sAnswer_search == null)
				{	if( b) ziEat_search( _s , '(', ')');
					else ziEat_search( _s , '[', ']');
					return true;
				}
				if( sUrl_search == null)
				{	if( eatUrl_search(_s) == true)	return true;
					sUrl_search = "";	return true;
				}
			} else
			{
				if( b) ziEat_search( _s , '(', ')');
				else ziEat_search( _s , '[', ']');
				return true;
			}
			return true;
		}
		bool ziEat_search( string _s, char _c0, char _c1)
		{	int	n0 = _s.IndexOf(_c0);
			string s1		=	null;
			if(n0 >= 0)
			{	if( sTitile_search == null) sTitile_search = _s.Substring(0, n0+1);
				int n1 = _s.LastIndexOf(_c1);
				if( n1 > n0)
				{	sTitile_search += _c1;
					sAnswer_search = _s.Substring(n0+1, n1-n0-1);
					s1 = _s.Substring(n1+1);
				} else
				{	sAnswer_search = _s.Substring(n0+1);
				}
			} else
			{	if( sTitile_search == null)
					sTitile_search = _s ;
				return false;
			}
			if( s1 != null) eatUrl_search( s1);
			else			eatUrl_search( _s);
			return true;
		}
		public	bool 		eatUrl_search	(string		_s	)
		{	if(_s == null)
			{	return false;	
			}
			// The lowercasing also applies to the URL that is kept.
			_s = _s.ToLower();
			int n0 = _s.IndexOf("http");
			if(n0 >= 0)
			{	sUrl_search = _s.Substring(n0);
				return true;
			}//if
			return false;
		}
		
		public 		bool		gbAdult_search	()
		{	if( sUrl_search != null) return true;
			return false;
		}
	}
}
