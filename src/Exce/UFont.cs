/*
 * Appends one text effect's font name, size and a list of bold/italic style labels to three arrays
 * inherited from the base font class, one entry per eat_font call.
 */
using System;

using Microsoft.Office.Interop.Excel;
using WELTERIX;
using WELTERIX.Powe;

namespace WELTERIX.Exce
{
	[Serializable]  public class UFont: WELTERIX.UFont
	{
		public void eat_font(TextEffectFormat _ef)
		{
			caName_font.yAdd_carray(_ef.FontName);

			caSize_font.yAdd_carray(_ef.FontSize);
		
			caEffe_font.yAdd_carray(gcaFontEffec(_ef));
		}
		
		private static CArray gcaFontEffec(TextEffectFormat _ef)
		{
			CArray aleff = new CArray();

			// Only an explicit msoTrue adds a label, so mixed or false states add nothing and a
			// plain font yields an empty array.
			if(_ef.FontBold == Microsoft.Office.Core.MsoTriState.msoTrue)
				aleff.yAdd_carray("진하게");

			if(_ef.FontItalic == Microsoft.Office.Core.MsoTriState.msoTrue)
				aleff.yAdd_carray("기울임꼴");

			return aleff;
		}//gcaFontEffec(TextEffectFormat _ef)
	}//class UFont
}//namespace EF.Exce
