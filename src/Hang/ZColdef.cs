/*
 * Collects the Count attribute of each column-definition node, in arrival order, into caCount, and
 * rin_coldef writes the first two onto the upper and lower rows.
 */
namespace WELTERIX.Hang
{
	using System;
	using System.Xml;
	using System.Windows.Forms;
	using Scri;
	using WELTERIX.Wordd;

	/// <summary>
	/// 다단의 대강.
	/// </summary>
	[Serializable]
	public class ZColdef
	{
		/// <summary>
		/// 배열 0이 상단 1이 하단
		/// </summary>
		public CArray caCount =new CArray();

		public ZColdef()
		{
			caCount.kb_lumpPrev =true;
		}

		///<returns>caCount[0]</returns>
		public string ksCount1
		{
			get
			{
				// With no entries yet this yields null, so rin_coldef writes null for a missing
				// upper or lower count.
				if ( caCount.Count < 1 )
					return null;
				return (string)caCount[0];
			}
		}

		///<returns>caCount[1]</returns>
		public string ksCount2
		{
			get
			{
				if ( caCount.Count < 2 )
					return null;
				return (string)caCount[1];
			}
		}

		public void eat_coldef ( XmlNode _no )
		{
			String	s =Qa.gsAttri(_no,"Count");
			caCount.yAdd_carray(s);
		}

		public void rin_coldef ( TDivi _di )
		{
			_di.prow("상단").ko_divi =ksCount1;
			_di.prow("하단").ko_divi =ksCount2;
		}
	} // class
} // namespace
