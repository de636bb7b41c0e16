/*
 * Reads each footnote of a Word document into parallel arrays: its position and reference text, a
 * two-character location snippet, trimmed text, and font. When _mCri is given, each note is
 * trimmed using the snippet _mCri holds at the same index.
 */
using System.Collections;
using Microsoft.Office.Interop.Word;
using System;
namespace WELTERIX.Wordd
{
	//클래스
	[Serializable]
	public class VFootNote : WELTERIX.Hang.VFootnote
	{
		public void eat_footNote(Document _xdoc, VFootNote _mCri)
		{
			try
			{
				// If reading the number style throws, the error is ignored and footnotes are still
				// read.
				caType_footnote.yAdd_carray(_xdoc.Footnotes.NumberStyle);
			}
			catch
			{
			}
			foreach (Footnote mFoot in _xdoc.Footnotes)
			{
				var nSt = mFoot.Reference.Start;
				// Keyed by start offset, and SortedList.Add throws on a duplicate key.
				soli_footnote.Add(nSt, mFoot.Reference.Text);
				var sLocat = gsFootLocat(nSt, _xdoc);
				caPos_footnote.yAdd_carray(sLocat);
				string sConv = null;
				if (_mCri == null)
				{
					sConv = sLocat;
				}
				else
				{
					var nCnt = caText_footnote.Count;
					var nCnt2 = _mCri.caPos_footnote.Count;
					if (nCnt < nCnt2)
					{
						// If _mCri has fewer notes, sConv stays null.
						sConv =(string) _mCri.caPos_footnote[nCnt];
					}
				}
				var sText = tatf.gsTrimFootnote(mFoot.Range.Text, sConv);
				caText_footnote.yAdd_carray(sText);

				var mFont = Qa.gRangePure(mFoot.Range).Font;
				caFont_footnote.yAdd_carray(mFont.Name);
				caFontSize_footnote.yAdd_carray(mFont.Size);
			}
		}

		public static string gsFootLocat(int _nSt, Document _xdoc)
		{
			// Reads up to six characters before the reference, clamped at the document start.
			object nSt = _nSt - 6;
			if ((int)nSt < 0)
			{
				nSt = 0;
			}
			object nEn = _nSt;
			var sLocat = ((_Document)_xdoc).Range(ref nSt, ref nEn).Text;
			var sConv = "";
			// Scans backward, skipping ghost characters, and keeps the last two others, so "ab,
			// x!" yields "x!".
			for (int i = sLocat.Length - 1; i >= 0; i--)
			{
				var cSt = sLocat[i];
				if (tatf.geKindChar(cSt) == eeKindChar.ghost) continue;
				sConv = cSt + sConv;
				if (2 <= sConv.Length)
				{
					break;
				}
			}
			return sConv;
		}
		public SortedList soli_footnote = new SortedList();
	}
}
