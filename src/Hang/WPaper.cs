/*
 * Keeps one VPaper per paper XML node, appended by karma. swink turns them into four parallel
 * CArray columns of display text: size with orientation, margins with gutter, header margin and
 * footer margin. It hangs these columns on child rows of a TDivi, and fills the header and footer
 * rows only when tat.xSupervise is diat.
 */
namespace WELTERIX.Hang
{
	using System;
	using System.Xml;
	using System.Collections;
	using System.Windows.Forms;
	using Scri;
	using WELTERIX.Wordd;

	/// <summary>
	/// 용지의 상황.
	/// </summary>
	[Serializable]
	public class WPaper : ArrayList
	{
		public CArray	tsize,rectMarg,margHeader,margFooter;

		public void karma ( XmlNode _no )
		{
			VPaper	p =new VPaper();
			// The paper is added before it is parsed, so the list keeps it even if eat_paper fails
			// partway.
			Add(p);

			p.eat_paper(_no);
		}

		public void swink ( TDivi _di,WPaper _crit )
		{
			int		i, nCount;

			// With a comparison list, only as many papers as both lists hold are shown, e.g. 3
			// here and 2 in _crit gives 2.
			if ( _crit == null )
				nCount =Count;
			else
				nCount =Count>_crit.Count ? _crit.Count : Count;

			// An empty result returns before the four fields are replaced, so any earlier columns
			// stay.
			if ( nCount == 0 )
				return;

			tsize =new CArray();
			rectMarg =new CArray();
			margHeader =new CArray();
			margFooter =new CArray();
			tsize.kb_lumpPrev =
			rectMarg.kb_lumpPrev =
			margHeader.kb_lumpPrev =
			margFooter.kb_lumpPrev =true;

			for ( i=0; i<nCount; i++ )
			{
				VPaper	p =(VPaper)this[i];
				// The cast binds before the multiply, so a fraction in the size is dropped before
				// scaling by 100.
				String	s =Qa.gsPaper
					(
						(int)p.tsize_paper.oWidth*100,
						(int)p.tsize_paper.oHeight*100,
						99
					);

				s +=p.landscape ? ", 가로" : ", 세로";
				tsize.yAdd_carray(s);

				s =p.rectMargPaper.ToString()+", 제본:"+p.gutter.ToString();
				rectMarg.yAdd_carray(s);

				margHeader.yAdd_carray(p.nMargHeader);
				margFooter.yAdd_carray(p.nMargFooter);
			} // for I번

			_di.ggmDaug(0,"용지 크기").ko_divi =tsize;
			_di.ggmDaug(1,"여백 설정").ko_divi =rectMarg;

			if ( tat.xSupervise == xeSupervise.diat )
			{
				_di.prow("머리말").ko_divi =margHeader;
				_di.prow("꼬리말").ko_divi =margFooter;
			}
		} // func
	} // class
} // namespace
