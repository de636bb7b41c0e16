using System;
using System.Collections;


namespace WELTERIX
{
	[Serializable()]
	public class QTetri
		{
		/// <summary>Cabana의 가로 넓이 : VLand 중앙화 될 때 결정됨</summary>
		public Int16		widt;
		/// <summary>Cabana의 세로 높이 : VLand 중앙화 될 때 결정됨</summary>
		public Int16		heig;

		/// <summary>Qtetri는 tetri 공동체 사전형 Hashtable을 통해 접근됨</summary>
		public Hashtable	hata		= new Hashtable();



		/// <summary>
		/// Cells sharing a key's text fall into one shape; a null key is ignored.
		/// </summary>
		public void	yAdd_tetri(object _oKey, VCell _cel)
			{
			if (_oKey == null)	{	return; }
			CTetri	ttr = (CTetri)this.hata[_oKey.ToString()];
			if (ttr == null)
				{
				// The shape size is taken from widt and heig now, so they must be set before the
				// first cell of a key arrives.
				ttr = new CTetri(_oKey, this);
				hata.Add(_oKey.ToString(), ttr);
				}

			ttr.add_(_cel);			
			}


		/// <summary>
		/// Replaces the division's answer with one named entry per key, each text listing that
		/// key's occupied cells.
		/// </summary>
		public void	rin_tetri(TDivi _di)
			{
			CArray	car1 = new CArray();
			car1.kb_proliferate = car1.kb_tAnswer = true;
			foreach (CTetri iT in hata.Values)
				{
				TAnswer ans = new TAnswer();
				ans.sName_answe = iT.oKey_ctetri.ToString();
				ans.ob_answe = iT.ToString();
				car1.Add(ans);
				}

            _di.ko_divi = car1;
			}
		}
	}
