/*
 * Reads a shape's text-frame alignment, text and font into public fields that subclasses such as
 * ZMacro fill again shape after shape.
 */
using System;
using Core = Microsoft.Office.Core;
using Excel = Microsoft.Office.Interop.Excel;

namespace WELTERIX.Exce {
	[Serializable]
	public class ZFigur {
		public TSize twoAlign_box = new TSize(1);
		public CArray caText_box  = new CArray();
		public UFont ufont_box    = new UFont();
		public ZFigur() {
			caText_box.kb_sort_carr = true;
		}
		public void eat_zfigur(Excel.Shape sh) {
			// If the alignment can't be read, the method returns before any text or font is taken.
			try {
				twoAlign_box.oHeight = tatf.gsEnum(sh.TextFrame.VerticalAlignment);
				twoAlign_box.oWidth  = tatf.gsEnum(sh.TextFrame.HorizontalAlignment);
			} catch {
				return;
			}
			Microsoft.Office.Interop.Excel.Characters ch = null;
			try {
				ch = sh.TextFrame.Characters(Type.Missing, Type.Missing);
			} catch {
				return;
			}
			string s = ch.Text;
			if (s == null) return;
			s = s.Trim();
			// Text that is empty after trimming is skipped, but the untrimmed text is what gets
			// stored.
			if (s.Length < 1) return;
			caText_box.yAdd_carray(ch.Text);
			// The font is read only for shapes whose text was stored.
			Microsoft.Office.Interop.Excel.Font fn = ch.Font; 
			ufont_box.eat_font(fn);
		}
	}
}
